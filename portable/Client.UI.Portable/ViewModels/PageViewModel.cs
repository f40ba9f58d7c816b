/*
 * Base for page view models, carrying the page Uri, its History and an IsLoading flag. Load sets
 * IsLoading, then runs the page's async work on a pool thread. It clears the flag on success; on
 * failure, HandleError clears it and shows the error prefix with the exception text. Load returns
 * before that work finishes.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

namespace Client.UI.Portable.ViewModels
{
	public class PageViewModel : MvxViewModel
	{
		private string _uri;
		private bool _isLoading;

		public string Uri
		{
			get { return _uri; }
			set { Set(ref _uri, value, () => Uri); }
		}

		public History History { get; set; }

		public bool IsLoading
		{
			get { return _isLoading; }
			set { Set(ref _isLoading, value, () => IsLoading); }
		}

		public void HandleError(Exception ex, string message)
		{
			IsLoading = false;
			// Example: the message "Cannot load the feed" and the exception text "timeout" are
			// shown as "Cannot load the feed: timeout".
			UiThread.ShowError(message + ": " + ex.Message);
		}

		public Task Navigate(string uri)
		{
			return Mvx.Resolve<INavigator>().Navigate(uri);
		}

		public virtual void Resume()
		{
		}

		public virtual void Stop()
		{
		}

		/// <summary>
		/// PropertyChanged is raised on every assignment, even when the value did not change.
		/// </summary>
		protected void Set<T>(ref T field, T value, Expression<Func<T>> property)
		{
			field = value;
			RaisePropertyChanged(property);
		}

		protected void Load(Func<Task> load, string error)
		{
			IsLoading = true;
			Task.Run(async () =>
			{
				try
				{
					await load();
					IsLoading = false;
				}
				catch (Exception ex)
				{
					HandleError(ex, error);
				}
			});
		}
	}
}
