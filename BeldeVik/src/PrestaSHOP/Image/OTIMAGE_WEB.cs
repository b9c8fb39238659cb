/*
 * A WinForms user control that shows a product's local image folder next to its images on the
 * shop, and moves images between them. Setting the local folder path refreshes the local list.
 * Setting the product id loads the web list. INIT sets both, folder first. Dropping a web image
 * onto the local list saves it there as a JPEG. Copying a local image to the web inserts it for
 * the current product and then reloads the web list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;

namespace BeldeVik.PrestaSHOP.Image
{
    public partial class OTIMAGE_WEB : UserControl
    {

        /// <summary>
        /// Raised from the thumbnail handler with the downloaded, resized Bitmap as the sender
        /// argument.
        /// </summary>
        public delegate void LoadImageFromWEBEventHandler(object obj, EventArgs e);

        WebClient WebClient = new WebClient();

        /// <summary>
        /// SAVE IMAGE FROM WEB --> TO LOCAL
        /// </summary>
        [Category("OT-EVENT"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public event LoadImageFromWEBEventHandler LoadImageFromWEB;

        /// <summary>
        /// Passes straight through to the local list's folder path; the control keeps no copy of
        /// its own.
        /// </summary>
        public string PathFolderImageLocalList
        {
            get
            {
                return otListViewLocalImage.PathFolderImageList;
            }

            set
            {
                // A null or empty path is ignored, so the previous folder and its images stay
                // shown.
                if (string.IsNullOrEmpty(value)) return;

                otListViewLocalImage.PathFolderImageList = value;
                // Reloads the local list at once so it matches the new folder.
                otListViewLocalImage.RefreshImages();
            }
        }

        /// <summary>
        /// Holds the trimmed product id from IDProductWEB; it stays empty until a non-empty id is
        /// assigned, and the copy-to-web handler uses it as the target product.
        /// </summary>
        string IdProduct = string.Empty;
        public string IDProductWEB
        {
            get
            {
                return IdProduct;
            }

            set
            {

                if (string.IsNullOrEmpty(value))
                    return;

                // Trimmed before both loading and storing, so " 12 " and "12" load the same
                // product.
                IdProduct = value.Trim();

                RefreshWEBImage(IdProduct);


                // The web list's own id is set only after LoadAllImages has been called with the
                // same trimmed value.
                this.otwebListImages.IdProduct = IdProduct;



            }
        }

        public OTIMAGE_WEB()
        {
            InitializeComponent();
        }

        private void RefreshWEBImage(string IdProduct)
        {

            

            // Skipped in the designer so the form editor never queries the shop.
            if (this.DesignMode)
                return;



            if (!string.IsNullOrEmpty(IdProduct))
            {
                this.otwebListImages.LoadAllImages(IdProduct);

            }




        }


        /// <summary>
        /// IDPRODUCT je string protože je to i kombinace
        /// </summary>
        /// <param name="LINK">LINK</param>
        /// <param name="IdProduct">IDPRODUCT je string protože je to i kombinace</param>
        public void INIT(string LINK, string IdProduct, string LocalPath)
        {

            PathFolderImageLocalList = LocalPath;
            // Assigned after the local path, so the web list loads only once the local folder is
            // in place.
            IDProductWEB = IdProduct;





        }

      
        private void imageListView1_RetrieveVirtualItemThumbnail(object sender, Manina.Windows.Forms.VirtualItemThumbnailEventArgs e)
        {
            string uri = e.Key as string;

            if (!string.IsNullOrEmpty(uri)) // Don't handle null keys
            {
                using (System.Net.WebClient wc = WebClient)
                {




                    try
                    {
                        // Download the image from the uri stored in the item's key
                        byte[] imgBytes = wc.DownloadData(uri);
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imgBytes))
                        {
                            using (System.Drawing.Image fullSizeImg = System.Drawing.Image.FromStream(ms))
                            {
                                // Scale is the smaller of the width and height ratios, each at
                                // least 1, so images are never enlarged. For an 800x600 image and
                                // a 100x100 thumbnail the ratios are 8 and 6, giving 6 and a
                                // 133x100 result; a 50x40 image keeps scale 1.
                                float scale = Math.Min(
                                    Math.Max(1, (float)fullSizeImg.Width / e.ThumbnailDimensions.Width),
                                    Math.Max(1, (float)fullSizeImg.Height / e.ThumbnailDimensions.Height));
                                Size newSize = new SizeF(fullSizeImg.Width / scale, fullSizeImg.Height / scale).ToSize();
                                Bitmap bmp = new Bitmap(fullSizeImg, newSize);
                                e.ThumbnailImage = bmp;


                                if (LoadImageFromWEB != null)
                                    LoadImageFromWEB.Invoke(bmp, new EventArgs());

                            }
                        }
                    }
                    catch (WebException)
                    {

                    }
                }
            }



        }

        private void otListViewLocalImage_DragOver(object sender, DragEventArgs e)
        {

        }

        private void otListViewLocalImage_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {

        }

        private void otListViewLocalImage_DropFile(object obj, Manina.Windows.Forms.DropFileEventArgs e)
        {
            Manina.Windows.Forms.ImageListView ciw = (Manina.Windows.Forms.ImageListView)obj;

            int count = ciw.SelectedItems.Count;
           

        }

        private void otListViewLocalImage_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void otListViewLocalImage_DropWEBImage(System.Drawing.Image Image, Manina.Windows.Forms.ImageListViewItem e)
        {
            // The dropped item's Tag must hold a WEBImageProduct, which supplies the file name.
            WEBImageProduct WEBImage = (WEBImageProduct)e.Tag;

            string FileName = WEBImage.GetOriginalFilenameOnWEB("jpg");
            Image.Save(System.IO.Path.Combine(otListViewLocalImage.PathFolderImageList, FileName), System.Drawing.Imaging.ImageFormat.Jpeg);

            // Reloads the local list so the newly saved file appears.
            otListViewLocalImage.RefreshImages();
        }

        private void otListViewWEBImage_DropFile(object obj, Manina.Windows.Forms.DropFileEventArgs e)
        {


        }

        private void otListViewLocalImage_CopyImageToWEB(object obj, Manina.Windows.Forms.ImageListViewItem img)
        {
            ImagePrestaProductInsert presta_prod = new ImagePrestaProductInsert();
            // Adds the file as an image of the stored product, using the configured shop language
            // id.
            presta_prod.AddImageToWEB(IdProduct, "Image", CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang , true,img.FileName);
            // Reloads the web list so the new image is shown.
            this.RefreshWEBImage(IdProduct);
        }

        private void otwebListImages_DragDrop(object sender, DragEventArgs e)
        {

        }

    
    }

}
