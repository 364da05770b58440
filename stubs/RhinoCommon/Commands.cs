// Stand-in for Rhino (the CAD host, not rebuilt): commands and plug-ins.
using System;
using System.Collections.Generic;

namespace Rhino.Commands
{
    public enum Result { Success, Cancel, Nothing, Failure }

    public enum RunMode { Interactive, Scripted }

    /// <summary>
    /// Each command registers itself when constructed, as Rhino registers the commands of a
    /// plug-in assembly when it loads it.
    /// </summary>
    public abstract class Command
    {
        private static readonly List<Command> registered = new List<Command>();

        protected Command()
        {
            registered.Add(this);
        }

        public abstract string EnglishName { get; }

        protected internal abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        internal static Command Find(string englishName)
        {
            return registered.Find(c => string.Equals(c.EnglishName, englishName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace Rhino.PlugIns
{
    public abstract class PlugIn
    {
    }
}
