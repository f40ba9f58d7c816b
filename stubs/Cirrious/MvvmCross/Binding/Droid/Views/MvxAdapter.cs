// Stand-in for MvvmCross 3: adapter of an ItemsSource into bound template rows, and the parts MvxListView/MvxGridView share.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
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

		public Context Context { get; }

		public IMvxAndroidBindingContext BindingContext { get; }

		public int ItemTemplateId { get; set; }

		public IEnumerable ItemsSource
		{
			get { return _itemsSource; }
			set
			{
				if (_itemsSource is INotifyCollectionChanged old)
				{
					old.CollectionChanged -= OnCollectionChanged;
				}
				if ((_itemsSource = value) is INotifyCollectionChanged notifier)
				{
					notifier.CollectionChanged += OnCollectionChanged;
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
			get { return _itemsSource?.Cast<object>().Count() ?? 0; }
		}

		public object GetRawItem(int position)
		{
			return _itemsSource.Cast<object>().ElementAt(position);
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// This is always null here, while MvvmCross wraps the raw item in a Java container
			// object.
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
			return GetBindableView(convertView, GetRawItem(position), templateId);
		}

		/// <summary>
		/// The convertView is ignored and a fresh row is always inflated and bound, while MvvmCross
		/// reuses a given row view by resetting its DataContext.
		/// </summary>
		protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
		{
			return (View)CreateBindableView(dataContext, templateId);
		}

		protected virtual IMvxListItemView CreateBindableView(object dataContext, int templateId)
		{
			return new MvxListItemView(Context, BindingContext.LayoutInflater, dataContext, templateId);
		}

		internal static void Attach(AbsListView list, IAttributeSet attrs, Func<ICommand> itemClick)
		{
			list.Adapter = new MvxAdapter(list.Context) { ItemTemplateId = list.Context.Resources.GetIdentifier(attrs.GetAttributeValue(null, "MvxItemTemplate"), "layout", null) };
			list.ItemClick += (sender, e) =>
			{
				var item = ((MvxAdapter)list.Adapter).GetRawItem(e.Position);
				if (itemClick() is ICommand command && command.CanExecute(item))
				{
					command.Execute(item);
				}
			};
		}

		internal static void Replace(AbsListView list, MvxAdapter adapter)
		{
			var old = (MvxAdapter)list.Adapter;
			adapter.ItemTemplateId = adapter.ItemTemplateId == 0 ? old.ItemTemplateId : adapter.ItemTemplateId;
			adapter.ItemsSource ??= old.ItemsSource;
			list.Adapter = adapter;
		}

		internal static void ClearRows(ViewGroup list)
		{
			for (var i = 0; i < list.ChildCount; i++)
			{
				(list.GetChildAt(i) as MvxListItemView)?.BindingContext.ClearAllBindings();
			}
		}
	}
}
