/*
 * User control that shows thumbnails of the .jpg, .png and .gif files in PathFolderImageList, with
 * a toolbar of two buttons, and reloads only when RefreshImages is called. Drops and clicks do no
 * work themselves. A dropped WEBImageProduct raises DropWEBImage, dropped files raise DropFile,
 * and either button raises CopyImageToWEB once for each selected item, so subscribers do the
 * uploading and copying.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BeldeVik.PrestaSHOP.Image;
using Manina.Windows.Forms;

namespace BeldeVik.ListView
{
    /// <summary>
    /// Nahledy obrazku (jpg, png, gif) z lokalni slozky PathFolderImageList
    /// </summary>
    public class OTListViewImage : UserControl
    {
        public delegate void DropFileEventHandler(object sender, DropFileEventArgs e);
        public delegate void DropWEBImageEventHandler(System.Drawing.Image image, ImageListViewItem item);
        public delegate void CopyImageToWEBEventHandler(object sender, ImageListViewItem item);

        /// <summary>
        /// Soubory pretazene na seznam, sender je ImageListView
        /// </summary>
        public event DropFileEventHandler DropFile;

        /// <summary>
        /// Obrazek pretazeny ze seznamu obrazku webu, Tag polozky je WEBImageProduct
        /// </summary>
        public event DropWEBImageEventHandler DropWEBImage;

        /// <summary>
        /// Vybrany obrazek ke zkopirovani na web (pro kazdy vybrany)
        /// </summary>
        public event CopyImageToWEBEventHandler CopyImageToWEB;

        public string PathFolderImageList { get; set; }

        /// <summary>
        /// Available is used instead of Visible because it returns the value that was set, even
        /// while the control's parent is not shown.
        /// </summary>
        public bool VisibleBtFirstImage
        {
            get { return this.toolStripBtFirstImage.Available; }
            set { this.toolStripBtFirstImage.Available = value; }
        }

        public bool VisibleBtImageCopyWEB
        {
            get { return this.toolStripBtImageCopyWEB.Available; }
            set { this.toolStripBtImageCopyWEB.Available = value; }
        }

        private IContainer components = null;
        public OTListViewImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Znovu nacte obrazky ze slozky (neexistujici slozka = prazdny seznam)
        /// </summary>
        public void RefreshImages()
        {
            this.imageListView.Items.Clear();
            // A missing folder or a null path leaves the list empty, because the items were
            // already cleared above.
            if (!Directory.Exists(PathFolderImageList)) return;

            foreach (string file in Directory.GetFiles(PathFolderImageList))
            {
                // ToLower makes the check case-insensitive, so photo.JPG is listed, while .jpeg
                // and every other extension are left out.
                string ext = Path.GetExtension(file).ToLower();
                if (ext == ".jpg" || ext == ".png" || ext == ".gif")
                    this.imageListView.Items.Add(new ImageListViewItem { FileName = file });
            }
        }

        private void imageListView_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops and WEBImageProduct objects get the copy cursor. With None as the
            // effect, the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(WEBImageProduct)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void imageListView_DragDrop(object sender, DragEventArgs e)
        {
            // The web image is tested first, so data that carries both formats is handled as a web
            // image.
            WEBImageProduct WEBImage = e.Data.GetData(typeof(WEBImageProduct)) as WEBImageProduct;
            if (WEBImage != null)
            {
                // A new item carrying the WEBImageProduct as its Tag is handed to subscribers and
                // is not added to the list here.
                if (DropWEBImage != null) DropWEBImage(WEBImage.Image, new ImageListViewItem { Tag = WEBImage });
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Sender is the ImageListView, and the DropFileEventArgs is created empty here.
                if (DropFile != null) DropFile(sender, new DropFileEventArgs());
            }
        }

        /// <summary>
        /// "Copy to WEB" i "First image": nahraje vybrane obrazky na web
        /// </summary>
        private void toolStripBtImageCopyWEB_Click(object sender, EventArgs e)
        {
            // Both toolbar buttons end up here, and the event is raised once per selected item
            // with the inner list view as sender. With nothing selected, no event is raised.
            foreach (ImageListViewItem item in this.imageListView.SelectedItems)
            {
                if (CopyImageToWEB != null) CopyImageToWEB(this.imageListView, item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.imageListView = new Manina.Windows.Forms.ImageListView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtImageCopyWEB = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtFirstImage = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListView
            // 
            this.imageListView.AllowDrop = true;
            this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView.Location = new System.Drawing.Point(0, 25);
            this.imageListView.Name = "imageListView";
            this.imageListView.Size = new System.Drawing.Size(600, 175);
            this.imageListView.TabIndex = 1;
            this.imageListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.imageListView_DragDrop);
            this.imageListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.imageListView_DragEnter);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtImageCopyWEB,
            this.toolStripBtFirstImage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtImageCopyWEB
            // 
            this.toolStripBtImageCopyWEB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtImageCopyWEB.Name = "toolStripBtImageCopyWEB";
            this.toolStripBtImageCopyWEB.Size = new System.Drawing.Size(77, 22);
            this.toolStripBtImageCopyWEB.Text = "Copy to WEB";
            this.toolStripBtImageCopyWEB.Click += new System.EventHandler(this.toolStripBtImageCopyWEB_Click);
            // 
            // toolStripBtFirstImage
            // 
            this.toolStripBtFirstImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtFirstImage.Name = "toolStripBtFirstImage";
            this.toolStripBtFirstImage.Size = new System.Drawing.Size(67, 22);
            this.toolStripBtFirstImage.Text = "First image";
            this.toolStripBtFirstImage.Click += new System.EventHandler(this.toolStripBtImageCopyWEB_Click);
            // 
            // OTListViewImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageListView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "OTListViewImage";
            this.Size = new System.Drawing.Size(600, 200);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Manina.Windows.Forms.ImageListView imageListView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtImageCopyWEB;
        private System.Windows.Forms.ToolStripButton toolStripBtFirstImage;
    }
}
