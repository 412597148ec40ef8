// Stand-in for DevExpress.XtraGrid: GridControl, GridView, GridColumn and RowObjectEventArgs.
// The grid is a DataGridView that shows its DataSource through the columns of its main view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private GridView mainView;
        private DataTable table;
        private bool syncing;
        private bool rowEdited;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public GridView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                mainView.Grid = this;
            }
        }

        /// <summary>
        /// The table shown, through one grid column for each column of the main view. The grid
        /// keeps its own rows and follows every change of the table, on its own thread. Set again
        /// to the same table, it keeps its columns: Mono loses the new-item row when they are
        /// cleared while that row is current.
        /// </summary>
        public new object DataSource
        {
            get { return table; }
            set
            {
                if (value == table)
                {
                    ShowRow(null);
                    return;
                }
                Unbind();
                table = (DataTable)value;
                Columns.Clear();
                foreach (GridColumn c in mainView.Columns)
                {
                    DataGridViewColumn col;
                    if (c.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        col = new DataGridViewCheckBoxColumn();
                    }
                    else if (c.ColumnEdit is RepositoryItemComboBox)
                    {
                        DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                        combo.Items.AddRange(((RepositoryItemComboBox)c.ColumnEdit).Items.Cast<object>().ToArray());
                        col = combo;
                    }
                    else
                    {
                        col = new DataGridViewTextBoxColumn();
                    }
                    col.ValueType = table.Columns[c.FieldName].DataType;
                    col.HeaderText = c.Caption;
                    col.Visible = c.Visible;
                    col.Width = c.Width;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Tag = c;
                    Columns.Add(col);
                }
                table.RowChanged += TableChanged;
                table.RowDeleted += TableChanged;
                table.TableCleared += TableCleared;
                ShowRow(null);
            }
        }

        private void Unbind()
        {
            if (table != null)
            {
                table.RowChanged -= TableChanged;
                table.RowDeleted -= TableChanged;
                table.TableCleared -= TableCleared;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Unbind();
            base.Dispose(disposing);
        }

        private void TableChanged(object sender, DataRowChangeEventArgs e)
        {
            if (syncing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ShowRow(e.Row); });
            }
            else
            {
                ShowRow(e.Row);
            }
        }

        private void TableCleared(object sender, DataTableClearEventArgs e)
        {
            TableChanged(sender, new DataRowChangeEventArgs(null, DataRowAction.Nothing));
        }

        /// <summary>
        /// Shows the values of a changed row, or every row again when rows came or went.
        /// </summary>
        private void ShowRow(DataRow changed)
        {
            syncing = true;
            int index = changed == null || changed.RowState == DataRowState.Deleted ? -1 : table.Rows.IndexOf(changed);
            int shown = Rows.Count - (AllowUserToAddRows ? 1 : 0);
            if (index >= 0 && shown == table.Rows.Count)
            {
                Rows[index].SetValues(Values(changed));
            }
            else if (index >= 0 && index == shown)
            {
                Rows.Add(Values(changed));
            }
            else
            {
                rowEdited = false;
                Rows.Clear();
                foreach (DataRow row in table.Rows)
                {
                    Rows.Add(Values(row));
                }
            }
            syncing = false;
        }

        private object[] Values(DataRow row)
        {
            return Columns.Cast<DataGridViewColumn>().Select(c => row[((GridColumn)c.Tag).FieldName]).ToArray();
        }

        /// <summary>
        /// A value edited in a row of the table goes into the table at once.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (syncing || e.RowIndex < 0)
            {
                return;
            }
            rowEdited = true;
            if (e.RowIndex < table.Rows.Count)
            {
                syncing = true;
                table.Rows[e.RowIndex][((GridColumn)Columns[e.ColumnIndex].Tag).FieldName] = Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? DBNull.Value;
                syncing = false;
            }
        }

        /// <summary>
        /// A click on a check cell toggles it; the tick is committed at once and reported
        /// through the column's check editor.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            RepositoryItemCheckEdit check = ((GridColumn)Columns[e.ColumnIndex].Tag).ColumnEdit as RepositoryItemCheckEdit;
            if (check != null)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
                check.RaiseCheckedChanged(this);
            }
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            CommitRow(e.RowIndex);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (CurrentCell != null)
            {
                CommitRow(CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Once an edited row is left, a row typed into the new-item row joins the table, and
        /// RowUpdated is raised.
        /// </summary>
        private void CommitRow(int rowIndex)
        {
            CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (!rowEdited)
            {
                return;
            }
            rowEdited = false;
            if (rowIndex == table.Rows.Count && !Rows[rowIndex].IsNewRow)
            {
                DataRow row = table.NewRow();
                foreach (DataGridViewColumn c in Columns)
                {
                    row[((GridColumn)c.Tag).FieldName] = Rows[rowIndex].Cells[c.Index].Value ?? DBNull.Value;
                }
                syncing = true;
                table.Rows.Add(row);
                syncing = false;
            }
            mainView.RaiseRowUpdated(rowIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            mainView.RaiseKeyDown(e);
        }

        /// <summary>
        /// A value that the column cannot show (such as a type that its list lacks) is left as
        /// it is, without the default error dialog.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            base.OnDataError(false, e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        None,
        Bottom
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private NewItemRowPosition newItemRowPosition;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Bottom lets the user add rows through the empty row at the bottom of the grid.
        /// </summary>
        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set
            {
                newItemRowPosition = value;
                if (view.Grid != null)
                {
                    view.Grid.AllowUserToAddRows = value == NewItemRowPosition.Bottom;
                }
            }
        }
    }

    public class GridView : Component
    {
        /// <summary>
        /// The handle that stands for the new-item row.
        /// </summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        private GridControl grid;

        public GridView()
        {
            Columns = new List<GridColumn>();
            OptionsView = new GridOptionsView(this);
        }

        public List<GridColumn> Columns { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        public event RowObjectEventHandler RowUpdated;

        public event KeyEventHandler KeyDown;

        internal GridControl Grid
        {
            get { return grid; }
            set
            {
                grid = value;
                OptionsView.NewItemRowPosition = OptionsView.NewItemRowPosition;
            }
        }

        /// <summary>
        /// Row numbers of the selected rows; the new-item row gives NewItemRowHandle.
        /// </summary>
        public int[] GetSelectedRows()
        {
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.IsNewRow ? NewItemRowHandle : r.Index).ToArray();
        }

        public bool IsLastRow
        {
            get { return grid.CurrentRow != null && grid.CurrentRow.Index == ((DataTable)grid.DataSource).Rows.Count - 1; }
        }

        /// <summary>
        /// Moves the value in the active cell editor into the table.
        /// </summary>
        public bool PostEditor()
        {
            return grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        internal void RaiseRowUpdated(int rowHandle)
        {
            if (RowUpdated != null)
            {
                RowUpdated(this, new RowObjectEventArgs(rowHandle));
            }
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public GridColumn()
        {
            Width = 75;
        }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public bool Visible { get; set; }

        public int Width { get; set; }
    }
}
