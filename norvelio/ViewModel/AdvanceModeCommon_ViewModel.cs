/*
 * Registers advanced-mode common selection controls into the shared per-kind registries and
 * handles clicks on them by passing the control to the matching UIFunction method on a background
 * task. AddCommonSelection must run before a control can be found by its Index. For atmosphere and
 * environment controls it also records the Index with false in the shared InputData.
 */
namespace norvelio.ViewModel;

using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using norvelio.Data;
using norvelio.MyControler;
using norvelio.PublicFunction;
using CommunityToolkit.Mvvm.DependencyInjection;

public partial class AdvanceModeCommon_ViewModel : ObservableObject
{
    [ObservableProperty]
    private InputData inputData;
    public AdvanceModeCommon_ViewModel()
    {
        // InputData comes from the Ioc container, so this view model and the others that fetch it
        // there share one object.
        inputData = Ioc.Default.GetService<InputData>();
    }
    public void AddCommonSelection(AdvanceModeCommonSelection advanceModeCommonSelection)
    {
        // Controls whose type is noType, or whose Index is still -99, are ignored, so they never
        // reach any registry.
        if (advanceModeCommonSelection.selectionType != AdvanceModeCommonSelection.SelectionType.noType && advanceModeCommonSelection.Index!=-99)
        {
            var thisSelectionIndex = advanceModeCommonSelection.Index;
            switch (advanceModeCommonSelection.selectionType)
            {
                case AdvanceModeCommonSelection.SelectionType.view:
                    // Dictionary.Add throws when the key already exists, so two controls of the
                    // same kind must not share an Index.
                    UIControls.AdvanceModeViewSelections.Add(thisSelectionIndex, advanceModeCommonSelection);
                    break;
                case AdvanceModeCommonSelection.SelectionType.atmosphere:
                    UIControls.AdvanceModeAtmosphereSelections.Add(thisSelectionIndex, advanceModeCommonSelection);
                    // Only atmosphere and environment controls get a false entry in InputData;
                    // view and effect controls are tracked in the registry alone.
                    inputData.advanceModeAtmosphereSelectionIndex.Add(thisSelectionIndex, false);
                    break;
                case AdvanceModeCommonSelection.SelectionType.effect:
                    UIControls.AdvanceModeEffectSelections.Add(thisSelectionIndex, advanceModeCommonSelection);
                    break;
                case AdvanceModeCommonSelection.SelectionType.enviroment:
                    UIControls.AdvanceModeEnviromentSelections.Add(thisSelectionIndex, advanceModeCommonSelection);
                    inputData.advanceModeEnviromentSelectionIndex.Add(thisSelectionIndex, false);
                    break;
            }
        }

    }
    [RelayCommand]
    private async Task AdvanceModeCommonSelect(AdvanceModeCommonSelection advanceModeCommonSelection)
    {
        // The switch runs on a thread-pool thread; a noType control matches no case and the task
        // finishes without doing anything.
        await Task.Run(() =>
        {
            switch (advanceModeCommonSelection.selectionType)
            {

                case AdvanceModeCommonSelection.SelectionType.view:
                    Ioc.Default.GetService<UIFunction>().AdvanceModeViewSelect(advanceModeCommonSelection);
                    break;
                case AdvanceModeCommonSelection.SelectionType.atmosphere:                    
                    Ioc.Default.GetService<UIFunction>().AdvanceModeAtmosphereSelect(advanceModeCommonSelection);
                    break;
                case AdvanceModeCommonSelection.SelectionType.effect:
                    
                    Ioc.Default.GetService<UIFunction>().AdvanceModeEffectSelect(advanceModeCommonSelection);

                    break;
                case AdvanceModeCommonSelection.SelectionType.enviroment:                    
                    Ioc.Default.GetService<UIFunction>().AdvanceModeEnviromentSelect(advanceModeCommonSelection);

                    break;
            }
        });
    }
}
