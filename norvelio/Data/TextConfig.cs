/*
 * Defines all interface texts for one language as a TextConfig, and TextConfigInitial builds an
 * English and a Chinese instance once as static fields. Every text and prompt array enters through
 * one positional constructor. That constructor copies each argument into a get-only property and
 * then builds title from currentVersion. The option labels carry numbers starting at 1
 * (_fastMode1, _style1, _view1 and so on), while their prompts sit in arrays starting at 0, so a
 * label's number is one more than its prompt's index. The two configs share the same advanced
 * prompt arrays. They differ only in label strings, easy-mode prompts and the empty-selection
 * message.
 */
using System;
using System.ComponentModel;

namespace norvelio.Data
{
    /// <summary>
    /// Holds every interface text for one language plus the prompt lists; the screens bind to the
    /// underscore properties.
    /// </summary>
    public class TextConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// title is the only property with a setter. The full constructor assigns it last, and
        /// nothing in this class raises PropertyChanged when it is changed afterwards.
        /// </summary>
        public string title { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This version feeds the window title and is separate from SystemData's version.
        /// </summary>
        public Version currentVersion { get; } = new Version(0, 1, 9); // 当前版本

        /// <summary>
        /// _start is the generate button text, "Start Generating" in English. It and the next five
        /// labels are the first six constructor arguments, in this same order.
        /// </summary>
        public string _start { get; }
        /// <summary>
        /// Filled from the argument myCatch, because catch is a reserved word in C#. The English
        /// text is "Catch", and its tooltip in _catchToolTip speaks of capturing the image in
        /// Rhino.
        /// </summary>
        public string _catch { get; }
        /// <summary>
        /// _like and _collection are separate labels ("Like" and "Collection" in English), while
        /// the heading "Image Collection" lives in _collectionTitle.
        /// </summary>
        public string _like { get; }
        public string _collection { get; }
        /// <summary>
        /// _history is the "History" label; leaving that view uses _exitHistory ("Exit") and its
        /// tooltip is _clickHistory.
        /// </summary>
        public string _history { get; }
        /// <summary>
        /// The English text is just "Community".
        /// </summary>
        public string _joinCommunity { get; }
        /// <summary>
        /// _fastModeName is the heading of the preset section, "Fast Mode" in English. Fast mode
        /// and easy mode are the same six presets, as the text of _swtichToFastMode shows.
        /// </summary>
        public string _fastModeName { get; }
        /// <summary>
        /// _fastMode1 to _fastMode6 label the six presets, and _fastMode1 pairs with
        /// _easyModePrompts[0]. In English, "Office Building" goes with the office building prompt
        /// and _fastMode6 "Residential" with the last entry, index 5.
        /// </summary>
        public string _fastMode1 { get; }
        public string _fastMode2 { get; }
        public string _fastMode3 { get; }
        public string _fastMode4 { get; }
        public string _fastMode5 { get; }
        public string _fastMode6 { get; }
        /// <summary>
        /// _switchToAdvanceMode and _swtichToFastMode are the two mode toggles. The second one's
        /// text, in both sets, switches to easy mode.
        /// </summary>
        public string _switchToAdvanceMode { get; }
        /// <summary>
        /// _promptTips is the hint about the preset images: "Click the Image above to get prompts"
        /// in English.
        /// </summary>
        public string _promptTips { get; }
        /// <summary>
        /// Subtract one from a style label's number to get its prompt index. For example, _style5
        /// ("Cyberpunk") selects _advanceModeStylePrompts[4], the neon-lit city prompt.
        /// </summary>
        public string _style1 { get; }
        public string _style2 { get; }
        public string _style3 { get; }
        public string _style4 { get; }
        public string _style5 { get; }
        public string _style6 { get; }
        /// <summary>
        /// _view1 pairs with index 0, "street view", and _view2 with index 1, "aerial view". The
        /// English _view2 text reads "Brid View".
        /// </summary>
        public string _view1 { get; }
        public string _view2 { get; }
        /// <summary>
        /// _atmosphere1 to _atmosphere10 select the ten atmosphere prompts. For example,
        /// _atmosphere9 ("Winter" in English) selects index 8, the snowy winter prompt.
        /// </summary>
        public string _atmosphere1 { get; }
        public string _atmosphere2 { get; }
        public string _atmosphere3 { get; }
        public string _atmosphere4 { get; }
        public string _atmosphere5 { get; }
        public string _atmosphere6 { get; }
        public string _atmosphere7 { get; }
        public string _atmosphere8 { get; }
        public string _atmosphere9 { get; }
        public string _atmosphere10 { get; }
        /// <summary>
        /// _effect1 "Realistic" pairs with "realistic photo with nature light", and _effect2
        /// "Render" pairs with "UE5 rendering".
        /// </summary>
        public string _effect1 { get; }
        public string _effect2 { get; }
        /// <summary>
        /// _enviroment1 to _enviroment4 pair with indexes 0 to 3. For example, _enviroment4
        /// "Square" gives "plaza with many people".
        /// </summary>
        public string _enviroment1 { get; }
        public string _enviroment2 { get; }
        public string _enviroment3 { get; }
        public string _enviroment4 { get; }
        /// <summary>
        /// Keeps the spelling used by the matching constructor parameter.
        /// </summary>
        public string _swtichToFastMode { get; }
        /// <summary>
        /// Section headings for the five advanced groups, one per prompt array below. In English
        /// they are lower case, "styles" to "enviroments".
        /// </summary>
        public string _styles { get; }
        public string _views { get; }
        public string _atmospheres { get; }
        public string _effects { get; }
        public string _enviroments { get; }
        /// <summary>
        /// _exitHistory holds "Exit" and _collectionTitle holds "Image Collection". Both come just
        /// before the tooltip block in the constructor.
        /// </summary>
        public string _exitHistory { get; }
        public string _collectionTitle { get; }
        /// <summary>
        /// Tooltip texts run from here to _clickCollection. In both sets, _promptToolTip and
        /// _magicBarToolTip only say that the feature is not available yet.
        /// </summary>
        public string _promptToolTip { get; }
        public string _magicBarToolTip { get; }
        public string _easyModeImageToolTip { get; }
        /// <summary>
        /// _tutorial holds the tooltip "Click to see the tutorial", not tutorial content.
        /// _clickImage, _clickHistory and _clickCollection are likewise tooltips.
        /// </summary>
        public string _tutorial { get; }
        public string _clickImage { get; }
        public string _clickHistory { get; }
        /// <summary>
        /// _inputImageToolTip points to the presets on the left, and _startToolTip describes the
        /// start button. All these tooltip strings share one type, so the compiler cannot catch two
        /// of them passed in each other's place.
        /// </summary>
        public string _inputImageToolTip { get; }
        public string _likeOptionToolTip { get; }
        public string _catchToolTip { get; }
        public string _startToolTip { get; }
        public string _switchImageSize { get; }
        public string _clickCollection { get; }
        /// <summary>
        /// The easy-mode prompts are indexed by the same position as _fastMode1 to _fastMode6, so
        /// the array needs six entries in that order.
        /// </summary>
        public string[] _easyModePrompts { get; }
        /// <summary>
        /// The advanced prompt arrays line up by index with their labels: six styles, two views,
        /// ten atmospheres, two effects and four environments.
        /// </summary>
        public string[] _advanceModeStylePrompts { get; }
        public string[] _advanceModeViewPrompts { get; }
        public string[] _advanceModeAtmospherePrompts { get; }
        /// <summary>
        /// Filled from the parameter spelled advanceModeEffecPrompts; every other array takes a
        /// parameter named after its property.
        /// </summary>
        public string[] _advanceModeEffectsPrompts { get; }
        public string[] _advanceModeEnviromentPrompts { get; }
        /// <summary>
        /// Holds the text asking for a preset to be clicked before generating: "Please click the
        /// pre-maded dish befor generating" in English.
        /// </summary>
        public string _easyModeSelectionNull { get; }
        /// <summary>
        /// The parameterless constructor leaves every text, array and title null; only the full
        /// constructor fills them.
        /// </summary>
        public TextConfig()
        {
        }
        /// <summary>
        /// Arguments are positional and must follow the exact order of the properties; swapping two
        /// strings silently mislabels the interface.
        /// </summary>
        public TextConfig(string start,string myCatch,string like,string collection,string history,string joinCommunity,
            string fastModeName,string fastMode1,string fastMode2,string fastMode3,string fastMode4,string fastMode5,string fastMode6,string switchToAdvanceMode,
            string promptTips,string style1,string style2,string style3,string style4,string style5,string style6,string view1,string view2,
            string atmosphere1,string atmosphere2,string atmosphere3,string atmosphere4,string atmosphere5,string atmosphere6,string atmosphere7,string atmosphere8,string atmosphere9,string atmosphere10,string effect1, string effect2,
            string enviroment1,string enviroment2,string enviroment3, string enviroment4, string swtichToFastMode, string styles, string views, string atmospheres, string effects, string enviroments,
            string exitHistory, string collectionTitle, 
            string promptToolTip, string magicBarToolTip, string easyModeImageToolTip, string tutorial, string clickImage
            , string clickHistory, string inputImageToolTip, string likeOptionToolTip, string catchToolTip, string startToolTip, string switchImageSize, string clickCollection,
            string[] easyModePrompts, string[] advanceModeStylePrompts , string[] advanceModeViewPrompts , string[] advanceModeAtmospherePrompts , string[] advanceModeEffecPrompts , string[] advanceModeEnviromentPrompts ,
            string easyModeSelectionNull
            )
            
        {
            // Each line assigns arguments in parameter order. A new text therefore needs a
            // property, a parameter in the matching position and an assignment here; an argument
            // left unassigned stays null.
            this._start = start;this._catch = myCatch;this._like = like;this._collection = collection;this._history = history;this._joinCommunity = joinCommunity;this._fastModeName = fastModeName;
            this._fastMode1 = fastMode1;this._fastMode2 = fastMode2;this._fastMode3 = fastMode3;this._fastMode4 = fastMode4;this._fastMode5 = fastMode5;this._fastMode6 = fastMode6;this._switchToAdvanceMode = switchToAdvanceMode;
            this._promptTips = promptTips;this._style1 = style1;this._style2 = style2;this._style3 = style3;this._style4 = style4;this._style5 = style5;this._style6 = style6;this._view1 = view1;this._view2 = view2;this._atmosphere1 = atmosphere1;this._atmosphere2 = atmosphere2;
            this._atmosphere3 = atmosphere3;this._atmosphere4 = atmosphere4;this._atmosphere5 = atmosphere5;this._atmosphere6 = atmosphere6;this._atmosphere7 = atmosphere7;this._atmosphere8 = atmosphere8;this._atmosphere9 = atmosphere9;this._atmosphere10 = atmosphere10;this._effect1 = effect1;this._effect2 = effect2;this._enviroment1 = enviroment1;
            this._enviroment2 = enviroment2;this._enviroment3 = enviroment3;this._enviroment4 = enviroment4;
            this._swtichToFastMode = swtichToFastMode;this._styles = styles;this._views = views;this._atmospheres = atmospheres;this._effects = effects;this._enviroments = enviroments;this._exitHistory = exitHistory;this._collectionTitle = collectionTitle;
            
            this._promptToolTip = promptToolTip;this._magicBarToolTip = magicBarToolTip;this._easyModeImageToolTip = easyModeImageToolTip;this._tutorial = tutorial;this._clickImage = clickImage;
            this._clickHistory = clickHistory;this._inputImageToolTip = inputImageToolTip;this._likeOptionToolTip = likeOptionToolTip;this._catchToolTip = catchToolTip;this._startToolTip = startToolTip;
            this._switchImageSize = switchImageSize;this._clickCollection = clickCollection;

            // Arrays are stored by reference, not copied. Both static configs hold the very same
            // advanced arrays, so changing an element through one config changes it for the other
            // too.
            this._easyModePrompts = easyModePrompts;this._advanceModeStylePrompts = advanceModeStylePrompts;this._advanceModeViewPrompts = advanceModeViewPrompts;
            this._advanceModeAtmospherePrompts = advanceModeAtmospherePrompts;this._advanceModeEffectsPrompts = advanceModeEffecPrompts;this._advanceModeEnviromentPrompts = advanceModeEnviromentPrompts;

            // This comes before title on purpose, so every text is in place before the title is
            // built.
            this._easyModeSelectionNull = easyModeSelectionNull;

            // The title is fixed at construction, for example "Archi AI 0.1.9", and only changes
            // later if title is set directly.
            this.title = "Archi AI " + currentVersion.ToString();
        }
        
        
    }
    /// <summary>
    /// Prebuilt English and Chinese text sets; the advanced prompts are shared English arrays, so
    /// both languages send the same English prompt text.
    /// </summary>
    public static class TextConfigInitial
    {
        /// <summary>
        /// These six prompts follow the Chinese fast-mode labels in order: office, park feature,
        /// school, traffic hub, office park, residential.
        /// </summary>
        private static readonly string[] chineseEasyModePrompt = new string[]
        {
            "地面上的办公楼，背景有许多人，(带顶篷的建筑入口：1.2），（闪亮金属和大量反射玻璃的建筑：1.1），温暖的灯光，（逼真的渲染：1.1）柔和的光线，阳光明媚的天气，设计与自然之间的动态关系",
            "骨架结构和更轻的纤维和丝绸营造出轻盈和开放感的正弦艺术，螺旋楼梯、柔和的边界和轻盈的织物等短暂材料将街道层转变为空灵的环境，动态空间和空间编排，许多孩子在其中玩耍，雾气弥漫，史诗般的光线，与景观无缝融合",
            "池水与池水的倒影在地前面，学校的设计风格与发光的金属错综复杂的细节在海边，阳光明媚，令人愉快和欢迎的氛围明亮而清晰，许多学生在背景中，校园的氛围非常活泼，逼真的渲染，史诗般的光",
            "金属玻璃和金属的城市建筑营造出未来感，城市中的地铁调度中心，鸟瞰图",
            "现代建筑办公园区的鸟瞰图，建筑正面有许多窗户，流线型建筑，很多汽车和人，由扎哈设计，福斯特，被城市道路包围",
            "建筑营造出明亮和开放的感觉，前景中有很多人，概念设计，温暖的灯光，（逼真渲染：1.1）柔和的光线，晴天，设计与自然之间的动态关系"
        };
        /// <summary>
        /// These six prompts pair by index with the English fast-mode labels.
        /// </summary>
        private static readonly string[] englishEasrModePrompts = new string[]
        {
                    "office building on the ground with many people in the background,( building entrance with canopy: 1.2), (architecture with shinny metal and a lot of reflect glass: 1.1), warm lighting,(realistic rendering: 1.1) with soft light, sunny day, dynamic relationship between design and nature",
                    "Sine insturation art with skeleton structure and lighter fiber and silk creating a sense of lightness and openness, spiral stair, ephemeral materials such as soft boundaries and lightweight fabrics transforms the street level into ethereal environments, dynamic space and spatial choreographies, many children playing in it, foggy atmosphere,epic light, seamlessly blend with the landscape",
                    "water with pool reflection in the fore ground, the school design style with light shine metal intricate detail seaside , sunny, pleasant and welcome atmosphere bright and clear, many students in the background, The atmosphere of the campus is very lively, realistic rendering, epic light",
                    "architecture in city with matal glass and metal creating a sense of futuristic , Metro dispatch center in the city, aerial view",
                    "Aerial view of an office park with modern architecture, many windows on building facade, streamlined building, lots of cars and people,designed by zaha,foster,Surrounded by city roads",
                    "architecture creating a sense of lightness and openness, many people in the fore ground, concept design, warm lighting,(realistic rendering:1.1) with soft light, sunny day, dynamic relationship between design and nature"
        };
        /// <summary>
        /// The order matches the style labels Common, Creative, Rough, Classical, Cyberpunk and
        /// Ecological.
        /// </summary>
        private static readonly string[] advanceModeStylePrompts = new string[]
                {
                    "architecture creating a sense of lightness and openness",
                    "modern architecture with intricate detail in the style of streamlined forms,masterpiece,concept design",
                    "architecture with intricate detail creating a sense of retro traditional and elegant, deamming landscape, A Chinese traditional architecture, featuring simple yet elegant lines and traditional roof design, set against a serene natural environment, creating a sense of harmony and balance. The building's design is steeped in Chinese culture and tradition, drawing from traditional building materials and techniques. The image will be rendered realistically, with soft, natural lighting to accentuate the building's intricate wooden details and the natural beauty of the surroundings. Rendered with a high-quality rendering engine and a naturalistic camera lens, emphasizing the building's connection to nature and the importance of balance and harmony.",
                    "The materials of this building exude a raw, rough atmosphere, as if they were mined directly from nature, without any finishing and processing, real and rough, natural and powerful.",
                    "(epic elegant architecture:1.1), neon-lit city at night, Elegant and sleek futurism architecture with soft, flowing lines and asymmetrical shapes, situated in the midst of a bustling,a sense of calm amidst the chaos, conveying a mood of sophistication and wonder, Digital art, created with a 3D modeling software with a focus on lighting and shadow effects,cyberpunk",
                    "organic architecture creating a sense of futuristic, solarpunk, blend with natural ecosystem, lush oasis, foliage, biomorphic, concept render, rule of thirds,  UE5 rendering with Cinematic lighting"
                };
        /// <summary>
        /// Index 0 pairs with the human view and index 1 with the bird's-eye view.
        /// </summary>
        private static readonly string[] advanceModeViewPrompts = new string[]
        {
                    "street view",
                    "aerial view"
        };
        /// <summary>
        /// The ten entries pair in order with the atmosphere labels from Night to Tropical.
        /// </summary>
        private static readonly string[] advanceModeAtmospherePrompts = new string[]
        {
                    "night scene with cinematic lighting, lit on",
                    "sunny day scene",
                    "rain rainny atmosphere with water on the ground",
                    "misty, foggy atmosphere",
                    "wrapped atmosphere, cozy atmosphere",
                    "dynamic relationship between design and nature, Coexistence with nature",
                    "Dreaming,seamlessness fluid materiality and spaces , dynamic space and spatial choreographies, dreaming and ethereal elegant space",
                    "pleasant and welcome atmosphere bright and clear",
                    "frozen, in snowing helsinki winter",
                    "in summer sunny day, atmosphere with dense plants in background"
        };
        /// <summary>
        /// The two entries pair with Realistic and Render.
        /// </summary>
        private static readonly string[] advanceModeEffectPrompts = new string[]
        {
                    "realistic photo with nature light",
                    "UE5 rendering",
        };
        /// <summary>
        /// The order matches the Crowd, Plants, Water and Square labels; the ":1.5" suffix is part
        /// of the prompt text.
        /// </summary>
        private static readonly string[] advanceModeEnviromentPrompts = new string[]
        {
                    "many people in the fore ground",
                    "with landscape in the fore ground",
                    "water with reflection in the fore ground:1.5",
                    "plaza with many people"
        };
        /// <summary>
        /// Static initialisers run in declaration order, so the prompt arrays declared above are
        /// already set when these configs are built.
        /// </summary>
        public static TextConfig EnglishTextConfig = new TextConfig
        (
            "Start Generating",
            "Catch",
            "Like",
            "Collection",
            "History",
            "Community",
            "Fast Mode",
            "Office Building",
            "Opusculum",
            "School",
            "Traffic Hub",
            "Building Park",
            "Residential",
            "Switch To Advance Mode",
            "Click the Image above to get prompts",
            "Common",
            "Creative",
            "Rough",
            "Classical",
            "Cyberpunk",
            "Ecological",
            "Human View",
            "Brid View",
            "Night",
            "Sunny",
            "Rainy",
            "Foggy",
            "Ease",
            "Natural",
            "Fantasy",
            "Clean",
            "Winter",
            "Tropical",
            "Realistic",
            "Render",
            "Crowd",
            "Plants",
            "Water",
            "Square",
            "Switch To Easy Mode",
            "styles",
            "views",
            "atmospheres",
            "effects",
            "enviroments",
            "Exit",
            "Image Collection",
            "Custom prompts not used yet",
            "Not used yet",
            "Click Image for Pre-maded dish",
            "Click to see the tutorial",
            "Click to magnify Image",
            "Clcik to browse history",
            "Click the pre-maded dish on the left",
            "Collect the generated Image",
            "Click to catch Image in Rhino",
            "Click to start generating random rendered Image",
            "Switch Image size",
            "Click to browse collection",
            englishEasrModePrompts,
            advanceModeStylePrompts,
            advanceModeViewPrompts,
            advanceModeAtmospherePrompts,
            advanceModeEffectPrompts,
            advanceModeEnviromentPrompts,
            "Please click the pre-maded dish befor generating"
        );
        /// <summary>
        /// Chinese interface set; ShowData uses it by default.
        /// </summary>
        public static TextConfig ChineseTextConfig = new TextConfig
        (
            "开始生成",
            "捕捉",
            "收藏",
            "收藏栏",
            "历史记录",
            "加入社群",
            "快速入门指南",
            "办公楼",
            "公园小品",
            "学校",
            "交通枢纽",
            "办公园区",
            "住宅",
            "切换至高级模式",
            "请点击上方图片生成咒语",
            "通用风格",
            "创意风格",
            "粗野风格",
            "古典风格",
            "赛博朋克", 
            "生态风格",
            "人视角", 
            "鸟瞰视角", 
            "夜景氛围",
            "晴朗氛围", 
            "雨天氛围",  
            "雾气弥漫",  
            "舒适温暖", 
            "自然和谐", 
            "梦幻氛围", 
            "干净明亮", 
            "冬季氛围", 
            "热带氛围",  
            "真实质感", 
            "渲染质感",  
            "人群", 
            "绿地",  
            "水景", 
            "广场", 
            "切换至简易模式",
             "建筑风格",
            "建筑视角",
            "场景氛围",
            "生成效果",
            "建筑配景",
            "退出",
            "图片收藏夹",
            "暂不支持自定义咒语",
            "本功能暂未开放",
            "请点击图片，尝试预制菜",
            "点击显示指南",
            "点击放大图片",
            "点击浏览生成记录",
            "请点击左侧预制菜",
            "点击收藏生成的图片",
            "点击按钮在Rhino中截图",
            "点击开始生成随机渲染图片",
            "切换图片大小",
            "点击浏览收藏夹",
            chineseEasyModePrompt,
            advanceModeStylePrompts,
            advanceModeViewPrompts,
            advanceModeAtmospherePrompts,
            advanceModeEffectPrompts,
            advanceModeEnviromentPrompts,
            "请先点击左侧预制菜再生成"
        );

    }
}
