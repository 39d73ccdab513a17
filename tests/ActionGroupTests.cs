/*
 * Checks two things for each action group. ActionGroupConverter must give the group's label, and
 * an HTML id made from that label with spaces turned into underscores. ActionGroupHeader must
 * render a named anchor followed by a link to the help page, carrying the id as action and the
 * label as subaction.
 */
using ActionHeaders;
using AlneVan.TransferReport;
using Xunit;

public class ActionGroupTests
{
    [Theory]
    [InlineData(ActionGroups.Transfer, "Transfer actions")]
    [InlineData(ActionGroups.Conflict, "Conflict actions")]
    [InlineData(ActionGroups.DeleteOrMove, "Delete and move actions")]
    [InlineData(ActionGroups.Failed, "Failed actions")]
    [InlineData(ActionGroups.Rename, "Rename actions")]
    public void ConverterGivesLabelAndUnderscoredId(ActionGroups group, string label)
    {
        var converter = new ActionGroupConverter(group);
        Assert.Equal(label, converter.ToString());
        Assert.Equal(label.Replace(' ', '_'), converter.ToHtmlId());
    }

    [Theory]
    [InlineData(ActionGroups.Transfer, true, "Transfer actions")]
    [InlineData(ActionGroups.Conflict, false, "Conflict actions")]
    public void HeaderRendersAnchorToHelpPage(ActionGroups group, bool useTitle, string label)
    {
        // For example, "Conflict actions" gives the id "Conflict_actions", while subaction keeps
        // the spaced label.
        var id = label.Replace(' ', '_');
        // useTitle true gives no target attribute; false adds target='_blank' with a trailing
        // space so the style attribute stays separated.
        var target = useTitle ? "" : "target='_blank' ";
        Assert.Equal(string.Format("<a name='{0}'></a><a {1}style='text-decoration:none;' href=\"/help-action-summary-detail.html?action={0}&subaction={2}\">", id, target, label), new ActionGroupHeader(group, useTitle).Render());
    }
}
