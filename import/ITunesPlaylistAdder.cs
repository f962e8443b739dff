/*
 * Adds the file path given as the first command-line argument to the iTunes library over COM, then
 * writes "ok" or "fail" to standard output.
 */
using System;
using iTunesLib;
namespace import
{
	class ITunesPlaylistAdder
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            try
            {
                iTunesApp app = new iTunesAppClass();
                // Running with no arguments makes args[0] throw, which the catch below reports as
                // "fail".
                app.LibraryPlaylist.AddFile(args[0]);
                Console.Out.Write("ok");
            }
            catch (Exception)
            {
                // Both results are written without a newline, so the output is just the bare word.
                Console.Out.Write("fail");
            }
         }
    }
}
