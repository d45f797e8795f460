// Stand-in for the WPF Toolkit's DataGrid (WPFToolkit.dll), handing on to WPF's own DataGrid.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]

namespace Microsoft.Windows.Controls
{
    using System.Windows;
    using Wpf = System.Windows.Controls;

    public class DataGrid : Wpf.DataGrid
    {
        public new event System.EventHandler<DataGridRowEditEndingEventArgs> RowEditEnding;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRow();
        }

        protected override void OnRowEditEnding(Wpf.DataGridRowEditEndingEventArgs e)
        {
            base.OnRowEditEnding(e);
            // Cancel set on these new arguments never reaches e, so handlers cannot cancel the
            // edit, unlike the Toolkit.
            this.RowEditEnding?.Invoke(this, new DataGridRowEditEndingEventArgs(e.Row, e.EditAction));
        }
    }

    public class DataGridRow : Wpf.DataGridRow
    {
    }

    public class DataGridRowEditEndingEventArgs : Wpf.DataGridRowEditEndingEventArgs
    {
        public DataGridRowEditEndingEventArgs(Wpf.DataGridRow row, Wpf.DataGridEditAction editAction)
            : base(row, editAction)
        {
        }
    }
}
