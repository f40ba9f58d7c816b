/*
 * Supplies the identifier used for the current device.
 */
namespace Client.Security.Portable.Interfaces
{
	public interface IDeviceInfoProvider
	{
		string DeviceId { get; }
	}
}
