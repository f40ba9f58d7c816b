// Stand-in for MvvmCross 3: trace output.
namespace Cirrious.CrossCore.Platform
{
	public interface IMvxTrace
	{
		void Trace(string level, string message);
	}
}
