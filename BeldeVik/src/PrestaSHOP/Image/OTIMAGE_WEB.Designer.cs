namespace BeldeVik.PrestaSHOP.Image
{
    partial class OTIMAGE_WEB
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

        private void InitializeComponent()
        {
            WEBImagesProduct wEBImagesProduct1 = new WEBImagesProduct();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.otListViewLocalImage = new BeldeVik.ListView.OTListViewImage();
            this.otwebListImages = new ListView.OTWEBListImages();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.otListViewLocalImage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.otwebListImages, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.018868F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 96.98113F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 249F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(814, 464);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // otListViewLocalImage
            // 
            this.otListViewLocalImage.AllowDrop = true;
            this.otListViewLocalImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otListViewLocalImage.Location = new System.Drawing.Point(3, 9);
            this.otListViewLocalImage.Name = "otListViewLocalImage";
            this.otListViewLocalImage.PathFolderImageList = null;
            this.otListViewLocalImage.Size = new System.Drawing.Size(808, 189);
            this.otListViewLocalImage.TabIndex = 2;
            this.otListViewLocalImage.VisibleBtFirstImage = true;
            this.otListViewLocalImage.VisibleBtImageCopyWEB = true;
            this.otListViewLocalImage.DropFile += new BeldeVik.ListView.OTListViewImage.DropFileEventHandler(this.otListViewLocalImage_DropFile);
            this.otListViewLocalImage.DropWEBImage += new BeldeVik.ListView.OTListViewImage.DropWEBImageEventHandler(this.otListViewLocalImage_DropWEBImage);
            this.otListViewLocalImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.otListViewLocalImage_DragDrop);
            this.otListViewLocalImage.CopyImageToWEB += new BeldeVik.ListView.OTListViewImage.CopyImageToWEBEventHandler(this.otListViewLocalImage_CopyImageToWEB);
            // 
            // otwebListImages
            // 
            this.otwebListImages.AllowDrop = true;
            this.otwebListImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otwebListImages.IdProduct = "";
            this.otwebListImages.Location = new System.Drawing.Point(3, 217);
            this.otwebListImages.Name = "otwebListImages";
            this.otwebListImages.Size = new System.Drawing.Size(808, 244);
            this.otwebListImages.TabIndex = 3;
            wEBImagesProduct1.IDProduct = "";
            wEBImagesProduct1.SQL = "select id_image, id_product, position, cover  from ps_image where id_product = {0" +
    "} ORDER BY position ASC";
            this.otwebListImages.WEBImages = wEBImagesProduct1;
            this.otwebListImages.DragDrop += new System.Windows.Forms.DragEventHandler(this.otwebListImages_DragDrop);
            // 
            // OTIMAGE_WEB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OTIMAGE_WEB";
            this.Size = new System.Drawing.Size(814, 464);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public ListView.OTListViewImage otListViewLocalImage;
        private ListView.OTWEBListImages otwebListImages;
    }
}
