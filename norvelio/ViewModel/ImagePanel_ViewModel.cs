/*
 * Lets the user save either of the two images held in the shared InputData, leftImage or
 * rightImage, as a PNG file chosen in a save dialog.
 */
using norvelio.Data;
using CommunityToolkit.Mvvm.Input;
using RhinoWindows.ViewModels;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace norvelio.ViewModel
{
    public partial class ImagePanel_ViewModel : ViewModelBase
    {
        private InputData inputData;

        public InputData InputData
        {
            get => inputData;
            set => SetProperty(inputData, ref value);
        }

        public ImagePanel_ViewModel()
        {
            // InputData is fetched from the Ioc container, so the images saved here are the ones
            // other view models put there, such as the captured colour-block image.
            inputData = Ioc.Default.GetService<InputData>();
        }
        [RelayCommand]
        private async Task DownLoadLeftImage()
        {
            // The save dialog is opened on the UI thread that runs the command.
            await Dispatcher.CurrentDispatcher.InvokeAsync(() =>
            {
                DownloadImage(inputData.leftImage);
            });
           
        }
        [RelayCommand]
        private async Task DownLoadRightImage()
        {
            // Runs the save on the current thread's dispatcher, the same way as the left-image
            // command.
            await Dispatcher.CurrentDispatcher.InvokeAsync(() =>
            {
                DownloadImage(inputData.rightImage);
            });

        }

        /// <summary>
        /// ShowDialog returns null or false when the user cancels, so only an explicit true leads
        /// to writing a file.
        /// </summary>
        private void DownloadImage(BitmapImage image)
        {
            // A null image shows "no image to download"; any other failure shows its own message.
            try
            {

                // 创建一个 SaveFileDialog 对象
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Title = "Export to ...",// 设置对话框标题
                    Filter = "图片文件|*.png"  // 设置文件过滤器
                };

                // 显示对话框
                bool? result = dialog.ShowDialog();

                // 如果用户点击了"保存"按钮
                if (result == true)
                {
                    // 创建一个 PngBitmapEncoder 对象
                    PngBitmapEncoder encoder = new PngBitmapEncoder();

                    // 将 BitmapImage 对象添加到编码器中
                    encoder.Frames.Add(BitmapFrame.Create(image));

                    // 创建一个文件流，并将编码器保存到该文件流中
                    using (FileStream fileStream = new FileStream(dialog.FileName, FileMode.Create))
                    {
                        // The image is wrapped as one PNG frame, and FileMode.Create overwrites an
                        // existing file with the chosen name.
                        encoder.Save(fileStream);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null image fails when the frame is created, so that case shows the fixed
                // message instead of the exception text.
                System.Windows.MessageBox.Show(image == null ? "没有图片可以下载" : ex.Message);
            }
        }

    }
}
