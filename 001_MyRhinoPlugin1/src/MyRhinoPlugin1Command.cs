using Rhino;
using Rhino.Commands;

namespace MyRhinoPlugin1
{
    public partial class MyRhinoPlugin1Command : Command
    {
        public MyRhinoPlugin1Command()
        {
            Instance = this;
        }

        /// <summary>The command name as it appears on the Rhino command line.</summary>
        public override string EnglishName => "ARCHIAI";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Each run creates a new window and overwrites the field, so any earlier window stays
            // open but is no longer referenced here.
            dialog = new norvelio.MainWindow();
            dialog.Show();
            // Brings the window to the front.
            dialog.Activate();
            return Result.Success;
        }
    }
}
