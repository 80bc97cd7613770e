// Stand-in for Microsoft.WindowsAPICodePack.Shell.ShellFile (Windows API Code Pack): a file as the
// Windows shell sees it. Only what PelsaVel.Thumbnails calls.
namespace Microsoft.WindowsAPICodePack.Shell
{
    using System;
    using System.IO;

    /// <summary>
    /// A file known to the shell.
    /// </summary>
    public class ShellFile : IDisposable
    {
        private ShellFile(string path)
        {
            Thumbnail = new ShellThumbnail(path);
        }

        /// <summary>
        /// The shell's thumbnail of the file.
        /// </summary>
        public ShellThumbnail Thumbnail { get; }

        /// <summary>
        /// The shell item of an existing file; like the shell, refuses a file that is not there.
        /// </summary>
        public static ShellFile FromFilePath(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("The file is not there.", path);
            return new ShellFile(Path.GetFullPath(path));
        }

        public void Dispose()
        {
        }
    }
}
