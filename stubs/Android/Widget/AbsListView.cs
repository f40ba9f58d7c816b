// Stand-in for Mono.Android: android.widget.AbsListView; a child view for every item (no recycling), single choice.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget;

public class AbsListView : AdapterView<IListAdapter>
{
	private readonly bool _singleChoice;
	private IListAdapter _adapter;
	private int _checked = -1;

	public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
	{
		// Only singleChoice is honoured here; a multipleChoice list checks nothing, unlike
		// Android, which keeps several checked items.
		_singleChoice = attrs?.GetAttributeValue(null, "choiceMode") == "singleChoice";
	}

	public int CheckedItemCount => _checked < 0 ? 0 : 1;

	public override IListAdapter Adapter
	{
		get => _adapter;
		set
		{
			if (_adapter is BaseAdapter old)
			{
				old.DataSetChanged -= Rebuild;
			}
			if ((_adapter = value) is BaseAdapter adapter)
			{
				adapter.DataSetChanged += Rebuild;
			}
			Rebuild();
		}
	}

	private void Rebuild()
	{
		RemoveAllViews();
		for (var i = 0; i < (_adapter?.Count ?? 0); i++)
		{
			AddView(_adapter.GetView(i, null, this));
		}
		SetChecked(_checked < ChildCount ? _checked : -1);
	}

	public void ClearChoices() => SetChecked(-1);

	private void SetChecked(int position)
	{
		_checked = position;
		for (var i = 0; i < ChildCount; i++)
		{
			GetChildAt(i).Activated = i == position;
		}
	}

	public override bool PerformItemClick(View view, int position, long id)
	{
		if (_singleChoice)
		{
			SetChecked(position);
		}
		return base.PerformItemClick(view, position, id);
	}
}
