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

        public static MyRhinoPlugin1Command Instance { get; private set; }

        private norvelio.MainWindow dialog;

        /// <summary>The command name as it appears on the Rhino command line.</summary>
        /// <remarks>Typing this name in the command line runs RunCommand.</remarks>
        public override string EnglishName => "ARCHIAI";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Each run creates a new window and overwrites the field, so any earlier window stays
            // open but is no longer referenced here.
            dialog = new norvelio.MainWindow();
            // Show is modeless, so the command returns immediately while the window stays open.
            dialog.Show();
            // Brings the window to the front.
            dialog.Activate();
            return Result.Success;
        }
    }
}
