/*
 * Carries the automated-transfer page's settings as settable properties with no logic, so nothing
 * is checked here and each reference is null until set. Lists are kept as the references given.
 * The example Program casts GetPageData's result to this type to print it.
 */
using System.Collections.Generic;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.TransferRequest;
using TransferProfiles;
using TransferProfiles.BeforeAfterTransferActions;
using TransferProfiles.DeleteOptions;
using TransferProfiles.RenameFile;
using TransferProfiles.Schedules;
using TransferProfiles.TransferFilters;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// What AutomatedTransferSettingsPage.GetPageData collects, and what its second constructor
    /// shows again.
    /// </summary>
    public class AutomatedTransferSettingsPageData : IPageData
    {
        public IAutomatedTransferSettings AutomatedTransferSettings { get; set; }
        /// <summary>
        /// A value type, so it reads as the enum's default value until set.
        /// </summary>
        public FileConflictResolution FileConflictResolution { get; set; }
        public IDeleteOptionSettings LeftDeleteOptionSettings { get; set; }
        public IDeleteOptionSettings RightDeleteOptionSettings { get; set; }
        public IList<IRenameFileSettings> RenameFileSettings { get; set; }
        public IFilterCollection FilterCollection { get; set; }
        public IList<ITransferSchedule> Schedules { get; set; }
        public IList<IActionToPerform> ActionsToPerform { get; set; }
        public bool IsToSaveTransferReport { get; set; }
        public ITransferReportSettingsNew TransferReportSettings { get; set; }
    }
}
