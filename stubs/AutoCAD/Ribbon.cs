// Stand-in for the AutoCAD ribbon: Autodesk.Windows (AdWindows.dll) and Autodesk.AutoCAD.Ribbon
// (AcWindows.dll). Plain objects holding what the add-ins put on the ribbon; the ribbon exists
// from the start, and RibbonServices and ComponentManager share one RibbonControl.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.Windows
{
    public enum RibbonItemSize
    {
        Standard = 0,
        Large = 1,
    }

    public class RibbonItem
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public bool ShowText { get; set; }
        public bool ShowImage { get; set; } = true;
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
        public RibbonItemSize Size { get; set; }
        public object ToolTip { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public ICommand CommandHandler { get; set; }
        public Uri HelpSource { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public virtual bool IsChecked { get; set; }
    }

    public class RibbonToggleButton : RibbonButton
    {
        public event EventHandler CheckStateChanged;

        public override bool IsChecked
        {
            get => base.IsChecked;
            set
            {
                if (value == base.IsChecked)
                    return;
                base.IsChecked = value;
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class RibbonToolTip
    {
        public string Title { get; set; }
        public object Content { get; set; }
        public bool IsHelpEnabled { get; set; }
        public string Command { get; set; }
    }

    public class RibbonRowBreak : RibbonItem
    {
    }

    public class RibbonPanelBreak : RibbonItem
    {
    }

    public class RibbonPanelSource
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonSubPanelSource : RibbonPanelSource
    {
    }

    public class RibbonRowPanel : RibbonItem
    {
        public RibbonSubPanelSource Source { get; set; }
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonTab
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonItemEventArgs : EventArgs
    {
        public object Item { get; set; }
    }

    public static class ComponentManager
    {
        /// <summary>
        /// This stub always has a ribbon here, unlike AutoCAD, where Ribbon stays null until the
        /// ribbon has been loaded.
        /// </summary>
        public static RibbonControl Ribbon { get; } = new RibbonControl();

        /// <summary>
        /// This stub never raises the event, unlike AutoCAD, which raises it as ribbon items are
        /// initialized, so a handler that waits on it here never runs.
        /// </summary>
        public static event EventHandler<RibbonItemEventArgs> ItemInitialized;
    }
}

namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        public Autodesk.Windows.RibbonControl RibbonControl => Autodesk.Windows.ComponentManager.Ribbon;
    }

    public static class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; } = new RibbonPaletteSet();
    }
}
