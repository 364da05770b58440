/*
 * Registers a Rhino command that opens the plugin's main window without waiting for it to close
 * and reports success at once.
 */
using Rhino;
using Rhino.Commands;

namespace norvelio
{
    public class SampleCsDockbarCommand : Command
    {
        public override string EnglishName => "SampleCsDockBar";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            var window = new MainWindow();
            window.Show();

            return Result.Success;
        }
    }
}
