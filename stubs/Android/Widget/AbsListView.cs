// Stand-in for Mono.Android: android.widget.AbsListView; a child view for every item (no recycling), choice modes.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class AbsListView : AdapterView<IListAdapter>
{
	private readonly HashSet<int> _checked = new HashSet<int>();
	private IListAdapter _adapter;

	public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		var mode = attrs == null ? null : attrs.GetAttributeValue(null, "choiceMode");
		ChoiceMode = mode == "singleChoice" ? ChoiceMode.Single : mode == "multipleChoice" ? ChoiceMode.Multiple : ChoiceMode.None;
	}

	public ChoiceMode ChoiceMode { get; set; }

	public int CheckedItemCount => _checked.Count;

	public int CheckedItemPosition => ChoiceMode == ChoiceMode.Single && _checked.Count == 1 ? _checked.First() : -1;

	public override IListAdapter Adapter
	{
		get { return _adapter; }
		set
		{
			var old = _adapter as BaseAdapter;
			if (old != null)
			{
				old.DataSetChanged -= Rebuild;
			}
			_adapter = value;
			var adapter = value as BaseAdapter;
			if (adapter != null)
			{
				adapter.DataSetChanged += Rebuild;
			}
			Rebuild();
		}
	}

	private void Rebuild()
	{
		RemoveAllViews();
		var count = _adapter == null ? 0 : _adapter.Count;
		for (var i = 0; i < count; i++)
		{
			var view = _adapter.GetView(i, null, this);
			if (view != null)
			{
				AddView(view);
			}
		}
		_checked.RemoveWhere(p => p >= count);
		MarkChecked();
	}

	public bool IsItemChecked(int position) => _checked.Contains(position);

	public void SetItemChecked(int position, bool value)
	{
		if (ChoiceMode == ChoiceMode.None)
		{
			return;
		}
		if (ChoiceMode == ChoiceMode.Single && value)
		{
			_checked.Clear();
		}
		if (value)
		{
			_checked.Add(position);
		}
		else
		{
			_checked.Remove(position);
		}
		MarkChecked();
	}

	public void ClearChoices()
	{
		_checked.Clear();
		MarkChecked();
	}

	private void MarkChecked()
	{
		for (var i = 0; i < ChildCount; i++)
		{
			GetChildAt(i).Activated = _checked.Contains(i);
		}
	}

	public override bool PerformItemClick(View view, int position, long id)
	{
		if (ChoiceMode == ChoiceMode.Single)
		{
			SetItemChecked(position, true);
		}
		else if (ChoiceMode == ChoiceMode.Multiple)
		{
			SetItemChecked(position, !IsItemChecked(position));
		}
		return base.PerformItemClick(view, position, id);
	}
}
