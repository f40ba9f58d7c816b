using System;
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
			set
			{
				_uri = value;
				RaisePropertyChanged(() => Uri);
			}
		}

		public History History { get; set; }

		public bool IsLoading
		{
			get { return _isLoading; }
			set
			{
				_isLoading = value;
				RaisePropertyChanged(() => IsLoading);
			}
		}

		public void HandleError(Exception ex, string message)
		{
			IsLoading = false;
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
	}
}
