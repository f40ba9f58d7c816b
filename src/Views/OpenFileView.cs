/*
 * Shows a dialog for browsing external storage and picking one file, then raises FileSelected with
 * that file's absolute path. Accept serves as the directory filter: it hides names starting with a
 * dot, keeps every directory, and keeps only files ending in .pelteno, .pdf, .htm or .html.
 * Clicking a directory or the up button changes _currentPath and calls RebuildFiles, which refills
 * the shared _files list and attaches a new FileAdapter. Clicking a file stores its index, and the
 * positive button uses that index to set FilePath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.IO;

namespace Client.UI.Android.Views
{
	public class OpenFileView : DialogFragment, IFilenameFilter
	{
		public string FilePath { get; set; }

		public bool Accept (File dir, string filename)
		{
			File selFile = new File(String.Format("{0}/{1}", dir.Path, filename));
			var hidden = selFile.Name.StartsWith(".");
			var isFile = selFile.IsFile;
			if (hidden) return false;
			if (isFile) 
			{
				// The check is a case-sensitive suffix match, so "doc.PDF" is rejected while
				// "a.b.pdf" passes.
				if ((selFile.Name.EndsWith (".pelteno"))
					|| (selFile.Name.EndsWith (".pdf")) || (selFile.Name.EndsWith (".htm")) || (selFile.Name.EndsWith (".html")))  
				{
					return true;
				} 
				else return false;
			} 
			return true;
		}

		public override void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// OnCreate runs before OnCreateDialog, so the filter is already set when RebuildFiles
			// first calls ListFiles.
			_filenameFilter = this;
		}

		readonly List<File> _files = new List<File> ();
		string _currentPath = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
		Button _buttonUp;
		ListView _listView;
		AlertDialog _dialog;
		FileAdapter _fileAdapter;
		IFilenameFilter _filenameFilter;
		TextView _title;
		/// <summary>
		/// -1 means no file is chosen, and PositiveButtonClick does nothing in that case.
		/// </summary>
		int _selectedIndex = -1;

		public override Dialog OnCreateDialog (global::Android.OS.Bundle savedInstanceState)
		{
			var view = Activity.LayoutInflater.Inflate (Resource.Layout.OpenFileView, null);

			_listView = view.FindViewById<ListView> (Resource.Id.OpenFileViewListView);
			_listView.ItemClick += (sender, e) => {
				// The position indexes the adapter, which wraps _files, so the same index is valid
				// in _files.
				var f = (File)_fileAdapter.GetItem (e.Position);
				if (f.IsDirectory) {
					_currentPath = f.Path;
					RebuildFiles ();
				} else {
					_selectedIndex = e.Position;
					EnablePositiveButton ();
				}
			};

			_buttonUp = view.FindViewById<Button> (Resource.Id.OpenFileViewButton);
			_buttonUp.Click += (sender, e) => {
				File currFile = new File (_currentPath);
				File parentFile = currFile.ParentFile;

				// At the filesystem root ParentFile is null, so the click is ignored.
				if (parentFile != null) {
					_currentPath = parentFile.Path;
					RebuildFiles ();
				}
			};

			var titleView = Activity.LayoutInflater.Inflate (Resource.Layout.TitleOpenFileView, null);
			_title = titleView.FindViewById<TextView> (Resource.Id.TitleOpenFileViewTextView);

			// This must run after _listView and _title are assigned, because RebuildFiles writes
			// to both.
			RebuildFiles ();

			var builder = new AlertDialog.Builder (Activity)
				.SetCustomTitle (titleView)
				.SetView (view)
				.SetPositiveButton (Resource.String.select, PositiveButtonClick)
				.SetNegativeButton (Resource.String.Cancel, NegativeButtonClick);

			_dialog = builder.Create ();
			return _dialog;
		}

		public override void OnResume () {
			base.OnResume ();
			// During OnCreateDialog, RebuildFiles runs before _dialog is assigned, so the button
			// state is first set here.
			EnablePositiveButton ();
		}

		List<File> GetFiles(String path)
		{
			File filesDir = new File(path);
			// ListFiles returns null when the path is not a readable directory, and that case
			// becomes an empty list.
			File[] arrFiles = filesDir.ListFiles (_filenameFilter);

			if (arrFiles == null)
				arrFiles = new File[]{ };

			// Directories come first because true sorts above false when descending, and each
			// group is then ordered by full path.
			return arrFiles
				.OrderByDescending (f => f.IsDirectory)
				.ThenBy (f => f.Path)
				.ToList ();
		}

		void RebuildFiles()
		{
			_files.Clear ();
			// A new listing makes the old index meaningless, so the selection is reset.
			_selectedIndex = -1;
			_files.AddRange(GetFiles(_currentPath));
			_fileAdapter = new FileAdapter(Activity, _files);
			_listView.Adapter = _fileAdapter;
			_title.Text = _currentPath;
			_listView.ClearChoices ();
			CheckCurrentPath ();
			EnablePositiveButton ();
		}

		void CheckCurrentPath() {
		}

		void EnablePositiveButton()
		{
			if (_listView != null && _dialog != null) {
				_dialog.GetButton ((int)DialogButtonType.Positive).Enabled = _listView.CheckedItemCount > 0;
			}
		}

		void PositiveButtonClick (object sender, EventArgs e) {
			if (_selectedIndex > -1)
			{
				FilePath = _files[_selectedIndex].AbsolutePath;
				OnFileSelected(); 
			}
		}

		void NegativeButtonClick (object sender, EventArgs e) {
		}

		protected void OnFileSelected()
		{
			// Copying the delegate first keeps an unsubscribe between the null check and the call
			// from causing a failure.
			var handle = FileSelected;
			if (handle != null) {
				handle(this, EventArgs.Empty);
			}
		}

		public event EventHandler FileSelected;

		class FileAdapter : BaseAdapter
		{
			readonly Context _context;
			readonly List<File> _filesList;

			public FileAdapter(Context context, List<File> files)
			{
				_context = context;
				_filesList = files;
			}

			public override int Count
			{
				get { return _filesList.Count; }
			}

			public override Java.Lang.Object GetItem(int position)
			{
				// This is the dialog's own _files list, so RebuildFiles changes what the adapter
				// returns.
				return _filesList[position];
			}            

			public override long GetItemId(int position)
			{
				return position;
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				var inflater = (LayoutInflater)_context.GetSystemService (Context.LayoutInflaterService);
				View rowView = inflater.Inflate(Resource.Layout.ItemListOpenFileView, null);				
				var textView = rowView.FindViewById<TextView> (Resource.Id.ItemListOpenFileViewTextView);
				var imageView = rowView.FindViewById<ImageView> (Resource.Id.ItemListOpenFileViewImageView);

				var file = (File)GetItem(position);				

				textView.Text = file.Name;
				// Only files get the file icon, and directories keep the layout's default image.
				if (file.IsFile)
				{
					imageView.SetImageResource (Resource.Drawable.File);
				}
				return rowView;
			}

		}
	}
}
