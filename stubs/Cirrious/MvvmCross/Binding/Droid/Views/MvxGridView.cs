// Stand-in for MvvmCross 3: GridView bound by ItemsSource/ItemClick; a replacing MvxAdapter keeps items and template.
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public class MvxGridView : GridView
	{
		public MvxGridView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Adapter = new MvxAdapter(context) { ItemTemplateId = MvxAdapter.TemplateId(context, attrs) };
			base.ItemClick += (sender, e) =>
			{
				var item = Adapter.GetRawItem(e.Position);
				if (ItemClick != null && ItemClick.CanExecute(item))
				{
					ItemClick.Execute(item);
				}
			};
		}

		public new MvxAdapter Adapter
		{
			get { return base.Adapter as MvxAdapter; }
			set
			{
				if (value != null)
				{
					value.TakeOver(Adapter);
				}
				base.Adapter = value;
			}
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
