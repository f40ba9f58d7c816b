// Stand-in for Mono.Android: java.io.File over System.IO.
using System.IO;
using System.Linq;

namespace Java.IO;

public class File : Java.Lang.Object
{
	public File(string path) => Path = path.Length > 1 ? path.TrimEnd('/') : path;

	public string Path { get; private set; }

	public string AbsolutePath => System.IO.Path.GetFullPath(Path);

	public string Name => System.IO.Path.GetFileName(Path);

	public bool IsFile => System.IO.File.Exists(Path);

	public bool IsDirectory => Directory.Exists(Path);

	public File ParentFile
	{
		get
		{
			var parent = System.IO.Path.GetDirectoryName(AbsolutePath);
			return parent == null ? null : new File(parent);
		}
	}

	public bool Exists() => IsFile || IsDirectory;

	public bool Delete()
	{
		if (IsFile)
		{
			System.IO.File.Delete(Path);
			return true;
		}
		if (IsDirectory && !Directory.EnumerateFileSystemEntries(Path).Any())
		{
			Directory.Delete(Path);
			return true;
		}
		return false;
	}

	public File[] ListFiles(IFilenameFilter filter)
	{
		if (!IsDirectory)
		{
			return null;
		}
		return Directory.EnumerateFileSystemEntries(Path)
			.Select(System.IO.Path.GetFileName)
			.Where(n => filter == null || filter.Accept(this, n))
			.Select(n => new File(System.IO.Path.Combine(Path, n)))
			.ToArray();
	}

	public override string ToString() => Path;
}
