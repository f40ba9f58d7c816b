using System;
using System.IO;
using System.Threading.Tasks;
using Client.Core.Portable.Helpers;
using Client.Core.Portable.Interfaces;
using Cirrious.CrossCore;
using Portable.Localization;

namespace Client.UI.Portable.ViewModels
{
	public class ContentViewModel : PageViewModel
	{
		private byte[] _data;

		public byte[] Data
		{
			get { return _data; }
			set
			{
				_data = value;
				RaisePropertyChanged(() => Data);
			}
		}

		public override void Start()
		{
			IsLoading = true;
			Task.Run(Load);
		}

		private async Task Load()
		{
			try
			{
				var uri = Uri;
				var reader = Mvx.Resolve<IContentReaderResolver>().Resolve(uri, MimeTypeHelper.FromPath(uri));
				using (var stream = await reader.ReadContent(uri))
				using (var memory = new MemoryStream())
				{
					await stream.CopyToAsync(memory);
					Data = memory.ToArray();
				}

				IsLoading = false;
			}
			catch (Exception ex)
			{
				HandleError(ex, ErrorMessages.AtContentLoading);
			}
		}
	}
}
