/*
 * Draws one collection item with a popup menu whose Delete, Bind and Unbind entries are driven by
 * the item's CollectionItemViewModel. The constructor wires the menu toggle image. Each click
 * builds a new PopupMenu that shows or hides every entry by the view model's can-flags and
 * disables it while the matching operation runs. Choosing an entry executes the matching command.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Client.UI.Portable.ViewModels;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Client.UI.Android.Views
{
    public class CollectionItemView : MvxListItemView
    {
        private readonly CollectionItemViewModel _viewModel;
        private PopupMenu _menu;
        private readonly View _popupMenuToggleView;

        public CollectionItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            _viewModel = DataContext as CollectionItemViewModel;
            // The inflated item template must contain CollectionItemOpenMenuImageView, since the
            // click handler is attached to it right away.
            _popupMenuToggleView = FindViewById(Resource.Id.CollectionItemOpenMenuImageView);
            _popupMenuToggleView.Click += OnPopupMenuToggleClick;
        }

        private void OnPopupMenuToggleClick(object sender, EventArgs e)
        {
            // A new menu is built on every click, so visibility and enabled state match the view
            // model at the moment the menu opens.
            _menu = new PopupMenu(Context, _popupMenuToggleView);
            _menu.Inflate(Resource.Menu.CollectionItemMenu);
            _menu.Menu.FindItem(Resource.Id.CollectionItemMenuDelete)
                .SetVisible(_viewModel.IsCanDelete)
                .SetEnabled(!_viewModel.IsDeleteProcess);
            _menu.Menu.FindItem(Resource.Id.CollectionItemMenuBind)
                .SetVisible(_viewModel.IsCanBind)
                .SetEnabled(!_viewModel.IsBindProcess);
            _menu.Menu.FindItem(Resource.Id.CollectionItemMenuUnbind)
                .SetVisible(_viewModel.IsCanUnbind)
                .SetEnabled(!_viewModel.IsUnbindProcess);
            // The handler is attached to this new menu only, so each shown menu has exactly one
            // subscription.
            _menu.MenuItemClick += OnPopupMenuItemClick;
            _menu.Show();
        }

        private void OnPopupMenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            // Item ids other than the three entries fall through with no effect.
            switch (e.Item.ItemId)
            {
                case Resource.Id.CollectionItemMenuDelete:
                    _viewModel.DeleteCommand.Execute();
                    break;
                case Resource.Id.CollectionItemMenuUnbind:
                    _viewModel.UnbindCommand.Execute();
                    break;
                case Resource.Id.CollectionItemMenuBind:
                    _viewModel.BindCommand.Execute();
                    break;
            }
        }
    }
}
