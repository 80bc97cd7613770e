/*
 * Hooks the current AppDomain's resolve and load events so that assemblies the runtime cannot find
 * are looked up by file name in a set of registered directories. The constructor registers the
 * first directory and subscribes four handlers, and Dispose unsubscribes them and empties the set.
 * On a resolve request, an already loaded assembly with the same full name wins. Otherwise
 * "<name>.dll" is probed in each directory, or, for ".resources" names when enabled, in culture
 * subfolders. A loaded file is accepted when its full name matches exactly or matches by name,
 * version (same or higher), public key token and culture language.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

[assembly: AssemblyFileVersion("1.0.6149.25287")]

namespace PelsaVel.AssemblyResolver
{
	/// <summary>
	/// An assembly resolver for searching given assembly directories for missing assemblies.
	/// <remarks>
	/// This allows assemblies that are not located in the output directory to be loaded.
	/// </remarks>
	/// </summary>
	public class AssemblyResolver : IDisposable
	{
		private const string Name = "name";
		private const string Version = "version";
		private const string Culture = "culture";
		private const string PublicKeyToken = "publickeytoken";

		/// <summary>
		/// Finds the "Culture=..." part of a display name case-insensitively; the value is letters
		/// and hyphens, so both "Culture=de-DE" and "Culture=neutral" match whole.
		/// </summary>
		private static readonly Regex _CultureRegex = new Regex(@"(?i)Culture=[A-Za-z\-]+");

		private bool _disposed;
		/// <summary>
		/// Used as a set of directories with unused byte values; keys compare as ordinal strings,
		/// so paths differing only in case are separate entries.
		/// </summary>
		private ConcurrentDictionary<string, byte> _assemblyDirectories;

		/// <summary>
		/// This creates a new instance of the <see cref="AssemblyResolver">AssemblyResolver</see> class based on the given assembly directory.
		/// </summary>
		/// <param name="assemblyDirectory">assembly directory to start searching for missing assemblies</param>
		public AssemblyResolver(string assemblyDirectory) : this(assemblyDirectory, false)
		{
		}

		/// <summary>
		/// This creates a new instance of the <see cref="AssemblyResolver">AssemblyResolver</see> class based on the given assembly directory.
		/// </summary>
		/// <param name="assemblyDirectory">assembly directory to start searching for missing assemblies</param>
		/// <param name="handleResourceAssemblies">flag to indicate whether resource assemblies are resolved and loaded</param>
		public AssemblyResolver(string assemblyDirectory, bool handleResourceAssemblies)
		{
			// Only null is rejected; an empty string is registered like any other directory.
			if (ReferenceEquals(assemblyDirectory, null)) throw new ArgumentNullException("assemblyDirectory");

			_assemblyDirectories = new ConcurrentDictionary<string, byte>();

			HandleResourceAssemblies = handleResourceAssemblies;
			AddAssemblyDirectory(assemblyDirectory);

			// While subscribed, the AppDomain holds a reference to this instance until Dispose
			// removes the handlers.
			AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
			AppDomain.CurrentDomain.AssemblyLoad += LoadAssembly;
			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += ReflectionOnlyAssemblyResolve;
			AppDomain.CurrentDomain.TypeResolve += ResolveType;

			LogMessage("new instance created, initial directory: {0}", assemblyDirectory);
		}

		/// <summary>
		/// Returning null tells the runtime this handler supplied nothing; the request is only
		/// logged.
		/// </summary>
		private Assembly ResolveType(object sender, ResolveEventArgs args)
		{
			LogMessage(string.Format("resolve Type: {0}", args.Name));

			return null;
		}

		/// <summary>
		/// Reflection-only requests are logged and left unresolved.
		/// </summary>
		private Assembly ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
		{
			LogMessage(string.Format("resolve Reflection-only: {0}", args.Name));

			return null;
		}

		private void LoadAssembly(object sender, AssemblyLoadEventArgs args)
		{

			if (LogAssemblyLoad) LogMessage(string.Format("Loaded: {0} from {1}.", args.LoadedAssembly.FullName, Path.GetDirectoryName(args.LoadedAssembly.Location)));
		}

		/// <summary>
		/// Adds (manually) an assembly directory to the list of known directories to search for missing assemblies.
		/// </summary>
		/// <param name="assemblyDirectory">an assembly directory to add</param>
		public void AddAssemblyDirectory(string assemblyDirectory)
		{
			if (!ReferenceEquals(assemblyDirectory, null))
			{
				// TryAdd returns false for a directory already present, so duplicates are ignored
				// and logged only once.
				if (_assemblyDirectories.TryAdd(assemblyDirectory, default(byte)))
					LogMessage("directory added: {0}", assemblyDirectory);
			}
		}

		/// <summary>
		/// Removes (manually) an assembly directory from the list of known directories to search for missing assemblies.
		/// </summary>
		/// <param name="assemblyDirectory">an assembly directory to remove</param>
		public bool RemoveAssemblyDirectory(string assemblyDirectory)
		{
			byte dummy;

			if (!ReferenceEquals(assemblyDirectory, null))
			{
				// True only when this call removed the entry.
				if (_assemblyDirectories.TryRemove(assemblyDirectory, out dummy))
				{
					LogMessage("directory removed: {0}", assemblyDirectory);

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gets a flag indicating whether resource assemblies are resolved and loaded
		/// </summary>
		public bool HandleResourceAssemblies { get; }

		/// <summary>
		/// An action to log additional messages while the assembly resolver continues finding missing assemblies.
		/// </summary>
		public Action<string> Log { get; set; }

		/// <summary>
		/// Flag to indicate whether the assembly load event is logged.
		/// </summary>
		public bool LogAssemblyLoad { get; set; }

		/// <summary>
		/// Releases the resources.
		/// </summary>
		public void Dispose()
		{
			// A second call throws instead of being ignored.
			if (_disposed) throw new ObjectDisposedException("AssemblyResolver");

			AppDomain.CurrentDomain.AssemblyLoad -= LoadAssembly;
			AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssembly;
			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve -= ReflectionOnlyAssemblyResolve;
			AppDomain.CurrentDomain.TypeResolve -= ResolveType;
			_assemblyDirectories.Clear();

			_disposed = true;
		}

		private Assembly ResolveAssembly(object sender, ResolveEventArgs args)
		{
			// Snapshot taken before probing, so an assembly loaded later in this call is not in
			// it.
			var allAssemblies = AppDomain.CurrentDomain.GetAssemblies().ToArray();
			Assembly assembly = null;

			try
			{
				// Exact full-name match, ignoring case.
				assembly = allAssemblies.FirstOrDefault(a => a.FullName.Equals(args.Name, StringComparison.InvariantCultureIgnoreCase));

				if (assembly == null)
				{
					// get assembly name
					int n = args.Name.IndexOf(',');
					string requestedAssemblyFileName = (n > 0 ? args.Name.Substring(0, n).Trim() : args.Name);

					if (!requestedAssemblyFileName.EndsWith(".resources"))
					{
						// Iterates a copy of the keys, so concurrent adds or removes do not
						// disturb the loop; the dictionary's enumeration order decides which
						// directory is tried first.
						foreach (string requestedAssemblyDirectory in _assemblyDirectories.Keys.ToArray())
						{
							if (CheckAssembly(Path.Combine(requestedAssemblyDirectory, requestedAssemblyFileName + ".dll"), args.Name, out assembly))
							{
								break;
							}
						}
					}
					else
					{
						// With the flag off, resource requests stay unresolved and null is
						// returned.
						if (HandleResourceAssemblies) assembly = CheckResourceAssembly(args.Name, requestedAssemblyFileName);
					}
				}
				else
				{
					// This branch returns the already loaded assembly itself.
					LogMessage("requested assembly already loaded from another location: {0}", assembly.Location);
				}
			}
			catch (Exception)
			{
			}

			if (assembly != null)
			{
				// Uses the loaded assembly's own full name, which can differ from args.Name when
				// it was accepted by property comparison.
				var existingAssembly = allAssemblies.FirstOrDefault(a => a.FullName.Equals(assembly.FullName, StringComparison.InvariantCultureIgnoreCase));

				// An assembly with that name already loaded from another path replaces the new
				// one, so callers get the copy loaded first.
				if (existingAssembly != null && !assembly.Location.Equals(existingAssembly.Location, StringComparison.InvariantCultureIgnoreCase))
				{
					LogMessage("requested assembly already loaded from another location: {0}", existingAssembly.Location);
					assembly = existingAssembly;
				}
			}

			return assembly;
		}

		private Assembly CheckResourceAssembly(string requestedAssemblyName, string assemblyFileName)
		{
			Assembly assembly = null;
			Match cultureMatch = _CultureRegex.Match(requestedAssemblyName);

			if (cultureMatch.Success)
			{
				foreach (string requestedAssemblyDirectory in _assemblyDirectories.Keys.ToArray())
				{
					// Dropping the eight characters of "Culture=" leaves the value, e.g. "de-DE";
					// the first probe is dir\de-DE\Foo.resources.dll.
					string requestedCulture = cultureMatch.Value.Substring(8).Trim();
					string cultureDirectory = Path.Combine(requestedAssemblyDirectory, requestedCulture);

					if (CheckAssembly(Path.Combine(cultureDirectory, assemblyFileName + ".dll"), requestedAssemblyName, out assembly))
					{
						break;
					}

					int n = requestedCulture.IndexOf('-');

					// Second probe uses the language part, "de-DE" giving
					// dir\de\Foo.resources.dll; without a hyphen the same path is tried again.
					if (n > 0) cultureDirectory = Path.Combine(requestedAssemblyDirectory, requestedCulture.Substring(0, n));

					if (CheckAssembly(Path.Combine(cultureDirectory, assemblyFileName + ".dll"), requestedAssemblyName, out assembly))
					{
						break;
					}
				}
			}

			return assembly;
		}

		private bool CheckAssembly(string assemblyPath, string requestedAssemblyName, out Assembly assembly)
		{
			assembly = null;

			// An empty path or name returns false without touching the disk.
			if (string.IsNullOrEmpty(assemblyPath) || string.IsNullOrEmpty(requestedAssemblyName)) return false;

			try
			{
				if (File.Exists(assemblyPath))
				{
					LogMessage("loading: {0}: {1}", requestedAssemblyName, assemblyPath);

					// A file loaded here stays loaded in the AppDomain even if it is rejected
					// below; only the out value is cleared.
					assembly = Assembly.LoadFrom(assemblyPath);

					// Ordinal, case-sensitive comparison first; the property comparison runs only
					// when it fails.
					if (assembly.FullName != requestedAssemblyName)
					{
						if (!CompareByProperties(assembly.FullName, requestedAssemblyName))
						{
							LogMessage("conflict: loaded assembly {0} doesn't match required name {1}", assembly.FullName, requestedAssemblyName);
							assembly = null;
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return assembly != null;
		}

		private bool CompareByProperties(string fullAssemblyName, string requestedAssemblyName)
		{
			// Values come back lowercased, so the comparisons below ignore case; duplicate keys
			// make ToDictionary throw, which the catch in CheckAssembly absorbs.
			var fullAssemblyProperties = GetAssemblyProperties(fullAssemblyName);
			var requestedAssemblyProperties = GetAssemblyProperties(requestedAssemblyName);

			// Different simple names skip the checks and reach the final return, which then yields
			// false.
			if (fullAssemblyProperties[Name] == requestedAssemblyProperties[Name])
			{
				if (!CheckAssemblyProperty(fullAssemblyProperties, requestedAssemblyProperties, Version) ||
					!CheckAssemblyProperty(fullAssemblyProperties, requestedAssemblyProperties, PublicKeyToken))
				{
					return false;
				}

				string fullCulture;
				fullAssemblyProperties.TryGetValue(Culture, out fullCulture);

				string requestedCulture;
				requestedAssemblyProperties.TryGetValue(Culture, out requestedCulture);

				// Cultures "de-de" and "de-at" agree on their first two characters and are
				// accepted; a culture present on only one side is rejected.
				if (fullCulture != requestedCulture)
				{
					if (fullCulture == null || requestedCulture == null) return false;
					if (fullCulture.Substring(0, 2).ToLowerInvariant() != requestedCulture.Substring(0, 2).ToLowerInvariant()) return false;
				}
			}

			return fullAssemblyProperties[Name] == requestedAssemblyProperties[Name];
		}

		private IDictionary<string, string> GetAssemblyProperties(string assemblyName)
		{
			return assemblyName.Split(',').Select(p =>
			{
				var kv = p.Trim().Split('=');

				// A part with more than one '=' keeps its lowercased key text as the value.
				return new KeyValuePair<string, string>(kv.Length == 1 ? Name : kv[0].Trim().ToLowerInvariant(),
				                                        kv.Length == 2 ? kv[1].Trim().ToLowerInvariant() : kv[0].ToLowerInvariant());
			}).ToDictionary(p => p.Key, p => p.Value);
		}

		private bool CheckAssemblyProperty(IDictionary<string, string> fullAssemblyProperties, IDictionary<string, string> requestedAssemblyProperties, string key)
		{
			string fullAssemblyValue;
			string requestedAssemblyValue;

			// A key absent from the requested name counts as a match; one requested but absent
			// from the loaded name fails.
			if (requestedAssemblyProperties.TryGetValue(key, out requestedAssemblyValue))
			{
				if (fullAssemblyProperties.TryGetValue(key, out fullAssemblyValue))
				{
					if (fullAssemblyValue == requestedAssemblyValue) return true;

					if (key == Version)
					{
						try
						{
							var fullAssemblyVersion = new System.Version(fullAssemblyValue);
							var requestedAssemblyVersion = new System.Version(requestedAssemblyValue);

							if (fullAssemblyVersion >= requestedAssemblyVersion) return true;
						}
						catch (Exception)
						{
						}
					}
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Calls are compiled only into builds defining DEBUG, so without it Log never receives
		/// messages.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		private void LogMessage(string message, params object[] args)
		{
			Log?.Invoke("CS AssemblyResolver: " + string.Format(message, args));

			System.Diagnostics.Debug.WriteLine("CS AssemblyResolver: " + message, args);
		}
	}
}
