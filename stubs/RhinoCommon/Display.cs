// Stand-in for Rhino (the CAD host, not rebuilt): views and display modes. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Rhino.Display
{
    public class RhinoView
    {
        /// <summary>
        /// A blank bitmap of the asked size.
        /// </summary>
        public Bitmap CaptureToBitmap(Size size)
        {
            return new Bitmap(size.Width, size.Height);
        }

        /// <summary>
        /// The display mode is ignored, so the bitmap is as blank as the one-argument form; Rhino
        /// instead captures the view drawn in that mode.
        /// </summary>
        public Bitmap CaptureToBitmap(Size size, DisplayModeDescription mode)
        {
            return CaptureToBitmap(size);
        }
    }

    public class DisplayModeDescription
    {
        private static readonly List<DisplayModeDescription> modes = new List<DisplayModeDescription>();

        public Guid Id { get; } = Guid.NewGuid();
        public string EnglishName { get; private set; }
        public DisplayPipelineAttributes DisplayAttributes { get; } = new DisplayPipelineAttributes();

        public static Guid AddDisplayMode(string name)
        {
            var mode = new DisplayModeDescription { EnglishName = name };
            modes.Add(mode);
            return mode.Id;
        }

        /// <summary>
        /// The first mode added under that name, or null.
        /// </summary>
        public static DisplayModeDescription FindByName(string englishName)
        {
            return modes.Find(m => m.EnglishName == englishName);
        }
    }

    public class DisplayPipelineAttributes
    {
        private Color fill;

        public bool CastShadows { get; set; }
        public bool ShadingEnabled { get; set; }
        public bool ShowCurves { get; set; }
        public bool ShowText { get; set; }
        public bool ShowPointClouds { get; set; }
        public bool ShowSurfaceEdges { get; set; }
        public bool ShowIsoCurves { get; set; }
        public ViewDisplayAttributes ViewSpecificAttributes { get; } = new ViewDisplayAttributes();

        public void SetFill(Color color)
        {
            fill = color;
        }

        public class ViewDisplayAttributes
        {
            public bool UseDocumentGrid { get; set; }
            public bool DrawGrid { get; set; }
            public bool DrawGridAxes { get; set; }
            public bool DrawWorldAxes { get; set; }
        }
    }
}
