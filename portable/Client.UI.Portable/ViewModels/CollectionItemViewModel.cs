/*
 * Represents one bundle in the collection list, with commands to open it, delete it after
 * confirmation, and bind it to this device. Delete and bind run asynchronously and set a progress
 * flag that disables their command meanwhile. They report failures through the UI thread instead
 * of throwing.
 */
using System;
using System.Threading.Tasks;
using Client.DataProviders.Portable.Interfaces;
using Client.Security.Portable.Interfaces;
using Client.Standalone.DataProviders.Portable.Interfaces;
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Portable.Localization;

namespace Client.UI.Portable.ViewModels
{
	public class CollectionItemViewModel : MvxViewModel
	{
		private readonly CollectionGroupViewModel _group;

		public CollectionItemViewModel(string name, CollectionGroupViewModel group)
		{
			Name = name;
			_group = group;
			OpenCommand = new MvxCommand(
				() => Mvx.Resolve<INavigator>().Navigate("azbundle:///" + Name + "/index.html"));
			DeleteCommand = new MvxCommand(
				() => Mvx.Resolve<IUserInteractionService>().ShowDialog(
					AppStrings.DeleteBundleTitle, string.Format(AppStrings.DeleteBundleText, Title), Delete),
				() => !IsDeleteProcess);
			// Bind runs on a worker thread and its task is not awaited. Failures are caught inside
			// Bind.
			BindCommand = new MvxCommand(() => Task.Run(Bind), () => !IsBindProcess);
			// Unbinding only clears the local flag; no server call is made.
			UnbindCommand = new MvxCommand(() => IsBound = false);
		}

		public string Name { get; private set; }

		public string Title { get { return Name; } }

		public bool IsBound { get; private set; }

		public bool IsCanDelete { get { return true; } }

		public bool IsCanBind { get { return !IsBound; } }

		public bool IsCanUnbind { get { return IsBound; } }

		public bool IsDeleteProcess { get; private set; }

		public bool IsBindProcess { get; private set; }

		public bool IsUnbindProcess { get { return false; } }

		public MvxCommand OpenCommand { get; private set; }

		public MvxCommand DeleteCommand { get; private set; }

		public MvxCommand BindCommand { get; private set; }

		public MvxCommand UnbindCommand { get; private set; }

		private async Task Delete()
		{
			// Stays true until the attempt finishes either way, which keeps DeleteCommand
			// disabled.
			IsDeleteProcess = true;
			try
			{
				await Mvx.Resolve<IStandaloneBundleManager>().Delete(Name);
				// The removal is posted to the UI thread because the await may resume on another
				// thread.
				UiThread.Run(() => _group.Items.Remove(this));
			}
			catch (Exception ex)
			{
				UiThread.ShowError(ErrorMessages.AtBundleDeleting + ": " + ex.Message);
			}
			// Reached after success or failure, since every exception is caught above.
			IsDeleteProcess = false;
		}

		private async Task Bind()
		{
			IsBindProcess = true;
			try
			{
				await Mvx.Resolve<IV10RestApiSoftwareKeyProvider>().RequestLicence(Name,
					Mvx.Resolve<IDeviceInfoProvider>().DeviceId);
				// Set only when the licence request succeeds; a failure leaves IsBound as it was.
				IsBound = true;
			}
			catch (Exception ex)
			{
				UiThread.ShowError(ex.Message);
			}
			IsBindProcess = false;
		}
	}
}
