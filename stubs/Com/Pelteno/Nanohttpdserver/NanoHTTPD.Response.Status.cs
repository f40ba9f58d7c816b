// Stand-in for the NanoHTTPD Java binding: the reply statuses the app uses.
namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD
	{
		public partial class Response
		{
			public enum Status
			{
				Ok = 200,
				PartialContent = 206,
				NotFound = 404,
				RangeNotSatisfiable = 416
			}
		}
	}
}
