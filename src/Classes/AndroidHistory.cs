/*
 * Android variant of the portable per-tab History. AndroidApp's registered Func<ITab, History>
 * factory creates one for each tab.
 */
using Client.UI.Portable.Classes;
using Client.UI.Portable.Interfaces;
using System.Threading.Tasks;
using Android.Views;

namespace Client.UI.Android.Classes
{
    public class AndroidHistory : History
    {
		public AndroidHistory(ITab tab)
			: base(tab)
        {            
		}

		public override async Task Clear()
		{
		}
    }
}
