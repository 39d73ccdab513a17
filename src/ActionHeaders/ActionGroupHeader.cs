/*
 * Builds the opening HTML markup for an action-group heading. It emits a named anchor carrying the
 * group's HTML id, then a link to the help summary page that takes the group as query parameters.
 * Render delegates to BuildAnchor, and the result leaves the second a element unclosed.
 */
using System.Globalization;

using DSUtilities;

namespace ActionHeaders
{
    internal class ActionGroupHeader
    {
        #region Constructors

        public ActionGroupHeader(AlneVan.TransferReport.ActionGroups actionGroup, bool useTitle)
        {
            m_ActionGroup = new AlneVan.TransferReport.ActionGroupConverter(actionGroup);
            m_UseTitle = useTitle;
        }

        #endregion

        #region Methods

        public string Render()
        {
            return BuildAnchor();
        }

        private string BuildAnchor()
        {
            // When the title mode is off, the link opens in a new window; the trailing space keeps
            // it apart from the style attribute.
            string targetAttribute = m_UseTitle ? string.Empty : "target='_blank' ";


            // Placeholder {1} fills both the anchor name and the action parameter with the
            // underscore id, while {2} uses the converter's display text, spaces included.
            return string.Format(
                CultureInfo.CurrentCulture,
                @"<a name='{1}'></a><a {0}style='text-decoration:none;' href=""/help-action-summary-detail.html?action={1}&subaction={2}"">",
                targetAttribute,
                m_ActionGroup.ToHtmlId(),
                m_ActionGroup
                );
        }

        #endregion

        #region Fields

        private AlneVan.TransferReport.ActionGroupConverter m_ActionGroup;
        private readonly bool m_UseTitle;

        #endregion
    }
}
