/*
 * Checks that a fresh launch shows the main activity with the login page inside its content frame,
 * beginning with an EditText, and that its options menu offers open-file and logout.
 */
using Android.Host;
using Client.UI.Android.Views;
using Xunit;

namespace Client.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartsWithTheLoginPageInMainViewAndItsMenu()
		{
			Host.Launch();

			Assert.IsType<MainView>(Device.TopActivity);
			Assert.IsType<LoginView>(Host.Page);
			var screen = Device.Screen();
			// Carriage returns are stripped so the nested-layout text matches on any line ending.
			Assert.Contains("FrameLayout #MainViewContentFrameLayout\n      LinearLayout\n        EditText", screen.Replace("\r", ""));
			Assert.Contains("#GeneralMenuOpenFile", screen);
			Assert.Contains("#GeneralMenuLogout", screen);
		}
	}
}
