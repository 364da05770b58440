/*
 * A layer-picking panel for colour blocks. It reads the names of the active Rhino document's
 * layers into one list and offers that list in four item controls for building, floor, path and
 * tree layers. It also collapses its generate_seg_panel while MainWindow reports the amplified
 * view, reacting through a static event it subscribes to only while loaded.
 */
using norvelio.Data;
using norvelio.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using Rhino;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace norvelio.MyControler
{
    /// <summary>
    /// colorBlockOption.xaml 的交互逻辑
    /// </summary>
    public partial class ColorBlockOption : UserControl
    {
        /// <summary>
        /// A fresh InputData created here rather than resolved from Ioc, so its allLayers list
        /// belongs to this control.
        /// </summary>
        public InputData refreshData = new InputData();


        public ColorBlockOption()
        {
            InitializeComponent();
            this.DataContext = Ioc.Default.GetService<ColorBlockOption_ViewModel>();

            // "#0000" is fully transparent in #ARGB form; a transparent, non-null background still
            // lets the grid receive mouse input.
            grid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0000"));
            // Runs in the constructor, so an active Rhino document has to exist when the control
            // is created.
            RefreshLayers();

            // Static event: the handler is attached while the control is loaded and removed when
            // it is unloaded, so a closed window's control is not kept alive by it.
            Loaded += (s, e) => MainWindow.isAmplifyViewChanged += MainWindow_isAmplifyViewChanged;
            Unloaded += (s, e) => MainWindow.isAmplifyViewChanged -= MainWindow_isAmplifyViewChanged;
            
        }
        /// <summary>
        /// Reads MainWindow.isAmplifyView at the moment the event fires; Collapsed also frees the
        /// panel's layout space.
        /// </summary>
        private void MainWindow_isAmplifyViewChanged(object sender, System.EventArgs e)
        {
            if (MainWindow.isAmplifyView)
            {
                generate_seg_panel.Visibility = Visibility.Collapsed;
            }
            else
            {
                generate_seg_panel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Rebuilds the list in place: it is cleared and then refilled with named layers only, in
        /// document order.
        /// </summary>
        public void RefreshLayers()
        {
            refreshData.allLayers.Clear();
            foreach (var layer in RhinoDoc.ActiveDoc.Layers)//遍历获取当前犀牛所有图层名称。
            {
                if (layer.HasName)//有些图层可能没有名字，要过滤掉
                {
                    refreshData.allLayers.Add(layer.Name);
                }
            }

            // From the second call on, ItemsSource already holds this same list, so reassigning it
            // changes nothing; these Refresh calls are what make the four controls show the
            // refilled contents.
            buildingLayers.Items.Refresh();
            floorLayers.Items.Refresh();
            pathLayers.Items.Refresh();
            treeLayers.Items.Refresh();

            buildingLayers.ItemsSource = refreshData.allLayers;
            floorLayers.ItemsSource = refreshData.allLayers;
            pathLayers.ItemsSource = refreshData.allLayers;
            treeLayers.ItemsSource = refreshData.allLayers;
        }

        public void Refresh_Button_Click(object sender, RoutedEventArgs e)
        {
            RefreshLayers();
            MessageBox.Show("图层列表已刷新");
        }
    }
}
