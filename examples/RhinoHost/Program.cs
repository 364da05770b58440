// Plays Rhino's part for the Archi AI plug-in, and no more: creates the plug-in and its commands
// as Rhino does when it loads the assembly, then runs the command a user would type.
using System;
using Rhino;

namespace RhinoHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // The window's code reads Application.Current, so the plug-in's own App comes first.
            var app = new norvelio.App();
            new MyRhinoPlugin1.MyRhinoPlugin1Plugin();
            new MyRhinoPlugin1.MyRhinoPlugin1Command();
            new norvelio.SampleCsDockbarCommand();

            if (!RhinoApp.RunScript(args.Length > 0 ? args[0] : "ARCHIAI", true))
                return 1;
            // Runs until the last window is closed.
            return app.Run();
        }
    }
}
