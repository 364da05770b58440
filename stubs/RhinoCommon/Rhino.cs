// Stand-in for Rhino (the CAD host, not rebuilt): the document and the command line that the plug-in uses.
using System;
using Rhino.Commands;
using Rhino.DocObjects.Tables;

namespace Rhino
{
    /// <summary>
    /// An empty document: no layers, no objects, one view that renders nothing.
    /// </summary>
    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; } = new RhinoDoc();

        public ViewTable Views { get; } = new ViewTable();
        public LayerTable Layers { get; } = new LayerTable();
        public ObjectTable Objects { get; }

        public RhinoDoc()
        {
            Objects = new ObjectTable(this);
        }
    }

    public static class RhinoApp
    {
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Runs the registered command whose English name is typed, with the active document, as
        /// Rhino does when a user types the name.
        /// </summary>
        public static bool RunScript(string script, bool echo)
        {
            Command command = Command.Find(script.Trim());
            if (command == null)
            {
                WriteLine("Unknown command: " + script);
                return false;
            }
            if (echo)
                WriteLine("Command: " + command.EnglishName);
            return command.RunCommand(RhinoDoc.ActiveDoc, RunMode.Interactive) == Result.Success;
        }
    }
}
