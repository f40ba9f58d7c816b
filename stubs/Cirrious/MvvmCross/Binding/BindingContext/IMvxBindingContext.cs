// Stand-in for MvvmCross 3: a data context with the bindings that follow it.
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContext : IMvxDataConsumer
	{
		void RegisterBinding(MvxBinding binding);
		void ClearAllBindings();
	}
}
