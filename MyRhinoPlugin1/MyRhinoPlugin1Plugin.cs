/*
 * Defines the Rhino plug-in class, which stores each newly constructed object in the static
 * Instance property.
 */
namespace MyRhinoPlugin1
{
    public partial class MyRhinoPlugin1Plugin : Rhino.PlugIns.PlugIn
    {
        public MyRhinoPlugin1Plugin()
        {
            Instance = this;
        }

        public static MyRhinoPlugin1Plugin Instance { get; private set; }
    }
}
