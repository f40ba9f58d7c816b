// Stand-in for MvvmCross 3: frame holding the template inflated and bound to one item.
using Android.Content;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public class MvxListItemView : FrameLayout, IMvxListItemView, IMvxBindingContextOwner
	{
		public MvxListItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
			: base(context)
		{
			BindingContext = new MvxAndroidBindingContext(context, layoutInflater, dataContext);
			this.BindingInflate(templateId, this);
		}

		public IMvxBindingContext BindingContext { get; set; }

		public object DataContext
		{
			get { return BindingContext.DataContext; }
			set { BindingContext.DataContext = value; }
		}
	}
}
