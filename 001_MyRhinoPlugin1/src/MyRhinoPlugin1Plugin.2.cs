using Rhino.PlugIns;

namespace MyRhinoPlugin1
{
    public partial class MyRhinoPlugin1Plugin : Rhino.PlugIns.PlugIn
    {
        /// <summary>
        /// The host constructs this once on load; storing it in Instance gives other code a handle.
        /// </summary>
        public MyRhinoPlugin1Plugin()
        {
            Instance = this;
        }
    }
}
