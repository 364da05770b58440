/*
 * Applies advance-mode selection clicks by restyling the clicked option and the previously chosen
 * one, editing the prompt string in ShowData and updating selection state in InputData.
 * Single-choice categories (view, effect and style) keep one index, with -1 for none, and clicking
 * the chosen option again clears it. Multi-choice categories (atmosphere and environment) keep a
 * bool for each option Index and flip it. The prompt grows by appending each chosen control's
 * fragment and shrinks through string.Replace. After every change, the full prompt is written to
 * the Rhino command line.
 */
using norvelio.Data;
using norvelio.MyControler;
using CommunityToolkit.Mvvm.DependencyInjection;
using Rhino;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace norvelio.PublicFunction
{
    public class UIFunction
    {

        /// <summary>
        /// Both services are resolved once, when UIFunction is constructed, and every method below
        /// works on these two references.
        /// </summary>
        ShowData showData = Ioc.Default.GetService<ShowData>();
        InputData inputData = Ioc.Default.GetService<InputData>();

        /// <summary>
        /// If the prompt still holds the placeholder tips text, it is emptied first so that a
        /// fragment is not appended to the placeholder.
        /// </summary>
        private void FakePromptClear()
        {
            if (showData.fakePrompt == showData.myTextConfig._promptTips)
                showData.fakePrompt = "";
        }
        /// <summary>
        /// A vertical gradient, with x fixed at .5, from the darker green at y .16 to the lighter
        /// green at the bottom; it becomes the border of the chosen style.
        /// </summary>
        public LinearGradientBrush SetLinearGradient()
        {
            //定义渐变画刷
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush();
            //渐变起点
            linearGradientBrush.StartPoint = new Point(.5, .16);
            //渐变结束点
            linearGradientBrush.EndPoint = new Point(.5, 1);
            //画刷增加起点颜色
            linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(106, 194, 172), 0));
            //画刷增加其它颜色
            linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(166, 255, 203), 1));

            return linearGradientBrush;
        }
        /// <summary>
        /// The underline for a chosen option: a horizontal gradient fading to white, with thickness
        /// 2 taken relative to the font's recommended underline thickness and a pen offset of 3.
        /// </summary>
        private TextDecorationCollection SetLinearGradientUnderline()
        {
            var decoration = new TextDecoration();
            var pen = new Pen();
            pen.Brush = new LinearGradientBrush(
                (Color)ColorConverter.ConvertFromString("#A6FFCB"),
                (Color)ColorConverter.ConvertFromString("#FFFFFF"),
                new System.Windows.Point(0, 0), new System.Windows.Point(1, 0));
            pen.Thickness = 2;
            decoration.Pen = pen;
            decoration.PenThicknessUnit = TextDecorationUnit.FontRecommended;
            decoration.PenOffset = 3;
            var decorations = new TextDecorationCollection();
            decorations.Add(decoration);
            return decorations;
        }
        /// <summary>
        /// The same decoration shape with a transparent brush and no offset, so a deselected option
        /// keeps a decoration that cannot be seen.
        /// </summary>
        private TextDecorationCollection SetLinearNone()
        {
            var decoration = new TextDecoration();
            var pen = new Pen();
            pen.Brush = new LinearGradientBrush(
                (Color)ColorConverter.ConvertFromString("#0000"),
                (Color)ColorConverter.ConvertFromString("#0000"),
                new System.Windows.Point(0, 0), new System.Windows.Point(1, 0));
            pen.Thickness = 2;
            decoration.Pen = pen;
            decoration.PenThicknessUnit = TextDecorationUnit.FontRecommended;
            var decorations = new TextDecorationCollection();
            decorations.Add(decoration);
            return decorations;
        }
        /// <summary>
        /// selectionIndex is the currently chosen Index passed by value, which is why the final
        /// update writes to inputData directly. Trace: with 2 chosen, clicking 5 highlights 5, dims
        /// 2, adds 5's fragment, removes 2's and sets the index to 5. Clicking 5 again highlights
        /// it and then dims it below, because it is also the chosen entry; its fragment is removed
        /// and the index becomes -1.
        /// </summary>
        private void AdvanceModeSingleSelection(AdvanceModeCommonSelection advanceModeCommonSelection, Dictionary<int, AdvanceModeCommonSelection> advanceModeCommonSelections, int selectionIndex)
        {
            FakePromptClear();
            advanceModeCommonSelection.advanceModeCommonSelection_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F1F2F2"));
            advanceModeCommonSelection.advanceModeCommonSelection_Text.TextDecorations = SetLinearGradientUnderline();

            // Runs after the highlight, so when the clicked control is the chosen one the dimming
            // wins and the click acts as a deselect.
            if (advanceModeCommonSelections.ContainsKey(selectionIndex))
            {
                advanceModeCommonSelections[selectionIndex].advanceModeCommonSelection_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#AFAFAF"));
                advanceModeCommonSelections[selectionIndex].advanceModeCommonSelection_Text.TextDecorations = SetLinearNone();
            }
            if (selectionIndex != advanceModeCommonSelection.Index)
            {
                // Replace removes every occurrence of the old fragment, not just the first one.
                showData.fakePrompt += advanceModeCommonSelection.FakePrompt;
                if (advanceModeCommonSelections.ContainsKey(selectionIndex))
                    showData.fakePrompt = showData.fakePrompt.Replace(advanceModeCommonSelections[selectionIndex].FakePrompt, "");

            }
            else
            {
                showData.fakePrompt = showData.fakePrompt.Replace(advanceModeCommonSelection.FakePrompt, "");

            }

            // Only view and effect store their index here; any other category passed in leaves
            // InputData unchanged.
            switch (advanceModeCommonSelection.selectionType)
            {
                case AdvanceModeCommonSelection.SelectionType.view:
                    if (inputData.advanceModeViewSelectionIndex != advanceModeCommonSelection.Index)
                        inputData.advanceModeViewSelectionIndex = advanceModeCommonSelection.Index;
                    else
                        inputData.advanceModeViewSelectionIndex = -1;
                    break;
                case AdvanceModeCommonSelection.SelectionType.effect:
                    if (inputData.advanceModeEffectSelectionIndex != advanceModeCommonSelection.Index)
                        inputData.advanceModeEffectSelectionIndex = advanceModeCommonSelection.Index;
                    else
                        inputData.advanceModeEffectSelectionIndex = -1;
                    break;
            }
            RhinoApp.WriteLine(showData.fakePrompt);
        }
        /// <summary>
        /// selectionIndex maps each option Index to whether that option is on, and the control's
        /// Index must be a key or the lookup throws. The state is read before the switch flips it:
        /// off leads to highlight and append, on leads to dim and remove.
        /// </summary>
        private void AdvanceModeMultiSelection(AdvanceModeCommonSelection advanceModeCommonSelection, Dictionary<int, bool> selectionIndex)
        {
            FakePromptClear();
            if (!selectionIndex[advanceModeCommonSelection.Index])
            {
                advanceModeCommonSelection.advanceModeCommonSelection_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F1F2F2"));
                advanceModeCommonSelection.advanceModeCommonSelection_Text.TextDecorations = SetLinearGradientUnderline();
            }
            else
            {
                advanceModeCommonSelection.advanceModeCommonSelection_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#AFAFAF"));
                advanceModeCommonSelection.advanceModeCommonSelection_Text.TextDecorations = SetLinearNone();
            }
            if (selectionIndex[advanceModeCommonSelection.Index])
                showData.fakePrompt = showData.fakePrompt.Replace(advanceModeCommonSelection.FakePrompt, "");
            else
                showData.fakePrompt += advanceModeCommonSelection.FakePrompt;

            // The callers pass these same InputData dictionaries as selectionIndex, so this flip
            // is the state the next click reads.
            switch (advanceModeCommonSelection.selectionType)
            {
                case AdvanceModeCommonSelection.SelectionType.atmosphere:
                    inputData.advanceModeAtmosphereSelectionIndex[advanceModeCommonSelection.Index] = !inputData.advanceModeAtmosphereSelectionIndex[advanceModeCommonSelection.Index];
                    break;
                case AdvanceModeCommonSelection.SelectionType.enviroment:
                    inputData.advanceModeEnviromentSelectionIndex[advanceModeCommonSelection.Index] = !inputData.advanceModeEnviromentSelectionIndex[advanceModeCommonSelection.Index];
                    break;
                    
            }

            RhinoApp.WriteLine(showData.fakePrompt);

        }

        /// <summary>
        /// Follows the single-choice pattern for image style options, using the static registry. A
        /// chosen style gets button opacity 1, a gradient border and dark text on a light
        /// background; a dropped style gets 0.5, a transparent border and light text on a
        /// transparent background.
        /// </summary>
        public void AdvanceModeStyleSelect(AdvanceModeStyleSelection advanceModeStyleSelection)
        {

            FakePromptClear();
            advanceModeStyleSelection.advanceModeStyle_Button.Opacity = 1;
            advanceModeStyleSelection.advanceModeStyle_Button.BorderBrush = SetLinearGradient();
            advanceModeStyleSelection.advanceModeStyle_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#418784"));
            advanceModeStyleSelection.advanceModeStyle_Text.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F1F2F2"));
            if (UIControls.AdvanceModeStyleSelections.ContainsKey(inputData.advanceModeStyleSelectionIndex))
            {
                UIControls.AdvanceModeStyleSelections[inputData.advanceModeStyleSelectionIndex].advanceModeStyle_Button.Opacity = 0.5;
                UIControls.AdvanceModeStyleSelections[inputData.advanceModeStyleSelectionIndex].advanceModeStyle_Button.BorderBrush = Brushes.Transparent;
                UIControls.AdvanceModeStyleSelections[inputData.advanceModeStyleSelectionIndex].advanceModeStyle_Text.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F1F2F2"));
                UIControls.AdvanceModeStyleSelections[inputData.advanceModeStyleSelectionIndex].advanceModeStyle_Text.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0000"));
            }
            // Compares against the old index, so the index update below has to come after this
            // prompt edit.
            if (inputData.advanceModeStyleSelectionIndex != advanceModeStyleSelection.Index)
            {
                showData.fakePrompt += advanceModeStyleSelection.FakePrompt;
                if (UIControls.AdvanceModeStyleSelections.ContainsKey(inputData.advanceModeStyleSelectionIndex))
                    showData.fakePrompt = showData.fakePrompt.Replace(UIControls.AdvanceModeStyleSelections[inputData.advanceModeStyleSelectionIndex].FakePrompt, "");

            }
            else
            {
                showData.fakePrompt = showData.fakePrompt.Replace(advanceModeStyleSelection.FakePrompt, "");

            }
            if (inputData.advanceModeStyleSelectionIndex != advanceModeStyleSelection.Index)
                inputData.advanceModeStyleSelectionIndex = advanceModeStyleSelection.Index;
            else
                inputData.advanceModeStyleSelectionIndex = -1;

            RhinoApp.WriteLine(showData.fakePrompt);
        }

        /// <summary>
        /// View and effect pass their control registry and a copy of the current index; the stored
        /// index is updated inside AdvanceModeSingleSelection.
        /// </summary>
        public void AdvanceModeViewSelect(AdvanceModeCommonSelection advanceModeCommonSelection)
        {
            AdvanceModeSingleSelection(advanceModeCommonSelection, UIControls.AdvanceModeViewSelections, inputData.advanceModeViewSelectionIndex);

        }
        /// <summary>
        /// Atmosphere and environment pass their on/off dictionary, which AdvanceModeMultiSelection
        /// both reads and flips.
        /// </summary>
        public void AdvanceModeAtmosphereSelect(AdvanceModeCommonSelection advanceModeCommonSelection)
        {
            AdvanceModeMultiSelection(advanceModeCommonSelection, inputData.advanceModeAtmosphereSelectionIndex);

        }
        public void AdvanceModeEffectSelect(AdvanceModeCommonSelection advanceModeCommonSelection)
        {
            AdvanceModeSingleSelection(advanceModeCommonSelection, UIControls.AdvanceModeEffectSelections, inputData.advanceModeEffectSelectionIndex);

        }
        public void AdvanceModeEnviromentSelect(AdvanceModeCommonSelection advanceModeCommonSelection)
        {
            AdvanceModeMultiSelection(advanceModeCommonSelection, inputData.advanceModeEnviromentSelectionIndex);

        }

    }
}
