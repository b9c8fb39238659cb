namespace BeldeVik.PrestaSHOP.DataGrid
{
    partial class DataGridSQLBridge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridProdukt = new DataGridViewControls.ExtendedDataGridView();
            this.otDataBindingNavigator = new BeldeVik.BindingNavigator.OTDataBindingNavigator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProdukt)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridProdukt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.otDataBindingNavigator, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(926, 556);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dataGridProdukt
            // 
            this.dataGridProdukt.AllowUserToAddRows = false;
            this.dataGridProdukt.AllowUserToDeleteRows = false;
            this.dataGridProdukt.AllowUserToOrderColumns = true;
            this.dataGridProdukt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridProdukt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridProdukt.Location = new System.Drawing.Point(3, 63);
            this.dataGridProdukt.Name = "dataGridProdukt";
            this.dataGridProdukt.ReadOnly = true;
            this.dataGridProdukt.Size = new System.Drawing.Size(920, 490);
            this.dataGridProdukt.TabIndex = 2;
            this.dataGridProdukt.ItemColumnClick += new System.EventHandler(this.dataGridProdukt_ItemColumnClick);
            // 
            // otDataBindingNavigator
            // 
            this.otDataBindingNavigator.BindingSource = null;
            this.otDataBindingNavigator.DataGridView = this.dataGridProdukt;
            this.otDataBindingNavigator.Location = new System.Drawing.Point(3, 3);
            this.otDataBindingNavigator.Name = "otDataBindingNavigator";
            this.otDataBindingNavigator.Size = new System.Drawing.Size(837, 26);
            this.otDataBindingNavigator.TabIndex = 0;
            this.otDataBindingNavigator.VisibleHledej = true;
            this.otDataBindingNavigator.VisibleUlozData = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 32);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(926, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // DataGridSQLBridge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DataGridSQLBridge";
            this.Size = new System.Drawing.Size(926, 556);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProdukt)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BeldeVik.BindingNavigator.OTDataBindingNavigator otDataBindingNavigator;
        private DataGridViewControls.ExtendedDataGridView dataGridProdukt;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.BindingSource bindingSource;

    }
}
