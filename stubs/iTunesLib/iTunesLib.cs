// Stand-in for the iTunes COM type library (iTunesLib). iTunes is a host program that cannot be
// had here, so this plain replacement keeps only what import.exe calls: iTunesApp, iTunesAppClass,
// LibraryPlaylist and AddFile. The "library" is a plain list file, <home>/iTunes/library.txt,
// one added file a line.
using System;
using System.IO;

namespace iTunesLib
{
    public interface iTunesApp
    {
        LibraryPlaylist LibraryPlaylist { get; }
    }

    public class iTunesAppClass : iTunesApp
    {
        private readonly LibraryPlaylist library = new LibraryPlaylist();

        public LibraryPlaylist LibraryPlaylist
        {
            get { return library; }
        }
    }

    public class LibraryPlaylist
    {
        /// <summary>The library list file: &lt;home&gt;/iTunes/library.txt.</summary>
        public static string ListPath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "iTunes"), "library.txt");
            }
        }

        /// <summary>Adds the file to the library; a file that does not exist is refused.</summary>
        public void AddFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("The file cannot be added to the library.", filePath);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ListPath));
            File.AppendAllText(ListPath, Path.GetFullPath(filePath) + Environment.NewLine);
        }
    }
}
