// Host example: does AutoCAD's part for one add-in on the stand-in AutoCAD. It loads the add-in
// assembly (as NETLOAD does), creates its IExtensionApplication and calls Initialize, runs the
// given commands by their CommandMethod names in the current drawing, and calls Terminate. The
// licence-server stand-in runs meanwhile, so the add-in's licence check is refused.
//   AutoCADHost <add-in.dll> [command...]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using PelsaVel.Stubs.LicenseServer;

namespace Autodesk.AutoCAD.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: AutoCADHost <add-in.dll> [command...]");
                return 2;
            }
            var assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            using (new LicenseServer())
            {
                return Run(assembly, args.Skip(1).ToArray());
            }
        }

        /// <summary>
        /// A type the runtime cannot load (under Mono: one that rests on WPF) is reported and left out.
        /// </summary>
        private static bool IsExtensionApplication(Type type)
        {
            try
            {
                return typeof(IExtensionApplication).IsAssignableFrom(type) && !type.IsAbstract;
            }
            catch (TypeLoadException exception)
            {
                Console.WriteLine("  not loaded: " + type.FullName + ": " + exception.Message);
                return false;
            }
        }

        private static int Run(Assembly assembly, string[] commands)
        {
            Type[] types;
            try
            {
                types = assembly.GetExportedTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(t => t != null).ToArray();
            }

            var applications = types.Where(IsExtensionApplication).ToList();
            if (applications.Count == 0)
            {
                Console.WriteLine("No IExtensionApplication in " + assembly.GetName().Name);
                return 1;
            }

            var application = (IExtensionApplication)Activator.CreateInstance(applications[0]);
            Console.WriteLine("Initialize " + applications[0].FullName);
            application.Initialize();

            var document = Application.DocumentManager.MdiActiveDocument;
            foreach (var command in commands)
            {
                Console.WriteLine();
                Console.WriteLine("Command: " + command);
                try
                {
                    document.SendStringToExecute(command + " ", true, false, true);
                }
                catch (System.Exception exception)
                {
                    Console.WriteLine("  failed: " + exception.GetBaseException().Message);
                }
            }

            Console.WriteLine();
            Console.WriteLine("Terminate");
            application.Terminate();
            return 0;
        }
    }
}
