/*
 * Shows the images in a fixed folder as a thumbnail grid bound to an observable collection, with
 * buttons to delete an image or reload the folder. The constructor and RefreshButton_Click both
 * create the folder if needed, list its files and pass each one to AddImageToGallery, which
 * decodes it into a frozen thumbnail and adds an ImageItem. Files that raise NotSupportedException
 * are skipped. Clicking a thumbnail opens the full image in an ImageWindow, and deleting removes
 * both the grid entry and the file on disk. The data context is the static
 * MainWindow.myTextConfig.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using System.Windows.Input;

namespace norvelio
{
    public partial class CollectionWindow : Window
    {
        private ObservableCollection<ImageItem> _imageCollection;
        public List<string> collect;
        public CollectionWindow()
        {
            InitializeComponent();
            DataContext = MainWindow.myTextConfig;
            _imageCollection = new ObservableCollection<ImageItem>();
            // Binding the grid to the collection means each later Add, Remove and Clear updates
            // the shown thumbnails without rebuilding the grid.
            ImageGrid.ItemsSource = _imageCollection;
            
            // Every image in the folder is loaded, a file that is not an image is left out, and a
            // missing folder is created empty.
            Directory.CreateDirectory(@"D:/image/collection");
            string[] _paths = Directory.GetFiles(@"D:/image/collection");
            for(int i=0;i < _paths.Length;i++)
            {
                try
                {
                    AddImageToGallery(_paths[i]);
                }
                catch (NotSupportedException)
                {
                }
            }
            
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            var image = sender as System.Windows.Controls.Image;
            // The ImageItem comes from the clicked image's DataContext, which the grid binding
            // sets per item; any other sender does nothing.
            if (image?.DataContext is ImageItem item)
            {
                // 创建新窗口展示原图
                var imageWindow = new ImageWindow(item.FullPath);
                imageWindow.Show();

                imageWindow.Activate();


            }
        }
        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {

            if (sender is Button btn && btn.DataContext is ImageItem item)
            {
                MessageBoxResult result = MessageBox.Show("确定删除该图片？(●__●)", "操作提示", MessageBoxButton.OKCancel,MessageBoxImage.Question);
                if (result == MessageBoxResult.OK)
                {
                    // The grid entry is removed before the file is deleted, so the thumbnail
                    // disappears even if the deletion then throws.
                    _imageCollection.Remove(item);
                    File.Delete(item.FullPath);
                    
                }


            }
        }
        public void AddImageToGallery(string imagePath)
        {
            
            using (var stream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
            {
                var thumbnail = new BitmapImage();
                thumbnail.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the using block can close the
                // stream right after and the file is not left locked, which lets
                // RemoveButton_Click delete it later.
                thumbnail.CacheOption = BitmapCacheOption.OnLoad;
                thumbnail.StreamSource = stream;
                thumbnail.EndInit();
                // Freezing makes the bitmap read-only and usable from any thread.
                thumbnail.Freeze();

                var item = new ImageItem
                {
                    Thumbnail = thumbnail,
                    FullPath = imagePath
                };
                _imageCollection.Add(item);
            }

        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps entries from doubling, because the rescan adds every file
            // again.
            _imageCollection.Clear();
            Directory.CreateDirectory(@"D:/image/collection");
            string[] _paths = Directory.GetFiles(@"D:/image/collection");
            for (int i = 0; i < _paths.Length; i++)
            {
                try
                {
                    AddImageToGallery(_paths[i]);
                }
                catch (NotSupportedException)
                {
                }
            }
        }
    }
}
