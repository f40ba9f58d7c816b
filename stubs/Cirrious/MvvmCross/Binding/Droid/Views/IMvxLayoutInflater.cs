// Stand-in for MvvmCross 3: holder of the LayoutInflater that binding inflation uses.
using Android.Views;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public interface IMvxLayoutInflater
	{
		LayoutInflater LayoutInflater { get; }
	}
}
