/*
 * Holds the social feed for one document and the thread of the post the user opened. Start fetches
 * the posts for Document through ISocialProvider on a background task, so Document must be set
 * first. OpenPostCommand and ClosePostCommand only set SelectedPost. Its setter also announces
 * ThreadItems and IsThreadOpen, because both are computed from the selected post and would
 * otherwise go stale in bindings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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
			private set { Set(ref _posts, value, () => Posts); }
		}

		public bool IsVisible
		{
			get { return _isVisible; }
			set { Set(ref _isVisible, value, () => IsVisible); }
		}

		public Post SelectedPost
		{
			get { return _selectedPost; }
			set
			{
				Set(ref _selectedPost, value, () => SelectedPost);
				RaisePropertyChanged(() => ThreadItems);
				RaisePropertyChanged(() => IsThreadOpen);
			}
		}

		public bool IsThreadOpen { get { return _selectedPost != null; } }

		public IList<object> ThreadItems
		{
			get
			{
				// The post itself goes first, followed by its comments, so a list bound to this
				// shows the post at index 0. With no post selected, a new empty list is returned.
				return IsThreadOpen
					? _selectedPost.Comments.Prepend<object>(_selectedPost).ToList() : new List<object>();
			}
		}

		public MvxCommand<Post> OpenPostCommand { get; private set; }

		public MvxCommand ClosePostCommand { get; private set; }

		public override void Start()
		{
			Load(async () =>
			{
				Posts = new ObservableCollection<Post>(await Mvx.Resolve<ISocialProvider>().GetPosts(Document));
			}, ErrorMessages.AtFeedLoading);
		}
	}
}
