/*
 * Handles clicks on architectural style selection controls: it checks the control's fields on a
 * background task and, when they are filled in, passes the control to
 * UIFunction.AdvanceModeStyleSelect.
 */
namespace norvelio.ViewModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using norvelio.MyControler;
using norvelio.PublicFunction;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.ComponentModel;
using Rhino;
using System.Windows;

public partial class AdvanceModeStyle_ViewModel : ObservableObject// 不使用Prism框架
{


    // 在类级别定义 RelayCommand 实例
    private RelayCommand advanceModeStyleSelect;
    [RelayCommand]
    private async Task AdvanceModeStyleSelect(AdvanceModeStyleSelection advanceModeStyleSelection)
    {
        RhinoApp.WriteLine("hello");
        await Task.Run(() =>
        {
            // An Index of -99, or a Text or FakePrompt still equal to the fixed string shown,
            // makes the command show a message naming the control and return without calling
            // UIFunction.
            if (advanceModeStyleSelection.Index == -99||advanceModeStyleSelection.Text=="建筑风格"||advanceModeStyleSelection.FakePrompt=="建筑风格")
            {
                MessageBox.Show(advanceModeStyleSelection.Name+"有依赖属性未赋值");
                return;
            }
            Ioc.Default.GetService<UIFunction>().AdvanceModeStyleSelect(advanceModeStyleSelection);
        });
    }
}
