namespace Helmert.Properties;

using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Helmert.Data.Points;

[CompilerGenerated]
[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
    private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

    public static Settings Default => defaultInstance;

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("False")]
    public bool AutoCreateParamAndReport
    {
        get
        {
            return (bool)this["AutoCreateParamAndReport"];
        }
        set
        {
            this["AutoCreateParamAndReport"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("False")]
    public bool copy
    {
        get
        {
            return (bool)this["copy"];
        }
        set
        {
            this["copy"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("")]
    public string EnterPointMode
    {
        get
        {
            return (string)this["EnterPointMode"];
        }
        set
        {
            this["EnterPointMode"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("Alternating")]
    public EnterStrategy EnterStrategy
    {
        get
        {
            return (EnterStrategy)this["EnterStrategy"];
        }
        set
        {
            this["EnterStrategy"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("True")]
    public bool LabelPickedPoints
    {
        get
        {
            return (bool)this["LabelPickedPoints"];
        }
        set
        {
            this["LabelPickedPoints"] = value;
        }
    }

    [ApplicationScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("2048")]
    public int ModuleID => (int)this["ModuleID"];

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("3")]
    public byte nachkomma
    {
        get
        {
            return (byte)this["nachkomma"];
        }
        set
        {
            this["nachkomma"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("True")]
    public bool pktEingAbwechselnd
    {
        get
        {
            return (bool)this["pktEingAbwechselnd"];
        }
        set
        {
            this["pktEingAbwechselnd"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("")]
    public string ppFormat
    {
        get
        {
            return (string)this["ppFormat"];
        }
        set
        {
            this["ppFormat"] = value;
        }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("4")]
    public byte reportNachkomma
    {
        get
        {
            return (byte)this["reportNachkomma"];
        }
        set
        {
            this["reportNachkomma"] = value;
        }
    }
}
