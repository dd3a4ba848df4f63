/*
 * Provides the Rhino command 2dLselNameObj, whose RunCommand only calls ProjectPlugin in two steps
 * and returns the Result it gets.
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
    /// <summary>
    /// ScriptRunner style lets a command run other commands through RhinoApp.RunScript while it is
    /// executing.
    /// </summary>
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_863a3fb5 : Rhino.Commands.Command
    {
        /// <summary>
        /// Passed to RunCode on each run, so this GUID is what separates this command from the
        /// other project commands that share RunCode.
        /// </summary>
        public Guid CommandId { get; } = new Guid("863a3fb5-b92d-4471-a67c-a21fd4e3d5d2");
        public ProjectCommand_863a3fb5()
        {
            Instance = this;
        }
        public static ProjectCommand_863a3fb5 Instance { get; private set; }
        public override string EnglishName => "2dLselNameObj";
        protected override string CommandContextHelpUrl => ""; 
        /// <summary>
        /// Rhino calls this each time the user runs the command; mode says whether the run is
        /// interactive or scripted.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
