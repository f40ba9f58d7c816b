/*
 * Backs an Android list with a fixed array of PDF outline entries, showing each title indented by
 * its level next to its page number. Positions map straight to array indices, and each item's id
 * is its position. A view is reused when Android passes one in; otherwise it is inflated from the
 * outline item layout.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Com.Pelteno.Pdf;
using Java.Lang;

namespace Client.UI.Android.Classes.Adapters
{
    internal class OutlineAdapter : BaseAdapter
    {
        private readonly Context _context;

        private readonly OutlineItem[] _outline;

        public OutlineAdapter(Context context, OutlineItem[] outline)
        {
            _context = context;
            _outline = outline;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return _outline[position];
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                var inflater = (LayoutInflater) _context.GetSystemService(Context.LayoutInflaterService);
                // Inflated without a parent because the list attaches the returned view itself.
                convertView = inflater.Inflate(Resource.Layout.ItemListOutlineView, null);
            }

            var outlineItem = (OutlineItem) GetItem(position);

            var indentionLevel = outlineItem.Level;
            // Indentation is capped at 8 levels of three spaces each. A level-12 entry gets the
            // same 24 spaces as a level-8 entry.
            if (indentionLevel > 8)
                indentionLevel = 8;

            var indention = "";
            for (var i = 0; i < indentionLevel; i++)
            {
                indention += "   ";
            }

            TextView textView = convertView.FindViewById<TextView>(Resource.Id.ItemListOutlineViewTitleTextView);
            textView.Text = indention + outlineItem.Title;

            TextView pageNumberView =
                convertView.FindViewById<TextView>(Resource.Id.ItemListOutlineViewPageIndexTextView);
            // Page is zero-based but shown one-based, so page 0 is displayed as "1".
            pageNumberView.Text = "" + (outlineItem.Page + 1);

            return convertView;
        }

        public override int Count
        {
            get { return _outline.Length; }
        }
    }
}
