/*
 * Maps an ActionGroups value to its localized display text from the string resources. ToHtmlId
 * derives an anchor-safe id from that text by replacing each space with an underscore, so a text
 * such as "A b" becomes "A_b".
 */
using System;
using AlneVan.StringResources;

namespace AlneVan.TransferReport
{
    #region Structs

    public struct ActionGroupConverter
    {
        #region Properties

        public ActionGroups Group { get; private set; }

        #endregion

        #region Constructors

        public ActionGroupConverter(ActionGroups actionGroups)
            : this()
        {
            Group = actionGroups;
        }

        #endregion

        #region Methods

        public string ToHtmlId()
        {
            return ToString().Replace(' ', '_');
        }

        public override string ToString()
        {
            switch (Group)
            {
                case ActionGroups.Transfer:
                    return Strings.TransferActions;
                case ActionGroups.Conflict:
                    return Strings.ConflictActions;
                case ActionGroups.DeleteOrMove:
                    return Strings.DeleteAndMoveActions;
                case ActionGroups.Failed:
                    return Strings.FailedActions;
                case ActionGroups.Rename:
                    return Strings.RenameActions;
            }

            // Any value outside the five handled groups throws an ArgumentException with no
            // message, and ToHtmlId throws the same way because it calls ToString.
            throw new ArgumentException();
        }

        #endregion
    }

    #endregion
}
