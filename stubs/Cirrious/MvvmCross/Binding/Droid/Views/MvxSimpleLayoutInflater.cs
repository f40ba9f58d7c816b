// Stand-in for MvvmCross 3: IMvxLayoutInflater over a given LayoutInflater.
using Android.Views;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public class MvxSimpleLayoutInflater : IMvxLayoutInflater
	{
		public MvxSimpleLayoutInflater(LayoutInflater layoutInflater)
		{
			LayoutInflater = layoutInflater;
		}

		public LayoutInflater LayoutInflater { get; }
	}
}
