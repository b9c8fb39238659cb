/*
 * A control where the user types SQL, runs it through PHPMySQL.Query with the toolbar button, and
 * browses the reply's first table. The results are shown in a grid bound to a fresh BindingSource
 * on the navigator. InitializeComponent stacks four rows: the toolbar, the query box, the
 * navigator, and tabs holding the grid and an error text box.
 */
using System;
using System.Windows.Forms;

namespace BeldeVik.MySQL
{
    public class MySQL : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox richTxtBoxSQLQuery;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStBtRunQuery;
        private System.Windows.Forms.DataGridView dataGridViewDataSQL;
        private System.Windows.Forms.RichTextBox richTextBoxError;
        private BeldeVik.BindingNavigator.OTDataBindingNavigator otDataBindingNavigatorMySQl;

        private System.ComponentModel.IContainer components = null;

        public MySQL()
        {
            InitializeComponent();
        }
        private void toolStBtRunQuery_Click(object sender, EventArgs e)
        {
            // The query text is trimmed, then sent as is; the reply's DataSet is read below.
            CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL mySQLData = BeldeVik.PrestaSHOP.Kernel.PHPMySQL.Query(this.richTxtBoxSQLQuery.Text.Trim());

            // A new BindingSource for each run means the grid and navigator never keep the
            // previous result's binding.
            this.otDataBindingNavigatorMySQl.BindingSource = new BindingSource();
            this.otDataBindingNavigatorMySQl.BindingSource.DataSource = mySQLData.TablePHP.ds;
            // DataMember needs at least one table in the reply's DataSet; it is set after
            // DataSource so the name resolves against that set.
            this.otDataBindingNavigatorMySQl.BindingSource.DataMember = mySQLData.TablePHP.ds.Tables[0].TableName;
            this.dataGridViewDataSQL.DataSource = this.otDataBindingNavigatorMySQl.BindingSource;
            // Passing true tells bound controls the schema may have changed, so the grid rebuilds
            // its columns for the new query.
            this.otDataBindingNavigatorMySQl.BindingSource.ResetBindings(true);
            this.otDataBindingNavigatorMySQl.InitOTComponent("Query");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The two percentage rows share the height left after the fixed 45 and 263 pixel rows,
        /// split about 16 to 84 (16.15385 + 83.84615 = 100).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySQL));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.richTxtBoxSQLQuery = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewDataSQL = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxError = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStBtRunQuery = new System.Windows.Forms.ToolStripButton();
            this.otDataBindingNavigatorMySQl=new BeldeVik.BindingNavigator.OTDataBindingNavigator();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSQL)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.richTxtBoxSQLQuery, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.otDataBindingNavigatorMySQl, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.15385F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.84615F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 263F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1040, 549);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // richTxtBoxSQLQuery
            // 
            this.richTxtBoxSQLQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtBoxSQLQuery.Location = new System.Drawing.Point(3, 41);
            this.richTxtBoxSQLQuery.Name = "richTxtBoxSQLQuery";
            this.richTxtBoxSQLQuery.Size = new System.Drawing.Size(1034, 196);
            this.richTxtBoxSQLQuery.TabIndex = 0;
            this.richTxtBoxSQLQuery.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 288);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1034, 258);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridViewDataSQL);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1026, 232);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDataSQL
            // 
            this.dataGridViewDataSQL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataSQL.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDataSQL.Name = "dataGridViewDataSQL";
            this.dataGridViewDataSQL.Size = new System.Drawing.Size(1020, 226);
            this.dataGridViewDataSQL.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.richTextBoxError);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1026, 232);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxError
            // 
            this.richTextBoxError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxError.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxError.Name = "richTextBoxError";
            this.richTextBoxError.Size = new System.Drawing.Size(1020, 226);
            this.richTextBoxError.TabIndex = 0;
            this.richTextBoxError.Text = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStBtRunQuery });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1040, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStBtRunQuery
            // 
            this.toolStBtRunQuery.Image = ((System.Drawing.Image)(resources.GetObject("toolStBtRunQuery.Image")));
            this.toolStBtRunQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStBtRunQuery.Name = "toolStBtRunQuery";
            this.toolStBtRunQuery.Size = new System.Drawing.Size(72, 22);
            this.toolStBtRunQuery.Text = "Run SQL";
            this.toolStBtRunQuery.Click += new System.EventHandler(this.toolStBtRunQuery_Click);
            // 
            // otDataBindingNavigatorMySQl
            // 
            this.otDataBindingNavigatorMySQl.BindingSource=null;
            this.otDataBindingNavigatorMySQl.DataGridView=this.dataGridViewDataSQL;
            this.otDataBindingNavigatorMySQl.Location=new System.Drawing.Point(3,243);
            this.otDataBindingNavigatorMySQl.Name="otDataBindingNavigatorMySQl";
            this.otDataBindingNavigatorMySQl.Size=new System.Drawing.Size(1004,27);
            this.otDataBindingNavigatorMySQl.TabIndex=3;
            this.otDataBindingNavigatorMySQl.VisibleHledej=true;
            this.otDataBindingNavigatorMySQl.VisibleUlozData=false;
            // 
            // MySQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MySQL";
            this.Size = new System.Drawing.Size(1040, 549);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSQL)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
