/*
 * ResourceDictionary loaded by a path relative to the assembly of its runtime type: setting Path
 * sets Source to the pack URI, e.g. "Styles.xaml" in assembly Foo gives
 * /Foo;component/Styles.xaml.
 */
using System;
using System.IO;
using System.Windows;

namespace AutoCAD.Extensions.UI.Utilities
{
    public class AutoCADExtensionsResourceDictionary : ResourceDictionary
    {
        private string path;
        public string Path
        {
            get => path;
            set
            {
                path = value;

                var assemblyName = GetType().Assembly.GetName();
                Source = new Uri($"pack://application:,,,/{assemblyName.Name};component/{path}", UriKind.Absolute);
            }
        }
    }
}
