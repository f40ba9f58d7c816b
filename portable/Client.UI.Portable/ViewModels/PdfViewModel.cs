/*
 * Page model for a PDF. Besides loading the file bytes through ContentViewModel, it owns a
 * FeedViewModel keyed by the file name and the list of selections. When a new selection is
 * accepted, it raises events the view uses to redraw.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Cirrious.CrossCore;

namespace Client.UI.Portable.ViewModels
{
	public class PdfViewModel : ContentViewModel
	{
		public event EventHandler NewSelectionCleared;

		public event EventHandler ActiveSelectionChanged;

		public event EventHandler<PageEventArgs> CurrentPageChanged;

		public PdfViewModel()
		{
			Feed = new FeedViewModel();
			Selections = new ObservableCollection<PdfSelectionViewModel>();
		}

		public FeedViewModel Feed { get; private set; }

		public bool IsFeedAllowed { get { return Mvx.Resolve<IUserCredentialsProvider>().IsSignedIn; } }

		public ObservableCollection<PdfSelectionViewModel> Selections { get; private set; }

		public PdfSelectionViewModel NewSelection { get; set; }

		public PdfSelectionViewModel ActiveSelection { get; private set; }

		public override void Start()
		{
			Feed.Document = Path.GetFileName(new Uri(Uri).LocalPath);
			if (IsFeedAllowed)
			{
				Feed.Start();
			}
			base.Start();
		}

		/// <summary>
		/// Needs NewSelection to be set. It deactivates every earlier selection, gives the new one
		/// a dash-free GUID id when it has none, and adds it as the only active selection. It then
		/// raises ActiveSelectionChanged, then CurrentPageChanged with its page number, and finally
		/// NewSelectionCleared after resetting NewSelection to null.
		/// </summary>
		public void AcceptSelection()
		{
			foreach (var item in Selections)
			{
				item.IsActive = false;
			}
			ActiveSelection = NewSelection;
			if (ActiveSelection.Id == null)
			{
				ActiveSelection.Id = Guid.NewGuid().ToString("N");
			}
			ActiveSelection.IsActive = true;
			Selections.Add(ActiveSelection);
			var activeSelectionChanged = ActiveSelectionChanged;
			if (activeSelectionChanged != null)
			{
				activeSelectionChanged(this, EventArgs.Empty);
			}
			var currentPageChanged = CurrentPageChanged;
			if (currentPageChanged != null)
			{
				currentPageChanged(this, new PageEventArgs(ActiveSelection.PageNumberAsInt));
			}
			NewSelection = null;
			var newSelectionCleared = NewSelectionCleared;
			if (newSelectionCleared != null)
			{
				newSelectionCleared(this, EventArgs.Empty);
			}
		}

		public override void Stop()
		{
			Feed.IsVisible = false;
		}
	}
}
