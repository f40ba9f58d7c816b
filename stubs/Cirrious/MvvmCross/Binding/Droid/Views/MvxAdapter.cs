// Stand-in for MvvmCross 3: adapter of an ItemsSource (following INotifyCollectionChanged) into bound template rows.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	public class MvxAdapter : BaseAdapter
	{
		private IEnumerable _itemsSource;

		public MvxAdapter(Context context)
			: this(context, new MvxAndroidBindingContext(context, new MvxSimpleLayoutInflater((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))))
		{
		}

		public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
		{
			Context = context;
			BindingContext = bindingContext;
		}

		public Context Context { get; private set; }

		public IMvxAndroidBindingContext BindingContext { get; private set; }

		public int ItemTemplateId { get; set; }

		public IEnumerable ItemsSource
		{
			get { return _itemsSource; }
			set
			{
				if (_itemsSource is INotifyCollectionChanged)
				{
					((INotifyCollectionChanged)_itemsSource).CollectionChanged -= OnCollectionChanged;
				}
				_itemsSource = value;
				if (_itemsSource is INotifyCollectionChanged)
				{
					((INotifyCollectionChanged)_itemsSource).CollectionChanged += OnCollectionChanged;
				}
				OnCollectionChanged(null, null);
			}
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			lock (Android.Host.Device.UiLock)
			{
				NotifyDataSetChanged();
			}
		}

		public override int Count
		{
			get { return _itemsSource == null ? 0 : _itemsSource.Cast<object>().Count(); }
		}

		public object GetRawItem(int position)
		{
			return _itemsSource.Cast<object>().ElementAt(position);
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return GetView(position, convertView, parent, ItemTemplateId);
		}

		protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
		{
			return _itemsSource == null ? null : GetBindableView(convertView, GetRawItem(position), templateId);
		}

		protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
		{
			var itemView = convertView as IMvxListItemView;
			if (itemView != null && itemView.TemplateId == templateId)
			{
				itemView.DataContext = dataContext;
				return convertView;
			}
			return CreateBindableView(dataContext, templateId) as View;
		}

		internal void TakeOver(MvxAdapter old)
		{
			if (old != null && old != this)
			{
				ItemTemplateId = ItemTemplateId == 0 ? old.ItemTemplateId : ItemTemplateId;
				ItemsSource = ItemsSource ?? old.ItemsSource;
			}
		}

		internal static int TemplateId(Context context, IAttributeSet attrs)
		{
			var template = attrs == null ? null : attrs.GetAttributeValue(null, "MvxItemTemplate");
			return template == null ? 0 : context.Resources.GetIdentifier(template, "layout", null);
		}

		internal static void ClearRows(ViewGroup list)
		{
			for (var i = 0; i < list.ChildCount; i++)
			{
				var row = list.GetChildAt(i) as MvxListItemView;
				if (row != null)
				{
					row.BindingContext.ClearAllBindings();
				}
			}
		}

		protected virtual IMvxListItemView CreateBindableView(object dataContext, int templateId)
		{
			return new MvxListItemView(Context, BindingContext.LayoutInflater, dataContext, templateId);
		}
	}
}
