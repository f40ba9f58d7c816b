// Stand-in for MvvmCross 3: a bound row view made from an item template.
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public interface IMvxListItemView : IMvxDataConsumer;
}
