/*
 * Holds process-wide registries of advanced-mode selection controls, one dictionary per selection
 * kind, each keyed by the control's Index.
 */
using System.Collections.Generic;
using norvelio.MyControler;

namespace norvelio.PublicFunction
{
    public static class UIControls
    {
        /// <summary>
        /// The dictionaries are static, so every view model and window reads and writes the same
        /// instances for as long as the process runs.
        /// </summary>
        public static Dictionary<int, AdvanceModeStyleSelection> AdvanceModeStyleSelections { get; set; } = new Dictionary<int, MyControler.AdvanceModeStyleSelection>();

        public static Dictionary<int, AdvanceModeCommonSelection> AdvanceModeViewSelections { get; set; } = new Dictionary<int, MyControler.AdvanceModeCommonSelection>();

        public static Dictionary<int, AdvanceModeCommonSelection> AdvanceModeAtmosphereSelections { get; set; } = new Dictionary<int, MyControler.AdvanceModeCommonSelection>();
        public static Dictionary<int, AdvanceModeCommonSelection> AdvanceModeEffectSelections { get; set; } = new Dictionary<int, MyControler.AdvanceModeCommonSelection>();
        public static Dictionary<int, AdvanceModeCommonSelection> AdvanceModeEnviromentSelections { get; set; } = new Dictionary<int, MyControler.AdvanceModeCommonSelection>();


    }
}
