// Stand-in for the maker's wizard page template: a WinForms UserControl. OnPageShown runs each time the page
// becomes visible; a page without checks is valid and has no data or navigator unless it overrides these.
using System;
using System.Windows.Forms;

namespace DSUtilities.Templates.Wizard
{
    public abstract class Page : UserControl
    {
        public virtual IPageNavigator PageNavigator
        {
            get { return null; }
        }

        public virtual bool ValidatePage()
        {
            return true;
        }

        public virtual IPageData GetPageData()
        {
            return null;
        }

        protected virtual void OnPageShown()
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                OnPageShown();
            }
        }
    }
}
