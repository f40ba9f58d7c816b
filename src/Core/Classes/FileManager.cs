using Android.App;
using Client.Core.Portable.Interfaces;

namespace Client.Core.Android.Classes
{
	public class FileManager : IFileManager
	{
		public string FilesFolder => Application.Context.FilesDir.AbsolutePath;
	}
}
