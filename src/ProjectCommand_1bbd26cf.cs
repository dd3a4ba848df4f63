/*
 * Defines the Rhino command 2dLweightVolume, which does no work itself and passes each run to
 * ProjectPlugin along with itself, its GUID, the document and the run mode.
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
    public class ProjectCommand_1bbd26cf : Rhino.Commands.Command
    {
        /// <summary>
        /// Each run passes this fixed GUID to RunCode next to the command object, so each command
        /// class arrives there with its own key.
        /// </summary>
        public Guid CommandId { get; } = new Guid("1bbd26cf-597b-4e5e-a5a4-e8483bd1ff87");
        public ProjectCommand_1bbd26cf()
        {
            Instance = this;
        }
        public static ProjectCommand_1bbd26cf Instance { get; private set; }
        public override string EnglishName => "2dLweightVolume";
        protected override string CommandContextHelpUrl => ""; 
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            // Rhino gets back RunCode's Result unchanged.
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
