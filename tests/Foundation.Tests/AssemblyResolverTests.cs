/*
 * Checks the assembly resolver with assemblies compiled at run time through CodeDom into fresh
 * temp folders. Each test compiles a Probe assembly under a unique name, registers its folder
 * inside a using block, and asks Assembly.Load for it by full display name. The three cases are: a
 * newer file satisfies an older version request, a resource assembly is found under a culture
 * subfolder, and a file whose inner assembly name differs from its file name is refused.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using Microsoft.CSharp;
using Xunit;

namespace Foundation.Tests
{
	public class AssemblyResolverTests
	{
		private static string Compile(string folder, string name, string version, string culture = "")
		{
			Directory.CreateDirectory(folder);
			var path = Path.Combine(folder, name + ".dll");
			// The source holds only the version and culture attributes and an empty class; the
			// doubled braces are escapes inside the interpolated string.
			var source = $"[assembly: System.Reflection.AssemblyVersion(\"{version}\")][assembly: System.Reflection.AssemblyCulture(\"{culture}\")] public class Probe {{ }}";
			var result = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { OutputAssembly = path }, source);
			Assert.Empty(result.Errors);
			return path;
		}

		private static string NewFolder() => Path.Combine(Path.GetTempPath(), "resolver_" + Guid.NewGuid().ToString("N"));

		[Fact]
		public void MissingAssemblyIsLoadedFromRegisteredFolderAlsoInNewerVersion()
		{
			var folder = NewFolder();
			// The GUID suffix keeps every name unique, so no assembly already loaded in the
			// process can answer the request instead of the resolver.
			var name = "Probe" + Guid.NewGuid().ToString("N");
			Compile(folder, name, "2.1.0.0");

			using (new PelsaVel.AssemblyResolver.AssemblyResolver(folder))
			{
				var assembly = Assembly.Load(name + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
				Assert.Equal(new Version(2, 1, 0, 0), assembly.GetName().Version);
			}
		}

		[Fact]
		public void ResourceAssemblyIsLoadedFromCultureSubfolder()
		{
			var folder = NewFolder();
			var name = "Probe" + Guid.NewGuid().ToString("N") + ".resources";
			Compile(Path.Combine(folder, "de"), name, "1.0.0.0", "de");

			using (new PelsaVel.AssemblyResolver.AssemblyResolver(folder, true))
			{
				// The request is for de-AT, yet only a "de" folder exists, so the expected result
				// is found through the parent culture's folder.
				var assembly = Assembly.Load(name + ", Version=1.0.0.0, Culture=de-AT, PublicKeyToken=null");
				Assert.Equal("de", assembly.GetName().CultureName);
			}
		}

		[Fact]
		public void AssemblyOfAnotherNameIsRefused()
		{
			var folder = NewFolder();
			var name = "Probe" + Guid.NewGuid().ToString("N");
			var path = Compile(folder, "Other" + name, "1.0.0.0");
			// After the move, the file name matches the requested name but the assembly inside is
			// still named "Other…".
			File.Move(path, Path.Combine(folder, name + ".dll"));

			using (new PelsaVel.AssemblyResolver.AssemblyResolver(folder))
			{
				// ThrowsAny accepts any IOException subtype, FileNotFoundException among them.
				Assert.ThrowsAny<IOException>(() => Assembly.Load(name + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
			}
		}
	}
}
