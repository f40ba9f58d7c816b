using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Client.Core.Portable.Models;
using Client.DataProviders.Portable.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Portable.Localization;

namespace Client.UI.Portable.ViewModels
{
	public class FeedViewModel : PageViewModel
	{
		private ObservableCollection<Post> _posts = new ObservableCollection<Post>();
		private bool _isVisible;
		private Post _selectedPost;

		public FeedViewModel()
		{
			OpenPostCommand = new MvxCommand<Post>(post => SelectedPost = post);
			ClosePostCommand = new MvxCommand(() => SelectedPost = null);
		}

		public string Document { get; set; }

		public ObservableCollection<Post> Posts
		{
			get { return _posts; }
			private set
			{
				_posts = value;
				RaisePropertyChanged(() => Posts);
			}
		}

		public bool IsVisible
		{
			get { return _isVisible; }
			set
			{
				_isVisible = value;
				RaisePropertyChanged(() => IsVisible);
			}
		}

		public Post SelectedPost
		{
			get { return _selectedPost; }
			set
			{
				_selectedPost = value;
				RaisePropertyChanged(() => SelectedPost);
				RaisePropertyChanged(() => ThreadItems);
				RaisePropertyChanged(() => IsThreadOpen);
			}
		}

		public bool IsThreadOpen
		{
			get { return _selectedPost != null; }
		}

		public IList<object> ThreadItems
		{
			get
			{
				var items = new List<object>();
				if (_selectedPost != null)
				{
					items.Add(_selectedPost);
					if (_selectedPost.Comments != null)
					{
						items.AddRange(_selectedPost.Comments);
					}
				}

				return items;
			}
		}

		public MvxCommand<Post> OpenPostCommand { get; private set; }

		public MvxCommand ClosePostCommand { get; private set; }

		public override void Start()
		{
			IsLoading = true;
			Task.Run(Load);
		}

		private async Task Load()
		{
			try
			{
				var posts = await Mvx.Resolve<ISocialProvider>().GetPosts(Document);
				Posts = new ObservableCollection<Post>(posts);
				IsLoading = false;
			}
			catch (Exception ex)
			{
				HandleError(ex, ErrorMessages.AtFeedLoading);
			}
		}
	}
}
