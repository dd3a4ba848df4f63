using System;

using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// ScriptRunner style lets the command run script-driven input through Rhino.
    /// </summary>
    [Rhino.Commands.CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_f853c33a : Command
    {
        /// <summary>
        /// A fixed GUID keeps this command's identity stable across runs, and it is passed to
        /// RunCode on each invocation.
        /// </summary>
        public Guid CommandId { get; } = new Guid("f853c33a-f977-4de7-bf3f-7a5f3aca446c");

        public ProjectCommand_f853c33a()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in the first time the command is used.
            Instance = this;
        }

        public static ProjectCommand_f853c33a Instance { get; private set; }

        // ---------------- Command and Options Names ----------------
        public override string EnglishName
        {
            get { return "2dLaserCutting"; }
        }

        protected override string CommandContextHelpUrl
        {
            get { return ""; }
        }

        // ---------------- Command RunCommand ----------------
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Initialize runs before RunCode on every invocation, so the plug-in's support is set
            // up before any script code is handed control.
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
