/*
 * Blocks on a task and rethrows its exception unwrapped, not as an AggregateException.
 */
using System.Threading.Tasks;

namespace Client.Core.Portable.Helpers
{
	public static class TaskHelper
	{
		public static T WaitResult<T>(this Task<T> task)
		{
			return task.GetAwaiter().GetResult();
		}
	}
}
