/*
 * Hosts the easy-mode selection view and gives it its own new view model instance instead of one
 * from Ioc.
 */
using norvelio.ViewModel;
using System.Windows.Controls;

namespace norvelio.MyControler
{
    /// <summary>
    /// EazyModeSelection.xaml 的交互逻辑
    /// </summary>
    public partial class EazyModeSelection : UserControl
    {
        public EazyModeSelection()
        {
            InitializeComponent();
            this.DataContext = new EazyModelSelection_ViewModel(); // 使用实例化的方式
        }
    }
}
