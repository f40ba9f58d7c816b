/*
 * Maps a MIME type to the view model type that shows it.
 */
using System;

namespace Client.UI.Portable.Interfaces
{
	public interface IContentViewModelTypeResolver
	{
		Type Resolve(string mimeType);
	}
}
