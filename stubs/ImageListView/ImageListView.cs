// Stand-in for the third-party control Manina.Windows.Forms.ImageListView, which no package
// registry serves. A plain ListView showing its items as thumbnails of their image files, with only
// the members this project calls; written from the project's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    /// <summary>
    /// Shows Items as thumbnails (LargeIcon view); SelectedItems is the ListView's own.
    /// </summary>
    public class ImageListView : ListView
    {
        public ImageListView()
        {
            this.LargeImageList = new ImageList();
            this.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.LargeImageList.ImageSize = new Size(100, 100);
            this.Items = new ImageListViewItemCollection(this);
        }

        public new ImageListViewItemCollection Items { get; private set; }
    }

    public class ImageListViewItemCollection
    {
        private ImageListView owner;

        internal ImageListViewItemCollection(ImageListView owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds the item with a thumbnail of its file, captioned by the file's name.
        /// </summary>
        public void Add(ImageListViewItem item)
        {
            Size size = owner.LargeImageList.ImageSize;
            Bitmap thumb = new Bitmap(size.Width, size.Height);
            using (Image img = Image.FromFile(item.FileName))
            using (Graphics g = Graphics.FromImage(thumb))
            {
                float scale = Math.Min((float)size.Width / img.Width, (float)size.Height / img.Height);
                int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                g.DrawImage(img, (size.Width - w) / 2, (size.Height - h) / 2, w, h);
            }
            owner.LargeImageList.Images.Add(item.FileName, thumb);
            item.Text = System.IO.Path.GetFileName(item.FileName);
            item.ImageKey = item.FileName;
            ((ListView)owner).Items.Add(item);
        }

        public void Clear()
        {
            ((ListView)owner).Items.Clear();
            owner.LargeImageList.Images.Clear();
        }

        public int Count
        {
            get { return ((ListView)owner).Items.Count; }
        }
    }

    public class ImageListViewItem : ListViewItem
    {
        /// <summary>
        /// Path of the image file shown by the item.
        /// </summary>
        public string FileName { get; set; }
    }

    public class DropFileEventArgs : EventArgs
    {
    }

    public class VirtualItemThumbnailEventArgs : EventArgs
    {
        public object Key { get; set; }
        public Size ThumbnailDimensions { get; set; }
        public Image ThumbnailImage { get; set; }
    }
}
