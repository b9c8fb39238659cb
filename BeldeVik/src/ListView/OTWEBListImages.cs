/*
 * Shows a product's web images as a thumbnail list, and lets the user add, delete, paste, drag in
 * or mark images as first for that product. LoadAllImages is the single entry point for
 * (re)loading. It clears the list, stores the product id in the shared webImages object and starts
 * the background worker. The worker's DoWork reads the file names, downloads each image and hands
 * it back through ReportProgress. ProgressChanged then adds each image to the list and raises
 * ImageLoaded. Every upload or delete action ends by calling LoadAllImages again, so the list
 * always comes from a fresh read instead of being patched locally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using CYDAVIK.Log;
using BeldeVik.PrestaSHOP.Image;
using CYDAVIK.File;
using static BeldeVik.PrestaSHOP.Kernel;
using CalvaNo.ZALRORA;
using System.Net;


namespace BeldeVik.ListView
{
    public class OTWEBListImages : UserControl
    {
        
        /// <summary>
        /// Raised after AddImage has put a downloaded image into the list, once per image that
        /// loaded.
        /// </summary>
        public event EventHandlerImageLoaded ImageLoaded;
        public delegate void EventHandlerImageLoaded(object sender, WEBImageProduct wi);

        /// <summary>
        /// Set when LoadAllImages finds the worker still busy after asking it to cancel;
        /// RunWorkerCompleted clears it and starts the queued load.
        /// </summary>
        private bool RefreshImg = false;
        private string RefreshIdProduct; // produkt, ktery se nacte az skonci zrusene nacitani

        /// <summary>
        /// Returns empty when webImages is null; setting it creates webImages first, so callers
        /// never need to.
        /// </summary>
        public string IdProduct
        {
            get
            {
                if (webImages == null) return string.Empty;
                else return webImages.IDProduct;
            }
            set {
                if (webImages == null) webImages = new WEBImagesProduct();
                webImages.IDProduct = value;
            }
        }

        public WEBImagesProduct WEBImages
        {
            get { return webImages; }
            set { webImages = value; }
        }

        /// <summary>
        /// Shared between the UI thread and DoWork: LoadAllImages writes IDProduct here and the
        /// worker fills its image collection.
        /// </summary>
        private WEBImagesProduct webImages = new WEBImagesProduct();

        private IContainer components = null;
        public OTWEBListImages()
        {
            InitializeComponent();
            // CancelAsync in LoadAllImages throws InvalidOperationException unless the worker
            // supports cancellation.
            this.backgroundWorkerLoadImageFromWEB.WorkerSupportsCancellation = true;
        }

        public void ClearImage()
        {
            this.imageListWEB.Images.Clear();
            this.listViewWEB.Clear();
        }

        public void LoadAllImages(string IdProduct)
        {
            
            // A running load must stop first, because its images belong to the previous product.
            if (this.backgroundWorkerLoadImageFromWEB.IsBusy)
                this.backgroundWorkerLoadImageFromWEB.CancelAsync();
            // Lets pending messages run, which may include the worker's completion, so IsBusy
            // below can turn false.
            Application.DoEvents(); 
                

            // An empty id still cancels the running load, but leaves the current list as it is.
            if (string.IsNullOrEmpty(IdProduct)) return;

            if (this.webImages == null)
                this.webImages = new WEBImagesProduct();

            // The list is cleared before the old worker has surely stopped; ProgressChanged skips
            // images while cancellation is pending, so stale images do not reappear.
            this.ClearImage();
            this.listViewWEB.LargeImageList = this.imageListWEB;
            this.webImages.IDProduct = IdProduct;


            if (!this.backgroundWorkerLoadImageFromWEB.IsBusy)
            {
                // The worker receives webImages as its argument, but DoWork reads the field
                // directly.
                this.backgroundWorkerLoadImageFromWEB.RunWorkerAsync(this.webImages);
            }
            else { this.RefreshImg = true; this.RefreshIdProduct = IdProduct; }
        }

        /// <summary>
        /// Returns null for an empty URL or a WebException, which is logged; callers skip null. Any
        /// other exception propagates and ends the worker with e.Error set.
        /// </summary>
        private Image LoadImageFromWeb(WEBImageProduct WebImg)
        {
            if (!string.IsNullOrEmpty(WebImg.webUrl_Image))
            {
                try
                {
                    return WebImg.LoadImageFromWeb();
                }
                catch (WebException ex)
                {
                    Err.WriteErr("Load Product image faild.", ex);
                }
            }
           
            return null;
        }

        public void SetSizeImages(int Width, int Height)
        {
            System.Drawing.Size size = new System.Drawing.Size(Width, Height);
            this.imageListWEB.ImageSize = size;
        }

        /// <summary>
        /// Runs on the worker thread and never touches controls. Status text and images go to the
        /// UI thread only through ReportProgress.
        /// </summary>
        private void backgroundWorkerLoadImageFromWEB_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.DesignMode) return;
            if (string.IsNullOrEmpty(this.webImages.IDProduct)) return;
            this.backgroundWorkerLoadImageFromWEB.ReportProgress(0, "Inicialization to WEB Conection");
            // Fills WEBImagesColection with the product's image entries, which the loop below
            // downloads.
            this.webImages.LoadImagesFilesNameFromDB(this.webImages.IDProduct);

            int per = 0;

            if (this.webImages.WEBImagesColection.Count == 0)
            {
                this.backgroundWorkerLoadImageFromWEB.ReportProgress(0, "No Image");
            }
            else
            {
                // Integer percent per image. For example, 3 images give 33, and pc reports 33, 66,
                // 99. More than 100 images give 0, so the bar stays empty.
                per = 100 / this.webImages.WEBImagesColection.Count;

            }

            int pc = 0;

            foreach (WEBImageProduct WebImg in this.webImages.WEBImagesColection)
            {
                // Checked before each download, so cancelling waits at most for the download in
                // progress.
                if (this.backgroundWorkerLoadImageFromWEB.CancellationPending) { e.Cancel = true; return; }
                // pc grows even for images that fail to load, so the bar stays in step with the
                // position in the collection.
                pc = pc + per;         
                
                Image img = LoadImageFromWeb(WebImg);

                if (img == null) continue;


                // The downloaded image travels with its entry, so the list item's Tag later
                // carries it.
                WebImg.Image = img;
                this.backgroundWorkerLoadImageFromWEB.ReportProgress(pc, WebImg);

            }
        }

        /// <summary>
        /// Uses the file name both as the ImageList key and as the item text. The item's ImageIndex
        /// is found by that key, and the entry is kept in Tag for delete, cover and drag.
        /// </summary>
        public void AddImage(WEBImageProduct WebImg)
        {
            if (WebImg == null) return;

            if (WebImg.Image == null) return;


            this.imageListWEB.Images.Add(WebImg.FileName, WebImg.Image);
            ListViewItem item = new ListViewItem(WebImg.FileName);

            item.Tag = WebImg;

            item.ImageIndex = this.imageListWEB.Images.IndexOfKey(WebImg.FileName);
            this.listViewWEB.Items.Add(item);

            WriteStatusbarInfo("loaded file:[" + WebImg.FileName + "]");
            
        }


        private void backgroundWorkerLoadImageFromWEB_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // pc never exceeds 100, because per times the count is at most 100, so this stays
            // within the bar's range.
            this.toolStripProgressBar.Value = e.ProgressPercentage;   
            
            if (e.UserState is string)
            {
                this.WriteStatusbarInfo(e.UserState.ToString());

            }

            // Images that arrive after a cancel request are dropped, because they belong to the
            // load being abandoned.
            if (e.UserState is WEBImageProduct && !this.backgroundWorkerLoadImageFromWEB.CancellationPending)
            {
                WEBImageProduct wi = (WEBImageProduct)e.UserState;

                this.AddImage(wi);

                if (this.ImageLoaded != null) this.ImageLoaded(this, wi);               

            }
        }


        public void WriteStatusbarInfo(string Msg)
        {
           
            this.toolStripStatusLabelInfo.Text = Msg;
        }

        private void backgroundWorkerLoadImageFromWEB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows the exception message when DoWork threw; otherwise it shows the completion
            // text.
            this.WriteStatusbarInfo(e.Error != null ? "Load images from web faild: " + e.Error.Message : "All images loaded from web.");
            // Starts the load queued by LoadAllImages once the old run has fully ended and IsBusy
            // is false.
            if (this.RefreshImg) { this.RefreshImg = false; this.LoadAllImages(this.RefreshIdProduct); };
        }

        private void listViewWEB_DragDrop(object sender, DragEventArgs e)
        {
            if (sender is TreeView) return;


            // Dropping requires a product id; DragEnter already refuses drops without one, so this
            // only triggers if that check is bypassed.
            if (string.IsNullOrEmpty(this.IdProduct)) throw new Exception("Drag and Drop function failed Id product is empty !!");       

            string htmlString = (String)e.Data.GetData(DataFormats.Text);
            if (!string.IsNullOrEmpty(htmlString))
            { 
                // Text that contains "HTTP" in any case is treated as an image URL, downloaded and
                // uploaded. It returns here, so a file list is not also processed.
                if(htmlString.ToUpper().Contains("HTTP"))
                {
                    try
                    {
                        using (Image img = ImagePresta.DownloadImage(htmlString))
                            this.CopyImageToWeb(img);
                        this.LoadAllImages(this.IdProduct);
                    }
                    catch (Exception ex)
                    {
                        Err.WriteErr("Drag image faild", ex);
                    }
                    return;
                }
            }


            if (((string[])e.Data.GetData(DataFormats.FileDrop)) != null)
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);


                // Each dropped file is uploaded on its own; a failure is logged, and the remaining
                // files still go through.
                foreach (string file in files)
                {
                    try
                    {
                        using (Image img = Image.FromFile(file))
                            this.CopyImageToWeb(img);
                    }
                    catch (Exception ex)
                    {
                        Err.WriteErr("Drag image faild [" + file + "]", ex);
                    }
                }
            }


            // Reloads from the server so the list shows what was actually stored.
            this.LoadAllImages(this.IdProduct);

        }

        /// <summary>
        /// Uploads go through a temporary JPEG file with a random name under the temp path. The
        /// file is deleted in finally, even when the upload throws.
        /// </summary>
        private void CopyImageToWeb(Image img)
        {
      

            string filePath = CYDAVIK.File.Directory.TempPath + CYDAVIK.File.File.GetRandomFilename();
            img.Save(filePath, ImageFormat.Jpeg);


            try
            {
                ImagePrestaProductInsert pri = new ImagePrestaProductInsert();
                // The upload uses the current product id and the configured language id; the
                // returned name is used only for the status text.
                string imgName = pri.AddImageToWEB(this.IdProduct, "", ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang, false, filePath);


                this.WriteStatusbarInfo("Add new file to web succesfully. File [" + imgName + "] ");
            }
            finally
            {
                CYDAVIK.File.File.DeleteFile(filePath);
            }
            // Reached only after a successful upload, because an exception leaves through the
            // finally block above.
            Clipboard.Clear();


        }

        /// <summary>
        /// Offers Copy for file lists, "DragImageBits" data or a source that allows exactly Copy or
        /// Move. Without a product id, every drop is refused.
        /// </summary>
        private void listViewWEB_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) ||
                 e.Data.GetDataPresent("DragImageBits") ||
                 e.AllowedEffect == DragDropEffects.Copy ||
                 e.AllowedEffect == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Copy;
                
                if(string.IsNullOrEmpty(this.IdProduct))
                    e.Effect = DragDropEffects.None;


            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void listViewWEB_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged data is the item's WEBImageProduct, not a file, so other controls
            // receive the object itself.
            this.listViewWEB.DoDragDrop(((ListViewItem)e.Item).Tag, DragDropEffects.Copy);
        }

        private void toolStripBtInsertImage_Click(object sender, EventArgs e)
        {
            // The program path is used only the first time; later the dialog keeps its own last
            // directory.
            if (string.IsNullOrEmpty(this.openFileDialog.InitialDirectory))
            {
                this.openFileDialog.InitialDirectory = ZALRORA_Config.PROGRAM_PATH;
            }


            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {

                foreach (string file in this.openFileDialog.FileNames)
                {
                    using (Image img = Image.FromFile(file))
                        this.CopyImageToWeb(img);
                }

                this.LoadAllImages(this.IdProduct);
            }
        }

        /// <summary>
        /// Deletes the files of every selected image, then reloads only if something was selected.
        /// </summary>
        private void toolStripBtDeleteImage_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listViewWEB.SelectedItems)
            {
                // The Tag always holds a WEBImageProduct, because AddImage is the only place that
                // creates items.
                WEBImageProduct img = item.Tag as WEBImageProduct;
                PHPImage.DeleteImageFiles(img.IdProduct, img.ID_Image);

            }

            if (this.listViewWEB.SelectedItems.Count > 0)
                this.LoadAllImages(this.IdProduct);

            
        }

        private void toolStripBtPasteFromClipboard_Click(object sender, EventArgs e)
        {
            
            if(Clipboard.ContainsImage()) 
            {
                Image img = Clipboard.GetImage();
                // The clipboard image is uploaded like a file, and CopyImageToWeb clears the
                // clipboard once it succeeds.
                this.CopyImageToWeb(img);
                this.LoadAllImages(this.IdProduct);
            }
        }

        /// <summary>
        /// Only the first selected item is used; the list is not reloaded afterwards.
        /// </summary>
        private void toolStripBtFirstImage_Click(object sender, EventArgs e)
        {
            if (this.listViewWEB.SelectedItems.Count >= 1)
            {
                ListViewItem item = this.listViewWEB.SelectedItems[0];
                WEBImageProduct img = item.Tag as WEBImageProduct;
                if (img != null)
                    ImageProductPresta.SetImageCover(img.IdProduct, img.ID_Image);
               
            }

            
        }

        private void toolStripBtRefresh_Click(object sender, EventArgs e)
        {
            this.LoadAllImages(this.IdProduct);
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTWEBListImages));
            this.imageListWEB = new ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewWEB = new System.Windows.Forms.ListView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtInsertImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtPasteFromClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtFirstImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtDeleteImage = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorkerLoadImageFromWEB = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStripBtRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListWEB
            // 
            this.imageListWEB.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListWEB.ImageSize = new System.Drawing.Size(120, 120);
            this.imageListWEB.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.listViewWEB, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(769, 229);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // listViewWEB
            // 
            this.listViewWEB.AllowDrop = true;
            this.listViewWEB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewWEB.Location = new System.Drawing.Point(3, 25);
            this.listViewWEB.Name = "listViewWEB";
            this.listViewWEB.Size = new System.Drawing.Size(763, 181);
            this.listViewWEB.TabIndex = 2;
            this.listViewWEB.UseCompatibleStateImageBehavior = false;
            this.listViewWEB.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewWEB_DragDrop);
            this.listViewWEB.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewWEB_DragEnter);
            this.listViewWEB.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewWEB_ItemDrag);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtInsertImage,
            this.toolStripBtPasteFromClipboard,
            this.toolStripBtFirstImage,
            this.toolStripSeparator2,
            this.toolStripBtRefresh,
            this.toolStripSeparator1,
            this.toolStripBtDeleteImage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(769, 22);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtInsertImage
            // 
            this.toolStripBtInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtInsertImage.Image")));
            this.toolStripBtInsertImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtInsertImage.Name = "toolStripBtInsertImage";
            this.toolStripBtInsertImage.Size = new System.Drawing.Size(56, 19);
            this.toolStripBtInsertImage.Text = "Insert";
            this.toolStripBtInsertImage.Click += new System.EventHandler(this.toolStripBtInsertImage_Click);
            // 
            // toolStripBtPasteFromClipboard
            // 
            this.toolStripBtPasteFromClipboard.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtPasteFromClipboard.Image")));
            this.toolStripBtPasteFromClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtPasteFromClipboard.Name = "toolStripBtPasteFromClipboard";
            this.toolStripBtPasteFromClipboard.Size = new System.Drawing.Size(54, 19);
            this.toolStripBtPasteFromClipboard.Text = "Paste";
            this.toolStripBtPasteFromClipboard.Click += new System.EventHandler(this.toolStripBtPasteFromClipboard_Click);
            // 
            // toolStripBtFirstImage
            // 
            this.toolStripBtFirstImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtFirstImage.Image")));
            this.toolStripBtFirstImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtFirstImage.Name = "toolStripBtFirstImage";
            this.toolStripBtFirstImage.Size = new System.Drawing.Size(78, 19);
            this.toolStripBtFirstImage.Text = "FirstImage";
            this.toolStripBtFirstImage.Click += new System.EventHandler(this.toolStripBtFirstImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 22);
            // 
            // toolStripBtDeleteImage
            // 
            this.toolStripBtDeleteImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtDeleteImage.Image")));
            this.toolStripBtDeleteImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtDeleteImage.Name = "toolStripBtDeleteImage";
            this.toolStripBtDeleteImage.Size = new System.Drawing.Size(58, 19);
            this.toolStripBtDeleteImage.Text = "Delete";
            this.toolStripBtDeleteImage.Click += new System.EventHandler(this.toolStripBtDeleteImage_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar,
            this.toolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 209);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(769, 20);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(53, 15);
            this.toolStripStatusLabel1.Text = "Progress:";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 14);
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(48, 15);
            this.toolStripStatusLabelInfo.Text = "INFO:    ";
            // 
            // backgroundWorkerLoadImageFromWEB
            // 
            this.backgroundWorkerLoadImageFromWEB.WorkerReportsProgress = true;
            this.backgroundWorkerLoadImageFromWEB.WorkerSupportsCancellation = true;
            this.backgroundWorkerLoadImageFromWEB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadImageFromWEB_DoWork);
            this.backgroundWorkerLoadImageFromWEB.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerLoadImageFromWEB_ProgressChanged);
            this.backgroundWorkerLoadImageFromWEB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadImageFromWEB_RunWorkerCompleted);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "image|*.jpg;*.png;*.gif";
            this.openFileDialog.Multiselect = true;
            // 
            // toolStripBtRefresh
            // 
            this.toolStripBtRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtRefresh.Image")));
            this.toolStripBtRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtRefresh.Name = "toolStripBtRefresh";
            this.toolStripBtRefresh.Size = new System.Drawing.Size(65, 19);
            this.toolStripBtRefresh.Text = "Refresh";
            this.toolStripBtRefresh.Click += new System.EventHandler(this.toolStripBtRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 22);
            // 
            // OTWEBListImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OTWEBListImages";
            this.Size = new System.Drawing.Size(769, 229);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Thumbnail store for listViewWEB; its 120x120 size can be changed through SetSizeImages.
        /// </summary>
        private System.Windows.Forms.ImageList imageListWEB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView listViewWEB;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Configured in InitializeComponent to report progress and support cancellation; its three
        /// handlers form the load pipeline.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadImageFromWEB;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton toolStripBtInsertImage;
        private System.Windows.Forms.ToolStripButton toolStripBtPasteFromClipboard;
        private System.Windows.Forms.ToolStripButton toolStripBtFirstImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtDeleteImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtRefresh;
    }
}
