using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// A toolbar that never moves items into an overflow menu: each child gets its own column, in
    /// order. Buttons take their own width and the other children share what is left.
    /// </summary>
    public class ToolBarWithoutOverflowGrid : Grid, IDisposable
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            for (int i = 0; i < Children.Count; i++)
            {
                GridLength width = Children[i] is ButtonBase ? GridLength.Auto : new GridLength(1, GridUnitType.Star);
                ColumnDefinitions.Add(new ColumnDefinition { Width = width });
                SetColumn(Children[i], i);
            }
        }

        public virtual void Dispose()
        {
        }
    }
}
