/*
 * XAML markup extension that returns a localized string for Key, read through a ResourceManager
 * found from the XAML file's base URI and assembly. The assembly comes from the URI when the root
 * is a ResourceDictionary and from the root object's type otherwise, and the resource set is
 * matched by file name or Resource, with Properties.Resources as fallback. Managers are cached
 * statically, and any failure yields "Key: " plus the key, wrapped by Prefix and Suffix.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xaml;
using System.Windows.Markup;
using System.Resources;
using System.Windows;
using System.Reflection;
using System.Collections.Generic;

namespace AutoCAD.Extensions.UI.Utilities
{
    [MarkupExtensionReturnType(typeof(string))]
    [Obsolete("Use {x:Static prop:Resorces.Key} instead. Obsolete since 04.10.2019")]
    public class TextExtension
        : MarkupExtension
    {
        #region public

        public TextExtension()
        {
            
        }

        public TextExtension(string key)
        {
            Key = key;
        }

        public TextExtension(string key, string resource)
        {
            Key = key;
            Resource = resource;
        }

        public string Key { get; set; }

        public string Resource { get; set; }

        public string Suffix { get; set; }

        /// <summary>
        /// Gets or sets prefix. Value can be:
        ///     " [Prefix]",
        ///     "\t" or
        ///     "---".
        ///     
        /// Prefix is separated from text (Suffix)    
        /// </summary>
        public string Prefix { get; set; }
        #endregion

        #region private

        /// <summary>
        /// Captures the file name before a final ".xaml", e.g.
        /// "/Foo;component/Views/MainWindow.xaml" gives "MainWindow".
        /// </summary>
        private static Regex ComponentRegex = new Regex("[^\\/]*(?=[.]xaml$)");
        /// <summary>
        /// Shared by all instances; null results are cached too, so a failed lookup is not repeated
        /// for the same key.
        /// </summary>
        private static Dictionary<string, ResourceManager> _resourcesManagers = new Dictionary<string, ResourceManager>();

        /// <summary>
        /// E.g. Key "Title" falls back to "Key: Title".
        /// </summary>
        private string DefaultValue => "Key: " + Key;

        private ResourceManager CreateResourceManager(Uri uri, Assembly assembly)
        {
            var componentName = ComponentRegex.Match(uri.AbsolutePath).Value;

            if (string.IsNullOrEmpty(componentName))
            {
                return null;
            }

            var resourceNames = assembly.GetManifestResourceNames();

            // Matches a manifest resource ending in ".<name>.resources" without regard to case,
            // where name is Resource or else the XAML file name; MainWindow matches
            // "Foo.Views.MainWindow.resources".
            var requiredResName = "." + (string.IsNullOrEmpty(Resource) ? componentName.ToLowerInvariant() : Resource.ToLowerInvariant());
            var resName = resourceNames.FirstOrDefault(n => n.ToLowerInvariant().EndsWith(requiredResName + ".resources"));
            if (resName == null)
            {
                // Fallback to the project's Properties.Resources; this comparison is
                // case-sensitive.
                resName = resourceNames.FirstOrDefault(n => n.EndsWith("Properties.Resources.resources"));
            }
            if (resName == null)
            {
                return null;
            }

            if (resName.EndsWith(".resources"))
            {
                // Removes the 10-character ".resources" suffix, because ResourceManager takes the
                // base name, e.g. "Foo.Properties.Resources".
                resName = resName.Substring(0, resName.Length - 10);
            }

            var manager = new ResourceManager(resName, assembly);
            return manager;
        }

        private string PrepareText(string text)
        {
            if (text == null)
            {
                return null;
            }

            // Prefix and Suffix are applied only when non-null.
            if (Prefix != null)
            {
                text = Prefix + text;
            }

            if (Suffix != null)
            {
                text = text + Suffix;
            }

            return text;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            string value = null;

            try
            {
                var uriContext = serviceProvider.GetService(typeof(IUriContext)) as IUriContext;
                var uri = uriContext?.BaseUri;
                var dictionary = (serviceProvider.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider)?.RootObject;
                Assembly assembly;
                if (dictionary is ResourceDictionary)
                {
                    // For a dictionary the assembly name is the part of the URI path before the
                    // first ';', matched against the loaded assemblies.
                    var assemblyName = uri.GetComponents(UriComponents.Path, UriFormat.Unescaped).Split(';')[0];
                    assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
                }
                else
                {
                    assembly = dictionary?.GetType().Assembly;
                }

                if (assembly != null && uri != null)
                {
                    // The key combines the assembly's full name, the full URI and the resource
                    // name, or __DEFAULT__ when none is set.
                    var managerKey = assembly.FullName + "_" + uri.AbsoluteUri + "_" + (string.IsNullOrEmpty(Resource) ? "__DEFAULT__" : Resource);
                    if (!_resourcesManagers.TryGetValue(managerKey, out var resourceManager))
                    {
                        resourceManager = CreateResourceManager(uri, assembly);
                        _resourcesManagers[managerKey] = resourceManager;
                    }

                    // A null manager or a missing key leaves value null, so the default text is
                    // used.
                    value = resourceManager?.GetString(Key);
                }
            }
            catch (Exception)
            {
                // We don't want to fail!
            }


            // E.g. a missing Key "Title" with Prefix "- " gives "- Key: Title".
            return PrepareText(value ?? DefaultValue);
        }
        #endregion

    }
}
