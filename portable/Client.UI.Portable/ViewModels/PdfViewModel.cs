using System;
using System.Collections.ObjectModel;
using Client.Core.Portable.Interfaces;
using Client.Core.Portable.Models;
using Cirrious.CrossCore;

namespace Client.UI.Portable.ViewModels
{
	public class PdfViewModel : ContentViewModel
	{
		private readonly IUserCredentialsProvider _credentials;

		public PdfViewModel(IUserCredentialsProvider credentials)
		{
			_credentials = credentials;
			Feed = new FeedViewModel();
			Selections = new ObservableCollection<PdfSelectionViewModel>();
		}

		public event EventHandler NewSelectionCleared;

		public event EventHandler ActiveSelectionChanged;

		public event EventHandler<PageEventArgs> CurrentPageChanged;

		public FeedViewModel Feed { get; private set; }

		public bool IsFeedAllowed
		{
			get { return _credentials.IsSignedIn; }
		}

		public ObservableCollection<PdfSelectionViewModel> Selections { get; private set; }

		public PdfSelectionViewModel NewSelection { get; set; }

		public PdfSelectionViewModel ActiveSelection { get; private set; }

		public override void Start()
		{
			Feed.Uri = Uri;
			Feed.History = History;
			Feed.Document = System.Uri.UnescapeDataString(Uri.Split('?', '#')[0].TrimEnd('/').Split('/')[^1]);
			if (IsFeedAllowed)
			{
				Feed.Start();
			}

			base.Start();
		}

		public void AcceptSelection()
		{
			var selection = NewSelection;
			if (selection == null)
			{
				return;
			}

			selection.Id = selection.Id ?? Guid.NewGuid().ToString("N");
			foreach (var item in Selections)
			{
				item.IsActive = false;
			}

			selection.IsActive = true;
			Selections.Add(selection);
			ActiveSelection = selection;
			ActiveSelectionChanged?.Invoke(this, EventArgs.Empty);
			CurrentPageChanged?.Invoke(this, new PageEventArgs(selection.PageNumberAsInt));
			NewSelection = null;
			NewSelectionCleared?.Invoke(this, EventArgs.Empty);
		}

		public override void Stop()
		{
			Feed.IsVisible = false;
		}
	}
}
