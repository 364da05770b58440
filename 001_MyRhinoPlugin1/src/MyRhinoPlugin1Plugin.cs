using Rhino.PlugIns;

namespace MyRhinoPlugin1
{
    public partial class MyRhinoPlugin1Plugin : Rhino.PlugIns.PlugIn
    {
        public MyRhinoPlugin1Plugin()
        {
            // Rhino constructs the plug-in once; this exposes that instance through the static
            // property.
            Instance = this;
        }
    }
}
