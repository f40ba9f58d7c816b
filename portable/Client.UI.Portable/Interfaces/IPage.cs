/*
 * A page that has a view model and a view type, an active flag and a keep-in-history flag. It
 * loads from a URI and can be shown.
 */
using System;
using Client.UI.Portable.Classes;
using Client.UI.Portable.ViewModels;

namespace Client.UI.Portable.Interfaces
{
	public interface IPage : IDisposable
	{
		PageViewModel ViewModel { get; }

		Type ViewType { get; }

		bool IsActive { get; set; }

		bool IsShouldNotBeRemoved { get; set; }

		void Load(string uri, History history);

		void Show();
	}
}
