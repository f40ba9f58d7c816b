/*
 * Shows a PDF document inside an Android fragment bound to PdfViewModel. When the bound byte array
 * arrives, it restores the reader settings saved for that document, builds the PDF core and reader
 * view, wires up the page seek bar and opens the start page. Navigation converts between 1-based
 * page numbers and reader view indexes; in two-page mode those indexes count spreads, and how
 * pages pair into spreads depends on _offset. GoToPage, PageNumber, UpdateSeekBarValues and
 * SeekBarLabel must all use the same mapping. Menu items drive search, the page mode and offset
 * toggles, the outline dialog and note rectangles, and lifecycle overrides save settings on pause
 * and release the core on destroy.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Client.Core.Portable.Helpers;
using Client.UI.Android.Customization;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Portable.Localization;
using Com.Pelteno.Pdf;
using Client.Core.Portable.Models;
using Client.UI.Portable.Interfaces;
using Client.UI.Portable.Enums;
using Android.Content;
using Client.Core.Portable.Enums;
using Android.App;

namespace Client.UI.Android.Views
{
    /// <summary>
    /// Reader objects exist only after Data has been given non-null bytes, so most members first
    /// check ReaderView or _core for null and do nothing until then.
    /// </summary>
    public class PdfView : PageView<PdfViewModel>
    {
        #region Fields
        /// <summary>
        /// First page opened after loading, as a 1-based number. LoadReaderSettings replaces it
        /// with the saved page, and a page index from the request URI replaces it again when that
        /// index is above zero.
        /// </summary>
        private int _startPage = 1;
        private bool _isDivide;
        /// <summary>
        /// Spread pairing in two-page mode. With -1, page 1 stands alone and later spreads hold
        /// pages 2-3, 4-5 and so on. With 0, spreads hold pages 1-2, 3-4. This class only writes -1
        /// or 0 here, and LoadReaderSettings falls back to 0 when nothing is saved.
        /// </summary>
        private int _offset = -1;
        /// <summary>
        /// When true, both the core and the reader view use PagesMode.Multiply and all index math
        /// counts spreads. When false, they use PagesMode.Single and an index is simply the page
        /// number minus one.
        /// </summary>
        private bool _isTwoPages = true;

        /// <summary>
        /// Both animations move _seekBarLayout. Their start and end handlers set the visibility of
        /// the seek bar and its label in a fixed order; see LoadAnimations.
        /// </summary>
        private global::Android.Views.Animations.Animation _showSeekBarAnimation;
        private global::Android.Views.Animations.Animation _hideSeekBarAnimation;

        /// <summary>
        /// Created from the document bytes in the Data setter and released in OnDestroy. Many
        /// members treat a null value as "no document loaded yet".
        /// </summary>
        private PeltenoPDFCore _core = null;
        /// <summary>
        /// Built together with the core and reader view, so Search does nothing before a document
        /// has loaded.
        /// </summary>
        private PdfSearchTask _searchTask = null;
        internal PeltenoPDFReaderView ReaderView { get; set; }
        private RelativeLayout _pdfViewContainer = null;
        private TextView _seekBarTextView = null;
        private RelativeLayout _seekBarLayout = null;
        public SeekBar SeekBar { get; private set; }
        private SearchView _searchView = null;
        private FeedView _feedView = null;
        private IMenuItem _drawNote = null;
        private IMenuItem _acceptNote = null;
        private IMenuItem _cancelNote = null;
        private byte[] _data;
        #endregion

        /// <summary>
        /// Bound to the view model's Data in OnCreateView. Only a non-null value builds the reader;
        /// null is just stored, which is what OnDestroy relies on.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                try
                {
                    if (_data != null)
                    {
                        // Marks the current history page so it is kept while the document is open.
                        base.ViewModel.History.CurrentPage.IsShouldNotBeRemoved = true;

                        #region Извлечение настроек вьювера
                        // Must run before the core and reader are built, because it sets
                        // _isTwoPages and _offset, which the lines below read.
                        LoadReaderSettings();
                        #endregion

                        // Rebuilds the options menu so OnCreateOptionsMenu sets the page mode
                        // check from the settings just loaded.
                        Activity.InvalidateOptionsMenu();

                        _core = new PeltenoPDFCore(Activity, _data);
                        _core.PagesMode = _isTwoPages ? PagesMode.Multiply : PagesMode.Single;

                        if (_core.HasOutline)
                        {
                            // The outline is kept in OutlineViewData so the book contents menu
                            // item can open it later without asking the core again.
                            OutlineViewData.Get().Items = _core.GetOutline();
                        }

                        ReaderView = new PeltenoPDFReaderView(Activity, 0);
                        ReaderView.PagesMode = _isTwoPages ? PagesMode.Multiply : PagesMode.Single;
                        ReaderView.Adapter = new PeltenoPDFPageAdapter(Activity, _core, new PdfLoadPageListener(this));
                        ((PeltenoPDFPageAdapter)ReaderView.Adapter).Divide = _isDivide;
                        ReaderView.SetLinksEnabled(true);
                        ReaderView.AddLinkInfoVisitor(new PdfLinkInfoVisitor(this));
                        ReaderView.AddListener(new PdfReaderListener(this));

                        // The saved offset applies only to spreads. In single-page mode the reader
                        // keeps its own offset.
                        if (_isTwoPages)
                        {
                            ReaderView.SetOffset(_offset);
                        }

                        _searchTask = new PdfSearchTask(Activity, _core, ReaderView);
                        // Provisional maximum. GoToPage at the end of this setter calls
                        // UpdateSeekBar, which recomputes the maximum in spread units when
                        // two-page mode is on.
                        SeekBar.Max = _core.CountPages() - 1;

                        #region Выбор страницы
                        // While the user drags, only the label and values are refreshed. Setting
                        // Progress from code raises this event with FromUser false, so the handler
                        // does not call itself again.
                        SeekBar.ProgressChanged += (sender, args) =>
                        {
                            if (args.FromUser && _core != null)
                            {
                                UpdateSeekBar(args.Progress);
                            }
                        };

                        // On release, the progress index becomes the first page number of that
                        // index and the view navigates there. For example, in two-page mode with
                        // offset -1, progress 2 gives page 4, and GoToPage maps it back to index 4
                        // / 2 = 2.
                        SeekBar.StopTrackingTouch += (sender, args) =>
                        {
                            int pageIndex = args.SeekBar.Progress;
                            int pageNumber = PageNumber(pageIndex);

                            GoToPage(pageNumber);
                        };
                        #endregion

                        // The reader fills the container. It is added only after its adapter,
                        // listeners and offset are set.
                        _pdfViewContainer.AddView(ReaderView, ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.MatchParent);

                        // A page index in the request URI takes priority over the page saved from
                        // the last session.
                        var request = UriHelper.ParsePdfRequest(base.ViewModel.Uri, true);
                        if (request.PageIndex > 0)
                        {
                            _startPage = request.PageIndex;
                        }
                        GoToPage(_startPage);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building the reader is passed to the view model with the
                    // rendering error message instead of being thrown to the binding.
                    base.ViewModel.HandleError(ex, ErrorMessages.AtPdfContentRendering);
                }
            }
        }

        /// <summary>
        /// Reads the active selection before posting to the UI thread, so the highlight matches the
        /// value seen when the event fired. A null selection clears the highlighted rectangle.
        /// </summary>
        public void OnActiveSelectionChanged(object s, EventArgs e)
        {
            if (ReaderView != null)
            {
                var selection = ViewModel.ActiveSelection;

                Activity.RunOnUiThread(() =>
                {
                    if (selection == null)
                    {
                        ReaderView.UnSelectRectangle();
                    }
                    else
                    {
                        ReaderView.SelectRectangle(selection.PageNumberAsInt, selection.Id);
                    }
                });
            }
        }

        #region Initialization
        /// <summary>
        /// Inflates the layout, binds Data and the feed, and subscribes to view model events.
        /// OnDestroy removes each of these four subscriptions.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState, Resource.Layout.PdfView);

            _pdfViewContainer = view.FindViewById<RelativeLayout>(Resource.Id.pdfViewContainer);
            _seekBarLayout = view.FindViewById<RelativeLayout>(Resource.Id.pdfViewSeekBarRelativeLayout);
            SeekBar = view.FindViewById<SeekBar>(Resource.Id.pdfViewSeekBar);
            _seekBarTextView = view.FindViewById<TextView>(Resource.Id.pdfViewSeekBarTextView);

            // Its ViewModel is bound to the view model's Feed. OnPause and OnResume lock and
            // unlock it through MainView.
            _feedView = new FeedView();

            LoadAnimations();

            var set = this.CreateBindingSet<PdfView, PdfViewModel>();
            set.Bind(this).For(x => x.Data).To(vm => vm.Data);
            set.Bind(_feedView)
                .For(x => x.ViewModel)
                .To(vm => vm.Feed);

            set.Apply();

            ViewModel.Selections.CollectionChanged += OnSelectionsChanged;
            ViewModel.NewSelectionCleared += OnNewSelectionCleared;
            ViewModel.ActiveSelectionChanged += OnActiveSelectionChanged;
            ViewModel.CurrentPageChanged += OnCurrentPageChanged;

            return view;
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Shows the seek bar when the show animation starts and its label when it ends. Hiding
        /// reverses this: the label goes when the hide animation starts and the bar when it ends,
        /// so the label is never visible without the bar.
        /// </summary>
        private void LoadAnimations()
        {
            _showSeekBarAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(this.Activity, Resource.Animation.translate_from_below);
            _showSeekBarAnimation.AnimationStart += (sender, e) =>
            {
                SeekBar.Visibility = ViewStates.Visible;
            };
            _showSeekBarAnimation.AnimationEnd += (sender, e) =>
            {
                _seekBarTextView.Visibility = ViewStates.Visible;
            };

            _hideSeekBarAnimation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(this.Activity, Resource.Animation.translate_to_below);
            _hideSeekBarAnimation.AnimationStart += (sender, e) =>
            {
                _seekBarTextView.Visibility = ViewStates.Invisible;
            };
            _hideSeekBarAnimation.AnimationEnd += (sender, e) =>
            {
                SeekBar.Visibility = ViewStates.Invisible;
            };
        }

        /// <summary>
        /// Refreshes the values first so the bar appears with the current page. It does nothing
        /// until a document has loaded.
        /// </summary>
        public void ShowSeekBar()
        {
            if (_core == null)
                return;

            if (SeekBar == null || _seekBarTextView == null || _showSeekBarAnimation == null)
                return;

            UpdateSeekBar();
            _seekBarLayout.StartAnimation(_showSeekBarAnimation);
        }

        public void HideSeekBar()
        {
            if (_core == null)
                return;

            if (SeekBar == null || _seekBarTextView == null || _hideSeekBarAnimation == null)
                return;

            _seekBarLayout.StartAnimation(_hideSeekBarAnimation);
        }

        private void UpdateSeekBar()
        {
            if (ReaderView != null && _core != null)
            {
                UpdateSeekBarValues(ReaderView.DisplayedViewIndex, _core.CountPages());
            }
        }

        private void UpdateSeekBar(int pageIndex)
        {
            if (_core != null)
            {
                UpdateSeekBarValues(pageIndex, _core.CountPages());
            }
        }

        /// <summary>
        /// Turns a reader index into seek bar range, progress and label. In single mode the maximum
        /// is pagesCount - 1. With offset -1 and 5 pages, the spreads are [1], [2-3], [4-5], so the
        /// maximum is 5 / 2 = 2. With offset 0 and 6 pages, the spreads are [1-2], [3-4], [5-6], so
        /// the maximum is 6 / 2 - 1 = 2.
        /// </summary>
        private void UpdateSeekBarValues(int currentPageIndex, int pagesCount)
        {
            int maxValue = pagesCount - 1;

            if (_isTwoPages)
            {
                if (_offset == -1)
                {
                    maxValue = pagesCount / 2;
                }
                else
                {
                    // With offset 0, an odd count leaves a single last page: 5 pages gives [1-2],
                    // [3-4], [5], so the maximum is 5 / 2 = 2.
                    maxValue = (pagesCount % 2 == 0) ? (pagesCount / 2 - 1) : pagesCount / 2;
                }
            }

            string label = SeekBarLabel(currentPageIndex, pagesCount, maxValue);

            if (SeekBar != null)
            {
                if (_seekBarTextView != null)
                {
                    // Shows something like "4-5 / 5": the page or pages at this index, over the
                    // total page count.
                    _seekBarTextView.Text = string.Format("{0} / {1}", label, pagesCount);
                }
                SeekBar.Max = maxValue;
                // Max is set before Progress so the progress is not clamped to an older, smaller
                // range.
                SeekBar.Progress = currentPageIndex;
            }
        }

        /// <summary>
        /// Builds the page text for a seek bar index in the current mode. Offset -1: index 0 gives
        /// "1", and index i gives "2i-2i+1", except at the last index with an even count, which
        /// gives the lone last page (6 pages, index 3 gives "6"). Offset 0: index i gives
        /// "2i+1-2i+2", except at the last index with an odd count (5 pages, index 2 gives "5").
        /// </summary>
        private string SeekBarLabel(int pageIndex, int pagesCount, int maxValue)
        {
            string result;

            if (_isTwoPages)
            {
                if (_offset == -1)
                {
                    if (pageIndex == 0)
                    {
                        result = CurrentPageNumbers(pageIndex + 1, 0);
                    }
                    else if (pageIndex == maxValue)
                    {
                        result = (pagesCount % 2 == 0) ? CurrentPageNumbers(pageIndex * 2, 0) : CurrentPageNumbers(pageIndex * 2, pageIndex * 2 + 1);
                    }
                    else
                    {
                        result = CurrentPageNumbers(pageIndex * 2, pageIndex * 2 + 1);
                    }
                }
                else
                {
                    if (pageIndex == maxValue)
                    {
                        result = (pagesCount % 2 == 0) ? CurrentPageNumbers(pageIndex * 2 + 1, pageIndex * 2 + 2) : CurrentPageNumbers(pageIndex * 2 + 1, 0);
                    }
                    else
                    {
                        result = CurrentPageNumbers(pageIndex * 2 + 1, pageIndex * 2 + 2);
                    }
                }
            }
            else
            {
                result = CurrentPageNumbers(pageIndex + 1, 0);
            }

            return result;
        }

        /// <summary>
        /// Joins two numbers as "a-b" only when the second directly follows the first. Otherwise it
        /// shows the first alone, so passing 0 as the second number yields a single page.
        /// </summary>
        private string CurrentPageNumbers(int firstPageNumber, int secondPageNumber)
        {
            var result = "";

            if (firstPageNumber > 0 && secondPageNumber == firstPageNumber + 1)
            {
                result += firstPageNumber + "-" + secondPageNumber;
            }
            else if (firstPageNumber > 0)
            {
                result += firstPageNumber;
            }
            else
            {
                // A dash marks a first number of zero or less.
                result = "-";
            }

            return result;
        }

        /// <summary>
        /// Page numbers of zero or less are ignored, so only real 1-based pages move the reader.
        /// </summary>
        private void OnCurrentPageChanged(object sender, PageEventArgs e)
        {
            if (e.PageNumber <= 0)
                return;

            GoToPage(e.PageNumber);
        }
        #endregion

        #region Rectangles
        /// <summary>
        /// Leaves drawing mode and restores the menu to show only the draw note item.
        /// </summary>
        private void OnNewSelectionCleared(object sender, EventArgs e)
        {
            if (ReaderView != null)
            {
                ReaderView.CancelDrawingRectangle();

                _acceptNote.SetVisible(false);
                _cancelNote.SetVisible(false);
                _drawNote.SetVisible(true);
            }
        }

        /// <summary>
        /// Replaces the page's rectangles with the given set, copying each selection's left, top,
        /// right and bottom into an Android RectF along with its id.
        /// </summary>
        public void DrawSelections(IPeltenoPDFView page, IEnumerable<PdfSelectionViewModel> selections)
        {
            var data = selections.Select(r => new ReaderViewSelection
            {
                Rect = new global::Android.Graphics.RectF(r.Rect.Left, r.Rect.Top, r.Rect.Right, r.Rect.Bottom),
                Id = r.Id
            }).ToList();

            page.SetRectangles(data);
        }

        /// <summary>
        /// Redraws only the loaded pages that have a selection added or removed. Each such page
        /// gets every current selection with its page number, not just the changed ones. A change
        /// with no new and no old items redraws nothing.
        /// </summary>
        private void OnSelectionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (ReaderView != null)
            {
                var pages = ReaderView.LoadedPages;

                foreach (var page in pages)
                {
                    var pageNumber = page.GetPageNumber();

                    var isNew = e.NewItems != null && e.NewItems.OfType<PdfSelectionViewModel>().Any(x => x.PageNumber == pageNumber);
                    var isRemoved = e.OldItems != null && e.OldItems.OfType<PdfSelectionViewModel>().Any(x => x.PageNumber == pageNumber);

                    if (isNew || isRemoved)
                    {
                        DrawSelections(page, ViewModel.Selections.Where(x => x.PageNumber == pageNumber));
                    }
                }
            }
        }
        #endregion

        #region Page Mode
        /// <summary>
        /// Clears the adapter's page sizes before refreshing, so the reader lays out the pages
        /// again after the page mode changes.
        /// </summary>
        private void UpdatePdfView()
        {
            ((PeltenoPDFPageAdapter)ReaderView.Adapter).ClearPageSizes();
            ReaderView.Refresh();
        }
        #endregion

        #region Options
        /// <summary>
        /// Called again after InvalidateOptionsMenu in the Data setter. It stores the note items
        /// for later visibility changes and wires up the search view.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.PdfViewMenu, menu);

            var pagesMode = menu.FindItem(Resource.Id.pdfViewPagesMode);
            if (_isTwoPages)
            {
                pagesMode.SetChecked(true);
            }
            else
            {
                pagesMode.SetChecked(false);
            }

            _drawNote = menu.FindItem(Resource.Id.pdfViewDrawNote);
            _acceptNote = menu.FindItem(Resource.Id.pdfViewOkNote);
            _cancelNote = menu.FindItem(Resource.Id.pdfViewCancelNote);

            // The forward and back items are captured by the handlers below. They appear when the
            // search view gains focus and disappear when it closes.
            _searchView = menu.FindItem(Resource.Id.pdfViewSearchView).ActionView as SearchView;
            var searchForward = menu.FindItem(Resource.Id.pdfViewSearchForward);
            var searchBack = menu.FindItem(Resource.Id.pdfViewSearchBack);

            // Closing the search view clears the last search result, hides the navigation items
            // and sets up the reader's children again. Handled stays false so the default close
            // behaviour still runs.
            _searchView.Close += (sender, args) =>
            {
                SearchTaskResult.Set(null);
                _searchView.ClearFocus();

                searchForward.SetVisible(false);
                searchBack.SetVisible(false);

                if (ReaderView != null)
                {
                    ReaderView.ResetupChildren();
                }

                args.Handled = false;
            };

            _searchView.QueryTextSubmit += (sender, args) =>
            {
                // Direction 0 starts a new search from the current page. The forward and back
                // items pass 1 and -1.
                Search(_searchView.Query, 0);
                _searchView.ClearFocus();
            };

            _searchView.QueryTextChange += (sender, args) =>
            {
                // Navigation is enabled only when the query has characters other than whitespace.
                if (_searchView.Query.Trim() != "")
                {
                    searchForward.SetEnabled(true);
                    searchBack.SetEnabled(true);
                }
                else
                {
                    searchForward.SetEnabled(false);
                    searchBack.SetEnabled(false);
                }
            };

            _searchView.QueryTextFocusChange += (sender, args) =>
            {
                if (_searchView.HasFocus)
                {
                    searchForward.SetVisible(true);
                    searchBack.SetVisible(true);
                }
            };

            // Hides the draw note item when the feed is not allowed, which also blocks creating
            // note rectangles.
            if (!ViewModel.IsFeedAllowed)
            {
                _drawNote.SetVisible(false);
            }

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Converts the displayed index into a start page for the search task. In two-page mode at
        /// index 3, a forward search gives 3 * 2 + 1 = 7. With no earlier result, it steps one page
        /// back against the direction, giving 6; a backward search from index 3 gives 6 + 1 = 7.
        /// The same value is passed as both page arguments.
        /// </summary>
        private void Search(string searchText, int direction)
        {
            if (_searchTask != null)
            {
                var displayPageNumber = ReaderView.DisplayedViewIndex;
                var lastResult = SearchTaskResult.Get();

                try
                {
                    displayPageNumber *= ReaderView.PagesMode == PagesMode.Multiply ? 2 : 1;
                    if (direction == 1 && ReaderView.PagesMode == PagesMode.Multiply)
                    {
                        displayPageNumber += 1;
                    }
                    if (lastResult == null && direction != 0)
                    {
                        displayPageNumber += direction > 0 ? -1 : 1;
                    }
                    _searchTask.Go(searchText, direction, displayPageNumber, displayPageNumber);
                }
                catch (Java.IO.UnsupportedEncodingException ex)
                {
                    // An encoding failure is only printed, so that search has no effect.
                    ex.PrintStackTrace();
                }
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Until a document has loaded, every item goes to the base handler.
            if (ReaderView == null || _core == null)
            {
                return base.OnOptionsItemSelected(item);
            }

            switch (item.ItemId)
            {
                case Resource.Id.pdfViewSearchForward:
                    {
                        if (_searchView != null)
                        {
                            Search(_searchView.Query, 1);
                            _searchView.ClearFocus();
                        }

                        return true;
                    }
                case Resource.Id.pdfViewSearchBack:
                    {
                        if (_searchView != null)
                        {
                            Search(_searchView.Query, -1);
                            _searchView.ClearFocus();
                        }

                        return true;
                    }
                case Resource.Id.pdfViewDrawNote:
                    {
                        // Drawing mode lets the user draw a rectangle. Accept or cancel below
                        // switches back to viewing mode and restores the menu.
                        ReaderView.ViewMode = ReaderMode.Drawing;

                        _drawNote.SetVisible(false);
                        _acceptNote.SetVisible(true);
                        _cancelNote.SetVisible(true);

                        return true;
                    }
                case Resource.Id.pdfViewOkNote:
                    {
                        ReaderView.ViewMode = ReaderMode.Viewing;

                        _acceptNote.SetVisible(false);
                        _cancelNote.SetVisible(false);
                        _drawNote.SetVisible(true);

                        var page = ReaderView.CurrentDrawPageView;
                        if (page != null)
                        {
                            global::Android.Graphics.RectF rect = page.DrawingRectangle;

                            if (rect != null)
                            {
                                // The drawn rectangle becomes an active feed selection on the page
                                // where it was drawn, given as left, top, width and height.
                                // AcceptSelection is called right after NewSelection is set.
                                var selection = new PdfSelectionViewModel()
                                {
                                    PageNumber = page.GetPageNumber(),
                                    IsActive = true,
                                    Rect = new Core.Portable.Models.RectF(rect.Left, rect.Top, rect.Width(), rect.Height()),
                                    Type = SelectionType.Feed
                                };
                                ViewModel.NewSelection = selection;
                                ViewModel.AcceptSelection();
                            }
                        }

                        return true;
                    }
                case Resource.Id.pdfViewCancelNote:
                    {
                        ReaderView.CancelDrawingRectangle();

                        _acceptNote.SetVisible(false);
                        _cancelNote.SetVisible(false);
                        _drawNote.SetVisible(true);

                        return true;
                    }
                case Resource.Id.pdfViewFeed:
                    {
                        // Toggles the feed, then breaks so the base handler also sees this item.
                        base.ViewModel.Feed.IsVisible = !base.ViewModel.Feed.IsVisible;
                        break;
                    }
                // Keeps the reader view, the core and _isTwoPages in the same mode. Leaving
                // two-page mode sets the reader's offset to 0 but keeps _offset, so switching back
                // restores the previous pairing.
                case Resource.Id.pdfViewPagesMode:
                    {
                        if (_isTwoPages)
                        {
                            ReaderView.SetOffset(0);
                            ReaderView.PagesMode = PagesMode.Single;
                            _core.PagesMode = PagesMode.Single;
                            _isTwoPages = false;
                        }
                        else
                        {
                            ReaderView.PagesMode = PagesMode.Multiply;
                            _core.PagesMode = PagesMode.Multiply;
                            _isTwoPages = true;
                            ReaderView.SetOffset(_offset);
                        }
                        item.SetChecked(_isTwoPages);

                        // Page sizes are cleared and the seek bar is hidden before its values are
                        // recomputed for the new mode.
                        UpdatePdfView();
                        HideSeekBar();
                        UpdateSeekBar();

                        return true;
                    }
                case Resource.Id.pdfViewPagesOffset:
                    {
                        // Toggles _offset between 0 and -1 only in two-page mode. In single mode
                        // the reader always gets 0.
                        if (_isTwoPages)
                        {
                            if (_offset == 0)
                            {
                                _offset = -1;
                            }
                            else
                            {
                                _offset = 0;
                            }
                        }

                        int realOffset = _isTwoPages ? _offset : 0;
                        ReaderView.SetOffset(realOffset);
                        UpdateSeekBar();

                        return true;
                    }
                case Resource.Id.pdfViewBookContents:
                    {
                        if (_core.HasOutline)
                        {
                            var outlineItems = OutlineViewData.Get().Items;
                            
                            if (outlineItems != null)
                            {
                                var outline = new OutlineDialogFragment(outlineItems);
                                // Request code 1 is the one that OnActivityResult checks for
                                // outline results.
                                outline.SetTargetFragment(this, 1);
                                outline.Show(FragmentManager.BeginTransaction(), "outline");
                            }
                        }

                        return true;
                    }
            }

            return base.OnOptionsItemSelected(item);
        }
        #endregion

        /// <summary>
        /// Reads settings keyed by the document URI without its query, so requests for the same
        /// document with different queries share one entry. Missing keys give page 1, offset 0 and
        /// two-page mode. Any exception is swallowed, leaving the fields as they were.
        /// </summary>
        private void LoadReaderSettings()
        {
            try
            {
                string uriString = UriWithoutQuery(base.ViewModel.Uri);

                ISharedPreferences settings = Activity.GetSharedPreferences("PdfSettings", FileCreationMode.Private);
                _startPage = settings.GetInt("reader_page_" + uriString, 1);
                _offset = settings.GetInt("reader_offset_" + uriString, 0);
                _isTwoPages = settings.GetBoolean("reader_pages_mode_" + uriString, true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Called from OnPause. It stores the current first page, offset and mode under the same
        /// keys LoadReaderSettings reads, and Commit writes them before returning.
        /// </summary>
        private void SaveReaderSettings()
        {
            try
            {
                string uriString = UriWithoutQuery(base.ViewModel.Uri);
                ISharedPreferences settings = Activity.GetSharedPreferences("PdfSettings", FileCreationMode.Private);
                settings.Edit()
                        .PutInt("reader_page_" + uriString, CurrentFirstPageNumber())
                        .PutInt("reader_offset_" + uriString, _offset)
                        .PutBoolean("reader_pages_mode_" + uriString, _isTwoPages)
                        .Commit();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns 1 when no reader exists or PageNumber throws, so the saved page is always a
        /// valid 1-based start.
        /// </summary>
        public int CurrentFirstPageNumber()
        {
            try
            {
                if (ReaderView != null)
                {
                    return PageNumber(ReaderView.DisplayedViewIndex);
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Removes only the query part. UriBuilder throws on a string it cannot parse, and both
        /// settings methods catch that.
        /// </summary>
        private string UriWithoutQuery(string uri)
        {
            UriBuilder builder = new UriBuilder(uri);
            builder.Query = null;
            return builder.ToString();
        }

        #region GotoPage
        /// <summary>
        /// Maps a 1-based page to the reader index on the UI thread, then refreshes the seek bar
        /// from the index actually displayed. With offset -1, pages 2 and 3 both give index 1. With
        /// offset 0, page 2 gives 2 / 2 - 1 = 0 and page 3 gives 3 / 2 = 1. In single mode, page 5
        /// gives index 4.
        /// </summary>
        public void GoToPage(int page)
        {
            Activity.RunOnUiThread(() =>
            {
                if (ReaderView != null)
                {
                    int pageIndex;

                    if (_isTwoPages)
                    {
                        if (_offset == -1)
                        {
                            pageIndex = page / 2;
                        }
                        else
                        {
                            pageIndex = (page % 2 == 0) ? (page / 2 - 1) : page / 2;
                        }
                    }
                    else
                    {
                        pageIndex = page - 1;
                    }
                    ReaderView.DisplayedViewIndex = pageIndex;
                }

                // Runs even when no reader exists, but UpdateSeekBar does nothing without both the
                // reader and the core.
                UpdateSeekBar();
            });
        }
        #endregion

        /// <summary>
        /// Inverse of GoToPage's mapping, giving the first page of an index. Index 0 in two-page
        /// mode is page 1 for both offsets. Otherwise offset -1 gives 2i (index 2 gives page 4) and
        /// offset 0 gives 2i + 1 (index 2 gives page 5).
        /// </summary>
        private int PageNumber(int pageIndex)
        {
            int pageNumber;
            if (_isTwoPages)
            {
                if (pageIndex == 0)
                {
                    pageNumber = 1;
                }
                else if (_offset == -1)
                {
                    pageNumber = pageIndex * 2;
                }
                else
                {
                    pageNumber = pageIndex * 2 + 1;
                }
            }
            else
            {
                pageNumber = pageIndex + 1;
            }

            return pageNumber;
        }

        /// <summary>
        /// Unsubscribes from view model events before releasing the reader, so no handler runs
        /// against a torn-down view.
        /// </summary>
        public override void OnDestroy()
        {
            ViewModel.Selections.CollectionChanged -= OnSelectionsChanged;
            ViewModel.NewSelectionCleared -= OnNewSelectionCleared;
            ViewModel.ActiveSelectionChanged -= OnActiveSelectionChanged;
            ViewModel.CurrentPageChanged -= OnCurrentPageChanged;

            base.ViewModel.Stop();

            if (_feedView != null)
            {
                FragmentManager.BeginTransaction().Remove(_feedView).Commit();
            }

            if (ReaderView != null)
            {
                ReaderView.Adapter = null;
                ReaderView = null;
            }

            _searchView = null;

            if (_core != null)
            {
                // The core is released only after the reader's adapter, which was built on it, has
                // been detached.
                _core.OnDestroy();
                _core = null;
            }

            // The setter's null path only stores the value, so no reader is rebuilt.
            Data = null;
            
            base.OnDestroy();
        }

        public override void OnPause()
        {
            // Settings are saved before base.OnPause while ReaderView still holds the displayed
            // index.
            SaveReaderSettings();
            MainView.LockFeedView(_feedView);
            
            base.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();

            if (ViewModel.IsFeedAllowed)
            {
                // The feed view is unlocked only when the view model allows the feed, so it stays
                // locked otherwise.
                MainView.UnlockFeedView(_feedView);
            }
        }

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The request code matches the outline dialog. A result of Ok (-1) or higher covers both
            // OK and cancelled. The extras carry either an external link or a 0-based target page,
            // which GoToPage takes as a 1-based page number.
            if (1 == requestCode && resultCode >= Result.Ok && data != null)
            {
                string link = data.Extras.GetString("LINK");

                if (link != null)
                {
                    var navigator = Mvx.Resolve<INavigator>();

                    // Navigation to the link runs on a task that is not awaited, so this method
                    // returns at once.
                    Task.Run(() => navigator.Navigate(link, Target.External));
                }
                else
                {
                    int page = data.Extras.GetInt("PAGE");

                    GoToPage(page + 1);
                }
            }
        }
    }
}
