// Host example: does Inventor's part for one add-in on the stand-in Inventor. It loads the add-in
// assembly, creates its ApplicationAddInServer, activates it, prints the ribbons, tabs, panels and
// buttons, optionally clicks a button or saves a document (part, assembly or drawing by its
// extension), deactivates it and prints what is left.
// The licence-server stand-in runs meanwhile, so the add-in's licence check is refused.
//   InventorHost <add-in.dll> [--fire <button internal name>] [--save <file>]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PelsaVel.Stubs.LicenseServer;

namespace Inventor.Stub.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: InventorHost <add-in.dll> [--fire <button internal name>] [--save <file>]");
                return 2;
            }
            var assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            using (new LicenseServer())
            {
                return Run(assembly, args);
            }
        }

        private static int Run(Assembly assembly, string[] args)
        {
            Type[] types;
            try
            {
                types = assembly.GetExportedTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Under Mono the add-in's WPF types (views, converters) do not load; the rest do.
                types = e.Types.Where(t => t != null && t.IsPublic).ToArray();
            }
            var serverType = types.Single(IsServer);
            var application = new StubApplication();
            var server = (ApplicationAddInServer)Activator.CreateInstance(serverType);

            Console.WriteLine("Activate " + serverType.FullName);
            server.Activate(new StubApplicationAddInSite(application), true);
            Print(application);

            for (var i = 1; i + 1 < args.Length; i += 2)
            {
                try
                {
                    if (args[i] == "--fire")
                    {
                        Console.WriteLine("Fire " + args[i + 1]);
                        ((StubButtonDefinition)application.CommandManager.ControlDefinitions[args[i + 1]]).Execute();
                    }
                    else if (args[i] == "--save")
                    {
                        Console.WriteLine("Save " + args[i + 1]);
                        var document = ((StubDocuments)application.Documents).Add(NewDocument(application, Path.GetFullPath(args[i + 1])));
                        document.Save();
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine("  failed: " + exception.GetBaseException().Message);
                }
            }

            Console.WriteLine("Deactivate");
            server.Deactivate();
            Print(application);
            return 0;
        }

        private static bool IsServer(Type type)
        {
            try
            {
                return typeof(ApplicationAddInServer).IsAssignableFrom(type) && !type.IsAbstract;
            }
            catch (TypeLoadException)
            {
                // a type whose base holds WPF fields (025's graph vertices) does not load under Mono
                return false;
            }
        }

        /// <summary>
        /// A new document of the kind its extension names: .iam assembly, .idw or .dwg drawing, else
        /// part.
        /// </summary>
        private static StubDocument NewDocument(StubApplication application, string fullFileName)
        {
            switch (Path.GetExtension(fullFileName).ToLowerInvariant())
            {
                case ".iam": return new StubAssemblyDocument(application, fullFileName);
                case ".idw":
                case ".dwg": return new StubDrawingDocument(application, fullFileName);
                default: return new StubPartDocument(application, fullFileName);
            }
        }

        /// <summary>
        /// Prints every tab that holds panels, with their buttons, and the command definitions.
        /// </summary>
        private static void Print(StubApplication application)
        {
            foreach (StubRibbon ribbon in ((StubUserInterfaceManager)application.UserInterfaceManager).Ribbons)
            {
                foreach (StubRibbonTab tab in ribbon.RibbonTabs)
                {
                    if (tab.RibbonPanels.Count > 0 || tab.ClientId != "")
                    {
                        Console.WriteLine("  ribbon {0} / tab {1} ({2})", ribbon.InternalName, tab.DisplayName, tab.InternalName);
                    }
                    foreach (StubRibbonPanel panel in tab.RibbonPanels)
                    {
                        Console.WriteLine("    panel {0} ({1})", panel.DisplayName, panel.InternalName);
                        foreach (StubCommandControl control in panel.CommandControls)
                        {
                            var button = (StubButtonDefinition)control.ControlDefinition;
                            Console.WriteLine("      button {0} ({1}){2}", button.DisplayName, button.InternalName, button.Enabled ? "" : " disabled");
                        }
                    }
                }
            }
            Console.WriteLine("  command definitions: " + string.Join(", ", ((StubCommandManager)application.CommandManager).ControlDefinitions.Items.Select(d => d.InternalName)));
        }
    }
}
