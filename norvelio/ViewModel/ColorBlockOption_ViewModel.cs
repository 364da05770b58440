/*
 * Produces a flat colour-block image of the active Rhino view from the layers chosen in the shared
 * InputData. GenerateColorBlock paints the objects on each chosen layer with a fixed colour and
 * hides every other named layer. It then captures the view through a shadowless, gridless display
 * mode and stores the result in InputData.rightImage and in the static bitmaptosend. After raising
 * the static BitmapChanged event it restores each layer's visibility and each object's colour. The
 * events and bitmaptosend are static, so listeners subscribe without holding a view model
 * instance.
 */
using norvelio.Data;
using Rhino;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Drawing;
using Rhino.Display;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using Rhino.DocObjects;
using System.Linq;
using norvelio.PublicFunction;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace norvelio.ViewModel
{
    public class ColorBlockOption_ViewModel : ObservableObject
    {
        // 定义一个事件
        public static event EventHandler BitmapChanged;
        /// <summary>
        /// Raised through ExitcolorBlockCommand; the sender is always null because the event is
        /// static.
        /// </summary>
        public static event EventHandler ExitcolorBlock;
        // 要发送的位图
        public static System.Windows.Media.Imaging.BitmapImage bitmaptosend;

        // 触发事件的方法
        public static void OnBitmapChanged()
        {
            BitmapChanged?.Invoke(null, EventArgs.Empty);
        }
        public static void OnExitcolorBlock()
        {
            ExitcolorBlock?.Invoke(null, EventArgs.Empty);
        }


        /// <summary>
        /// Both commands are set once in the constructor and bound from the view.
        /// </summary>
        public ICommand GenerateColorBlockCommand { get; private set; }
        public ICommand ExitcolorBlockCommand { get; private set; }
        private InputData inputData;
        public InputData InputData
        {
            get { return inputData; }
            set { inputData = value; }
        }
        public ColorBlockOption_ViewModel()
        {
            // 从 IoC 容器获取 InputData 实例
            inputData = Ioc.Default.GetService<InputData>();

             //初始化命令
            GenerateColorBlockCommand = new RelayCommand(GenerateColorBlock);
            // The exit command only raises the static ExitcolorBlock event; handling it is up to
            // the subscribers.
            ExitcolorBlockCommand = new RelayCommand(OnExitcolorBlock);

        }



        public void GenerateColorBlock()
        {
            // A building layer is required; without one a message is shown and no display mode,
            // object or layer is touched.
            if(inputData.buildingLayer!=null) { 
            // The default capture is 800 by 400 pixels; size index 1 switches it to a 400 by 400
            // square.
            Size size = new Size(800, 400);
            if (GetSizeIndex() == 1)
            {
                size = new Size(400, 400);
            }

            // The mode is found again by its name, so its settings are applied to whatever mode is
            // named "myMode".
            DisplayModeDescription.AddDisplayMode("myMode");

            var colormode = DisplayModeDescription.FindByName("myMode");
            // Shadows, grid and axes are turned off so that the capture holds only flat filled
            // shapes.
            colormode.DisplayAttributes.CastShadows = false;
            colormode.DisplayAttributes.ShadingEnabled = true;
            colormode.DisplayAttributes.ViewSpecificAttributes.UseDocumentGrid = false;
            colormode.DisplayAttributes.ViewSpecificAttributes.DrawGrid = false;
            colormode.DisplayAttributes.ViewSpecificAttributes.DrawGridAxes = false;
            colormode.DisplayAttributes.ViewSpecificAttributes.DrawWorldAxes = false;

            // 隐藏曲面的线和面
            colormode.DisplayAttributes.ShowCurves = false;
            colormode.DisplayAttributes.ShowText = false;
            colormode.DisplayAttributes.ShowPointClouds = false;
            colormode.DisplayAttributes.ShowSurfaceEdges = false;
            colormode.DisplayAttributes.ShowIsoCurves = false;
            colormode.DisplayAttributes.ShowCurves = false;

            //背景颜色
            colormode.DisplayAttributes.SetFill(Color.FromArgb(6, 230, 230));
            // 指定颜色 颜色值 注意根据图层名称确认
            Dictionary<string, Color> colorPairs = new Dictionary<string, Color>();
            // colorPairs is keyed by layer name, and Add throws on a duplicate key. For that
            // reason each later layer is checked against the earlier ones and is rejected if its
            // name matches.
            colorPairs.Add(inputData.buildingLayer, Color.FromArgb(180, 120, 120));
            if (inputData.pathLayer != null)
            {
                if (inputData.pathLayer != inputData.buildingLayer)
                {
                    colorPairs.Add(inputData.pathLayer, Color.FromArgb(140, 140, 140));
                }
                else
                {
                    // A repeated layer name clears bitmaptosend and returns before any object
                    // colour or layer visibility is changed, so nothing needs restoring.
                    System.Windows.MessageBox.Show("出现重复项 请检查path图层");
                    bitmaptosend = null;
                    return;
                }

            }

            if (inputData.treeLayer != null)
            {
                if (inputData.treeLayer != inputData.buildingLayer && inputData.treeLayer != inputData.pathLayer)
                {
                    colorPairs.Add(inputData.treeLayer, Color.FromArgb(4, 200, 3));
                }
                else
                {
                    System.Windows.MessageBox.Show("出现重复项 请检查tree图层");
                    bitmaptosend = null;
                    return;
                }
            }

            if (inputData.floorLayer != null)
            {
                if (inputData.floorLayer != inputData.buildingLayer && inputData.floorLayer != inputData.pathLayer && inputData.floorLayer != inputData.treeLayer)
                {
                    colorPairs.Add(inputData.floorLayer, Color.FromArgb(80, 50, 50));
                }
                else
                {
                    System.Windows.MessageBox.Show("出现重复项 请检查floor图层");
                    bitmaptosend = null;
                    return;
                }
            }

            // Each object's original colour and colour source are saved by Id before they are
            // overwritten, so that the restore loop after the capture can put them back.
            var guidsAndColors = new Dictionary<Guid, Tuple<Color, Rhino.DocObjects.ObjectColorSource>>();
            for (int i = 0; i < colorPairs.Keys.Count; i++)
            {
                string layerName = colorPairs.Keys.ElementAt(i);
                Color color = colorPairs[layerName];
                // A layer with no objects may give null, and that layer is skipped.
                RhinoObject[] objects = RhinoDoc.ActiveDoc.Objects.FindByLayer(layerName);
                if (objects != null)
                {
                    for (int m = 0; m < objects.Length; m++)
                    {
                        Tuple<Color, Rhino.DocObjects.ObjectColorSource> colorsource = new Tuple<Color, Rhino.DocObjects.ObjectColorSource>(objects[m].Attributes.ObjectColor, objects[m].Attributes.ColorSource);
                        guidsAndColors[objects[m].Id] = colorsource;

                        // Non-hatch objects get their layer's fixed colour. ColorFromObject makes
                        // that colour take effect instead of the layer or material colour.
                        if (objects[m].ObjectType != ObjectType.Hatch)
                        {
                            objects[m].Attributes.ObjectColor = color;
                            objects[m].Attributes.ColorSource = Rhino.DocObjects.ObjectColorSource.ColorFromObject;
                            objects[m].CommitChanges();
                        }

                        else
                        {
                            // Hatches get ARGB (0, 255, 255, 255), which has zero alpha, so they
                            // add no colour block of their own.
                            objects[m].Attributes.ObjectColor = Color.FromArgb(0, 255, 255, 255);
                            objects[m].Attributes.ColorSource = Rhino.DocObjects.ObjectColorSource.ColorFromObject;
                            objects[m].CommitChanges();
                        }


                    }
                }
            }
            int index = RhinoDoc.ActiveDoc.Layers.Find(inputData.buildingLayer, true);
            // Making the building layer current first means the current layer is one of the layers
            // that stays visible.
            RhinoDoc.ActiveDoc.Layers.SetCurrentLayerIndex(index, true);
            // Only named layers are recorded and changed, keyed by name; the same map drives the
            // restore pass after the capture.
            Dictionary<string, bool> layervisibiledic = new Dictionary<string, bool>();
            foreach (Rhino.DocObjects.Layer layer in RhinoDoc.ActiveDoc.Layers)
            {
                if (layer.HasName)
                {
                    layervisibiledic[layer.Name] = layer.IsVisible;
                    // A layer stays visible only if its name equals one of the four chosen layer
                    // names; all other named layers are hidden for the capture.
                    if (layer.Name != inputData.buildingLayer && layer.Name != inputData.pathLayer && layer.Name != inputData.treeLayer && layer.Name != inputData.floorLayer)
                    {
                        layer.IsVisible = false;
                    }
                    else
                    {
                        layer.IsVisible = true;
                    }
                }
            }


            var view = RhinoDoc.ActiveDoc.Views.ActiveView;

            // The capture uses the chosen size and the colour-block display mode, and the user's
            // own display mode of the view is not changed.
            var bitmap = view.CaptureToBitmap(size, colormode);
            inputData.rightImage = CommonFunction.ToBitmapImage(bitmap);
            // bitmaptosend points at the same BitmapImage as rightImage, and the event is raised
            // only after both are set.
            bitmaptosend = inputData.rightImage;
            OnBitmapChanged();
            foreach (Rhino.DocObjects.Layer layer in RhinoDoc.ActiveDoc.Layers)
            {
                if (layer.HasName)
                {
                    // Only layers that were recorded before the capture get their earlier
                    // visibility back.
                    if (layervisibiledic.ContainsKey(layer.Name))
                    {
                        layer.IsVisible = layervisibiledic[layer.Name];

                    }
                }
            }


            // The restore pass finds the objects by layer again and looks each one up by Id in
            // guidsAndColors, putting back both the colour and the colour source.
            for (int i = 0; i < colorPairs.Keys.Count; i++)
            {
                string layerName = colorPairs.Keys.ElementAt(i);
                RhinoObject[] objects = RhinoDoc.ActiveDoc.Objects.FindByLayer(layerName);
                if (objects != null)
                {
                    for (int m = 0; m < objects.Length; m++)
                    {
                        Tuple<Color, Rhino.DocObjects.ObjectColorSource> colorsource = guidsAndColors[objects[m].Id];



                        objects[m].Attributes.ObjectColor = colorsource.Item1;
                        objects[m].Attributes.ColorSource = colorsource.Item2;
                        objects[m].CommitChanges();

                    }
                }
            }

            }
            else
            {
                System.Windows.MessageBox.Show("至少必须选择building图层");


            }

        }
        /// <summary>
        /// Returns MainWindow's static size index when the application's main window is a
        /// MainWindow, and 0 otherwise; 0 keeps the 800 by 400 capture.
        /// </summary>
        internal static int GetSizeIndex()
        {
            if (System.Windows.Application.Current.MainWindow is MainWindow)
            {
                return MainWindow.ImageSizeSelectionIndex;
            }
            return 0;
        }


    }

}
