// Stand-in for MvvmCross 3: CreateBindingSet on views that own a binding context.
namespace Cirrious.MvvmCross.Binding.BindingContext
{
	public static class MvxBindingContextOwnerExtensions
	{
		public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget target)
			where TTarget : class, IMvxBindingContextOwner
		{
			return new MvxFluentBindingDescriptionSet<TTarget, TSource>(target);
		}
	}
}
