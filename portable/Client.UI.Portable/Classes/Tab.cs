/*
 * A tab with one history, built by the injected factory, which receives the tab itself.
 */
using System;
using Client.UI.Portable.Interfaces;

namespace Client.UI.Portable.Classes
{
	public class Tab : ITab
	{
		public Tab(Func<ITab, History> historyFactory)
		{
			History = historyFactory(this);
		}

		public History History { get; private set; }
	}
}
