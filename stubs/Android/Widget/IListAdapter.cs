// Stand-in for Mono.Android: android.widget.ListAdapter.
namespace Android.Widget;

public interface IListAdapter : IAdapter
{
}
