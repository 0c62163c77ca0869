/*
 * Lays a prebuilt table of cell grids into the control's template. On a data-context change, the
 * context is read as a DataTableWithStyleModel. Each row of Cells is either a single note cell
 * stretched across the table, or a list of cells placed by row and column. TableLayout pairs an
 * optional StackPanel, which receives each row's first cell, with the Grid that holds the
 * remaining cells. CreateTableGrid then hosts the panel in fullGrid and the Grid in svRest or
 * gridRest.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.Views.Match.Data;
using System;
using System.Linq;

namespace Jalvabex.Sports.UI.Views.Match.Data
{
    public class SharedDataTableControl : BaseControlWithLifeCycle
    {
        /// <summary>
        /// Set to true on each bind and never reset in this class.
        /// </summary>
        public bool isBinding = false;
        private ScrollViewer svRest;
        private Grid gridRest;
        private Grid fullGrid;
        public SharedDataTableControl()
        {
        }

        protected override void OnApplyTemplate()
        {
            svRest = base.GetTemplateChild("svRest") as ScrollViewer;
            gridRest = base.GetTemplateChild("gridRest") as Grid;
            fullGrid = base.GetTemplateChild("fullGrid") as Grid;
        }

        public override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            this.BindData(this.DataContext as DataTableWithStyleModel);
        }
        private void BindData(DataTableWithStyleModel dt)
        {
            this.isBinding = true;
            // Cells are placed into the layout first, and then the filled layout is hosted in the
            // template.
            CreateTableContent(dt);
            CreateTableGrid(dt.TableLayout);
        }

        private void CreateTableContent(DataTableWithStyleModel dt)
        {
            // Example: with a StackPanel and a row of four cells, cell 0 goes to the panel and
            // cells 1 to 3 land in Grid columns 0 to 2 of row i; without a panel, they use columns
            // 0 to 3.
            for (int i = 0; i < dt.Cells.Count; i++)
            {
                if (dt.Cells[i].Count == 1)//添加说明条
                {
                    Grid cell = dt.Cells[i][0];
                    cell.HorizontalAlignment = HorizontalAlignment.Stretch;
                    Grid.SetColumn(cell, 0);
                    // The span is the cell count of row 0, so a note row spans as many columns as
                    // the first row has cells.
                    Grid.SetColumnSpan(cell, dt.Cells[0].Count);
                    Grid.SetRow(cell, i);
                    dt.TableLayout.Item2.Children.Add(cell);
                    continue;
                }
                for (int j = 0; j < dt.Cells[i].Count; j++)
                {
                    if (dt.TableLayout.Item1 != null && j == 0)
                    {
                        // Panel cells get no row or column; the StackPanel stacks them in
                        // insertion order, one per multi-cell row.
                        dt.TableLayout.Item1.Children.Add(dt.Cells[i][j]);
                    }
                    else
                    {
                        dt.TableLayout.Item2.Children.Add(dt.Cells[i][j]);
                        Grid.SetColumn(dt.Cells[i][j], dt.TableLayout.Item1 == null ? j : j - 1);
                        Grid.SetRow(dt.Cells[i][j], i);
                    }
                }
            }
        }

        public void CreateTableGrid(Tuple<StackPanel, Grid> layout)
        {
            if (layout.Item1 != null)
            {
                // Column 0 of fullGrid holds the first-cell panel when there is one.
                this.fullGrid.Children.Add(layout.Item1);
                Grid.SetColumn(layout.Item1, 0);
            }
            // Item2 goes into the ScrollViewer when the template has one, else into the Grid; one
            // element cannot have two parents.
            if (this.svRest != null)
                this.svRest.Content = layout.Item2;
            else if (this.gridRest != null)
            {
                this.gridRest.Children.Add(layout.Item2);
            }
        }
    }
    /// <summary>
    /// Adds no members; it takes its behavior from SharedDataTableControl.
    /// </summary>
    public class DataTableControl:SharedDataTableControl
    {

    }
}
