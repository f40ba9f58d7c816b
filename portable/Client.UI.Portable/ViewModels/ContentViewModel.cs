/*
 * Loads the bytes behind Uri for a page. Start resolves a content reader for the Uri and the MIME
 * type taken from its path, copies the stream into memory and publishes the array through Data.
 * Failures are shown through PageViewModel.Load.
 */
using System.IO;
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
			set { Set(ref _data, value, () => Data); }
		}

		public override void Start()
		{
			Load(async () =>
			{
				var reader = Mvx.Resolve<IContentReaderResolver>().Resolve(Uri, MimeTypeHelper.FromPath(Uri));
				using (var stream = await reader.ReadContent(Uri))
				using (var memory = new MemoryStream())
				{
					await stream.CopyToAsync(memory);
					Data = memory.ToArray();
				}
			}, ErrorMessages.AtContentLoading);
		}
	}
}
