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
		private bool _isBound;
		private bool _isBindProcess;
		private bool _isDeleteProcess;

		public CollectionItemViewModel(string name, CollectionGroupViewModel group)
		{
			Name = name;
			_group = group;
			OpenCommand = new MvxCommand(() => Mvx.Resolve<INavigator>().Navigate("azbundle:///" + Name + "/index.html"));
			DeleteCommand = new MvxCommand(AskDelete, () => !IsDeleteProcess);
			BindCommand = new MvxCommand(() => Task.Run(Bind), () => !IsBindProcess);
			UnbindCommand = new MvxCommand(() => IsBound = false);
		}

		public string Name { get; private set; }

		public string Title
		{
			get { return Name; }
		}

		public bool IsBound
		{
			get { return _isBound; }
			private set
			{
				_isBound = value;
				RaisePropertyChanged(() => IsBound);
				RaisePropertyChanged(() => IsCanBind);
				RaisePropertyChanged(() => IsCanUnbind);
			}
		}

		public bool IsCanDelete
		{
			get { return true; }
		}

		public bool IsCanBind
		{
			get { return !_isBound; }
		}

		public bool IsCanUnbind
		{
			get { return _isBound; }
		}

		public bool IsDeleteProcess
		{
			get { return _isDeleteProcess; }
			private set
			{
				_isDeleteProcess = value;
				RaisePropertyChanged(() => IsDeleteProcess);
			}
		}

		public bool IsBindProcess
		{
			get { return _isBindProcess; }
			private set
			{
				_isBindProcess = value;
				RaisePropertyChanged(() => IsBindProcess);
			}
		}

		public bool IsUnbindProcess
		{
			get { return false; }
		}

		public MvxCommand OpenCommand { get; private set; }

		public MvxCommand DeleteCommand { get; private set; }

		public MvxCommand BindCommand { get; private set; }

		public MvxCommand UnbindCommand { get; private set; }

		private void AskDelete()
		{
			Mvx.Resolve<IUserInteractionService>().ShowDialog(
				AppStrings.DeleteBundleTitle, string.Format(AppStrings.DeleteBundleText, Title), Delete);
		}

		private async Task Delete()
		{
			IsDeleteProcess = true;
			try
			{
				await Mvx.Resolve<IStandaloneBundleManager>().Delete(Name);
				UiThread.Run(() => _group.Items.Remove(this));
			}
			catch (Exception ex)
			{
				UiThread.ShowError(ErrorMessages.AtBundleDeleting + ": " + ex.Message);
			}
			IsDeleteProcess = false;
		}

		private async Task Bind()
		{
			IsBindProcess = true;
			try
			{
				var deviceId = Mvx.Resolve<IDeviceInfoProvider>().DeviceId;
				await Mvx.Resolve<IV10RestApiSoftwareKeyProvider>().RequestLicence(Name, deviceId);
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
