/*
 * Code-behind that only loads the RadioButtonEx markup through InitializeComponent.
 */
namespace AlneVan.ConnectionProfile.Schedule
{
    public partial class RadioButtonEx
    {
        public RadioButtonEx()
        {
            this.InitializeComponent();
        }
    }
}
