/*
 * A clickable text option for advance mode that covers four kinds of choice: view, atmosphere,
 * effect and environment. Its dependency properties carry the label, a numeric Index, a category
 * and a prompt fragment. When the category or the Index is set to a real value, the control
 * registers itself with the AdvanceModeCommon_ViewModel resolved from Ioc.Default. A click passes
 * the control to UIFunction, which restyles it and edits the shared prompt and selection state
 * according to its category. The prompt fragment is kept comma-terminated so fragments can be
 * joined and later removed again by exact substring.
 */
using norvelio.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using System.Windows;
using System.Windows.Controls;

namespace norvelio.MyControler
{
    /// <summary>
    /// AdvanceModeCommonSelection.xaml 的交互逻辑
    /// </summary>
    public partial class AdvanceModeCommonSelection : UserControl
    {
        /// <summary>
        /// The category of the option, which decides which UIFunction handler a click goes to;
        /// noType is the default and marks a control that is neither registered nor routed.
        /// </summary>
        public enum SelectionType
        {

            view,
            atmosphere,
            effect,
            enviroment,
            noType
        }

        public SelectionType selectionType
        {
            get { return (SelectionType)GetValue(SelectionTypeProperty); }
            set { SetValue(SelectionTypeProperty, value); }
        }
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
        public string FakePrompt
        {
            get { return (string)GetValue(FakePromptProperty); }
            set { SetValue(FakePromptProperty, value); }
        }
        /// <summary>
        /// Registered under the lowercase name "selectionType" to match the CLR property; the
        /// noType default keeps an unconfigured control out of registration.
        /// </summary>
        public static readonly DependencyProperty SelectionTypeProperty = DependencyProperty.Register("selectionType", typeof(SelectionType), typeof(AdvanceModeCommonSelection), new PropertyMetadata(SelectionType.noType, OnSelectionTypeChanged));
        /// <summary>
        /// -99 is the "not set" sentinel that OnIndexChanged checks before registering.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(AdvanceModeCommonSelection), new PropertyMetadata(-99, new PropertyChangedCallback(OnIndexChanged)));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AdvanceModeCommonSelection), new PropertyMetadata("高级模式普通按钮", new PropertyChangedCallback(OnTextChanged)));
        public static readonly DependencyProperty FakePromptProperty = DependencyProperty.Register("FakePrompt", typeof(string), typeof(AdvanceModeCommonSelection), new PropertyMetadata("高级模式普通按钮", new PropertyChangedCallback(OnFakePromptChanged)));

        /// <summary>
        /// Registers only for a real category. OnIndexChanged registers as well, so a control given
        /// both values reaches AddCommonSelection once for each of the two properties.
        /// </summary>
        private static void OnSelectionTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdvanceModeCommonSelection f = d as AdvanceModeCommonSelection;
            if (f != null && (SelectionType)e.NewValue != SelectionType.noType)
            {
                Ioc.Default.GetService<AdvanceModeCommon_ViewModel>().AddCommonSelection(f);

            }
        }
        /// <summary>
        /// Skips the -99 sentinel, so only an explicitly assigned Index registers the control.
        /// </summary>
        private static void OnIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdvanceModeCommonSelection f = d as AdvanceModeCommonSelection;
            if (f != null && (int)e.NewValue != -99)
            {
                Ioc.Default.GetService<AdvanceModeCommon_ViewModel>().AddCommonSelection(f);

            }
        }
        /// <summary>
        /// Copies each new Text value into the inner advanceModeCommonSelection_Text element, which
        /// UIFunction also recolours and underlines on selection.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdvanceModeCommonSelection f = d as AdvanceModeCommonSelection;
            if (f != null)
            {
                f.advanceModeCommonSelection_Text.Text = e.NewValue.ToString();
            }
        }
        /// <summary>
        /// Forces a trailing comma so fragments can be concatenated and removed later by exact
        /// match. For example, "misty" is reset to "misty,", which re-enters this callback, now
        /// ends with a comma and stops.
        /// </summary>
        private static void OnFakePromptChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var myControl = (AdvanceModeCommonSelection)d;
            string newPrompt = (string)e.NewValue;
            if (!newPrompt.EndsWith(","))
            {
                myControl.FakePrompt = newPrompt + ",";
            }

        }
        public AdvanceModeCommonSelection()
        {
            InitializeComponent();
            // Markup bindings resolve against the view model taken from Ioc.Default, the same
            // service the callbacks above register with.
            this.DataContext = Ioc.Default.GetService<AdvanceModeCommon_ViewModel>();

        }

        /// <summary>
        /// Dispatches by category; noType has no case, so an unconfigured control does nothing on
        /// click.
        /// </summary>
        private void AdvanceModeCommonSelection_Click(object sender, RoutedEventArgs e)
        {
            switch (selectionType)
            {
                case SelectionType.view:
                    Ioc.Default.GetService<PublicFunction.UIFunction>().AdvanceModeViewSelect(this);
                    break;
                case SelectionType.atmosphere:
                    Ioc.Default.GetService<PublicFunction.UIFunction>().AdvanceModeAtmosphereSelect(this);
                    break;
                case SelectionType.effect:
                    Ioc.Default.GetService<PublicFunction.UIFunction>().AdvanceModeEffectSelect(this);
                    break;
                case SelectionType.enviroment:
                    Ioc.Default.GetService<PublicFunction.UIFunction>().AdvanceModeEnviromentSelect(this);
                    break;


            }


        }
    }
}
