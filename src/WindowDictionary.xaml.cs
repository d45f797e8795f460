/*
 * Drives a two-grid dictionary window. Selecting a group row passes its selected value to the
 * "DrugsProvider" data provider as its first method parameter. The add-group button selects the
 * grid's last row, realizes it, focuses into it and starts an edit. Closing the window commits
 * through PharmacyDataProvider.
 */
namespace DictionaryEditor
{
    using System.Windows;
    using Microsoft.Windows.Controls;
    using System.Windows.Data;
    using System.ComponentModel;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for WindowDictionary.xaml
    /// </summary>
    public partial class WindowDictionary : Window
    {
        public WindowDictionary()
        {
            this.InitializeComponent();
        }

        private void GridGroup_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            DataGrid dg = sender as DataGrid;

            ObjectDataProvider obj = this.FindResource("DrugsProvider") as ObjectDataProvider;
            if (obj != null && dg != null)
            {
                // With no selection an empty string is passed rather than null.
                string groupId = dg.SelectedValue != null ? dg.SelectedValue.ToString() : "";
                obj.MethodParameters[0] = groupId;
            }
        }

        private void GridGroup_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs while the window is closing; the close is never cancelled here.
            PharmacyDataProvider.Commit();
        }

        private void AddDrugGroup_Click(object sender, RoutedEventArgs e)
        {
            this.gridGroup.Focus();

            // Targets the grid's last item.
            int newRowIndex = this.gridGroup.Items.Count - 1;
            this.gridGroup.ScrollIntoView(this.gridGroup.Items[newRowIndex]);
            this.gridGroup.SelectedItem = this.gridGroup.Items[newRowIndex];

            // The container is only generated once the row is realized, so ScrollIntoView must run
            // first and UpdateLayout must realize the row; this cast is to DataGridRow.
            this.gridGroup.UpdateLayout();
            var rowContainer = (DataGridRow)this.gridGroup.ItemContainerGenerator.ContainerFromItem(this.gridGroup.Items[newRowIndex]);
            // Moving focus forward from the row places it inside the row, so the edit command that
            // follows acts on that row.
            rowContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

            DataGrid.BeginEditCommand.Execute(null, this.gridGroup);
        }
    }
}
