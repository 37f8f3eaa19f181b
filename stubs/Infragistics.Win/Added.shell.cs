// Stand-in for the Infragistics control library: the member the shell's tab of open clients needs (closing a tab).
namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTabsCollection
    {
        public void Remove(UltraTab tab)
        {
            tabs.Remove(tab);
            if (tab.TabPage != null) owner.TabPages.Remove(tab.TabPage);
            tab.Owner = null;
        }
    }
}
