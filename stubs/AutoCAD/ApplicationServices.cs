// Stand-in for Autodesk.AutoCAD.ApplicationServices(.Core) (AutoCAD .NET API, accoremgd/acmgd):
// the application with its documents, system variables and version. The stand-in starts with one
// empty drawing; Document.SendStringToExecute runs the [CommandMethod] of a loaded assembly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        private static readonly Dictionary<string, object> SystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["COLORTHEME"] = (short)0,
            ["WSCURRENT"] = "Drafting & Annotation",
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>The release number of the running AutoCAD; the stand-in host sets it (24.0 is AutoCAD 2021).</summary>
        public static Version Version { get; set; } = new Version(24, 0);

        public static event SystemVariableChangedEventHandler SystemVariableChanged;

        /// <summary>Shows the WPF window as a modal dialog of AutoCAD.</summary>
        public static bool? ShowModalWindow(System.Windows.Window formToShow) => formToShow.ShowDialog();

        public static object GetSystemVariable(string name) => SystemVariables.TryGetValue(name, out var value) ? value : throw new Runtime.Exception(ErrorStatus.InvalidInput);

        public static void SetSystemVariable(string name, object value)
        {
            GetSystemVariable(name);
            SystemVariables[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name, true));
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed)
        {
            Name = name;
            Changed = changed;
        }

        public string Name { get; }

        public bool Changed { get; }
    }

    public class DocumentCollection
    {
        private readonly List<Document> _documents = new List<Document>();
        private Document _active;

        internal DocumentCollection()
        {
            Add(null);
        }

        public int Count => _documents.Count;

        /// <summary>Making a document active makes its database the working database.</summary>
        public Document MdiActiveDocument
        {
            get => _active;
            set
            {
                _active = value;
                HostApplicationServices.WorkingDatabase = value?.Database;
            }
        }

        public Document CurrentDocument => MdiActiveDocument;

        /// <summary>Creates a new empty drawing (the template is not read) and makes it active.</summary>
        public Document Add(string templateFileName)
        {
            var document = new Document("Drawing" + (_documents.Count + 1) + ".dwg");
            _documents.Add(document);
            MdiActiveDocument = document;
            return document;
        }
    }

    public enum DocumentLockMode
    {
        NotLocked = 0,
        Write = 4,
    }

    public sealed class DocumentLock : IDisposable
    {
        private Document _document;

        internal DocumentLock(Document document)
        {
            _document = document;
        }

        public void Dispose()
        {
            _document?.Unlock();
            _document = null;
        }
    }

    public sealed class Document
    {
        private readonly Dictionary<Type, object> _commandObjects = new Dictionary<Type, object>();
        private int _locks;

        internal Document(string name)
        {
            Name = name;
            Database = new Database(true, false);
            Editor = new Editor(this);
        }

        public string Name { get; }

        public Database Database { get; }

        public Editor Editor { get; }

        public DocumentLock LockDocument()
        {
            _locks++;
            return new DocumentLock(this);
        }

        internal void Unlock() => _locks--;

        public DocumentLockMode LockMode() => _locks > 0 ? DocumentLockMode.Write : DocumentLockMode.NotLocked;

        /// <summary>
        /// Runs each word of the string (ESC characters dropped) as a command: the [CommandMethod]
        /// of that global name in a loaded assembly; an instance method runs on this document's
        /// instance of its class, created on first use as AutoCAD does.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            foreach (var name in command.Replace('\x1b', ' ').Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var method = FindCommand(name);
                if (method == null)
                {
                    Editor.WriteMessage("\nUnknown command \"" + name.ToUpperInvariant() + "\".");
                    continue;
                }

                object target = null;
                if (!method.IsStatic && !_commandObjects.TryGetValue(method.DeclaringType, out target))
                {
                    _commandObjects[method.DeclaringType] = target = Activator.CreateInstance(method.DeclaringType);
                }
                method.Invoke(target, null);
            }
        }

        private static MethodInfo FindCommand(string name)
        {
            var standIn = typeof(Document).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == standIn))
                .SelectMany(LoadableTypes)
                .SelectMany(PublicMethods)
                .FirstOrDefault(m => m.GetCustomAttributes<CommandMethodAttribute>().Any(c => string.Equals(c.GlobalName, name, StringComparison.OrdinalIgnoreCase)));
        }

        // Types that cannot be loaded (WPF types under Mono) are skipped.
        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static IEnumerable<MethodInfo> PublicMethods(Type type)
        {
            try
            {
                return type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
            catch (TypeLoadException)
            {
                return Enumerable.Empty<MethodInfo>();
            }
        }
    }
}
