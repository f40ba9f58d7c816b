/*
 * The contract for choosing a content reader from a URI and MIME type.
 */
namespace Client.Core.Portable.Interfaces
{
	public interface IContentReaderResolver
	{
		IContentReader Resolve(string uri, string mimeType);
	}
}
