/*
 * Adds the Rhino command 2dLexportSingleDwg, a thin wrapper whose RunCommand calls
 * ProjectPlugin.Initialize and then returns what ProjectPlugin.RunCode gives back for this
 * command's GUID.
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
    public class ProjectCommand_feb023a5 : Rhino.Commands.Command
    {
        /// <summary>
        /// Fixed per class and handed to RunCode, so the shared plugin code receives a distinct key
        /// for this command.
        /// </summary>
        public Guid CommandId { get; } = new Guid("feb023a5-f62b-4249-be9b-4e33444ac937");
        public ProjectCommand_feb023a5()
        {
            Instance = this;
        }
        /// <summary>
        /// Set by the constructor, so it stays null until Rhino has created the command.
        /// </summary>
        public static ProjectCommand_feb023a5 Instance { get; private set; }
        public override string EnglishName => "2dLexportSingleDwg";
        protected override string CommandContextHelpUrl => ""; 
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Runs on every invocation, before RunCode.
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
