using System.Linq;
using System.Threading.Tasks;
using Android.Text.Style;
using Android.Views;
using Client.UI.Portable.Enums;
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.UI.Android.Customization
{
	public class PostsUrlClickListener : ClickableSpan
	{
		private static readonly string[] AppSchemes = { "file", "azbundle", "pelteno" };

		private readonly string _url;

		public PostsUrlClickListener(URLSpan urlSpan)
		{
			_url = urlSpan.URL;
		}

		public override void OnClick(View widget)
		{
			var colon = _url.IndexOf(':');
			var scheme = colon > 0 ? _url.Substring(0, colon).ToLowerInvariant() : "";
			var target = AppSchemes.Contains(scheme) ? Target.Self : Target.External;

			var navigator = Mvx.Resolve<INavigator>();
			Task.Run(() => navigator.Navigate(_url, target));
		}
	}
}
