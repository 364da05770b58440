/*
 * Runs inside Rhino as the main plug-in window: it turns a viewport capture or one of six template
 * images into a rendered image from an image-generation server. In quick start a template supplies
 * both the prompt and the conditioning image. In advanced mode the option buttons set selection
 * fields and two static dictionaries, and Generate_Click turns those into a prompt, ControlNet
 * units, a checkpoint name and sampler settings. ChangeModel switches the server's checkpoint
 * first, then SendRequest posts the request, saves the reply into the local history folder and
 * shows it. Colour-block events from another view model can queue one extra bitmap, which the next
 * SendRequest adds as a segmentation unit and then drops. Several flags and selections are static
 * and shared with other classes, and the constructor must fill the service container before it
 * reads the text config and view model from it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using norvelio.Data;
using norvelio.ViewModel;
using norvelio.MyControler;
using CommunityToolkit.Mvvm.DependencyInjection;
using norvelio.PublicFunction;
using MessageBox = System.Windows.MessageBox;
using Microsoft.Extensions.DependencyInjection;
using MediaColor = System.Windows.Media.Color;
using MediaPoint = System.Windows.Point;

namespace norvelio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Backing list for the history grid. History_Click replaces it with a new collection on
        /// every click and binds the grid to that new instance, so items never pile up across
        /// clicks.
        /// </summary>
        private ObservableCollection<ImageItem_history> _imageCollection_history;
        /// <summary>
        /// Static so other classes can reach the localised prompt arrays and messages. Each
        /// constructor reassigns it from the ShowData singleton, so every window sees the same
        /// config object.
        /// </summary>
        public static TextConfig myTextConfig;
        /// <summary>
        /// Resolved from the shared container in the constructor; MainWindow_Loaded uses it for the
        /// version check and the latest version number shown in the message.
        /// </summary>
        private MainWindow_ViewModel mainWindow_ViewModel;
        public bool test = false;
        /// <summary>
        /// Kept in step with the size box by ImageSizeSelection_SelectionChanged.
        /// </summary>
        public static int ImageSizeSelectionIndex { get; set; } = 0;
        /// <summary>
        /// Static mode flag shared by every window: true in quick start, false after
        /// AdvanceModeShow_Click. Generate_Click picks its template branch from it, and the two
        /// guide handlers pick their message from it.
        /// </summary>
        public static bool inEasyMode = true;
        /// <summary>
        /// Keys 0–9 stand for atmosphere buttons 1–10. The selection is static, so it is shared by
        /// all windows; going back to quick start clears it.
        /// </summary>
        public static Dictionary<int, bool> advanceModeAtmosphereSelection = new Dictionary<int, bool>
        {
            { 0, false },
            { 1, false },
            { 2, false },
            { 3, false },
            { 4, false },
            { 5, false },
            { 6, false },
            { 7, false },
            { 8, false },
            { 9, false }
        };
        /// <summary>
        /// Keys 0–3 stand for environment buttons 1–4.
        /// </summary>
        public static Dictionary<int, bool> advanceModeEnviromentSelection = new Dictionary<int, bool>
        {
            { 0, false },
            { 1, false },
            { 2, false },
            { 3, false }
        };
        /// <summary>
        /// Subscribed in the constructor. It copies the combo box position into the static property
        /// so code without a window reference can read the chosen size.
        /// </summary>
        private void ImageSizeSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that value is copied unchanged.
            ImageSizeSelectionIndex = ImageSizeSelection.SelectedIndex;
        }
        /// <summary>
        /// -1 means no choice in each group. These values select the cases in Generate_Click.
        /// </summary>
        public int easyModeSelection = -1;
        /// <summary>
        /// Index 0–5 of the chosen style button, set by AdvanceModeStyleSelect; -1 when no style is
        /// chosen, which keeps the canny defaults in Generate_Click.
        /// </summary>
        public int advanceModeStyleSelection = -1;
        /// <summary>
        /// 0 or 1 for the two view buttons; -1 still makes Generate_Click lead with the first view
        /// prompt.
        /// </summary>
        public int advanceModeViewSelection = -1;
        /// <summary>
        /// 0 or 1 for the two effect buttons; only 0 changes the step count that Generate_Click
        /// sends.
        /// </summary>
        public int advanceModeEffectSelection = -1;

        #region imageAquirement
        /// <summary>
        /// Raised by the colour-block view model. Its bitmap becomes the generated-side image and
        /// sets the flag that makes the next request add a segmentation unit.
        /// </summary>
        private void BitmapChangedEventHandler(object sender, EventArgs e)
        {
            // Reads the view model's static bitmaptosend at the moment the event fires, so this
            // handler shows whatever bitmap that field holds then.
            ImageList_generate = ColorBlockOption_ViewModel.bitmaptosend;
            // The placeholder tip would cover the pane, so it is hidden before the bitmap is
            // shown.
            imagetip.Visibility = Visibility.Hidden;
            ImageListView.Source = ImageList_generate;

            // Marks the pane content as an unsent colour-block bitmap. SendRequest turns it into a
            // segmentation unit, and ExitcolorBlockEventHandler clears the pane only while this is
            // still true.
            ImageList_generate_get = true;
            ImageListView.IsEnabled = true;
            // A null bitmaptosend leaves the pane empty, so the download button is shown only when
            // there is something to export.
            if (ImageListView.Source != null)
            {
                download.Visibility = Visibility.Visible;

            }
            else
            {
                download.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Static zoom flag, true while Bigger shows an image over both panes. The two image-click
        /// handlers set it, Close_Click clears it, and Generate_Click and the template clicks close
        /// the zoom first when it is set.
        /// </summary>
        public static bool isAmplifyView = false;
        /// <summary>
        /// Static event, so listeners in other classes learn of zoom changes without needing a
        /// reference to a window.
        /// </summary>
        public static event EventHandler isAmplifyViewChanged;
        /// <summary>
        /// The static event is raised with a null sender because no window instance is involved.
        /// </summary>
        public static void OnisAmplifyViewChanged()
        {
            // With no subscribers the null-conditional call does nothing.
            isAmplifyViewChanged?.Invoke(null, EventArgs.Empty);
        }
        /// <summary>
        /// When true, ImageList_generate holds a colour-block bitmap that has not been sent yet,
        /// not a render.
        /// </summary>
        public bool ImageList_generate_get = false;

        /// <summary>
        /// Clears the colour-block image only if it is still the pending one, so a real render
        /// shown later is kept.
        /// </summary>
        private void ExitcolorBlockEventHandler(object sender, EventArgs e)
        {
            // SendRequest and the template clicks both reset the flag, so once a render or
            // template has replaced the colour-block bitmap this handler leaves the pane alone.
            if (ImageList_generate_get == true)
            {
                ImageList_generate_get = false;
                ImageListView.Source = null;
                download.Visibility = Visibility.Hidden;
            }
        }
        #endregion
        /// <summary>
        /// Coming back from minimized to normal or maximized shows and activates the window again.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
            }
            if (WindowState == WindowState.Maximized || WindowState == WindowState.Normal)
            {
                this.Show();
                this.Activate();
            }
        }
        /// <summary>
        /// Grows by one entry for each viewport capture in Catch_Click and one for each render in
        /// SendRequest.
        /// </summary>
        public List<BitmapImage> ImageList { get; set; }
        /// <summary>
        /// The conditioning image that the master and advanced branches of Generate_Click encode
        /// and send; filled by Catch_Click from the viewport or by EasyModeSelect from a template
        /// URL.
        /// </summary>
        public BitmapImage ImageList_capture { get; set; }
        /// <summary>
        /// The image behind the generated pane: a render reloaded from its history file, or a
        /// colour-block bitmap still waiting to be sent, as told apart by ImageList_generate_get.
        /// </summary>
        public BitmapImage ImageList_generate { get; set; }
        /// <summary>
        /// Server id of the latest render. It names the history file and the collection copy, and
        /// it is the id sent with like and unlike requests.
        /// </summary>
        public String generate_id { get; set; }
        public List<String> ImageList_path { get; set; }
        public List<String> ImageList_ID { get; set; }
        public List<BitmapImage> ImageList_history { get; set; }
        public List<BitmapImage> ImageList_collect { get; set; }
        /// <summary>
        /// Read only by MasterModeIntialize to choose between the master control and style button
        /// 6.
        /// </summary>
        private bool MasterModeOpen = false;

        /// <summary>
        /// The master control sits in the same cell as style 6, so only one of them is visible at a
        /// time.
        /// </summary>
        private void MasterModeIntialize()
        {
            if (MasterModeOpen)
            {
                advanceModeStyle6.Visibility = Visibility.Hidden;
                advanceModeStyle6_Text.Visibility = Visibility.Hidden;
                masterMode.Visibility = Visibility.Visible;
            }
            else
            {
                advanceModeStyle6.Visibility = Visibility.Visible;
                advanceModeStyle6_Text.Visibility = Visibility.Visible;
                masterMode.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Starts as an empty instance. Generate_Click overwrites it with the chosen master's data
        /// before reading its unit, checkpoint and prompt settings.
        /// </summary>
        private MasterData myMasterData = new MasterData();
        /// <summary>
        /// Sets up the shared services, binds the window to the text config, builds the controls,
        /// makes sure the local image folders exist and subscribes to the static events of other
        /// classes.
        /// </summary>
        public MainWindow()
        {
            // Must run before the GetService calls below, which read from Ioc.Default.
            ConfigureServices();
            // ShowData is registered as a singleton, so every window that runs this line gets the
            // same TextConfig instance.
            myTextConfig = Ioc.Default.GetService<ShowData>().myTextConfig;
            mainWindow_ViewModel = Ioc.Default.GetService<MainWindow_ViewModel>();
            // The window binds to TextConfig, so bindings such as _promptTips and the prompt
            // arrays resolve against it.
            DataContext = myTextConfig;

            // InitializeComponent creates the named controls, so every statement below that
            // touches a control has to come after it.
            InitializeComponent();
            // The version check is deferred to Loaded, so its message box can appear over a window
            // that has already been laid out.
            Loaded += MainWindow_Loaded;
            // These start empty, so the lists can be added to and the image fields read before the
            // first capture or render.
            ImageList = new List<BitmapImage>();
            ImageList_path = new List<string>();
            ImageList_capture = new BitmapImage();
            ImageList_generate = new BitmapImage();


            // The scroll viewer starts hidden.
            scrollViewer.Visibility = Visibility.Hidden;

            string folderPath;
            string historyfolderPath;
            // Local folders for collected and generated images. ImagePathInFolder and
            // History_Click refer to the same folders with forward slashes, which Windows treats
            // as the same paths.
            folderPath = @"D:\image\collection";
            historyfolderPath = @"D:\image\history";

            // 判断文件夹是否存在
            Directory.CreateDirectory(folderPath);
            if (!Directory.Exists(folderPath))
            {
                // 如果文件夹不存在，则创建文件夹
                Directory.CreateDirectory(folderPath);
            }
            if (!Directory.Exists(historyfolderPath))
            {
                // 如果文件夹不存在，则创建文件夹
                Directory.CreateDirectory(historyfolderPath);
            }
            // Runs after InitializeComponent because it sets the visibility of named controls.
            MasterModeIntialize();

            // These static events hold a reference to this window for as long as the subscription
            // exists.
            MasterSelection.masterMode += MasterModeSelected;

            // Both colour-block events are static, so the view model can hand its bitmap to this
            // window without holding a reference to it.
            ColorBlockOption_ViewModel.BitmapChanged += BitmapChangedEventHandler;
            ColorBlockOption_ViewModel.ExitcolorBlock += ExitcolorBlockEventHandler;
            // Only later changes are copied; the static index keeps its default of 0 until the
            // user changes the box.
            ImageSizeSelection.SelectionChanged += ImageSizeSelection_SelectionChanged;

            
        }



        /// <summary>
        /// Static, so the guard spans every MainWindow created in the process, not just this one.
        /// </summary>
        private static bool servicesConfigured = false;


        /// <summary>
        /// Ioc.Default can only be configured once per process, and the static flag lets later
        /// windows reuse the existing container.
        /// </summary>
        private void ConfigureServices()
        {
            if (!servicesConfigured)
            {
                // Every type is registered as a singleton, so all windows and view models that
                // resolve one of them share a single instance.
                IServiceCollection services = new ServiceCollection();
                services.AddSingleton<InputData>();
                services.AddSingleton<ShowData>();
                services.AddSingleton<MainWindow_ViewModel>();
                services.AddSingleton<AdvanceModeStyle_ViewModel>();
                services.AddSingleton<AdvanceModeCommon_ViewModel>();
                services.AddSingleton<ImagePanel_ViewModel>();
                services.AddSingleton<ColorBlockOption_ViewModel>();
                services.AddSingleton<UIFunction>();
                services.AddSingleton<MasterConfig>();
                // The built provider is handed to Ioc.Default, which all later GetService calls,
                // in this class and elsewhere, resolve against.
                Ioc.Default.ConfigureServices(services.BuildServiceProvider());

                servicesConfigured = true;
            }
        }
        /// <summary>
        /// Runs once the window has loaded and only reports a newer version; it never blocks or
        /// closes the window.
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // CheckUpdate returns false when a newer version is published; the user is only told,
            // and loading continues.
            if (!mainWindow_ViewModel.CheckUpdate()) MessageBox.Show("插件已发布最新版本" + mainWindow_ViewModel.lastestVersion.ToString() + "，您可在Rhino PackageManager中下载最新版本");
        }
        #region generate

        //UI交互
        private async void Generate_Click(object sender, RoutedEventArgs e)
        {
            // A zoomed view hides both panes, so it is closed first; otherwise the panes updated
            // below would stay hidden.
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            // capture.Source is the input check for both modes: it holds the template image in
            // quick start and the viewport capture in advanced mode. Without it only a hint is
            // shown and no request is built.
            if (capture.Source == null)
            {
                MessageBox.Show("请点击下方“捕捉”截图,或在“快速入门”中点击左侧图片");
            }
            else
            {
                try
                {
                    // The generate, capture and result controls stay disabled for the whole run
                    // and are enabled again on success and in both catch blocks, so a second click
                    // cannot start an overlapping request.
                    progressBar.Visibility = Visibility.Visible;
                    generate.IsEnabled = false;
                    generate_text.Content = "正在生成";
                    ImageListView.IsEnabled = false;
                    capture.IsEnabled = false;

                    // 模拟使用异步方法更新ProgressBar的值
                    await Task.Run(() =>
                    {
                        // Moves the bar to 80 over about 1.6 s (81 steps of 20 ms) on a pool
                        // thread. This delay comes before any request is built, so every
                        // generation takes at least this long.
                        for (int i = 0; i <= 80; i++)
                        {
                            // Dispatcher.Invoke is synchronous, so the lambda reads i on the UI
                            // thread before the loop advances it.
                            this.Dispatcher.Invoke(() => progressBar.Value = i);
                            System.Threading.Thread.Sleep(20); // 模拟耗时操作
                        }
                    });


                   

                        // Star and download are shown before the request runs. Star is unchecked
                        // so the new render starts out not collected, even if the previous one
                        // was.
                        star.Visibility = Visibility.Visible;
                        download.Visibility = Visibility.Visible;
                        star.IsChecked = false;
                        // Defaults for the advanced branch. The templates overwrite most of them,
                        // and the master branch sends its own prompt, negative prompt, CFG, steps
                        // and sampler.
                        string prompt_send = "";
                        string Nprompt = "city background, ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                        // 20 sampling steps unless a template sets its own or effect 0 raises them
                        // to 35.
                        int steps = 20;
                        double cfg_scale = 8.5;
                        string sampler_index = "Euler a";
                        // Defaults match size index 0, 1024×512.
                        int width = 1024;
                        int height = 512;
                        // Default checkpoint used by quick start; the advanced branch switches to
                        // its own, and the master branch sends the master's model name instead.
                        string model_name = "IO_LAB_SD15_ARCHI.safetensors [a2e5864419]";
                        // Handed to SendRequest, which may append a segmentation unit to this same
                        // list.
                        List<MyData.Controlnet_unit> controlnet_units = new List<MyData.Controlnet_unit>();
                        // One unit object that whichever branch runs fills in; the master branch
                        // replaces it with the master's own unit.
                        MyData.Controlnet_unit controlnet_unit = new MyData.Controlnet_unit();

                        // The size box overrides the default, and any other index keeps 1024×512.
                        // Every template resets the size to 1024×512 afterwards, so only advanced
                        // and master requests honour index 1 (512×512).
                        if (ImageSizeSelection.SelectedIndex == 0)
                        {
                            width = 1024;
                            height = 512;
                        }
                        else if (ImageSizeSelection.SelectedIndex == 1)
                        {
                            width = 512;
                            height = 512;
                        }

                        // There are three ways to build the request: an easy-mode preset, a master
                        // from MasterSelection, or the advanced prompt assembled from the option
                        // buttons.
                        if (inEasyMode)
                        {
                            // Both stay null in the default case, which adds no unit.
                            string imageUrl = null;
                            string base64String = null;
                            // Case numbers are EasyModeSelect's 0-based index into grids one..six,
                            // so case 2 is SBXX and case 3 is CSJTSN, the same as EasyModeImage[2]
                            // and [3]. With no template chosen (-1) only a message is shown, and
                            // the request still goes out with an empty prompt and no ControlNet
                            // unit.
                            switch (easyModeSelection)
                            {
                                // Template 1: a canny unit at weight 0.65 across the whole
                                // guidance range 0–1, with a shorter negative prompt than the
                                // other templates.
                                case 0:
                                    imageUrl = "https://cdn.example/plugin-assets/XDBGQ_BACK.png";

                                    // The preset image is downloaded again from its URL and
                                    // re-encoded as JPEG before it is sent as the canny input.
                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "canny";
                                    controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0;
                                    controlnet_unit.guidance_end = 1;


                                    // Added only after every field is set, so the list receives
                                    // the finished unit.
                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "office building on the ground with many people in the background,( building entrance with canopy: 1.2), (architecture with shinny metal and a lot of reflect glass: 1.1), warm lighting,(realistic rendering: 1.1) with soft light, sunny day, dynamic relationship between design and nature";
                                    Nprompt = "ugly, text";
                                    steps = 20;
                                    cfg_scale = 8.5;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                // Template 2: canny at weight 0.65, guidance 0.03–0.97, and the
                                // lowest CFG among the templates, 7.
                                case 1:
                                    imageUrl = "https://cdn.example/plugin-assets/ZXLBYS_BACK.png";

                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "canny";
                                    controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 0.97;

                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "Sine insturation art with skeleton structure and lighter fiber and silk creating a sense of lightness and openness, spiral stair, ephemeral materials such as soft boundaries and lightweight fabrics transforms the street level into ethereal environments, dynamic space and spatial choreographies, many children playing in it, foggy atmosphere,epic light, seamlessly blend with the landscape";
                                    Nprompt = "ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                                    steps = 20;
                                    cfg_scale = 7;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                // Template 4 (index 3). Case order inside a switch does not
                                // matter, so it can sit before case 2.
                                case 3:
                                    imageUrl = "https://cdn.example/plugin-assets/CSJTSN_BACK.png";

                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "canny";
                                    controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 0.97;

                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "architecture in city with matal glass and metal creating a sense of futuristic , Metro dispatch center in the city, aerial view";
                                    Nprompt = "ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                                    steps = 20;
                                    cfg_scale = 8.5;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                // Template 3 (index 2): canny at 0.65 with guidance 0.03–0.97 and
                                // CFG 8.5.
                                case 2:
                                    imageUrl = "https://cdn.example/plugin-assets/SBXX_BACK.png";

                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "canny";
                                    controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 0.97;

                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "water with pool reflection in the fore ground, the school design style with light shine metal intricate detail seaside , sunny, pleasant and welcome atmosphere bright and clear, many students in the background, The atmosphere of the campus is very lively, realistic rendering, epic light";
                                    Nprompt = "ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                                    steps = 20;
                                    cfg_scale = 8.5;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                // Template 5 is the only template with a depth unit. It runs at
                                // full weight 1 and starts guiding at 15% of the steps.
                                case 4:
                                    imageUrl = "https://cdn.example/plugin-assets/YQ_BACK.png";

                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "depth";
                                    controlnet_unit.model = "control_depth-fp16 [400750f6]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 1;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0.15;
                                    controlnet_unit.guidance_end = 1;

                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "Aerial view of an office park with modern architecture, many windows on building facade, streamlined building, lots of cars and people,designed by zaha,foster,Surrounded by city roads";
                                    Nprompt = "ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                                    steps = 20;
                                    cfg_scale = 8.5;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                // Template 6: canny at 0.65, guidance from 0.03 to the end of
                                // sampling.
                                case 5:
                                    imageUrl = "https://cdn.example/plugin-assets/ZZ_BACK.png";

                                    base64String = ConvertImageUrlToBase64(imageUrl);

                                    controlnet_unit.input_image = base64String;
                                    controlnet_unit.module = "canny";
                                    controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                                    controlnet_unit.lowvram = false;
                                    controlnet_unit.guidance = 1;
                                    controlnet_unit.guessmode = false;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 1;


                                    controlnet_units.Add(controlnet_unit);
                                    prompt_send = "architecture creating a sense of lightness and openness, many people in the fore ground, concept design, warm lighting,(realistic rendering:1.1) with soft light, sunny day, dynamic relationship between design and nature";
                                    Nprompt = "ugly, text, error, worst quality, low quality, signature, watermark, username, blurry, artist name";
                                    steps = 20;
                                    cfg_scale = 8.5;
                                    sampler_index = "Euler a";
                                    width = 1024;
                                    height = 512;
                                    break;
                                default:
                                    // The message text comes from the localised config, so it
                                    // follows the current language.
                                    MessageBox.Show(myTextConfig._easyModeSelectionNull);
                                    break;
                            }

                        }
                        //材质分割模糊匹配的大师模型接口
                        else if(MasterSelection.selectedMaster != -1)
                        {

                            //截图
                            BitmapImage image = ImageList_capture;
                            // The capture is converted to a GDI+ bitmap so it can be written as
                            // BMP bytes and then base64 text.
                            System.Drawing.Bitmap image_bit = BitmapImage2Bitmap(image);

                            //转流
                            MemoryStream ms = new MemoryStream();
                            // BMP keeps the pixels uncompressed, so the request carries the
                            // capture at full quality; base64 then makes the text about four
                            // thirds the size of the bytes.
                            image_bit.Save(ms, ImageFormat.Bmp);
                            byte[] bytes = ms.GetBuffer();
                            ms.Close();
                            // The GDI+ bitmap is disposed once its bytes are in the stream buffer.
                            image_bit.Dispose();

                            //转Base64编码    
                            string base64Imagecontent = Convert.ToBase64String(bytes);

                            // An unknown master index leaves myMasterData at its previous value,
                            // or at the empty instance created with the window.
                            switch (MasterSelection.selectedMaster)
                            {
                                // Indexes 0–3 pick one of the four master data sets from
                                // MasterConfig.
                                case 0:
                                    myMasterData = MasterConfig.Diener_Data;
                                    break;
                                case 1:
                                    myMasterData = MasterConfig.SANAA_Data;
                                    break;
                                case 2:
                                    myMasterData = MasterConfig.ZAHA_Data;
                                    break;
                                case 3:
                                    myMasterData = MasterConfig.AlvaroSiza_Data;
                                    break;
                                default:
                                    MessageBox.Show("未找到对应专家");
                                    break;
                            }
                            // Only the first ControlNet unit of the master data is used, and its
                            // input image is replaced by the current capture.
                            controlnet_unit = myMasterData.controlnet_Units[0];
                            controlnet_unit.input_image = base64Imagecontent;

                            controlnet_units.Add(controlnet_unit);
                        }
                        else
                        {




                            //创作模块
                            //------------截图--------------
                            BitmapImage image = ImageList_capture;
                            // Same BMP-to-base64 conversion as in the master branch.
                            System.Drawing.Bitmap image_bit = BitmapImage2Bitmap(image);

                            //------------转流--------------
                            MemoryStream ms = new MemoryStream();
                            image_bit.Save(ms, ImageFormat.Bmp);
                            byte[] bytes = ms.GetBuffer();
                            ms.Close();
                            image_bit.Dispose();

                            //转Base64编码    
                            string base64Imagecontent = Convert.ToBase64String(bytes);

                            //----------Control_unit-------

                            controlnet_unit.input_image = base64Imagecontent;
                            // Advanced mode starts from a canny unit at full weight over the whole
                            // guidance range; the style switch below can lower the weight and
                            // narrow the window.
                            controlnet_unit.module = "canny";
                            controlnet_unit.model = "control_canny-fp16 [e3fe7712]";
                            controlnet_unit.lowvram = false;
                            controlnet_unit.guidance = 1;
                            controlnet_unit.guessmode = false;
                            controlnet_unit.weight = 1;
                            controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                            controlnet_unit.guidance_start = 0;
                            controlnet_unit.guidance_end = 1;
                            // Advanced mode switches the server to its own checkpoint. Easy mode
                            // keeps the default model_name set above.
                            model_name = "IO_LAB_SD15_Rendering.ckpt [5b8aafc00d]";



                            //开启高级模式
                            //------------提示词处理------------

                            prompt_send = "";
                            // Each style sets its own sampler, CFG scale, ControlNet weight and
                            // guidance window. With no style chosen (-1), the canny defaults above
                            // stay: weight 1, window 0–1, CFG 8.5.
                            switch (advanceModeStyleSelection)
                            {
                                // Prompt terms come from the config arrays, not from the on-screen
                                // prompt box, so text typed into the box is not sent in advanced
                                // mode. Style 1: CFG 9 and a strong unit, weight 0.95, that starts
                                // after 3% of the steps.
                                case 0://LXXJC
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[0] + ",";
                                    sampler_index = "Euler a";
                                    cfg_scale = 9;
                                    controlnet_unit.weight = 0.95;
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 1;
                                    break;
                                // Style 2 is the only style on the DDIM sampler, with CFG 13,
                                // weight 0.65 and guidance that stops at 97%.
                                case 1://SBPKCS
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[1] + ",";

                                    sampler_index = "DDIM";
                                    cfg_scale = 13;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.guidance_start = 0;
                                    controlnet_unit.guidance_end = 0.97;
                                    break;
                                // Style 3 keeps Euler a and CFG 8.5 but lowers the unit weight to
                                // 0.65.
                                case 2://HBTS
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[2] + ",";

                                    sampler_index = "Euler a";
                                    cfg_scale = 8.5;
                                    controlnet_unit.weight = 0.65;
                                    controlnet_unit.guidance_start = 0;
                                    controlnet_unit.guidance_end = 0.97;
                                    break;
                                // Style 4 has the highest CFG of any style, 15, with weight 0.8.
                                case 3://ZSJDBS
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[3] + ",";

                                    sampler_index = "Euler a";
                                    cfg_scale = 15;
                                    controlnet_unit.weight = 0.8;
                                    controlnet_unit.guidance_start = 0;
                                    controlnet_unit.guidance_end = 0.97;
                                    break;
                                // Style 5 uses plain Euler, CFG 7.5 and the weakest unit, weight
                                // 0.5.
                                case 4://BDPSK
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[4] + ",";

                                    sampler_index = "Euler";
                                    cfg_scale = 7.5;
                                    controlnet_unit.weight = 0.5;
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 0.97;
                                    break;
                                // Style 6: Euler a, CFG 8, weight 0.8, guidance 0.03–0.97.
                                case 5://WLGGJY
                                    prompt_send = prompt_send + myTextConfig._advanceModeStylePrompts[5] + ",";


                                    sampler_index = "Euler a";
                                    cfg_scale = 8;
                                    controlnet_unit.weight = 0.8;
                                    controlnet_unit.guidance_start = 0.03;
                                    controlnet_unit.guidance_end = 0.97;
                                    break;
                            }

                            // Reads the static dictionary that the atmosphere buttons flip, so
                            // selections made in any window are seen here.
                            foreach (int key in MainWindow.advanceModeAtmosphereSelection.Keys)
                            {
                                if (MainWindow.advanceModeAtmosphereSelection[key] == true)
                                {
                                    // Atmosphere keys 0–3 and 6 are inserted in front of the style
                                    // term; the others are appended after it. Each Insert(0) puts
                                    // the later key first, so with keys 0 and 2 selected and style
                                    // "S," the result is "atm2,atm0,S,".
                                    if (key <= 3 || key == 6) prompt_send = prompt_send.Insert(0, myTextConfig._advanceModeAtmospherePrompts[key] + ",");
                                    else prompt_send = prompt_send + myTextConfig._advanceModeAtmospherePrompts[key] + ",";
                                    // Choosing atmosphere key 1 also adds "lit on" to the negative
                                    // prompt, as its own comma-separated term.
                                    if (key == 1) Nprompt += ", lit on";
                                }
                            }

                            // The view term is inserted last at position 0, so it always leads the
                            // prompt. With no view chosen (-1) the first view prompt is used, so
                            // an advanced prompt never starts without a view.
                            switch (advanceModeViewSelection)
                            {
                                case 0:
                                    prompt_send = prompt_send.Insert(0, myTextConfig._advanceModeViewPrompts[0] + ",");
                                    break;
                                case 1:
                                    prompt_send = prompt_send.Insert(0, myTextConfig._advanceModeViewPrompts[1] + ",");
                                    break;
                                default:
                                    prompt_send = prompt_send.Insert(0, myTextConfig._advanceModeViewPrompts[0] + ",");
                                    break;
                            }

                            // Effect 0 raises sampling steps to 35. Effect 1, or no effect chosen,
                            // keeps 20 steps.
                            switch (advanceModeEffectSelection)
                            {
                                case 0:
                                    steps = 35;
                                    prompt_send = prompt_send + myTextConfig._advanceModeEffectsPrompts[0] + ",";
                                    break;
                                case 1:
                                    steps = 20;
                                    prompt_send = prompt_send + myTextConfig._advanceModeEffectsPrompts[1] + ",";
                                    break;
                            }

                            // Environment terms come after the style, the back atmospheres and the
                            // effect, in key order 0–3.
                            foreach (int key in MainWindow.advanceModeEnviromentSelection.Keys)
                            {
                                // Worked example: with view 0, style 2, atmospheres 0 and 5,
                                // effect 0 and environment 1 chosen, the prompt becomes
                                // V0,A0,S2,A5,E0,N1, where each letter stands for that index in
                                // its config array, and steps become 35.
                                if (MainWindow.advanceModeEnviromentSelection[key] == true)
                                {
                                    prompt_send = prompt_send + myTextConfig._advanceModeEnviromentPrompts[key] + ",";
                                }
                            }

                            // The unit is added only after the style switch has set its final
                            // weight and guidance window.
                            controlnet_units.Add(controlnet_unit);

                        }

                        string path = @"\\fileserver.example\share\a\b.xlsx";
                        bool is_latest_version = true;
                        if (is_latest_version)
                        {
                            // Failures from here on reach this inner catch and its own message;
                            // failures earlier in the method reach the outer catch.
                            try
                            {
                                if (is_latest_version)
                                {

                                    // The options endpoint; ChangeModel reads all options from it
                                    // and posts them back with the new checkpoint.
                                    string url = Properties.Settings.Default.StableDiffusionUrl + "/sdapi/v1/options";
                                    // Set directly on the UI thread; after the opening animation
                                    // this moves the bar from 80 back to 30.
                                    progressBar.Value = 30;

                                    //大师模式
                                    if (MasterSelection.selectedMaster != -1)
                                    {
                                        // The checkpoint is switched before txt2img because the
                                        // server renders with whatever model is loaded at that
                                        // moment.
                                        ChangeModel(url, myMasterData.modelName);
                                        progressBar.Value = 60;
                                        // Master mode sends the master data's own prompt, negative
                                        // prompt, CFG, steps and sampler. The prompt built from
                                        // the option buttons is not used in this branch.
                                        SendRequest(myMasterData.prompt,myMasterData.Nprompt, width, height, controlnet_units, myMasterData.cfg_scale, myMasterData.steps, myMasterData.sampler_index);

                                    }
                                    else
                                    {
                                        // Quick start and advanced requests both switch to
                                        // model_name: the default checkpoint for templates, or the
                                        // rendering checkpoint chosen in the advanced branch.
                                        ChangeModel(url, model_name);
                                        progressBar.Value = 60;

                                        // SendRequest and ChangeModel run synchronously on the UI
                                        // thread, so the window does not repaint until the server
                                        // has answered and the image is saved.
                                        SendRequest(prompt_send, Nprompt, width, height, controlnet_units, cfg_scale, steps, sampler_index);
                                    }

                                    // 模拟使用异步方法更新ProgressBar的值
                                    await Task.Run(() =>
                                    {
                                        // The bar finishes from 80 to 100 only after SendRequest
                                        // has returned; the 21 steps of 15 ms take about 0.3 s.
                                        for (int i = 80; i <= 100; i++)
                                        {
                                            this.Dispatcher.Invoke(() => progressBar.Value = i);
                                            System.Threading.Thread.Sleep(15); // 模拟耗时操作
                                        }
                                    });
                                    // The label and controls are restored only after the bar has
                                    // reached 100.
                                    generate_text.Content = "开始创作";
                                    progressBar.Visibility = Visibility.Hidden;

                                    generate.IsEnabled = true;
                                    ImageListView.IsEnabled = true;
                                    capture.IsEnabled = true;





                                }
                                else
                                {
                                    MessageBox.Show("请连接企业内网");
                                }
                            }
                            catch
                            {
                                // Any exception from the server calls, JSON parsing or file saving
                                // ends up here, and the buttons are re-enabled so another attempt
                                // can be made.
                                MessageBox.Show("请以企业员工账号登录电脑");

                                generate_text.Content = "开始创作";
                                progressBar.Visibility = Visibility.Hidden;
                                generate.IsEnabled = true;
                                ImageListView.IsEnabled = true;
                                capture.IsEnabled = true;
                            }
                        }
                        else
                        {
                            progressBar.Value = 80;
                            System.Windows.Forms.MessageBox.Show("版本已更新，请联系发布者");

                            progressBar.Visibility = Visibility.Hidden;
                        }
                }
                catch
                {
                    // This outer handler catches failures before the server step, such as a preset
                    // download or a bitmap conversion, and re-enables the buttons and both images.
                    progressBar.Value = 80;
                    MessageBox.Show("请先截图或者点击快速入门选项输入图片");

                    generate_text.Content = "开始创作";
                    progressBar.Visibility = Visibility.Hidden;

                    generate.IsEnabled = true;
                    ImageListView.IsEnabled = true;
                    capture.IsEnabled = true;
                }
            }

        }


        /// <summary>
        /// Appends one line per call in the form "time,user,address", using the second address of
        /// the local host entry.
        /// </summary>
        public static bool checkAccessibility(string path)
        {
            // Opens the file in append mode and creates it if it is missing; the using block
            // writes one line and closes the file.
            using (StreamWriter writer = new StreamWriter(path, true))
            {

                string temp = "";

                // DateTime.Now.ToString() follows the current culture, so the date format depends
                // on the machine's settings.
                temp += DateTime.Now.ToString();

                temp += "," + Environment.UserName.ToString();

                // AddressList[1] throws IndexOutOfRangeException when the host has fewer than two
                // addresses; the writer is still disposed by the using block.
                var ipaddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[1].ToString();
                temp += "," + ipaddress;

                writer.WriteLine(temp);
            }

            // Returns true whenever the write succeeds; a failure throws instead of returning
            // false.
            return true;

        }

        #endregion
        #region Function

        /// <summary>
        /// Converts a WPF bitmap to a GDI+ bitmap by encoding it as BMP into memory and decoding it
        /// again.
        /// </summary>
        private System.Drawing.Bitmap BitmapImage2Bitmap(BitmapImage bitmapImage)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);
                // GDI+ needs the source stream to stay open for a stream-built Bitmap. Copying it
                // into a new Bitmap lets outStream be disposed when the method returns.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(outStream))
                {
                    return new System.Drawing.Bitmap(bitmap);
                }
            }
        }



        /// <summary>
        /// Builds the txt2img request from the given settings, posts it, decodes the first returned
        /// image, saves it under its server id in the history folder and shows it. Server, parsing
        /// and path errors throw out to Generate_Click's inner catch.
        /// </summary>
        private void SendRequest(string prompt,string Nprompt,int width,int height, List<MyData.Controlnet_unit> controlnet_units,double cfg_scale,int steps,string sampler_index)
        {
            // When the colour-block panel has supplied a bitmap, a segmentation unit is added to
            // the caller's list. The flag is cleared afterwards, so the bitmap is used for one
            // request only.
            if(ImageList_generate_get == true)
            {
                // A separate unit object, so the unit the caller built keeps its own settings.
                MyData.Controlnet_unit controlnet_unit = new MyData.Controlnet_unit();

                // Converted with the same BMP and base64 steps that Generate_Click uses for the
                // capture.
                System.Drawing.Bitmap baseimage = BitmapImage2Bitmap(ImageList_generate);
                MemoryStream base_ms = new MemoryStream();
                baseimage.Save(base_ms, ImageFormat.Bmp);
                byte[] base_bytes = base_ms.GetBuffer();
                base_ms.Close();
                baseimage.Dispose();

                //转Base64编码    
                string base_base64Imagecontent = Convert.ToBase64String(base_bytes);


                
                controlnet_unit.input_image = base_base64Imagecontent;
                


                // Segmentation model at full weight over the whole guidance range, so the colour
                // blocks guide the entire render alongside the caller's unit.
                controlnet_unit.model = "control_seg-fp16 [b9c1cc12]";
                controlnet_unit.lowvram = false;
                controlnet_unit.guidance = 1;
                controlnet_unit.guessmode = false;
                controlnet_unit.weight = 1;
                controlnet_unit.resize_mode = "Inner Fit (Scale to Fit)";
                controlnet_unit.guidance_start = 0;
                controlnet_unit.guidance_end = 1;
                controlnet_unit.module = "segmentation";

                // Appended to the caller's list, so the request then carries two units, for
                // example canny plus segmentation in advanced mode.
                controlnet_units.Add(controlnet_unit);
                ImageList_generate_get = false;
            }
            


            // Serialized with System.Text.Json, so MyData's public property names become the
            // request's JSON field names.
            MyData.MyData myData = new MyData.MyData(prompt, Nprompt, width, height, controlnet_units, cfg_scale, steps, sampler_index);

            string serialize_data = System.Text.Json.JsonSerializer.Serialize(myData);

            // The ControlNet txt2img route under the configured server address.
            string url = Properties.Settings.Default.StableDiffusionUrl + "/controlnet/txt2img";
            // Blocks until the server replies; the reply text is parsed as JSON right below.
            string response = MyRequest.PostRequest(url, serialize_data);

            // The response is expected to hold an "images" array whose first entry has "img_b64"
            // and "img_id", plus a "parameters" object containing "seed".
            Dictionary<object, object> jsobj = JsonConvert.DeserializeObject<Dictionary<object, object>>(response);
            // A reply without an "images" entry throws KeyNotFoundException here; a reply whose
            // entry is not an array, or is empty, throws on the next line.
            JArray images = jsobj["images"] as JArray;
            string image_base64 = images[0]["img_b64"].ToString();

            // 将 Base64 字符串转换为 byte[] 数组
            byte[] imageBytes = System.Convert.FromBase64String(image_base64);

            // 创建 BitmapImage 对象并设置像素源
            var bitmapImage = new BitmapImage();
            // The decoded reply is shown only through the file saved below; this in-memory image
            // is used for encoding.
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = new System.IO.MemoryStream(imageBytes);
            bitmapImage.EndInit();

            //生成图片id
            string img_id = images[0]["img_id"].ToString();
            // The server-given id becomes the history file name; ImagePathInFolder rejects ids
            // that would resolve outside the folder.
            string historyImagePath = ImagePathInFolder(@"D:/image/history/", img_id);
            // Stored before saving, so Star_Click names the collection copy after this render.
            generate_id = img_id;

            // If saving fails, SaveBitmapImageIntoFile only shows a message, and loading the file
            // on the next lines then throws into Generate_Click's inner catch.
            SaveBitmapImageIntoFile(bitmapImage, historyImagePath);
            // Reloading from the saved file means the displayed and downloadable image is the copy
            // on disk, not the in-memory stream.
            ImageList.Add(new BitmapImage(new Uri(historyImagePath)));
            ImageList_generate = new BitmapImage(new Uri(historyImagePath));
            ImageListView.Source = ImageList_generate;

            //获取生成图片种子
            Object parameters = jsobj["parameters"];
            // The parameters object is serialised back to text and parsed again, so it can be read
            // as a dictionary.
            string param = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            Dictionary<object, object> jsonTable = JsonConvert.DeserializeObject<Dictionary<object, object>>(param);
            Object seed = jsonTable["seed"];


        }

        /// <summary>
        /// Builds the full .png path for an image id inside a folder and throws
        /// InvalidDataException when the id would lead outside that folder.
        /// </summary>
        private static string ImagePathInFolder(string folder, string imageId)
        {
            // The base path is normalized to end in exactly one separator, so the prefix test
            // cannot match a sibling folder. "D:\image\history2\x.png" does not start with
            // "D:\image\history\". An id of "..\x" resolves to D:\image\x.png and is rejected.
            string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Combine followed by GetFullPath resolves any .. segments in the id. An id that is
            // itself an absolute path replaces the base entirely and is then rejected by the
            // prefix test.
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, imageId + ".png"));
            // The comparison ignores case because Windows paths are case-insensitive.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Image id does not name a file in " + baseDir);
            }
            return fullPath;
        }

        /// <summary>
        /// Switches the checkpoint the server has loaded; the request that follows is rendered with
        /// it.
        /// </summary>
        private void ChangeModel(string url, string model_name)
        {
            // All server options are read, only sd_model_checkpoint is changed, and the whole set
            // is posted back, so the other options keep their current values.
            string reponse = MyRequest.GetRequest(url);

            Dictionary<object, object> jsonTable = JsonConvert.DeserializeObject<Dictionary<object, object>>(reponse);
            jsonTable["sd_model_checkpoint"] = model_name;

            string data = JsonConvert.SerializeObject(jsonTable);
            // The post is synchronous, so the txt2img request is sent only after the server has
            // answered this change.
            string postResponse = MyRequest.PostRequest(url, data);
            Dictionary<object, object> jsObj = JsonConvert.DeserializeObject<Dictionary<object, object>>(postResponse);

        }


        /// <summary>
        /// Downloads a template image and returns it re-encoded as a base64 JPEG string.
        /// </summary>
        private string ConvertImageUrlToBase64(string imageUrl)
        {
            using (WebClient webClient = new WebClient())
            {
                // DownloadData blocks the UI thread until the whole file has arrived; a network
                // failure throws WebException into Generate_Click's outer catch.
                byte[] imageData = webClient.DownloadData(imageUrl);

                using (MemoryStream ms = new MemoryStream(imageData))
                {
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = ms;
                    // OnLoad decodes the image right away, so the bitmap stays usable after ms is
                    // disposed when the using block ends.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();

                    // 转换为 Base64 编码的字符串
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));

                    using (MemoryStream outputStream = new MemoryStream())
                    {
                        // ToArray copies only the bytes the encoder wrote.
                        encoder.Save(outputStream);
                        byte[] bytes = outputStream.ToArray();
                        return Convert.ToBase64String(bytes);
                    }
                }
            }
        }




        #endregion
        #region SendRequest





        /// <summary>
        /// Raised through MasterSelection's masterMode event. It applies style slot 6, then
        /// overwrites the whole prompt box with a fixed label, which replaces the style text just
        /// added.
        /// </summary>
        public void MasterModeSelected()
        {
            AdvanceModeStyleSelect(6);
            prompt.Text = "Master Mode,";

        }
        /// <summary>
        /// Captures the active Rhino viewport at the chosen size and makes it the input image.
        /// </summary>
        private void Catch_Click(object sender, RoutedEventArgs e)//判断 实现 渲染截图右侧
        {
            //检查当前是否为放大状态
            if (isAmplifyView == false && redround_add.Visibility == Visibility.Collapsed)
            {
                // The tip overlays are hidden and the capture pane with its download button is
                // shown before the image arrives.
                imagetip.Visibility = Visibility.Hidden;
                imagetip_grid.Visibility = Visibility.Hidden;
                capture.Visibility = Visibility.Visible;
                capture.IsEnabled = true;
                download_capture.Visibility = Visibility.Visible;
                // The capture size follows the size box: 1024×512 for index 0 and 512×512 for
                // index 1, the same sizes Generate_Click sends.
                System.Drawing.Size size = new System.Drawing.Size(1024, 512);


                //根据下拉菜单选择的图片输出，设置截图的输出格式
                if (ImageSizeSelection.SelectedIndex == 0)
                {
                    size = new System.Drawing.Size(1024, 512);
                }
                else if (ImageSizeSelection.SelectedIndex == 1)
                {
                    size = new System.Drawing.Size(512, 512);
                }

                // Renders the active viewport of the active Rhino document into a GDI+ bitmap of
                // the requested size.
                System.Drawing.Bitmap viewCapture = Rhino.RhinoDoc.ActiveDoc.Views.ActiveView.CaptureToBitmap(size);


                ImageList.Add(ToBitmapImage(viewCapture));
                // The capture is converted twice, giving two independent images: one goes to the
                // list, the other is shown and sent.
                ImageList_capture = ToBitmapImage(viewCapture);
                capture.Source = ImageList_capture;

                // The bitmap is disposed only after both conversions, because each one reads from
                // it.
                viewCapture.Dispose();
            }
        }


        /// <summary>
        /// Converts a GDI+ bitmap to a frozen WPF BitmapImage via PNG bytes in memory; the caller's
        /// bitmap is copied first and stays the caller's to dispose.
        /// </summary>
        public BitmapImage ToBitmapImage(System.Drawing.Bitmap ImageOriginal)
        {
            // 将 System.Drawing.Image 转换成 Bitmap
            System.Drawing.Bitmap bitmapImage = new System.Drawing.Bitmap(ImageOriginal);

            // 利用 Bitmap 对象创建 BitmapImage 对象
            BitmapImage retval = new BitmapImage();
            // Disposes the copy made above when the block ends, not the caller's bitmap.
            using (bitmapImage)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // 将 Bitmap 保存到内存流中

                    bitmapImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // PNG keeps the capture lossless on its way into the WPF image.
                    retval.BeginInit();
                    retval.StreamSource = ms;



                    // OnLoad must be set before EndInit so the pixels are read before ms is
                    // disposed. Freeze makes the image read-only and usable from other threads.
                    retval.CacheOption = BitmapCacheOption.OnLoad;
                    retval.EndInit();
                    retval.Freeze();

                    return retval;
                }
            }
        }

        #endregion

        #region seniormode
        /// <summary>
        /// Creates and shows a new collection window on every click.
        /// </summary>
        private void Collection_Click(object sender, RoutedEventArgs e)
        {
            CollectionWindow collectionWindow = new CollectionWindow();
            collectionWindow.Show();
        }

        private void History_Click(object sender, RoutedEventArgs e)
        {
            // A new collection drops the items listed on the previous click before the folder is
            // read again.
            _imageCollection_history = new ObservableCollection<ImageItem_history>();
            ImageGrid_hidtory.ItemsSource = _imageCollection_history;

            // Every image in the history folder is listed, a file that is not an image is left
            // out, and the list is rebuilt on each click.
            string[] files_history = System.IO.Directory.GetFiles(@"D:/image/history");
            for (var i = 0; i < files_history.Length; i++)
            {
                try
                {
                    // Any exception other than NotSupportedException ends the handler and keeps
                    // the items added so far.
                    AddImageToHistory(files_history[i]);
                }
                catch (NotSupportedException)
                {
                }

            }

        }
        /// <summary>
        /// Adds one history entry: a small thumbnail for the grid plus the full path for opening
        /// the image later.
        /// </summary>
        private void AddImageToHistory(string imagePath)
        {
            BitmapImage uri_image_generated_history = new BitmapImage();
            uri_image_generated_history.BeginInit();
            uri_image_generated_history.UriSource = new Uri(imagePath);
            // Decoding at 100 px matches the thumbnail width in the template and keeps memory
            // small.
            uri_image_generated_history.DecodePixelWidth = 100;
            uri_image_generated_history.EndInit();

            // ImageItem_history carries both the thumbnail for the grid and the path read by
            // HistoryImage_MouseLeftButtonDown.
            _imageCollection_history.Add(new ImageItem_history { Thumbnail_history = uri_image_generated_history, FullPath = imagePath });
        }
        //收藏图片
        private void Star_Click(object sender, RoutedEventArgs e)
        {
            //判断点赞还是取消点赞
            if (star.IsChecked == true)
            {
                // The collection copy is named after the current render id, so unchecking deletes
                // the same file.
                SaveBitmapImageIntoFile(ImageList_generate, ImagePathInFolder(@"D:/image/collection/", generate_id));
                // The like is sent after the local copy has been written.
                SendRequest_like(generate_id, true);

            }
            else if (star.IsChecked == false)
            {
                // Unliking sends the request first and then deletes the local copy. File.Delete
                // does nothing when the file is already gone, but the path check can still throw
                // for a bad id.
                SendRequest_like(generate_id, false);
                //删除文件
                string filePath = ImagePathInFolder(@"D:/image/collection/", generate_id);
                File.Delete(filePath);

            }

        }

        /// <summary>
        /// Posts a like or an unlike for a render id to the result service; the reply is not read.
        /// </summary>
        private void SendRequest_like(string img_id, bool like)
        {
            MyData_like mydata = new MyData_like(img_id, like);
            // System.Text.Json writes MyData_like's public properties as the JSON field names.
            string serialize_data = System.Text.Json.JsonSerializer.Serialize(mydata);
            string url = Properties.Settings.Default.ResultServiceUrl + "/api/quavorix/result/like";
            MyRequest.PostRequest(url, serialize_data);
        }


        /// <summary>
        /// Any failure to encode or write is reported as "no image generated yet" and is not passed
        /// on.
        /// </summary>
        public static void SaveBitmapImageIntoFile(BitmapImage bitmapImage, string filePath)
        {
            try
            {
                // PNG keeps saved renders lossless.
                BitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                // FileMode.Create replaces an existing file, so saving the same id twice leaves a
                // single file.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                {
                    encoder.Save(fileStream);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("请先进行创作，生成图片");
            }


        }



        #endregion



        #region imageAdvanceOption

        /// <summary>
        /// Builds the vertical green gradient used as the border of the selected style button.
        /// </summary>
        public LinearGradientBrush SetLinearGradient()
        {
            // 创建渐变刷子
            LinearGradientBrush linearBrush = new LinearGradientBrush();
            // 设置渐变起点
            linearBrush.StartPoint = new MediaPoint(0.5, 0.16);
            // 设置渐变方向终点
            linearBrush.EndPoint = new MediaPoint(0.5, 1);
            // Darker green at offset 0 and lighter green at 1. Starting at 0.16 means the area
            // above that point is padded with the first colour.
            linearBrush.GradientStops.Add(new GradientStop(MediaColor.FromRgb(106, 194, 172), 0));
            linearBrush.GradientStops.Add(new GradientStop(MediaColor.FromRgb(166, 255, 203), 1));
            return linearBrush;
        }

        /// <summary>
        /// The underline for a selected view, effect, atmosphere or environment option: a 2-unit
        /// pen that fades from light green to white, left to right.
        /// </summary>
        private TextDecorationCollection SetLinearGradientUnderline()
        {
            TextDecoration myUnderline = new TextDecoration();
            Pen pen = new Pen();
            pen.Brush = new LinearGradientBrush(
            (MediaColor)ColorConverter.ConvertFromString("#A6FFCB"), // 起始颜色
            (MediaColor)ColorConverter.ConvertFromString("#FFFFFF"), // 终止颜色
            new MediaPoint(0, 0), // 起始点
            new MediaPoint(1, 0)  // 终止点
            );
            pen.Thickness = 2;
            myUnderline.Pen = pen;
            // FontRecommended scales the pen thickness by the font's recommended underline
            // thickness rather than using device units.
            myUnderline.PenThicknessUnit = TextDecorationUnit.FontRecommended;


            myUnderline.PenOffset = 3;//线的间距变化

            //Create a collection of text decorations.
            TextDecorationCollection myCollection = new TextDecorationCollection
            {

                //Add the solidUnderline text decoration to the collection.
                myUnderline
            };
            return myCollection;
        }
        /// <summary>
        /// The same decoration with a fully transparent pen, so clearing a selection keeps the same
        /// text layout as an underlined option.
        /// </summary>
        private TextDecorationCollection SetLinearNone()
        {
            TextDecoration myUnderline = new TextDecoration();
            Pen pen = new Pen();
            pen.Brush = new LinearGradientBrush(
            (MediaColor)ColorConverter.ConvertFromString("#0000"), // 起始颜色
            (MediaColor)ColorConverter.ConvertFromString("#0000"), // 终止颜色
            new MediaPoint(0, 0), // 起始点
            new MediaPoint(1, 0)  // 终止点
            );
            pen.Thickness = 2;
            myUnderline.Pen = pen;
            myUnderline.PenThicknessUnit = TextDecorationUnit.FontRecommended;

            //Create a collection of text decorations.
            TextDecorationCollection myCollection = new TextDecorationCollection
            {

                //Add the solidUnderline text decoration to the collection.
                myUnderline
            };
            return myCollection;
        }

        /// <summary>
        /// A toggle: choosing the selected index again clears it to -1, and any other index
        /// replaces the old one.
        /// </summary>
        private int HandleSingleSelection(int index, int singleSelction)
        {
            // Example: with 2 selected, passing 2 gives -1 and passing 4 gives 4.
            if (index == singleSelction)
                singleSelction = -1;
            else
                singleSelction = index;

            return singleSelction;
        }
        /// <summary>
        /// Whether an option is selected is decided by whether its text is already in the prompt
        /// box, not by the selection field.
        /// </summary>
        private void HandleSingleSelectionUI(int index, string[] prompts, System.Windows.Controls.Button[] buttons, TextBlock[] textBlocks)
        {

            // index must be valid for all three arrays, which the caller builds in the same button
            // order.
            string prompt_common = prompts[index];
            System.Windows.Controls.Button button = buttons[index];//当前被点击的按钮
            TextBlock textBlock = textBlocks[index];

            // The placeholder hint is removed in both languages first, so it does not stay mixed
            // into the prompt.
            prompt.Text = prompt.Text.Replace("请点击上方图片生成咒语", "");
            prompt.Text = prompt.Text.Replace("Click the Image above to get prompts", "");

            //检查是否已经选中
            if (prompt.Text.Contains(prompt_common))
            {
                // The option is already in the prompt, so it is cleared and its text removed;
                // Replace removes every occurrence.
                textBlock.TextDecorations = SetLinearNone();
                prompt.Text = prompt.Text.Replace(prompt_common, "");
                button.Foreground = (SolidColorBrush)FindResource("DownGray");
            }
            else
            {
                //遍历精修的所有Prompt
                for (int i = 0; i < prompts.Length; ++i)
                {
                    //点击当前正好可以辨认出来的Prompt选框
                    if (i == index)
                    {
                        // The clicked option is underlined, its text appended and its button
                        // highlighted.
                        textBlocks[i].TextDecorations = SetLinearGradientUnderline();
                        // Appending one option and removing the others from the text keeps at most
                        // one option of this group in the prompt.
                        prompt.Text = prompt.Text + prompts[i];
                        buttons[i].Foreground = (SolidColorBrush)FindResource("OverWhite");
                    }
                    else
                    {
                        // The other options lose their underline and text, so picking view 2 after
                        // view 1 swaps one text for the other in the box.
                        textBlocks[i].TextDecorations = SetLinearNone();
                        prompt.Text = prompt.Text.Replace(prompts[i], "");
                        buttons[i].Foreground = (SolidColorBrush)FindResource("DownGray");
                    }
                }
            }
        }
        /// <summary>
        /// Flips one key. The index must be a key already present, 0–9 for atmosphere and 0–3 for
        /// environment, or the dictionary indexer throws.
        /// </summary>
        private Dictionary<int, bool> HandleMultiSelection(int index, Dictionary<int, bool> multiSelection)
        {
            if (multiSelection[index] == true)
                multiSelection[index] = false;
            else
                multiSelection[index] = true;

            // The same dictionary instance is returned, flipped in place, so the caller's
            // reassignment changes nothing further.
            return multiSelection;
        }
        /// <summary>
        /// A multi-select group adds or removes only the clicked option's text; the other options
        /// are left alone.
        /// </summary>
        private void HandleMultiSelectionUI(int index, string[] prompts, Button[] buttons, TextBlock[] textBlocks)
        {

            string prompt_common = prompts[index];
            System.Windows.Controls.Button button = buttons[index];
            TextBlock textBlock = textBlocks[index];

            prompt.Text = prompt.Text.Replace("请点击上方图片生成咒语", "");
            prompt.Text = prompt.Text.Replace("Click the Image above to get prompts", "");

            //检查是否已经选中
            if (prompt.Text.Contains(prompt_common))
            {
                textBlock.TextDecorations = SetLinearNone();
                prompt.Text = prompt.Text.Replace(prompt_common, "");
                button.Foreground = (SolidColorBrush)FindResource("DownGray");
            }
            else
            {
                textBlock.TextDecorations = SetLinearGradientUnderline();
                // Appended at the end, so multi-select texts appear in click order, not button
                // order.
                prompt.Text = prompt.Text + prompt_common;
                button.Foreground = (SolidColorBrush)FindResource("OverWhite");
            }
        }
        /// <summary>
        /// Rebuilt on every AdvanceModeStyleSelect call, and null until the first one.
        /// </summary>
        string[] advanceModeStylePrompts;
        Button[] advanceModeStyles;
        TextBlock[] advanceModeStyleTextBlocks;
        /// <summary>
        /// Takes a 1-based index, 1–6. MasterModeSelected passes 6, the slot the master control
        /// covers.
        /// </summary>
        public void AdvanceModeStyleSelect(int index)
        {
            // Converted to 0-based: 1–6 becomes 0–5, matching the arrays and
            // advanceModeStyleSelection.
            index--;
            // The arrays are rebuilt on every call so they pick up the current bound text, which
            // can change with the language.
            advanceModeStylePrompts = new string[]
{
    advanceModeStyle1_Text.Text + ",",
    advanceModeStyle2_Text.Text + ",",
    advanceModeStyle3_Text.Text + ",",
    advanceModeStyle4_Text.Text + ",",
    advanceModeStyle5_Text.Text + ",",
    advanceModeStyle6_Text.Text + ",",
};

            advanceModeStyles = new Button[]
            {
    advanceModeStyle1,
    advanceModeStyle2,
    advanceModeStyle3,
    advanceModeStyle4,
    advanceModeStyle5,
    advanceModeStyle6,
            };
            advanceModeStyleTextBlocks = new TextBlock[]
            {
    advanceModeStyle1_Text,
    advanceModeStyle2_Text,
    advanceModeStyle3_Text,
    advanceModeStyle4_Text,
    advanceModeStyle5_Text,
    advanceModeStyle6_Text,
            };

            string prompt_common = advanceModeStylePrompts[index];
            System.Windows.Controls.Button button = advanceModeStyles[index];//当前被点击的按钮
            TextBlock textBlock = advanceModeStyleTextBlocks[index];

            advanceModeStyleSelection = HandleSingleSelection(index, advanceModeStyleSelection);

            prompt.Text = prompt.Text.Replace("请点击上方图片生成咒语", "");
            prompt.Text = prompt.Text.Replace("Click the Image above to get prompts", "");


            //检查是否已经选中
            if (prompt.Text.Contains(prompt_common))
            {
                //如果当前正好选中，那么取消
                //达到按钮的显示效果
                button.Opacity = 0.5;
                // A transparent border of the same thickness keeps the button the same size when
                // it is deselected.
                button.BorderBrush = new SolidColorBrush((MediaColor)ColorConverter.ConvertFromString("#0000"));
                button.BorderThickness = new Thickness(2.5);
                //达到Prompt的删除效果
                prompt.Text = prompt.Text.Replace(prompt_common, "");
                textBlock.Foreground = (SolidColorBrush)FindResource("OverWhite");
                textBlock.Background = (SolidColorBrush)FindResource("OverNone");
                // The final selection is set from the prompt text here and at the end of the else
                // branch, overriding the toggle result above.
                advanceModeStyleSelection = -1;
            }
            else
            {
                // The chosen style gets full opacity and the gradient border; the loop dims the
                // others to 0.5 and clears their borders.
                button.Opacity = 1;
                button.BorderBrush = SetLinearGradient();
                button.BorderThickness = new Thickness(2.5);
                //遍历精修的所有Prompt
                for (int i = 0; i < advanceModeStyles.Count(); ++i)
                {
                    //点击当前正好可以辨认出来的Prompt选框
                    if (i == index)
                    {
                        //需要调整样式的

                        advanceModeStyleTextBlocks[i].Foreground = (SolidColorBrush)FindResource("OverGreen");
                        advanceModeStyleTextBlocks[i].Background = (SolidColorBrush)FindResource("OverWhite");
                        advanceModeStyleTextBlocks[i].Opacity = 0.9;

                        // Appended to the end of the prompt box; the loop also removes the other
                        // styles' texts, so at most one style text remains.
                        prompt.Text = prompt.Text + advanceModeStylePrompts[i];
                    }
                    else
                    {
                        //需要调整样式的

                        advanceModeStyleTextBlocks[i].Foreground = (SolidColorBrush)FindResource("OverWhite");
                        advanceModeStyleTextBlocks[i].Background = (SolidColorBrush)FindResource("OverNone");

                        prompt.Text = prompt.Text.Replace(advanceModeStylePrompts[i], "");
                        advanceModeStyles[i].BorderBrush = new SolidColorBrush((MediaColor)ColorConverter.ConvertFromString("#0000"));
                        advanceModeStyles[i].Opacity = 0.5;
                    }
                }

                // Choosing any style disables these six controls.
                LXXJC.IsEnabled = false;
                SBPKCS.IsEnabled = false;
                HBTSG.IsEnabled = false;
                ZSJDBS.IsEnabled = false;
                BDPSKFT.IsEnabled = false;
                WLGGJY.IsEnabled = false;

                advanceModeStyleSelection = index;
            }

        }

        /// <summary>
        /// Each style button passes its 1-based position.
        /// </summary>
        private void AdvanceModeStyle1_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeStyleSelect(1);
        }

        private void AdvanceModeStyle2_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeStyleSelect(2);
        }

        private void AdvanceModeStyle3_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeStyleSelect(3);
        }

        private void AdvanceModeStyle4_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeStyleSelect(4);
        }

        private void AdvanceModeStyle5_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeStyleSelect(5);
        }

        private void AdvanceModeStyle6_Click(object sender, RoutedEventArgs e)
        {
            // Style 6 shares its slot with the master control, which reaches the same method
            // through MasterModeSelected.
            AdvanceModeStyleSelect(6);
        }
        /// <summary>
        /// View arrays, rebuilt on each AdvanceModeViewSelect call.
        /// </summary>
        string[] advanceModeViewPrompts;
        Button[] advanceModeViews;
        TextBlock[] advanceModeViewTextBlocks;
        /// <summary>
        /// Selects or clears one of the two views. The field is toggled from its previous value and
        /// the box from its text, and Generate_Click reads only the field.
        /// </summary>
        private void AdvanceModeViewSelect(int index)
        {
            index--;

            advanceModeViewPrompts = new string[]
{
    advanceModeView1_Text.Text + ",",
    advanceModeView2_Text.Text + ",",
};
            advanceModeViews = new Button[]
{
    advanceModeView1,
    advanceModeView2,
};
            advanceModeViewTextBlocks = new TextBlock[]
{
    advanceModeView1_Text,
    advanceModeView2_Text,
};

            advanceModeViewSelection = HandleSingleSelection(index, advanceModeViewSelection);
            HandleSingleSelectionUI(index, advanceModeViewPrompts, advanceModeViews, advanceModeViewTextBlocks);
        }
        /// <summary>
        /// View buttons pass 1 and 2.
        /// </summary>
        private void AdvanceModeView1_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeViewSelect(1);
        }

        private void AdvanceModeView2_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeViewSelect(2);
        }

        /// <summary>
        /// Atmosphere arrays, indexed 0–9 like the selection dictionary.
        /// </summary>
        string[] advanceModeAtmospherePrompts;
        Button[] advanceModeAtmospheres;
        TextBlock[] advanceModeAtmosphereTextBlocks;
        /// <summary>
        /// Toggles one atmosphere in the static dictionary and adds or removes its text; any number
        /// can be on at once.
        /// </summary>
        private void AdvanceModeAtmosphereSelect(int index)
        {
            index--;

            advanceModeAtmospherePrompts = new string[]
 {
    advanceModeAtmosphere1_Text.Text + ",",
    advanceModeAtmosphere2_Text.Text + ",",
    advanceModeAtmosphere3_Text.Text + ",",
    advanceModeAtmosphere4_Text.Text + ",",
    advanceModeAtmosphere5_Text.Text + ",",
    advanceModeAtmosphere6_Text.Text + ",",
    advanceModeAtmosphere7_Text.Text + ",",
    advanceModeAtmosphere8_Text.Text + ",",
    advanceModeAtmosphere9_Text.Text + ",",
    advanceModeAtmosphere10_Text.Text + ",",
 };

            advanceModeAtmospheres = new Button[]
            {
    advancModeAtmosphere1,
    advancModeAtmosphere2,
    advancModeAtmosphere3,
    advancModeAtmosphere4,
    advancModeAtmosphere5,
    advancModeAtmosphere6,
    advancModeAtmosphere7,
    advancModeAtmosphere8,
    advancModeAtmosphere9,
    advancModeAtmosphere10,
            };
            advanceModeAtmosphereTextBlocks = new TextBlock[]
            {
    advanceModeAtmosphere1_Text,
    advanceModeAtmosphere2_Text,
    advanceModeAtmosphere3_Text,
    advanceModeAtmosphere4_Text,
    advanceModeAtmosphere5_Text,
    advanceModeAtmosphere6_Text,
    advanceModeAtmosphere7_Text,
    advanceModeAtmosphere8_Text,
    advanceModeAtmosphere9_Text,
    advanceModeAtmosphere10_Text,
            };

            // The dictionary flip is what Generate_Click sees; the prompt box change below is
            // shown, not sent.
            advanceModeAtmosphereSelection = HandleMultiSelection(index, advanceModeAtmosphereSelection);
            HandleMultiSelectionUI(index, advanceModeAtmospherePrompts, advanceModeAtmospheres, advanceModeAtmosphereTextBlocks);
        }
        /// <summary>
        /// Atmosphere buttons pass 1–10.
        /// </summary>
        private void AdvanceModeAtmosphere1_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(1);
        }

        private void AdvanceModeAtmosphere2_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(2);
        }

        private void AdvanceModeAtmosphere3_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(3);
        }

        private void AdvanceModeAtmosphere4_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(4);
        }

        private void AdvanceModeAtmosphere5_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(5);
        }

        private void AdvanceModeAtmosphere6_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(6);
        }

        private void AdvanceModeAtmosphere7_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(7);
        }

        private void AdvanceModeAtmosphere8_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(8);
        }

        private void AdvanceModeAtmosphere9_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(9);
        }

        private void AdvanceModeAtmosphere10_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeAtmosphereSelect(10);
        }
        /// <summary>
        /// Effect arrays, two entries each.
        /// </summary>
        string[] advanceModeEffectPrompts;
        Button[] advanceModeEffects;
        TextBlock[] advanceModeEffectTextBlocks;
        /// <summary>
        /// Single-select like the view group; Generate_Click maps effect 0 to 35 steps.
        /// </summary>
        private void AdvanceModeEffectSelect(int index)
        {
            index--;

            advanceModeEffectPrompts = new string[]
{
    advanceModeEffect1_Text.Text + ",",
    advanceModeEffect2_Text.Text + ",",
};

            advanceModeEffects = new Button[]
{
    advanceModeEffect1,
    advanceModeEffect2,
};
            advanceModeEffectTextBlocks = new TextBlock[]
{
    advanceModeEffect1_Text,
    advanceModeEffect2_Text,
};
            advanceModeEffectSelection = HandleSingleSelection(index, advanceModeEffectSelection);
            HandleSingleSelectionUI(index, advanceModeEffectPrompts, advanceModeEffects, advanceModeEffectTextBlocks);

        }
        /// <summary>
        /// The two effect buttons pass 1 and 2.
        /// </summary>
        private void advanceModeEffect1_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEffectSelect(1);
        }

        private void advanceModeEffect2_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEffectSelect(2);
        }
        /// <summary>
        /// Environment arrays, four entries each.
        /// </summary>
        string[] advanceModeEnviromentPrompts;
        Button[] advanceModeEnviroments;
        TextBlock[] advanceModeEnviromentTextBlocks;
        /// <summary>
        /// Multi-select like the atmosphere group, with keys 0–3 in the static dictionary.
        /// </summary>
        private void AdvanceModeEnviromentSelect(int index)
        {
            index--;
            advanceModeEnviromentPrompts = new string[]//显示 已精修prompt指导
                    {
    advanceModeEnviroment1_Text.Text + ",",
    advanceModeEnviroment2_Text.Text + ",",
    advanceModeEnviroment3_Text.Text + ",",
    advanceModeEnviroment4_Text.Text + ",",
                    };

            advanceModeEnviroments = new Button[]
{
    advanceModeEnviroment1,
    advanceModeEnviroment2,
    advanceModeEnviroment3,
    advanceModeEnviroment4,
};
            advanceModeEnviromentTextBlocks = new TextBlock[]
 {
    advanceModeEnviroment1_Text,
    advanceModeEnviroment2_Text,
    advanceModeEnviroment3_Text,
    advanceModeEnviroment4_Text,
 };

            advanceModeEnviromentSelection = HandleMultiSelection(index, advanceModeEnviromentSelection);
            HandleMultiSelectionUI(index, advanceModeEnviromentPrompts, advanceModeEnviroments, advanceModeEnviromentTextBlocks);
        }
        /// <summary>
        /// Environment buttons pass 1–4.
        /// </summary>
        private void AdvanceModeEnviroment1_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEnviromentSelect(1);
        }

        private void AdvanceModeEnviroment2_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEnviromentSelect(2);
        }

        private void AdvanceModeEnviroment3_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEnviromentSelect(3);
        }

        private void AdvanceModeEnviroment4_Click(object sender, RoutedEventArgs e)
        {
            AdvanceModeEnviromentSelect(4);
        }







        #endregion

        #region imagePreseting
        /// <summary>
        /// Takes a 1-based grid index. Clicking the template whose prompt is already shown clears
        /// the prompt and the highlight.
        /// </summary>
        private void EasyModeSelect(int index)
        {
            // Read on every call, so the prompts follow the config's current language.
            string[] easyModePrompts = myTextConfig._easyModePrompts;

            index--;
            // The template image becomes the input, so the capture pane and its download button
            // are shown.
            imagetip.Visibility = Visibility.Hidden;
            imagetip_grid.Visibility = System.Windows.Visibility.Hidden;
            capture.Visibility = Visibility.Visible;
            capture.IsEnabled = true;
            download_capture.Visibility = Visibility.Visible;
            // The capture field and the displayed image get separate BitmapImage instances of the
            // same URL.
            ImageList_capture = new BitmapImage(EasyModeImage[index]);
            capture.Source = new BitmapImage(EasyModeImage[index]);


            // The selection index is toggled even when the image is reloaded, so a second click on
            // the same template sets it back to -1.
            easyModeSelection = HandleSingleSelection(index, easyModeSelection);

            // Template grids in display order; index i here matches case i in Generate_Click and
            // EasyModeImage[i].
            Grid[] grids = { one, two, three, four, five, six };




            // Decided by the prompt box text, as in the option groups: if the box does not show
            // this template's prompt, the template is selected and only its grid is highlighted.
            if (!prompt.Text.Contains(easyModePrompts[index]))
            {
                int i = 0;
                foreach (Grid grid in grids)
                {

                    if (index == i)
                    {
                        grid.Style = (Style)FindResource("GridOverfill");
                    }
                    else
                    {
                        grid.Style = (Style)FindResource("GridOver");
                    }

                    ++i;
                }
                // Replaces the whole prompt box, unlike the option groups, which append.
                prompt.Text = easyModePrompts[index];
            }
            else
            {
                // Only this grid loses its highlight; the template image stays in the capture
                // pane.
                grids[index].Style = (Style)FindResource("GridOver");
                prompt.Text = "";
            }
        }

        /// <summary>
        /// Each template click closes the zoom, drops any pending colour-block bitmap and clears
        /// the generated pane before selecting its template. Template 1 reacts to button down, the
        /// others to button up.
        /// </summary>
        private void one_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(1);
        }

        private void two_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(2);
        }

        private void three_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(3);
        }

        private void four_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(4);
        }

        private void five_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(5);
        }

        private void six_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isAmplifyView)
            {
                Close_Click(sender, e);
            }
            ImageList_generate_get = false;
            ImageListView.Source = null;
            EasyModeSelect(6);
        }

        /// <summary>
        /// Template images in grid order. EasyModeSelect shows them, and Generate_Click downloads
        /// the same URLs again by case number.
        /// </summary>
        private static readonly Uri[] EasyModeImage =
        {
            new Uri("https://cdn.example/plugin-assets/XDBGQ_BACK.png"),
            new Uri("https://cdn.example/plugin-assets/ZXLBYS_BACK.png"),
            new Uri("https://cdn.example/plugin-assets/SBXX_BACK.png"),
            new Uri("https://cdn.example/plugin-assets/CSJTSN_BACK.png"),
            new Uri("https://cdn.example/plugin-assets/YQ_BACK.png"),
            new Uri("https://cdn.example/plugin-assets/ZZ_BACK.png")
        };





        #endregion

        #region download

        /// <summary>
        /// Exports the displayed render as PNG to a path chosen in a save dialog.
        /// </summary>
        private void DownloadGeneratedImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new Microsoft.Win32.SaveFileDialog() { Title = "Export to ...", Filter = "图片文件|*.png" };

                // ShowDialog returns true only when the user confirms a file, so cancelling writes
                // nothing.
                if (dlg.ShowDialog() == true)
                {
                    PngBitmapEncoder png = new PngBitmapEncoder();
                    // Encodes whatever ImageList_generate holds, which may be the empty
                    // placeholder or a pending colour-block bitmap; an image that cannot be
                    // encoded ends in the catch.
                    png.Frames.Add(BitmapFrame.Create(ImageList_generate));
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create))
                    {
                        png.Save(fileStream);
                    }
                }
            }

            catch
            {
                MessageBox.Show("请确定已创作生成图片,再进行下载");
            }
        }
        /// <summary>
        /// The same export for the input image, either the viewport capture or the template image.
        /// </summary>
        private void DownloadCapturedImage_Click(object sender, RoutedEventArgs e)

        {
            try
            {
                var dlg = new Microsoft.Win32.SaveFileDialog() { Title = "Export to ...", Filter = "图片文件|*.png" };

                if (dlg.ShowDialog() == true)
                {
                    PngBitmapEncoder png = new PngBitmapEncoder();
                    png.Frames.Add(BitmapFrame.Create(ImageList_capture));
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create))
                    {
                        png.Save(fileStream);
                    }
                }
            }
            catch
            {
                MessageBox.Show("请确定已“捕捉”截图或使用“快速入门”左侧图片,再进行下载");
            }
        }
        #endregion

        #region UIinteraction
        /// <summary>
        /// Entering advanced mode clears both images, enables every option button, clears the
        /// template highlights and restores the hint text.
        /// </summary>
        private void AdvanceModeShow_Click(object sender, RoutedEventArgs e)
        {
            // The tip grid comes back in both modes, and the tip itself only outside zoom.
            imagetip_grid.Visibility = System.Windows.Visibility.Visible;
            if (isAmplifyView == false)
            {
                imagetip.Visibility = Visibility.Visible;
            }

            capture.Source = null;
            ImageListView.Source = null;

            download.Visibility = Visibility.Hidden;
            capture.Visibility = Visibility.Hidden;
            capture.IsEnabled = false;
            download_capture.Visibility = Visibility.Hidden;

            seniordown.Visibility = Visibility.Visible;
            seniorup_Copy.Visibility = Visibility.Hidden;
            // Binding the label to the config keeps it in the current language; here it offers the
            // way back to quick start.
            senior.SetBinding(Button.ContentProperty, new Binding("_swtichToFastMode") { Source = myTextConfig });
            imagetip_grid.ToolTip = "请点击下方相机按钮捕捉屏幕";
            redround.Visibility = Visibility.Visible;
            redround_add.Visibility = Visibility.Hidden;
            // The colour-block panel is available only in advanced mode.
            ColorBlockOptionPanel.Visibility = Visibility.Visible;
            // From now on Generate_Click takes the master or the advanced branch.
            inEasyMode = false;
            advanceModeStyle1.IsEnabled = true;
            advanceModeStyle2.IsEnabled = true;
            advanceModeStyle3.IsEnabled = true;
            advanceModeStyle4.IsEnabled = true;
            advanceModeStyle5.IsEnabled = true;
            advanceModeStyle6.IsEnabled = true;
            advanceModeView1.IsEnabled = true;
            advanceModeView2.IsEnabled = true;
            advancModeAtmosphere1.IsEnabled = true;
            advancModeAtmosphere2.IsEnabled = true;
            advancModeAtmosphere3.IsEnabled = true;
            advancModeAtmosphere4.IsEnabled = true;
            advancModeAtmosphere5.IsEnabled = true;
            advancModeAtmosphere6.IsEnabled = true;
            advancModeAtmosphere7.IsEnabled = true;
            advancModeAtmosphere8.IsEnabled = true;
            advancModeAtmosphere9.IsEnabled = true;
            advancModeAtmosphere10.IsEnabled = true;
            advanceModeEffect1.IsEnabled = true;
            advanceModeEffect2.IsEnabled = true;
            advanceModeEnviroment1.IsEnabled = true;
            advanceModeEnviroment2.IsEnabled = true;
            advanceModeEnviroment3.IsEnabled = true;
            advanceModeEnviroment4.IsEnabled = true;
            one.Style = (Style)FindResource("GridOver");
            two.Style = (Style)FindResource("GridOver");
            three.Style = (Style)FindResource("GridOver");
            four.Style = (Style)FindResource("GridOver");
            five.Style = (Style)FindResource("GridOver");
            six.Style = (Style)FindResource("GridOver");

            prompt.Text = myTextConfig._promptTips;


        }

        /// <summary>
        /// Going back to easy mode resets the option buttons' colours and underlines, and the view,
        /// effect, atmosphere and environment selections that Generate_Click reads.
        /// </summary>
        private void EasyModeShow_Click(object sender, RoutedEventArgs e)
        {
            imagetip_grid.Visibility = System.Windows.Visibility.Visible;
            if (isAmplifyView == false)
            {
                imagetip.Visibility = Visibility.Visible;
            }

            capture.Source = null;
            ImageListView.Source = null;

            download.Visibility = Visibility.Hidden;
            capture.Visibility = Visibility.Hidden;
            capture.IsEnabled = false;
            download_capture.Visibility = Visibility.Hidden;

            seniordown.Visibility = Visibility.Hidden;
            seniorup_Copy.Visibility = Visibility.Visible;


            senior.SetBinding(Button.ContentProperty, new Binding("_switchToAdvanceMode") { Source = myTextConfig });
            imagetip_grid.ToolTip = "请点击左侧快速入门模板";
            redround.Visibility = Visibility.Hidden;
            redround_add.Visibility = Visibility.Visible;

            ColorBlockOptionPanel.Visibility = Visibility.Hidden;
            // Generate_Click goes back to the template branch.
            inEasyMode = true;


            one.Style = (Style)FindResource("GridOver");
            two.Style = (Style)FindResource("GridOver");
            three.Style = (Style)FindResource("GridOver");
            four.Style = (Style)FindResource("GridOver");
            five.Style = (Style)FindResource("GridOver");
            six.Style = (Style)FindResource("GridOver");
            //回到快速入门模式后需要重置高级选项的显示状态
            {
                advanceModeEffect2.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeEffect1.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere7.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere9.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere8.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere4.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere6.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere3.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere5.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere10.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere2.Foreground = (SolidColorBrush)FindResource("DownGray");
                advancModeAtmosphere1.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeEnviroment1.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeEnviroment4.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeEnviroment2.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeEnviroment3.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeView1.Foreground = (SolidColorBrush)FindResource("DownGray");
                advanceModeView2.Foreground = (SolidColorBrush)FindResource("DownGray");

                advanceModeAtmosphere1_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere2_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere3_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere4_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere5_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere6_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere7_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere8_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere9_Text.TextDecorations = SetLinearNone();
                advanceModeAtmosphere10_Text.TextDecorations = SetLinearNone();
                advanceModeEffect1_Text.TextDecorations = SetLinearNone();
                advanceModeEffect2_Text.TextDecorations = SetLinearNone();
                advanceModeEnviroment1_Text.TextDecorations = SetLinearNone();
                advanceModeEnviroment2_Text.TextDecorations = SetLinearNone();
                advanceModeEnviroment3_Text.TextDecorations = SetLinearNone();
                advanceModeEnviroment4_Text.TextDecorations = SetLinearNone();
                advanceModeView1_Text.TextDecorations = SetLinearNone();
                advanceModeView2_Text.TextDecorations = SetLinearNone();

                // Style selection and the style buttons' looks are not reset here, so they carry
                // over into the next advanced session.
                advanceModeViewSelection = -1;
                advanceModeEffectSelection = -1;
                // ToList copies the keys first, so the loop does not enumerate the collection it
                // is changing.
                foreach (int key in advanceModeAtmosphereSelection.Keys.ToList()) advanceModeAtmosphereSelection[key] = false;
                foreach (int key in advanceModeEnviromentSelection.Keys.ToList()) advanceModeEnviromentSelection[key] = false;
            }
            prompt.Text = myTextConfig._promptTips;
        }

        /// <summary>
        /// Shows the render full-size over both panes and hides the side controls until
        /// Close_Click.
        /// </summary>
        private void GeneratedImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Refreshes the pane from ImageList_generate before the zoom copies its source.
            ImageListView.Source = ImageList_generate;
            Bigger.Source = ImageListView.Source;
            Bigger.Visibility = Visibility.Visible;
            close.Visibility = Visibility.Visible;

            capture.Visibility = Visibility.Hidden;
            ImageListView.Visibility = Visibility.Hidden;
            star.Visibility = Visibility.Hidden;
            download.Visibility = Visibility.Hidden;
            download_capture.Visibility = Visibility.Hidden;
            line.Visibility = Visibility.Hidden;
            // The flag is set before the event is raised, so handlers read the new value.
            isAmplifyView = true;
            OnisAmplifyViewChanged();



            // The red indicator stays hidden; Close_Click does not show it again.
            redround.Visibility = Visibility.Hidden;
        }

        private void CapturedImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // The capture zoom copies the pane's current source directly.
            Bigger.Source = capture.Source;
            Bigger.Visibility = Visibility.Visible;
            close.Visibility = Visibility.Visible;

            capture.Visibility = Visibility.Hidden;
            ImageListView.Visibility = Visibility.Hidden;
            star.Visibility = Visibility.Hidden;
            download.Visibility = Visibility.Hidden;
            download_capture.Visibility = Visibility.Hidden;
            line.Visibility = Visibility.Hidden;
            isAmplifyView = true;
            OnisAmplifyViewChanged();

        }

        /// <summary>
        /// The star is shown again in every case; the download buttons come back only for panes
        /// that have an image.
        /// </summary>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Bigger.Visibility = Visibility.Hidden;
            close.Visibility = Visibility.Hidden;
            capture.Visibility = Visibility.Visible;
            ImageListView.Visibility = Visibility.Visible;
            star.Visibility = Visibility.Visible;
            if (ImageListView.Source != null)
            {
                download.Visibility = Visibility.Visible;
            }
            if (capture.Source != null)
            {
                download_capture.Visibility = Visibility.Visible;
            }

            line.Visibility = Visibility.Visible;
            // Cleared before the event is raised, as in the zoom handlers.
            isAmplifyView = false;
            OnisAmplifyViewChanged();


        }
        private void HistoryImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reacts only to an Image bound to a history item, that is an entry of the history
            // grid, and opens that file in its own window.
            if (sender is Image image && image.DataContext is ImageItem_history imageItem_history)
            {
                ImageWindow imagewindow = new ImageWindow(imageItem_history.FullPath);
                imagewindow.Show();
                imagewindow.Activate();
            }
        }
        #endregion

        #region otherFunction

        /// <summary>
        /// Only works for images created from a stream. Images loaded from a Uri have no
        /// StreamSource and yield null.
        /// </summary>
        public static byte[] ToByteArray(BitmapImage bmp)
        {
            byte[] bytes = null;
            try
            {
                Stream stream = bmp.StreamSource;
                // An empty stream also yields null.
                if (stream != null && stream.Length > 0)
                {
                    // Rewinds because decoding may have left the stream at its end.
                    stream.Position = 0;
                    // BinaryReader disposes the stream when it is closed, so the image's
                    // StreamSource is closed after this call.
                    using (BinaryReader br = new BinaryReader(stream))
                    {
                        // The cast to int limits this to streams under 2 GB.
                        bytes = br.ReadBytes((int)stream.Length);
                    }
                }
            }
            catch
            {
                return null;
            }
            return bytes;
        }

        /// <summary>
        /// Closes the given collection window, then deletes the file; an access error is shown as a
        /// message.
        /// </summary>
        private void DeleteFileAndReleaseFolder(string filePath, CollectionWindow collectionWindow)
        {
            try
            {
                collectionWindow.Close();
                // Spins until the window reports it is no longer visible, so the file is no longer
                // open when it is deleted.
                while (collectionWindow.IsVisible) { }

                // Other I/O errors, such as a locked file, are not caught here and reach the
                // caller.
                File.Delete(filePath);
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show("收藏栏正在使用本地文件夹");
            }
        }

        private void progressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

        }

        #endregion

        private void star_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void 流线型机场_Click(object sender, RoutedEventArgs e)
        {

        }

        private void 赛博朋克城市_Click(object sender, RoutedEventArgs e)
        {

        }

        private void 在山间的别墅_Click(object sender, RoutedEventArgs e)
        {

        }

        private void 海边图书馆_Click(object sender, RoutedEventArgs e)
        {

        }

        private void BDPSKFT_Click(object sender, RoutedEventArgs e)
        {

        }

        private void WLGGJY_Click(object sender, RoutedEventArgs e)
        {

        }

        private void LXXJC_Click(object sender, RoutedEventArgs e)
        {

        }

        private void AttendingGroup_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the group image at a fixed 380×650 size.
            ImageWindow imagewindow = new ImageWindow("https://cdn.example/plugin-assets/QQ.jpg");
            imagewindow.Width = 380;
            imagewindow.Height = 650;
            imagewindow.Show();
        }

        private void Tutorial_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            // The window's own mode decides which guide is shown.
            if (!inEasyMode)
            {
                System.Windows.Forms.MessageBox.Show("现在您所在的是：“高级选项”板块。\n\r您可以点击“捕捉”，在左边自主选择咒语，即可生成相关图片", "使用指南");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("我们为大家提供了“快速入门”和“高级选项”两个板块。\n\r现在您所在的是：“快速入门”板块。\n\r点击左边的图片，会出现我们为您提供的预制菜，点击“开始创作”，即可生成图。\n\r点击左下方“高级选项”，即进入“高级选项”板块，您可以自主选择咒语，点击“捕捉”，即可生成相关图片", "使用指南");
            }
        }

        /// <summary>
        /// The tip grid shows the same guide as the tutorial link, chosen by the current mode.
        /// </summary>
        private void imagetip_grid_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!inEasyMode)
            {
                System.Windows.Forms.MessageBox.Show("现在您所在的是：“高级选项”板块。\n\r您可以点击“捕捉”，在左边自主选择咒语，即可生成相关图片", "使用指南");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("我们为大家提供了“快速入门”和“高级选项”两个板块。\n\r现在您所在的是：“快速入门”板块。\n\r点击左边的图片，会出现我们为您提供的预制菜，点击“开始创作”，即可生成图。\n\r点击左下方“高级选项”，即进入“高级选项”板块，您可以自主选择咒语，点击“捕捉”，即可生成相关图片", "使用指南");
            }
        }
    }



}
