/*
 * Gives the absolute path of the app's private files folder from the application context.
 */
using Android.App;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Android.Classes
{
	public class FileManager : IFileManager
	{
		public string FilesFolder
		{
			get { return Application.Context.FilesDir.AbsolutePath; }
		}
	}
}
