/*
 * Defines a Rhino script-runner command named "2dLaserCutting" that hands each run, with its fixed
 * GUID, document and run mode, to ProjectPlugin.
 */
using System;
using RhinoCodePlatform.Rhino3D.Projects.Plugin;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
    public class ProjectCommand_8a889213 : Rhino.Commands.Command
    {
        public Guid CommandId { get; } = new Guid("8a889213-9e4d-49a8-94ba-e493bbb6ef6b");

        public ProjectCommand_8a889213()
        {
            // Each construction overwrites the static Instance with the newest object.
            Instance = this;
        }

        public static ProjectCommand_8a889213 Instance { get; private set; }

        public override string EnglishName => "2dLaserCutting";

        protected override string CommandContextHelpUrl => "";

        protected override Rhino.Commands.Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
        {
            // Initialize is called before RunCode on every run, and RunCode's result is returned
            // unchanged as the command result.
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
