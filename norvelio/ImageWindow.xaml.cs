/*
 * Shows one image file at full size in an always-on-top window and can re-encode the shown bitmap
 * as a PNG at a path the user picks.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;


namespace norvelio
{
    /// <summary>
    /// ImageWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ImageWindow : Window
    {
        public ImageWindow(string imagePath)
        {
            InitializeComponent();
            Topmost = true;
            // 加载原图
            var image = new BitmapImage();
            image.BeginInit();
            // This Uri constructor needs an absolute path; paths from the gallery's folder scan
            // are absolute.
            image.UriSource = new Uri(imagePath);
            image.EndInit();
            FullSizeImage.Source = image;
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog op = new Microsoft.Win32.SaveFileDialog
            {
                Title = "Export to ...",
                Filter = "图片文件|*.png"
            };

            if (op.ShowDialog() == true)
            {
                PngBitmapEncoder pngBitmapEncoder = new PngBitmapEncoder();
                // The shown source is encoded as it is, so the export is PNG whatever format the
                // original file had.
                pngBitmapEncoder.Frames.Add(BitmapFrame.Create((BitmapSource)  FullSizeImage.Source));
                // FileMode.Create overwrites any existing file at the chosen path.
                using (System.IO.FileStream stream = new System.IO.FileStream(op.FileName, System.IO.FileMode.Create))
                {
                    pngBitmapEncoder.Save(stream);
                }
            }
        }
    }
}
