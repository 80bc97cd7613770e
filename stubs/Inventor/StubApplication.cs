// Stands in for Inventor.Application: the running Inventor 2017 with its ribbons, commands and
// documents, in memory.
using System;

namespace Inventor.Stub
{
    public class StubApplication : Application
    {
        public StubApplication()
        {
            SoftwareVersion = new StubSoftwareVersion("2017");
            CommandManager = new StubCommandManager(this);
            UserInterfaceManager = new StubUserInterfaceManager();
            ApplicationEvents = new StubApplicationEvents();
            Documents = new StubDocuments(this);
        }

        /// <summary>
        /// Gives the enum's zero value, where Inventor reports the application object type.
        /// </summary>
        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public SoftwareVersion SoftwareVersion { get; }

        public CommandManager CommandManager { get; }

        public UserInterfaceManager UserInterfaceManager { get; }

        public _Document ActiveDocument { get; set; }

        public string Caption { get; set; } = "Autodesk Inventor 2017";

        public string LanguageCode { get; set; } = "en-US";

        public ApplicationEvents ApplicationEvents { get; }

        public Documents Documents { get; }

        AssetLibraries Application.AssetLibraries => AssetLibraries;

        public StubAssetLibraries AssetLibraries { get; } = new StubAssetLibraries();

        public string StatusBarText { get; set; }

        public bool SilentOperation { get; set; }

        /// <summary>
        /// The stand-in has no main window.
        /// </summary>
        public int MainFrameHWND => 0;

        AssetLibrary Application.ActiveMaterialLibrary => MaterialLibrary;

        /// <summary>
        /// The active material library, empty until materials are added.
        /// </summary>
        public StubMaterialLibrary MaterialLibrary { get; } = new StubMaterialLibrary();

        public TransientGeometry TransientGeometry { get; } = new StubTransientGeometry();

        public TransientObjects TransientObjects { get; } = new StubTransientObjects();

        public ApplicationAddIns ApplicationAddIns { get; } = new StubApplicationAddIns();

        /// <summary>
        /// Throws here, where Inventor returns its design project manager.
        /// </summary>
        public DesignProjectManager DesignProjectManager => throw new NotImplementedException();

        /// <summary>
        /// Ignores DisplayInStatusBar, AllowCancel and HWND, which Inventor uses to place the bar
        /// and to offer cancelling.
        /// </summary>
        public ProgressBar CreateProgressBar(bool DisplayInStatusBar, int NumberOfSteps, string Title, bool AllowCancel = false, int HWND = 0) => new StubProgressBar(Title, NumberOfSteps);

        /// <summary>
        /// The files the user picks in the next file dialogs, in turn.
        /// </summary>
        public System.Collections.Generic.Queue<string> FileDialogChoices { get; } = new System.Collections.Generic.Queue<string>();

        public void CreateFileDialog(out FileDialog Dialog)
        {
            Dialog = new StubFileDialog(this);
        }
    }
}
