namespace Client.Security.Android.Classes.SoftwareKey
{
	public class SoftwareKeyServiceEnvironment : Portable.Interfaces.ISoftwareKeyServiceEnvironment
	{
	}
}
