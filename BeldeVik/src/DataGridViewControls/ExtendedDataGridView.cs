/*
 * Extends a DataGridView so that a right click on a column header opens a context menu with Save
 * columns and Load columns items. Both items share one click handler, which only passes the
 * clicked ToolStripMenuItem on through ItemColumnClick, so the grid itself neither saves nor loads
 * anything.
 */
using System;
using System.Windows.Forms;

namespace DataGridViewControls
{
    /// <summary>
    /// DataGridView s kontextovym menu na hlavicce sloupcu (ulozit / nacist rozlozeni sloupcu)
    /// </summary>
    public class ExtendedDataGridView : DataGridView
    {
        /// <summary>
        /// Klik na polozku menu hlavicky, sender je ToolStripMenuItem (SaveColumn, LoadColumn)
        /// </summary>
        public event EventHandler ItemColumnClick;

        public ExtendedDataGridView()
        {
            InitializeComponent();
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            // The base handler still runs for every button, and only the right button opens the
            // menu, at the cursor converted to grid coordinates.
            if (e.Button == MouseButtons.Right)
                contextMenuColumn.Show(this, PointToClient(Cursor.Position));
        }

        private void ColumnItem_Click(object sender, EventArgs e)
        {
            if (ItemColumnClick != null) ItemColumnClick(sender, e);
        }

        private void InitializeComponent()
        {
            this.contextMenuColumn = new System.Windows.Forms.ContextMenuStrip();
            this.SaveColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuColumn.SuspendLayout();
            // 
            // contextMenuColumn
            // 
            this.contextMenuColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveColumn,
            this.LoadColumn});
            this.contextMenuColumn.Name = "contextMenuColumn";
            // 
            // SaveColumn
            // 
            this.SaveColumn.Name = "SaveColumn";
            this.SaveColumn.Text = "Save columns";
            this.SaveColumn.Click += new System.EventHandler(this.ColumnItem_Click);
            // 
            // LoadColumn
            // 
            this.LoadColumn.Name = "LoadColumn";
            this.LoadColumn.Text = "Load columns";
            this.LoadColumn.Click += new System.EventHandler(this.ColumnItem_Click);
            this.contextMenuColumn.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuColumn;
        private System.Windows.Forms.ToolStripMenuItem SaveColumn;
        private System.Windows.Forms.ToolStripMenuItem LoadColumn;
    }
}
