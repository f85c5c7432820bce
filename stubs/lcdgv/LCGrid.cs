// Stand-in for the third-party lcdgv.LCGrid control (not available): a UserControl wrapping a plain DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class LCGrid : UserControl
    {
        /// <summary>The inner grid; the same object as MainGrid.</summary>
        public DataGridView dgwMain;

        private Color zebraGridColor = Color.WhiteSmoke;
        private Color selectionGridColor = SystemColors.Highlight;
        private bool allowSortColumns = true;
        private bool allowSelectRows;
        private bool allowUserEditCells;

        public LCGrid()
        {
            dgwMain = new DataGridView();
            dgwMain.Dock = DockStyle.Fill;
            dgwMain.AutoGenerateColumns = false;
            dgwMain.ColumnHeadersVisible = true;
            dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwMain.MultiSelect = false;
            dgwMain.ReadOnly = true;
            dgwMain.AllowUserToAddRows = false;
            dgwMain.AllowUserToDeleteRows = false;
            Controls.Add(dgwMain);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView MainGrid
        {
            get { return dgwMain; }
        }

        // The following properties only keep their value: the original control used them for its own
        // search box, key handling and row marking, which this stand-in does not have.
        public string InterlockingSignal { get; set; }
        public bool FullText { get; set; }
        public bool VisibleFullTextButton { get; set; }
        public bool AllowSearch { get; set; }
        public bool VisibleSearchColumnCaption { get; set; }
        public bool UseSimpleBackColor { get; set; }
        public bool UseClasicDataGridViewMouseWheel { get; set; }
        public Color FullRowGridColor { get; set; }
        public Color CustomBackColorSelection { get; set; }
        public bool AllowInsertKeyForSelectRows { get; set; }
        public bool AllowRowHeaderClickForSelectRows { get; set; }
        public bool AllowSpaceBarKeyForSelectRows { get; set; }
        public bool AllowSelectColumns { get; set; }
        public List<string> AlwaysVisibleColNames { get; set; }
        public int FirstVisibleDisplayIndexForMoveCursor { get; set; }
        public string PrimaryGUIDKeyName { get; set; }
        public bool UseMoveCursorRightAfterEnterKeyPress { get; set; }

        /// <summary>Back colour of every second row.</summary>
        public Color ZebraGridColor
        {
            get { return zebraGridColor; }
            set
            {
                zebraGridColor = value;
                dgwMain.AlternatingRowsDefaultCellStyle.BackColor = value;
            }
        }

        /// <summary>Back colour of the selected cells.</summary>
        public Color SelectionGridColor
        {
            get { return selectionGridColor; }
            set
            {
                selectionGridColor = value;
                dgwMain.DefaultCellStyle.SelectionBackColor = value;
            }
        }

        /// <summary>Lets the user sort by clicking a column header.</summary>
        public bool AllowSortColumns
        {
            get { return allowSortColumns; }
            set
            {
                allowSortColumns = value;
                foreach (DataGridViewColumn column in dgwMain.Columns)
                {
                    column.SortMode = GetSortMode();
                }
            }
        }

        /// <summary>Lets the user select several whole rows.</summary>
        public bool AllowSelectRows
        {
            get { return allowSelectRows; }
            set
            {
                allowSelectRows = value;
                dgwMain.MultiSelect = value;
                dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>Lets the user edit, add and delete rows.</summary>
        public bool AllowUserEditCells
        {
            get { return allowUserEditCells; }
            set
            {
                allowUserEditCells = value;
                dgwMain.ReadOnly = !value;
                dgwMain.AllowUserToAddRows = value;
                dgwMain.AllowUserToDeleteRows = value;
            }
        }

        /// <summary>Adds a text column bound to the data property of that name.</summary>
        public DataGridViewColumn AddColumn(string dataPropertyName, string headerText, bool visible, int width)
        {
            return AddColumn(dataPropertyName, headerText, new DataGridViewTextBoxCell(), DataGridViewContentAlignment.NotSet, null, visible, width);
        }

        /// <summary>Adds a column using the cell template, alignment and format string given.</summary>
        public DataGridViewColumn AddColumn(string dataPropertyName, string headerText, DataGridViewCell cellTemplate, DataGridViewContentAlignment alignment, string format, bool visible, int width)
        {
            DataGridViewColumn column = new DataGridViewColumn(cellTemplate);
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            column.HeaderText = headerText;
            column.Visible = visible;
            column.Width = width;
            column.SortMode = GetSortMode();
            column.DefaultCellStyle.Alignment = alignment;
            if (!string.IsNullOrEmpty(format))
            {
                column.DefaultCellStyle.Format = format;
            }
            dgwMain.Columns.Add(column);
            return column;
        }

        /// <summary>Sorts the bound rows by the named column (column name or data property name).</summary>
        public void SortColumn(string name, ListSortDirection direction)
        {
            object source = dgwMain.DataSource;
            if (source is DataTable)
            {
                source = ((DataTable)source).DefaultView;
            }
            IBindingList list = source as IBindingList;
            ITypedList typedList = source as ITypedList;
            DataGridViewColumn column = FindColumn(name);
            if (list != null && typedList != null && list.SupportsSorting)
            {
                PropertyDescriptor property = typedList.GetItemProperties(null).Find(GetDataPropertyName(name), true);
                if (property == null)
                {
                    throw new ArgumentException(string.Format("Column \"{0}\" is not in the data source.", name));
                }
                list.ApplySort(property, direction);
            }
            else if (column != null)
            {
                dgwMain.Sort(column, direction);
            }
            else
            {
                throw new ArgumentException(string.Format("Column \"{0}\" cannot be sorted.", name));
            }
            if (column != null && column.SortMode != DataGridViewColumnSortMode.NotSortable)
            {
                column.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        /// <summary>Resets the grid to plain window colours, with the zebra and selection colours of this control.</summary>
        public void SetGridSimpleColors()
        {
            dgwMain.BackgroundColor = SystemColors.Window;
            dgwMain.GridColor = SystemColors.ControlLight;
            dgwMain.DefaultCellStyle.BackColor = SystemColors.Window;
            dgwMain.DefaultCellStyle.ForeColor = SystemColors.WindowText;
            dgwMain.DefaultCellStyle.SelectionBackColor = SelectionGridColor;
            dgwMain.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dgwMain.AlternatingRowsDefaultCellStyle.BackColor = ZebraGridColor;
        }

        private DataGridViewColumnSortMode GetSortMode()
        {
            return allowSortColumns ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        private DataGridViewColumn FindColumn(string name)
        {
            foreach (DataGridViewColumn column in dgwMain.Columns)
            {
                if (column.Name == name || column.DataPropertyName == name)
                {
                    return column;
                }
            }
            return null;
        }

        private string GetDataPropertyName(string name)
        {
            DataGridViewColumn column = FindColumn(name);
            if (column != null && !string.IsNullOrEmpty(column.DataPropertyName))
            {
                return column.DataPropertyName;
            }
            return name;
        }
    }
}
