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

		public FeedViewModel Feed { get; } = new FeedViewModel();

		public bool IsFeedAllowed => Mvx.Resolve<IUserCredentialsProvider>().IsSignedIn;

		public ObservableCollection<PdfSelectionViewModel> Selections { get; } = new ObservableCollection<PdfSelectionViewModel>();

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

		public void AcceptSelection()
		{
			foreach (var item in Selections)
			{
				item.IsActive = false;
			}
			ActiveSelection = NewSelection;
			ActiveSelection.Id ??= Guid.NewGuid().ToString("N");
			ActiveSelection.IsActive = true;
			Selections.Add(ActiveSelection);
			ActiveSelectionChanged?.Invoke(this, EventArgs.Empty);
			CurrentPageChanged?.Invoke(this, new PageEventArgs(ActiveSelection.PageNumberAsInt));
			NewSelection = null;
			NewSelectionCleared?.Invoke(this, EventArgs.Empty);
		}

		public override void Stop()
		{
			Feed.IsVisible = false;
		}
	}
}
