using Rhino;
using Rhino.Commands;
using System.Windows;

namespace MyRhinoPlugin1
{
    public partial class MyRhinoPlugin1Command : Command
    {
        public MyRhinoPlugin1Command()
        {
            Instance = this;
        }

        /// <summary>
        /// Typing this name in the command line runs RunCommand.
        /// </summary>
        public override string EnglishName => "ARCHIAIBETA";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            var window = new norvelio.MainWindow();
            // Show is modeless, so the command returns immediately while the window stays open.
            window.Show();
            window.Activate();

            return Result.Success;
        }
    }
}
