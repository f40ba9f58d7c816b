// Stand-in for MvvmCross 3: a view that owns a binding context.
namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}
}
