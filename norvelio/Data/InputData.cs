/*
 * Carries the user's generation input as settable properties with simple defaults: the prompt, the
 * image size, two images, the chosen layer names and the advanced-mode picks.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace norvelio.Data
{
    public class InputData
    {
        /// <summary>
        /// 用户输入的提示词。
        /// </summary>
        public string realPrompt { get; set; }
        /// <summary>
        /// 图像宽度。
        /// </summary>
        public int imageWidth { get; set; }
        /// <summary>
        /// 图像高度。
        /// </summary>
        public int imageHeight { get; set; }

        /// <summary>
        /// These two images have no initializer, so they stay null until assigned.
        /// </summary>
        public BitmapImage leftImage { get; set; }
        public BitmapImage rightImage { get; set; }

        /// <summary>
        /// 选中的建筑图层。
        /// </summary>
        public string buildingLayer { get; set; }
        /// <summary>
        /// 选中的路径图层。
        /// </summary>
        public string pathLayer { get; set; }
        /// <summary>
        /// 选中的树木图层。
        /// </summary>
        public string treeLayer { get; set; }
        /// <summary>
        /// 选中的地面图层。
        /// </summary>
        public string floorLayer { get; set; }
        /// <summary>
        /// 高级模式下，用户选择的参数
        /// </summary>
        public int advanceModeStyleSelectionIndex { get; set; } = -1;
        /// <summary>
        /// Single-choice picks start at -1, outside any zero-based index, until a selection is
        /// stored.
        /// </summary>
        public int advanceModeViewSelectionIndex { get; set; } = -1;
        /// <summary>
        /// Multi-choice picks map an option index to an on/off flag, so several options can be set
        /// at once; the dictionary starts empty.
        /// </summary>
        public Dictionary<int, bool> advanceModeAtmosphereSelectionIndex { get; set; } = new Dictionary<int, bool>();
        public int advanceModeEffectSelectionIndex { get; set; } = -1;
        public Dictionary<int, bool> advanceModeEnviromentSelectionIndex { get; set; } = new Dictionary<int, bool>();

        /// <summary>
        /// 所有可用的图层列表。
        /// </summary>
        public List<string> allLayers { get; set; } = new List<string> { "1", "2", "3", "4" };

    }
}
