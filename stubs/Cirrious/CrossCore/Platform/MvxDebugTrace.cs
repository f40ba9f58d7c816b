// Stand-in for MvvmCross 3: trace to System.Diagnostics.Debug.
namespace Cirrious.CrossCore.Platform
{
	public class MvxDebugTrace : IMvxTrace
	{
		public void Trace(string level, string message)
		{
			System.Diagnostics.Debug.WriteLine("mvx:" + level + ":" + message);
		}
	}
}
