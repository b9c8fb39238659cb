/*
 * Drives the product images tab inside a real form. For every test the instance adds a new product
 * through product_insert, creates two temporary folders (local for the tab's local image list,
 * source for files uploaded directly) and later opens the tab on a product. The web list loads on
 * a BackgroundWorker, so each action that reloads it is followed by Wait, which pumps the message
 * loop until the worker finishes. Private controls are reached by field name through Shop.Field
 * and Shop.Call, and results are checked both in the lists and in ps_image.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BeldeVik.ListView;
using BeldeVik.PrestaSHOP.Image;
using CYDAVIK.WEB.WEB;
using Manina.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The product card's PRODUCT IMAGES tab (OTIMAGE_WEB) against the shop stand-in, each test on a new product.
    /// </summary>
    public class ImageTests : IDisposable
    {
        /// <summary>
        /// Field initializers run per test because xUnit makes a new instance for each one, so
        /// every test gets its own product and folders.
        /// </summary>
        readonly string id = Shop.Scalar("select product_insert(?)", 1);
        readonly string local = Shop.TempDir();
        readonly string source = Shop.TempDir();
        readonly Form form = new Form();
        OTIMAGE_WEB tab;

        public ImageTests()
        {
            // With a Windows Forms context installed, the BackgroundWorker posts its progress and
            // completion back to this thread, where the DoEvents calls in Wait run them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Disposing the form also disposes the tab added to it.
        /// </summary>
        public void Dispose() { form.Dispose(); }

        static string Jpeg(string dir, string name)
        {
            // Writes a 320x200 solid-colour JPEG so each upload has a small, real image file.
            string file = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(320, 200))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        string Upload(bool cover = false)
        {
            // Uploads through the insert API, bypassing the tab, under a unique file name, and
            // returns the image name; its part after the first dash is the id_image that Cover
            // reads.
            return new ImagePrestaProductInsert().AddImageToWEB(id, "", "1", cover, Jpeg(source, Guid.NewGuid() + ".jpg"));
        }

        /// <summary>
        /// Chooses the tab with the product (as the product card does) and waits for the web list.
        /// </summary>
        void Open(string idProduct)
        {
            // Each call creates a new tab, and the property helpers below always look up the
            // latest one.
            tab = new OTIMAGE_WEB { Dock = DockStyle.Fill };
            form.Controls.Add(tab);
            form.Show();
            tab.INIT("", idProduct, local);
            // INIT returns while the web list is still loading, so Wait lets the load finish
            // before any assertion.
            Wait();
        }

        OTWEBListImages Web { get { return Shop.Field<OTWEBListImages>(tab, "otwebListImages"); } }
        System.Windows.Forms.ListView WebList { get { return Shop.Field<System.Windows.Forms.ListView>(Web, "listViewWEB"); } }
        ImageListView LocalList { get { return Shop.Field<ImageListView>(tab.otListViewLocalImage, "imageListView"); } }
        /// <summary>
        /// PerformClick runs the button's handler at once, as a user click would.
        /// </summary>
        void Click(object owner, string button) { Shop.Field<ToolStripButton>(owner, button).PerformClick(); }

        void Wait()
        {
            BackgroundWorker worker = Shop.Field<BackgroundWorker>(Web, "backgroundWorkerLoadImageFromWEB");
            Stopwatch time = Stopwatch.StartNew();
            // Pumps messages so the worker's completion can run, and gives up after 30 seconds so
            // a stuck load fails the asserts instead of hanging.
            while (worker.IsBusy && time.ElapsedMilliseconds < 30000) { Application.DoEvents(); Thread.Sleep(10); }
            // A final pass handles messages posted just as the worker finished.
            Application.DoEvents();
        }

        void Drop(Control target, DataObject data)
        {
            // Calls the protected OnDragDrop directly, since no real drag can be made here.
            Shop.Call(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Wait();
        }

        /// <summary>
        /// The cover flag is read by the id after the first dash of the image name and comes back
        /// as "1" or "0".
        /// </summary>
        string Cover(string name) { return Shop.Scalar("select cover from ps_image where id_image = ?", name.Split('-')[1]); }

        [Fact]
        public void ChoosingTheTabListsTheWebImagesWithProgress()
        {
            string name = Upload();
            Open(id);
            // The list item is named after the image with a -home.jpg suffix.
            Assert.Equal(name + "-home.jpg", WebList.Items[0].Text);
            Assert.Equal(100, Shop.Field<ToolStripProgressBar>(Web, "toolStripProgressBar").Value);
            Assert.Equal("All images loaded from web.", Shop.Field<ToolStripStatusLabel>(Web, "toolStripStatusLabelInfo").Text);
        }

        [Fact]
        public void InsertUploadsTheFileChosenInTheDialog()
        {
            Open(id);
            string file = Jpeg(local, "chosen.jpg");
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            // The click blocks in the dialog, so a timer on the same thread finds the newest form
            // other than the test form, types the file path into its editable combo box and
            // accepts it.
            timer.Tick += (o, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                // Until the dialog is open the tick does nothing and the timer keeps running.
                if (dialog == null) return;
                timer.Stop();
                foreach (Control c in dialog.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Click(Web, "toolStripBtInsertImage");
            Wait();
            Assert.Equal(1, WebList.Items.Count);
        }

        [Fact]
        public void DroppedFilesAndWebAddressAreUploaded()
        {
            Open(id);
            // Two dropped files give two web images.
            Drop(WebList, new DataObject(DataFormats.FileDrop, new[] { Jpeg(local, "a.jpg"), Jpeg(local, "b.jpg") }));
            Assert.Equal(2, WebList.Items.Count);

            // Dropping the first image's address as text uploads a third copy from the web.
            Drop(WebList, new DataObject(DataFormats.Text, ((WEBImageProduct)WebList.Items[0].Tag).webUrl_Image));
            Assert.Equal(3, WebList.Items.Count);
        }

        [Fact]
        public void FirstImageMakesTheSelectedImageTheCover()
        {
            Upload(true);
            string second = Upload();
            Open(id);
            // The first upload is the cover; the second (index 1) is selected so the button moves
            // the cover to it.
            WebList.Items[1].Selected = true;
            Click(Web, "toolStripBtFirstImage");
            Assert.Equal("1", Cover(second));
            // Every other image of the product must lose the cover flag.
            Assert.Equal("0", Shop.Scalar("select cover from ps_image where id_product = ? and id_image <> ?", id, second.Split('-')[1]));
        }

        [Fact]
        public void DeleteRemovesTheImagesFilesAndRows()
        {
            Upload();
            Open(id);
            // The address is kept before deletion so the server file's absence can be checked
            // afterwards.
            string url = ((WEBImageProduct)WebList.Items[0].Tag).webUrl_Image;
            WebList.Items[0].Selected = true;
            Click(Web, "toolStripBtDeleteImage");
            Wait();
            Assert.Empty(WebList.Items);
            Assert.False(ImageWEB.ExistHTTP_Page(url));
            Assert.False(ImageWEB.ExistHTTP_Page("http://127.0.0.1:1/"));
            Assert.Equal("0", Shop.Scalar("select count(*) from ps_image where id_product = ?", id));
        }

        [Fact]
        public void RefreshListsImagesAddedMeanwhile()
        {
            Open(id);
            // The image is uploaded after Open, so it appears only once Refresh reloads the list.
            Upload();
            Click(Web, "toolStripBtRefresh");
            Wait();
            Assert.Equal(1, WebList.Items.Count);

            string other = Shop.Scalar("select product_insert(?)", 1);
            // Two loads in a row, the second for a product without images, must leave the list
            // empty, so the later load wins.
            Web.LoadAllImages(id);
            Web.LoadAllImages(other);
            Wait();
            Assert.Empty(WebList.Items);
        }

        [Fact]
        public void LocalListShowsTheFoldersImagesAndSavesDroppedWebImage()
        {
            Jpeg(local, "a.jpg");
            // Only the JPEG may appear in the local list; the text file is ignored.
            File.WriteAllText(Path.Combine(local, "notes.txt"), "x");
            string name = Upload();
            Open(id);
            Assert.Equal(1, LocalList.Items.Count);

            // Dropping a web item's Tag saves that image as its name plus .jpg in the local folder
            // and adds it to the list.
            Drop(LocalList, new DataObject(WebList.Items[0].Tag));
            Assert.True(File.Exists(Path.Combine(local, name + ".jpg")));
            Assert.Equal(2, LocalList.Items.Count);
        }

        [Fact]
        public void CopyToWebUploadsTheSelectedLocalImageAsCover()
        {
            Jpeg(local, "a.jpg");
            Open(id);
            ((System.Windows.Forms.ListView)LocalList).Items[0].Selected = true;
            // Copying a selected local image to the web must upload it and make it the cover.
            Click(tab.otListViewLocalImage, "toolStripBtImageCopyWEB");
            Wait();
            Assert.Equal(1, WebList.Items.Count);
            Assert.Equal("1", Cover(WebList.Items[0].Text));
        }

        [Fact]
        public void ProductWithoutImagesShowsNone()
        {
            Open(id);
            Assert.Empty(WebList.Items);
        }

        [Fact]
        public void ProductIdThatIsNotANumberShowsNone()
        {
            // A non-numeric id must give an empty list rather than an error.
            Open("abc");
            Assert.Empty(WebList.Items);
        }

        [Fact]
        public void ImageListedButMissingOnServerIsLeftOut()
        {
            // This adds a ps_image row with no uploaded file; the tab must leave it out, so only
            // the real upload is listed.
            Shop.Scalar("select image_original_insert(?, '', 1, 0)", id);
            string name = Upload();
            Open(id);
            Assert.Equal(1, WebList.Items.Count);
            Assert.Equal(name + "-home.jpg", WebList.Items[0].Text);
        }
    }
}
