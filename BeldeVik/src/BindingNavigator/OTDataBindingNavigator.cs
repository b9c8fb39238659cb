/*
 * Wraps a BindingNavigator in a UserControl and adds a column search toolbar that filters the
 * DataGridView's BindingSource. On Load the operator list is set to "<=" and InitOTComponent fills
 * the column list with one ComboboxColumnItem per column of the bound table, pairing each with a
 * grid combobox column of the same DataPropertyName. Picking a column enables the operator list
 * for numeric columns, and swaps the text box for a lookup list when a combobox column matched.
 * Searching raises Vyhledej, then sets Filter on the grid's BindingSource; Zrus Filtr removes it.
 * BindingSource and DataGridView must be set before Load, or InitOTComponent called again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BeldeVik.BindingNavigator
{

    public class OTDataBindingNavigator : UserControl
    {
        #region definice EventHandler

        public delegate void VyhledejEventHandler(object obj, VyhledejEventArgs e);
        /// <summary>
        /// obj is the newly selected item and is null when the selection is cleared.
        /// </summary>
        public delegate void ColumnChangeIndexHandler(ComboboxColumnItem obj,EventArgs e);
        public delegate void AddNewRowHandler(object obj, EventArgs e);
        public delegate void SaveDataButtonHandler(object obj, EventArgs e);

        #endregion

        #region deklarace EventHandleru

        #region definice eventu pro vyhledavani
        /// <summary>
        /// udalost vyvolana pri stlaceni tlacitko vyhledej
        /// </summary>
        [Browsable(true),EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT"),Description("Udalost odpalena pri stlaceni tlacitka VYHLEDEJ")]
        public event VyhledejEventHandler Vyhledej;
        #endregion

        #region definice eventu pri zmene nazvu sloupcu
        [Browsable(true),EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT"),Description("Udalost vyvolana pri zmene nazvu sloupcu")]
        public event ColumnChangeIndexHandler ColumnChangeIndex;
        #endregion

        #region definice eventu pri pridavani zaznamu
        [Browsable(true),EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT"),Description("Udalost vyvolana pri pridani zaznamu")]
        public event AddNewRowHandler AddNewRow;
        #endregion

        #region definice eventu pro ulozeni dat
        [Browsable(true),EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT"),Description("Udalost vyvolana pri pridani zaznamu")]
        public event SaveDataButtonHandler SaveDataButton;
        #endregion

        #endregion

        /// <summary>
        /// Backing flag for VisibleHledej, default true; the column selection handler reapplies it
        /// through the property after changing the search controls' visibility.
        /// </summary>
        private bool visibleHledej = true;

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSloupce;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxHledanyText;
        private System.Windows.Forms.ToolStripButton toolStBtVyhledej;
        private System.Windows.Forms.ToolStripLabel toolStripLabelKde;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPodminky;
        private IContainer components = null;
        public System.Windows.Forms.BindingNavigator bindingNavigatorData;
        private System.Windows.Forms.ToolStripButton toolStripButtonUlozData;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxHledej;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton toolStripBtZrusFilter;

        public OTDataBindingNavigator()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Forwards to the inner navigator; changing it after Load does not refresh the column list
        /// until InitOTComponent is called again.
        /// </summary>
        [Category("OT-CATEGORY")]
        public System.Windows.Forms.BindingSource BindingSource
        {
            get
            {
                return bindingNavigatorData.BindingSource;        
            }
            set
            {
                 bindingNavigatorData.BindingSource = value;
            }
        }

        /// <summary>
        /// Read when the column list is built and on each search; a grid assigned after Load gets
        /// no combobox column pairing until InitOTComponent runs again.
        /// </summary>
        [Category("OT-CATEGORY")]
        [Description("Nacita sloupce pro filtr")]
        public DataGridView DataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                this.dataGridView = value;
            }
        }

        [Category("OT-CATEGORY")]
        public bool VisibleUlozData
        {
            get
            {
                return this.toolStripButtonUlozData.Visible;
            }
            set
            {
                this.toolStripButtonUlozData.Visible = value;
            }
        }

        [Category("OT-CATEGORY")]
        public bool VisibleHledej
        {
            // Reading also pushes the flag onto the five search controls, so even the getter
            // changes Visible. toolStripComboBoxHledej and toolStripBtZrusFilter are not covered.
            get
            {
                toolStripComboBoxSloupce.Visible = visibleHledej;
                toolStripTextBoxHledanyText.Visible = visibleHledej;
                toolStBtVyhledej.Visible = visibleHledej;
                toolStripLabelKde.Visible = visibleHledej;
                toolStripComboBoxPodminky.Visible = visibleHledej;

                return visibleHledej;
            }
            set
            {
                visibleHledej = value;
                toolStripComboBoxSloupce.Visible = visibleHledej;
                toolStripTextBoxHledanyText.Visible = visibleHledej;
                toolStBtVyhledej.Visible = visibleHledej;
                toolStripLabelKde.Visible = visibleHledej;
                toolStripComboBoxPodminky.Visible = visibleHledej;
            }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

        }

        /// <summary>
        /// The empty string makes the table come from the BindingSource's own DataMember.
        /// </summary>
        public void InitOTComponent()
        {
            InitOTComponent(string.Empty);
        }

        /// <summary>
        /// The argument is not read: the DataSet comes from
        /// bindingNavigatorData.BindingSource.DataSource, either directly or as the owner of a
        /// DataTable. A DataTable that belongs to no DataSet, or any other source type, yields
        /// null.
        /// </summary>
        protected DataSet GetDataSet(object Databinding)
        {
            DataSet ds = null;
            if (bindingNavigatorData.BindingSource.DataSource is DataTable)
            {
                DataTable dt = bindingNavigatorData.BindingSource.DataSource as DataTable;
                ds = dt.DataSet;
            }

            if (bindingNavigatorData.BindingSource.DataSource is DataSet)
            {
                ds = bindingNavigatorData.BindingSource.DataSource as DataSet;
            }

            return ds;
        }

        public void InitOTComponent(string DataMember)
        {
            // At design time nothing happens; the column list is only filled at run time.
            if (!base.DesignMode)
            {

              
                if (bindingNavigatorData.BindingSource != null)
                {

                    DataSet myDataset = GetDataSet(bindingNavigatorData.BindingSource.DataSource);
                    // A DataTable outside any DataSet, or a list source, stops here and leaves the
                    // column list as it was.
                    if (myDataset == null) return;

                    DataTable myDataTable = null;
                    // An empty argument falls back to the BindingSource's DataMember;
                    // DataTableCollection returns null for a name it does not hold, which the
                    // check below turns into an early return.
                    if (DataMember == string.Empty)
                    {
                        myDataTable = myDataset.Tables[bindingNavigatorData.BindingSource.DataMember];
                    }
                    else
                    {
                        myDataTable = myDataset.Tables[DataMember];
                    }
                    // Je zde DataTabla?

                    if (myDataTable == null)
                        return;

                    if (myDataTable.Columns == null)
                        return;
                    
                    // Cleared before refilling so repeated calls do not duplicate entries.
                    this.toolStripComboBoxSloupce.ComboBox.Items.Clear();


                    ComboBox cmbSelection = this.toolStripComboBoxSloupce.ComboBox;

                    foreach (DataColumn tmpCol in myDataTable.Columns)
                    {
                        // The column name doubles as the shown text; the third argument is null
                        // when no grid combobox column matches.
                        cmbSelection.Items.Add(new ComboboxColumnItem(tmpCol.ColumnName, tmpCol, GetColumnBindingComboBox(tmpCol)));
                    }
                }
            }
        }

        private Boolean IsDatagridViewNull()
        {
            return dataGridView == null;
        }

        /// <summary>
        /// True only when a grid is assigned and already has columns, so a grid whose columns are
        /// not built yet gives no pairing.
        /// </summary>
        private Boolean IsInstanceDataGridView()
        {
            if (!IsDatagridViewNull())
            {
                if (dataGridView.Columns.Count == 0) return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first grid column whose cells are DataGridViewComboBoxCell and whose
        /// DataPropertyName equals the column name exactly (case-sensitive), so items built by
        /// InitOTComponent carry a non-null dtGridViewColumn only for combobox columns.
        /// </summary>
        private DataGridViewColumn GetColumnBindingComboBox(DataColumn DataColum)
        {
            if (IsInstanceDataGridView() == false) return null;

            foreach (DataGridViewColumn myCol in dataGridView.Columns)
            {

                if (myCol.CellType == typeof(DataGridViewComboBoxCell))
                {
                    if (DataColum.ColumnName == myCol.DataPropertyName)
                        return myCol;
                }

            }

            return null;

        }

        private void OTDataBindingNavigator_Load(object sender, EventArgs e)
        {
            // Index 1 is "<=" in the list filled by InitializeComponent; it is set before the
            // column list is filled.
            toolStripComboBoxPodminky.SelectedIndex = 1;
            InitOTComponent();
        }

        private void toolStBtVyhledej_Click(object sender, EventArgs e)
        {
            // Without a selected column nothing happens, not even the Vyhledej event.
            var myItem = toolStripComboBoxSloupce.SelectedItem as ComboboxColumnItem;

            if (myItem == null) return;

            if (Vyhledej != null)
            {
                // Subscribers get the raw text, the DataColumn and the operator text even when no
                // grid filter follows.
                Vyhledej(this, new VyhledejEventArgs(toolStripTextBoxHledanyText.Text, myItem.dt,toolStripComboBoxPodminky.Text));
            }

            if (IsInstanceDataGridView())
            {
                DataSet myDataset = GetDataSet(dataGridView.DataSource);
                BindingSource myBinding = dataGridView.DataSource as BindingSource;

                // Filtering needs the grid's DataSource to be a BindingSource; otherwise only the
                // event fires.
                if (myBinding != null)
                {
                    // Paired combobox columns filter on the lookup list's SelectedValue, so text
                    // in the hidden text box is ignored.
                    if (myItem.dtGridViewColumn != null)
                    {
                        if (myItem.dtGridViewColumn.CellType == typeof(DataGridViewComboBoxCell))
                        {
                            if (toolStripComboBoxHledej.ComboBox.SelectedValue == null) return;
                            // Example: column Stav with SelectedValue 3 gives Stav='3'; a quote
                            // inside the value is doubled, so O'Neil becomes 'O''Neil' and stays
                            // one literal.
                            myBinding.Filter = myItem.dt.ColumnName + "='" + toolStripComboBoxHledej.ComboBox.SelectedValue.ToString().Replace("'", "''") + "'";
                        }
                    }
                    else
                    { 

                        //String
                        if (myItem.dt.DataType == typeof(System.String))
                        {
                            // Substring match: text ab on column Name gives Name like '*ab*'; the
                            // operator list plays no part here.
                            myBinding.Filter = myItem.dt.ColumnName + " like '*" + toolStripTextBoxHledanyText.Text.Replace("'", "''") + "*'";
                        }

                        //ostatni datove typy
                        if ((myItem.dt.DataType == typeof(System.Int32)) ||
                        (myItem.dt.DataType == typeof(System.Double)) ||
                        (myItem.dt.DataType == typeof(System.Decimal)))
                        {
                            // hledany text musi byt cislo, do filtru jde s desetinnou teckou
                            decimal number;
                            // Parsed with the current culture; text that does not parse leaves the
                            // existing filter unchanged. Column types other than String, Int32,
                            // Double and Decimal get no filter at all.
                            if (!decimal.TryParse(toolStripTextBoxHledanyText.Text, out number)) return;
                            // Invariant formatting writes a decimal point: under a culture with a
                            // decimal comma, 1,5 with >= on column Cena gives Cena >= 1.5.
                            myBinding.Filter = myItem.dt.ColumnName + " " + toolStripComboBoxPodminky.Text + " " + number.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        } 
                    }

                }

            }

        }

        private void toolStripComboBoxSloupce_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxColumnItem myItem = toolStripComboBoxSloupce.SelectedItem as ComboboxColumnItem;
            // Cleared first so a list from the previously selected column does not stay attached.
            this.toolStripComboBoxHledej.ComboBox.DataSource = null;
            bool myUseCombobox = false;

            // Raised before the toolbar is updated, and also when myItem is null.
            if (this.ColumnChangeIndex != null)
                this.ColumnChangeIndex(myItem, e);

            if (myItem != null)
            {
                // Only String and the three numeric types change the operator controls; other
                // types keep the state the previous column left.
                if (myItem.dt.DataType.FullName == "System.String")
                {
                    toolStripComboBoxPodminky.Enabled = false;
                    toolStripLabelKde.Enabled = false;
                }

                if ((myItem.dt.DataType.FullName == "System.Decimal") || (myItem.dt.DataType.FullName == "System.Int32") || (myItem.dt.DataType.FullName == "System.Double"))
                {
                    toolStripComboBoxPodminky.Enabled = true;
                    toolStripLabelKde.Enabled = true;
                }

                if (myItem.dtGridViewColumn!= null)
                {
                    if (myItem.dtGridViewColumn.IsDataBound)
                    {
                        DataGridViewComboBoxColumn myCombobox = myItem.dtGridViewColumn as DataGridViewComboBoxColumn;

                        if (myCombobox != null)
                        {
                            // Copying DataSource, ValueMember and DisplayMember makes
                            // SelectedValue the same key the grid column stores, which the search
                            // filter compares against.
                            this.toolStripComboBoxHledej.ComboBox.DataSource = myCombobox.DataSource;
                            this.toolStripComboBoxHledej.ComboBox.ValueMember = myCombobox.ValueMember;
                            this.toolStripComboBoxHledej.ComboBox.DisplayMember = myCombobox.DisplayMember;
                            myUseCombobox = true;
                        }
                    }
                }
            }

            // In the lookup case the visibility flag is not consulted.
            if (myUseCombobox)
            {
                this.toolStripComboBoxHledej.Visible = true;
                this.toolStripTextBoxHledanyText.Visible = false;
            }
            else
            {
                // Reapplies the flag to the search controls, then shows the text box and hides the
                // lookup list whatever the flag holds.
                this.VisibleHledej = this.visibleHledej;
                this.toolStripTextBoxHledanyText.Visible = true;
                this.toolStripComboBoxHledej.Visible = false;
            }
        }

        private void toolStripButtonUlozData_Click(object sender, EventArgs e)
        {
            // The control saves nothing itself; SaveDataButton is raised only when a BindingSource
            // is assigned.
            if (bindingNavigatorData.BindingSource != null)
            {
                if (this.SaveDataButton != null)
                {
                    this.SaveDataButton(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// BindingNavigator handles AddNewItem itself through its BindingSource; this handler only
        /// raises AddNewRow as well.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            if (this.AddNewRow != null)
                this.AddNewRow(this, e);
        }

        private void toolStripTextBoxHledanyText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsDatagridViewNull())
            {
                var myBindingData = dataGridView.DataSource as BindingSource;
                if (myBindingData != null)
                {
                    //Kdyz je stlacen Enter
                    if (e.KeyChar == '\r')
                    {
                        // Enter runs the same search as the button, and only when the grid's
                        // DataSource is a BindingSource; Handled stops the key from reaching the
                        // text box. Other keys pass through.
                        e.Handled = true;
                        toolStBtVyhledej_Click(sender, new EventArgs());
                    }
                }
            }
        }

        private void OTDataBindingNavigator_ControlAdded(object sender, ControlEventArgs e)
        {

        }

        private void toolStripBtZrusFilter_Click(object sender, EventArgs e)
        {
            if (!IsDatagridViewNull())
            {
                var myBindingData = dataGridView.DataSource as BindingSource;
                if (myBindingData != null)
                {
                    // Clears the grid BindingSource's filter; Vyhledej subscribers are not
                    // notified.
                    myBindingData.RemoveFilter();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds bindingNavigatorData, created with it in InitializeComponent; child
            // controls are released by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AddRange order is the toolbar's on-screen order. Assigning AddNewItem, CountItem,
        /// DeleteItem, the Move items and PositionItem lets BindingNavigator drive those from its
        /// BindingSource, so only the add, save, search, filter-reset, key and column selection
        /// handlers are wired here. The lookup list starts hidden and the operator list and its
        /// label start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTDataBindingNavigator));
            this.bindingNavigatorData = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUlozData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxSloupce = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTextBoxHledanyText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBoxHledej = new System.Windows.Forms.ToolStripComboBox();
            this.toolStBtVyhledej = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelKde = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPodminky = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBtZrusFilter = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigatorData)).BeginInit();
            this.bindingNavigatorData.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingNavigatorData
            // 
            this.bindingNavigatorData.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigatorData.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigatorData.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigatorData.ImeMode = System.Windows.Forms.ImeMode.On;
            this.bindingNavigatorData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorSeparator2,
            this.toolStripButtonUlozData,
            this.bindingNavigatorDeleteItem,
            this.toolStripSeparator1,
            this.toolStripComboBoxSloupce,
            this.toolStripTextBoxHledanyText,
            this.toolStripComboBoxHledej,
            this.toolStBtVyhledej,
            this.toolStripLabelKde,
            this.toolStripComboBoxPodminky,
            this.toolStripBtZrusFilter});
            this.bindingNavigatorData.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigatorData.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigatorData.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigatorData.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigatorData.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigatorData.Name = "bindingNavigatorData";
            this.bindingNavigatorData.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigatorData.Size = new System.Drawing.Size(837, 27);
            this.bindingNavigatorData.TabIndex = 1;
            this.bindingNavigatorData.Text = "bindingNavigatorData";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 24);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 24);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButtonUlozData
            // 
            this.toolStripButtonUlozData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUlozData.Image")));
            this.toolStripButtonUlozData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUlozData.Name = "toolStripButtonUlozData";
            this.toolStripButtonUlozData.Size = new System.Drawing.Size(91, 24);
            this.toolStripButtonUlozData.Text = "ULOZ DATA";
            this.toolStripButtonUlozData.Click += new System.EventHandler(this.toolStripButtonUlozData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripComboBoxSloupce
            // 
            this.toolStripComboBoxSloupce.BackColor = System.Drawing.Color.White;
            this.toolStripComboBoxSloupce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSloupce.Name = "toolStripComboBoxSloupce";
            this.toolStripComboBoxSloupce.Size = new System.Drawing.Size(161, 27);
            this.toolStripComboBoxSloupce.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSloupce_SelectedIndexChanged);
            // 
            // toolStripTextBoxHledanyText
            // 
            this.toolStripTextBoxHledanyText.AcceptsReturn = true;
            this.toolStripTextBoxHledanyText.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripTextBoxHledanyText.Name = "toolStripTextBoxHledanyText";
            this.toolStripTextBoxHledanyText.Size = new System.Drawing.Size(160, 27);
            this.toolStripTextBoxHledanyText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxHledanyText_KeyPress);
            // 
            // toolStripComboBoxHledej
            // 
            this.toolStripComboBoxHledej.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxHledej.Name = "toolStripComboBoxHledej";
            this.toolStripComboBoxHledej.Size = new System.Drawing.Size(161, 23);
            this.toolStripComboBoxHledej.Visible = false;
            // 
            // toolStBtVyhledej
            // 
            this.toolStBtVyhledej.BackColor = System.Drawing.Color.Wheat;
            this.toolStBtVyhledej.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStBtVyhledej.Image = ((System.Drawing.Image)(resources.GetObject("toolStBtVyhledej.Image")));
            this.toolStBtVyhledej.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStBtVyhledej.Name = "toolStBtVyhledej";
            this.toolStBtVyhledej.Size = new System.Drawing.Size(56, 24);
            this.toolStBtVyhledej.Text = "Vyhledej";
            this.toolStBtVyhledej.Click += new System.EventHandler(this.toolStBtVyhledej_Click);
            // 
            // toolStripLabelKde
            // 
            this.toolStripLabelKde.Enabled = false;
            this.toolStripLabelKde.Name = "toolStripLabelKde";
            this.toolStripLabelKde.Size = new System.Drawing.Size(32, 24);
            this.toolStripLabelKde.Text = " kde ";
            // 
            // toolStripComboBoxPodminky
            // 
            this.toolStripComboBoxPodminky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPodminky.Enabled = false;
            this.toolStripComboBoxPodminky.Items.AddRange(new object[] {
            "=",
            "<=",
            ">=",
            "<>",
            "<",
            ">"});
            this.toolStripComboBoxPodminky.Name = "toolStripComboBoxPodminky";
            this.toolStripComboBoxPodminky.Size = new System.Drawing.Size(75, 23);
            // 
            // toolStripBtZrusFilter
            // 
            this.toolStripBtZrusFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtZrusFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtZrusFilter.Image")));
            this.toolStripBtZrusFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtZrusFilter.Name = "toolStripBtZrusFilter";
            this.toolStripBtZrusFilter.Size = new System.Drawing.Size(57, 19);
            this.toolStripBtZrusFilter.Text = "Zrus Filtr";
            this.toolStripBtZrusFilter.Click += new System.EventHandler(this.toolStripBtZrusFilter_Click);
            // 
            // OTDataBindingNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bindingNavigatorData);
            this.Name = "OTDataBindingNavigator";
            this.Size = new System.Drawing.Size(837, 27);
            this.Load += new System.EventHandler(this.OTDataBindingNavigator_Load);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.OTDataBindingNavigator_ControlAdded);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigatorData)).EndInit();
            this.bindingNavigatorData.ResumeLayout(false);
            this.bindingNavigatorData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
