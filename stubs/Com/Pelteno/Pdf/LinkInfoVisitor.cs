// Stand-in for the PDF viewer Java binding: told about a link the user follows.
namespace Com.Pelteno.Pdf
{
	public abstract class LinkInfoVisitor : Java.Lang.Object
	{
		public abstract void VisitInternal(LinkInfoInternal li);
		public abstract void VisitExternal(LinkInfoExternal li);
		public abstract void VisitRemote(LinkInfoRemote li);
	}
}
