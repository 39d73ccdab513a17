using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlneVan.TransferTabControl
{
    public class TabItemEx : TabItem
    {
        /// <summary>
        /// True makes the tab fade in and out until it is set to false.
        /// </summary>
        public bool Blink
        {
            set
            {
                BeginAnimation(OpacityProperty, value ? new DoubleAnimation(1, 0.3, TimeSpan.FromMilliseconds(500)) { AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever } : null);
            }
        }
    }
}
