/*
 * Implements a combo-box control for picking one of four master styles. The choice goes into the
 * static selectedMaster, so every instance and any other code read the same value. The static
 * masterMode event is raised after a pick. Selection changes also switch the button, the combo box
 * and the background panel between a highlighted and a dimmed look. A single shared Masters
 * instance supplies the display labels through the DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace norvelio.MyControler
{
    /// <summary>
    /// MasterSelection.xaml 的交互逻辑
    /// </summary>
    public partial class MasterSelection : UserControl
    {
        public static int selectedMaster { get; set; } = -1;
        public static Masters masters = new Masters();
        public MasterSelection()
        {
            // Every instance binds to the same static Masters object, assigned before the XAML is
            // loaded.
            DataContext = MasterSelection.masters;
            InitializeComponent();
            // The control starts dimmed, with the background panel hidden until a master is
            // picked.
            iBackGround.Visibility = Visibility.Hidden;
        }

        private void MasterSelection_Click(object sender, RoutedEventArgs e)
        {
           
        }


        public LinearGradientBrush SetLinearGradient()
        {
            LinearGradientBrush myLinearGradientBrush = new LinearGradientBrush();
            // The stops run from y 0.16 to y 1, so with the default pad spread the top 16% of the
            // brush is the first colour, solid.
            myLinearGradientBrush.StartPoint = new Point(0.5, 0.16);
            myLinearGradientBrush.EndPoint = new Point(0.5, 1);
            myLinearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(106, 194, 172), 0.0));
            myLinearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(166, 255, 203), 1));
            return myLinearGradientBrush;
        }

        private TextDecorationCollection SetLinearGradientUnderline()
        {
            TextDecoration myTextDecoration = new TextDecoration();
            Pen myPen = new Pen();
            // A horizontal gradient: x runs from 0 to 1 across the text width at a constant y.
            myPen.Brush = new LinearGradientBrush((Color)ColorConverter.ConvertFromString("#A6FFCB"),
                   (Color)ColorConverter.ConvertFromString("#FFFFFF"), new Point(0, 0), new Point(1, 0));

            myPen.Thickness = 2;
            myTextDecoration.Pen = myPen;
            // The pen thickness of 2 is read in font-recommended units, so it scales with the text
            // size.
            myTextDecoration.PenThicknessUnit = TextDecorationUnit.FontRecommended;
            myTextDecoration.PenOffset = 3.0;
            TextDecorationCollection myTextDecorationCollection = new TextDecorationCollection();
            myTextDecorationCollection.Add(myTextDecoration);
            return myTextDecorationCollection;
        }

        public delegate void MasterModeHandler();
        public static event MasterModeHandler masterMode;

        private void MasterSelection_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (MasterSelection_ComboBox.SelectedItem != null)
            {
                
                // Indices 0 to 3 are copied straight into selectedMaster; any other index shows an
                // error box and keeps the previous value, yet the styling and the event below
                // still run.
                switch (MasterSelection_ComboBox.SelectedIndex)
                {
                    case 0:
                        MasterSelection.selectedMaster = 0;
                        break;
                    case 1:
                        MasterSelection.selectedMaster = 1;
                        break;
                    case 2:
                        MasterSelection.selectedMaster = 2;
                        break;
                    case 3:
                        MasterSelection.selectedMaster = 3;
                        break;
                    default:
                        MessageBox.Show("选择了错误的Master");
                        break;
                }

                iBackGround.Visibility = Visibility.Visible;
                MasterSelection_Button.Opacity = 1;
                MasterSelection_Button.BorderBrush = SetLinearGradient();
                MasterSelection_Button.BorderThickness = new Thickness(2.5);
                MasterSelection_ComboBox.Foreground = (SolidColorBrush)FindResource("OverGreen");
                iBackGround.Background = (SolidColorBrush)FindResource("OverWhite");
                MasterSelection_ComboBox.Opacity = 0.9;
                // Raised last, after selectedMaster is updated, so handlers read the new choice.
                masterMode();
            }
            else
            {
                iBackGround.Visibility = Visibility.Hidden;
                // With nothing selected, -1 marks that no master is chosen and the control returns
                // to its dimmed look.
                MasterSelection.selectedMaster = -1;
                MasterSelection_Button.Opacity = 0.5;
                MasterSelection_Button.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00000000"));
                MasterSelection_Button.BorderThickness = new Thickness(2.5);
                MasterSelection_ComboBox.Foreground = (SolidColorBrush)FindResource("OverWhite");
                MasterSelection_ComboBox.Background = (SolidColorBrush)FindResource("OverNone");

            }
        }
    }
    public class Masters
    {
        /// <summary>
        /// Labels carry two leading spaces, and AlvaroSiza displays only "Siza".
        /// </summary>
        public string Diener { get;} = "  Diener";
        public string SANAA { get;} = "  SANAA";
        public string ZAHA { get;} = "  ZAHA";
        public string AlvaroSiza { get;} = "  Siza";
    }

}
