/*
 * Converts a GDI+ bitmap into a frozen WPF BitmapImage by copying it, encoding the copy as PNG in
 * memory and decoding that stream, so a captured Rhino view can be shown or saved by WPF code.
 */
using System.IO;
using System.Windows.Media.Imaging;


namespace norvelio.PublicFunction
{
    public static class CommonFunction
    {
        
        public static BitmapImage ToBitmapImage(System.Drawing.Bitmap ImageOriginal)
        {
            // Working on a copy lets the caller keep and dispose its own bitmap; the copy is
            // disposed when the using block ends.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(ImageOriginal);
            BitmapImage bitmapImage = new BitmapImage();
            using (bitmap)
            using (var memoryStream = new MemoryStream())
            {
                bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memoryStream;
                // OnLoad reads all pixels during EndInit, so the image stays valid after the
                // memory stream is disposed, and Freeze lets other threads use it.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                bitmapImage.Freeze();
            }
            return bitmapImage;
        }

    }

}
