// Stand-in for the Infragistics control library: the member the shell's tab of open clients needs (closing a tab).
namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTabsCollection
    {
        public void Remove(UltraTab tab)
        {
            int i = tabs.IndexOf(tab);
            tabs.Remove(tab);
            // The next tab is selected first: Mono shows no page when the selected one, not the last, is taken out.
            if (tab.Selected && i < tabs.Count) tabs[i].Selected = true;
            if (tab.TabPage != null) owner.TabPages.Remove(tab.TabPage);
            tab.Owner = null;
        }
    }
}
