/*
 * Start does nothing here, so none of ContentViewModel's byte loading runs; HtmlView loads Uri
 * into a WebView itself.
 */
namespace Client.UI.Portable.ViewModels
{
	public class HtmlViewModel : ContentViewModel
	{
		public override void Start()
		{
		}
	}
}
