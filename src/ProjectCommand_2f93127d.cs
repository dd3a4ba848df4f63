/*
 * Registers the Rhino command 2dLnameObjectsInBlocks as a thin entry point: each run calls
 * ProjectPlugin.Initialize and then forwards to ProjectPlugin.RunCode.
 */
using System;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.Geometry.Collections;


using Rhino.DocObjects.Tables;
using Eto.GL;
using System.Runtime.Remoting.Messaging;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_2f93127d : Rhino.Commands.Command
    {
        public Guid CommandId { get; } = new Guid("2f93127d-cb65-48a4-9bce-4dfbc167c343");
        public ProjectCommand_2f93127d()
        {
            // Rhino builds the command object when it loads the plugin, and this static property
            // keeps a reference to the most recently built one.
            Instance = this;
        }
        public static ProjectCommand_2f93127d Instance { get; private set; }
        public override string EnglishName => "2dLnameObjectsInBlocks";
        protected override string CommandContextHelpUrl => ""; 
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Called on every run, and always before RunCode, so RunCode never runs without
            // Initialize having been called first in that run.
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
