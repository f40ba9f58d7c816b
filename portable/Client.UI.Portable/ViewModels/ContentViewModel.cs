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

		public byte[] Data { get => _data; set => Set(ref _data, value, () => Data); }

		public override void Start() => Load(async () =>
		{
			using (var stream = await Mvx.Resolve<IContentReaderResolver>().Resolve(Uri, MimeTypeHelper.FromPath(Uri)).ReadContent(Uri))
			using (var memory = new MemoryStream())
			{
				await stream.CopyToAsync(memory);
				Data = memory.ToArray();
			}
		}, ErrorMessages.AtContentLoading);
	}
}
