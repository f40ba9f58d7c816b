// Stand-in for MvvmCross 3: ListView bound by ItemsSource/ItemClick; a replacing MvxAdapter keeps items and template.
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public class MvxListView : ListView
	{
		public MvxListView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			MvxAdapter.Attach(this, attrs, () => ItemClick);
		}

		public new MvxAdapter Adapter
		{
			get { return (MvxAdapter)base.Adapter; }
			set { MvxAdapter.Replace(this, value); }
		}

		public IEnumerable ItemsSource
		{
			get { return Adapter.ItemsSource; }
			set { Adapter.ItemsSource = value; }
		}

		public new ICommand ItemClick { get; set; }

		public override void RemoveAllViews()
		{
			MvxAdapter.ClearRows(this);
			base.RemoveAllViews();
		}
	}
}
