using System;

using Rhino;
using Rhino.Commands;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// ProjectCommand_35537db0 is the implementation
    /// of the project's command. Rhino creates an instance of this
    /// class the first time the user runs the command during a
    /// Rhino session.
    /// </summary>
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_35537db0 : Command
    {
        /// <summary>
        /// The only instance of this command.
        /// </summary>
        public static ProjectCommand_35537db0 Instance { get; private set; }

        ///<returns>The command name as it appears on the Rhino command line.</returns>
        public override string EnglishName => "2dLaserCutting";

        protected override string CommandContextHelpUrl => "";

        /// <summary>
        /// RunCommand is the called when the user invokes the command.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Sets up the project's runtime before any project code runs, so the call that follows
            // can rely on it. It runs on every invocation, not just the first.
            ProjectPlugin.Initialize();
            // The command's own id is passed so the plug-in knows which command is running, and
            // its result is returned to Rhino unchanged.
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }

        /// <summary>
        /// The unique id for this command.
        /// </summary>
        public Guid CommandId { get; } = new Guid("35537db0-84d7-4ad4-b98f-69e22ab9fac3");

        /// <summary>
        /// Only ever called by Rhino.
        /// </summary>
        public ProjectCommand_35537db0()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a reference in a static property.
            Instance = this;
        }
    }
}
