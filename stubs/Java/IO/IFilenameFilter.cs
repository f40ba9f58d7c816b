// Stand-in for Mono.Android: java.io.FilenameFilter.
namespace Java.IO;

public interface IFilenameFilter
{
	bool Accept(File dir, string filename);
}
