using System;
using Android.App;
using Android.Content;
using Client.Security.Portable.Interfaces;

namespace Client.Security.Android.Classes
{
	public class DeviceInfoProvider : IDeviceInfoProvider
	{
		private const string DeviceIdKey = "DeviceId";
		private readonly object _lock = new object();

		public string DeviceId
		{
			get
			{
				lock (_lock)
				{
					var preferences = Application.Context.GetSharedPreferences("Device", FileCreationMode.Private);
					var deviceId = preferences.GetString(DeviceIdKey, null);
					if (deviceId == null)
					{
						deviceId = Guid.NewGuid().ToString("N");
						preferences.Edit().PutString(DeviceIdKey, deviceId).Commit();
					}
					return deviceId;
				}
			}
		}
	}
}
