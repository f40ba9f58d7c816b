/*
 * Gives a stable device id. The first read generates a dash-free GUID and stores it in private
 * preferences, and later reads return that stored value. Every read writes the id back.
 */
using System;
using Android.App;
using Android.Content;
using Client.Security.Portable.Interfaces;

namespace Client.Security.Android.Classes
{
	public class DeviceInfoProvider : IDeviceInfoProvider
	{
		public string DeviceId
		{
			get
			{
				var preferences = Application.Context.GetSharedPreferences("Device", FileCreationMode.Private);
				var deviceId = preferences.GetString("DeviceId", null) ?? Guid.NewGuid().ToString("N");
				preferences.Edit().PutString("DeviceId", deviceId).Commit();
				return deviceId;
			}
		}
	}
}
