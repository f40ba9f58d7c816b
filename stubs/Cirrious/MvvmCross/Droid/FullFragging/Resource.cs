// Stand-in for MvvmCross 3: the FullFragging library's resource ids, set by the app's Resource.UpdateIdValues.
namespace Cirrious.MvvmCross.Droid.FullFragging
{
	public class Resource
	{
		public class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}
