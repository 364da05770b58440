/*
 * Hosts the image panel view and binds it to the ImagePanel_ViewModel resolved from Ioc.Default,
 * so markup bindings resolve against that service.
 */
using norvelio.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using System.Windows.Controls;

namespace norvelio.MyControler
{
    /// <summary>
    /// ImagePanel.xaml 的交互逻辑
    /// </summary>
    public partial class ImagePanel : UserControl
    {
        public ImagePanel()
        {
            InitializeComponent();
            this.DataContext = Ioc.Default.GetService<ImagePanel_ViewModel>();
        }
    }
}
