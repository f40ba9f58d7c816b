// Stand-in for MvvmCross 3: value converters by name (in IoC).
using System.Collections.Concurrent;

namespace Cirrious.CrossCore.Converters
{
	public class MvxValueConverterRegistry : ConcurrentDictionary<string, IMvxValueConverter>;
}
