/*
 * The contract for reading a URI's content as a stream, or its size.
 */
using System.IO;
using System.Threading.Tasks;

namespace Client.Core.Portable.Interfaces
{
	public interface IContentReader
	{
		Task<Stream> ReadContent(string uri);

		Task<int> ReadContentSize(string uri);
	}
}
