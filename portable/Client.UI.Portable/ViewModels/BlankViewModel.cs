/*
 * A page view model that adds nothing to PageViewModel.
 */
namespace Client.UI.Portable.ViewModels
{
	public class BlankViewModel : PageViewModel
	{
	}
}
