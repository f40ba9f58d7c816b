/*
 * Maps a URI to a view model type, or to null when none applies.
 */
using System;

namespace Client.UI.Portable.Interfaces
{
	public interface IViewModelTypeResolver
	{
		Type Resolve(string uri);
	}
}
