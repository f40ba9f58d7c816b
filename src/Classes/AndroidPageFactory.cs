/*
 * Creates each page as a new AndroidPage, with its constructor dependencies resolved from the
 * MvvmCross container.
 */
using Client.UI.Portable.Interfaces;
using Cirrious.CrossCore;

namespace Client.UI.Android.Classes
{
	public class AndroidPageFactory : IPageFactory
	{
		public IPage Create()
		{
			return Mvx.IocConstruct<AndroidPage>();
		}
	}
}
