// Stand-in for Mono.Android: java.io.File over System.IO.
using System.IO;
using System.Linq;

namespace Java.IO;

public class File : Java.Lang.Object
{
	public File(string path) => Path = path.Length > 1 ? path.TrimEnd('/') : path;

	public string Path { get; }

	public string AbsolutePath => System.IO.Path.GetFullPath(Path);

	public string Name => System.IO.Path.GetFileName(Path);

	public bool IsFile => System.IO.File.Exists(Path);

	public bool IsDirectory => Directory.Exists(Path);

	/// <summary>
	/// A relative "a" gets a parent here; Java's getParentFile returns null for it.
	/// </summary>
	public File ParentFile => System.IO.Path.GetDirectoryName(AbsolutePath) is string parent ? new File(parent) : null;

	public File[] ListFiles(IFilenameFilter filter) => IsDirectory
		? Directory.EnumerateFileSystemEntries(Path).Select(System.IO.Path.GetFileName).Where(n => filter.Accept(this, n)).Select(n => new File(System.IO.Path.Combine(Path, n))).ToArray()
		: null;

	public override string ToString() => Path;
}
