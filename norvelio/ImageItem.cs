/*
 * Holds one gallery entry, the thumbnail shown in the grid and the file path used to open or
 * delete it, plus a similar history type.
 */
using System;
using System.Windows.Media.Imaging;

namespace norvelio
{
    public class ImageItem : IDisposable
    {
        public BitmapImage Thumbnail { get; set; }
        public string FullPath { get; set; }
        
        public void Dispose()
        {
        }
    }

    public class ImageItem_history
    {
        public BitmapImage Thumbnail_history { get; set; }
        public string FullPath { get; set; }
    }
}
