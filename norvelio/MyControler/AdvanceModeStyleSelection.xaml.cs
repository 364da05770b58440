/*
 * An image-backed style option for advance mode that shows a label and keeps a comma-terminated
 * prompt fragment. When it receives a real Index, it adds itself to the static
 * UIControls.AdvanceModeStyleSelections registry under that Index.
 * UIFunction.AdvanceModeStyleSelect later looks controls up in that registry to dim the previously
 * chosen style and to remove its fragment from the prompt.
 */
using norvelio.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using System.Windows;
using System.Windows.Controls;

namespace norvelio.MyControler
{
    /// <summary>
    /// AdvanceModeStyleSelection.xaml 的交互逻辑
    /// </summary>
    public partial class AdvanceModeStyleSelection : UserControl
    {
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }
        public string BackgroundImage
        {
            get { return (string)GetValue(BackgroundImageProperty); }
            set { SetValue(BackgroundImageProperty, value); }
        }
        public string FakePrompt
        {
            get { return (string)GetValue(FakePromptProperty); }
            set { SetValue(FakePromptProperty, value); }
        }
        /// <summary>
        /// -99 marks an unset Index; only other values put the control into the registry.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(AdvanceModeStyleSelection), new PropertyMetadata(-99, new PropertyChangedCallback(OnIndexChanged)));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AdvanceModeStyleSelection), new PropertyMetadata("建筑风格", new PropertyChangedCallback(OnTextChanged)));
        public static readonly DependencyProperty BackgroundImageProperty = DependencyProperty.Register("BackgroundImage", typeof(string), typeof(AdvanceModeStyleSelection), new PropertyMetadata("https://assets.example/plugin/style-default.png", new PropertyChangedCallback(OnBackgroundImageChanged)));
        public static readonly DependencyProperty FakePromptProperty = DependencyProperty.Register("FakePrompt", typeof(string), typeof(AdvanceModeStyleSelection), new PropertyMetadata("建筑风格", new PropertyChangedCallback(OnFakePromptChanged)));

        /// <summary>
        /// Dictionary.Add needs a distinct Index for every style control, because adding a second
        /// control under a key already present throws.
        /// </summary>
        private static void OnIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdvanceModeStyleSelection f = d as AdvanceModeStyleSelection;
            if (f != null && (int)e.NewValue != -99)
            {
                PublicFunction.UIControls.AdvanceModeStyleSelections.Add((int)e.NewValue, f);

            }
        }
        /// <summary>
        /// Copies each new Text value into the inner advanceModeStyle_Text element, which
        /// UIFunction restyles when the style is chosen or dropped.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdvanceModeStyleSelection f = d as AdvanceModeStyleSelection;
            if (f != null)
            {
                f.advanceModeStyle_Text.Text = e.NewValue.ToString();
            }
        }
        private static void OnBackgroundImageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Same rule as the common option: a fragment without a trailing comma is rewritten with
        /// one, and the re-entered callback then stops.
        /// </summary>
        private static void OnFakePromptChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var myControl = (AdvanceModeStyleSelection)d;
            string newPrompt = (string)e.NewValue;
            if (!newPrompt.EndsWith(","))
            {
                myControl.FakePrompt = newPrompt + ",";
            }

        }
        public AdvanceModeStyleSelection()
        {
            InitializeComponent();
            // Markup bindings resolve against the AdvanceModeStyle_ViewModel from Ioc.Default.
            this.DataContext = Ioc.Default.GetService<AdvanceModeStyle_ViewModel>();

        }
    }
}
