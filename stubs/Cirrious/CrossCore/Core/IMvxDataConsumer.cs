// Stand-in for MvvmCross 3: an object that takes a data context.
namespace Cirrious.CrossCore.Core
{
	public interface IMvxDataConsumer
	{
		object DataContext { get; set; }
	}
}
