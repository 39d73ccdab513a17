/*
 * Reuses the add dialog to edit an existing schedule: the constructor passes the schedule's name
 * as the default and loads its values into the controls. Name checking differs in that the
 * schedule may keep its own name, since only a changed name is tested against the other schedules.
 */
using System.Collections.Generic;

using TransferProfiles.Schedules;

namespace AlneVan.ConnectionProfile.Schedule
{
    public partial class EditScheduleWindow : AddScheduleWindow
    {
        private readonly string _oldScheduleName;

        public EditScheduleWindow(ITransferSchedule schedule,
                                  IEnumerable<ITransferSchedule> allSchedules,
                                  bool isAnyActionToPerform,
                                  bool isconnectionWithPc = false)
            : base(schedule.Name, allSchedules, isAnyActionToPerform, isconnectionWithPc)
        {
            _oldScheduleName = schedule.Name;
            SetValuesOnUi(schedule);
        }
        
        protected override void ValidateScheduleName()
        {
            ScheduleNameTbx.Text = ScheduleNameTbx.Text.Trim();

            if (IsScheduleNameEmpty())
            {
                ScheduleNameTbx.Text = _oldScheduleName;
            }

            // An unchanged name would match the schedule being edited, so it is checked only when
            // it differs; comparison is ordinal and case-sensitive.
            if (IsScheduleNameChanged() && IsScheduleWithSameNameExists(ScheduleNameTbx.Text))
            {
                ScheduleNameTbx.Text = GetScheduleName();
            }
        }

        private bool IsScheduleNameChanged()
        {
            return !_oldScheduleName.Equals(ScheduleNameTbx.Text);
        }
    }
}
