// Stand-in for Mono.Android: android.widget.Adapter.
using Android.Views;

namespace Android.Widget;

public interface IAdapter
{
	int Count { get; }

	View GetView(int position, View convertView, ViewGroup parent);
}
