/*
 * Exposes the Rhino command 2dLaserCutting, which holds no logic of its own and forwards each run,
 * with its GUID, document and run mode, to ProjectPlugin.RunCode.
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
    public class ProjectCommand_f187f7c2 : Rhino.Commands.Command
    {
        public Guid CommandId { get; } = new Guid("f187f7c2-1aa5-4aa0-bb25-8e2396971ef8");
        public ProjectCommand_f187f7c2()
        {
            Instance = this;
        }
        public static ProjectCommand_f187f7c2 Instance { get; private set; }
        /// <summary>
        /// The name typed at the Rhino command line to start this command.
        /// </summary>
        public override string EnglishName => "2dLaserCutting";
        protected override string CommandContextHelpUrl => ""; 
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            // The command object, its GUID, the active document and the run mode all reach
            // RunCode, and its Result goes back to Rhino as is.
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
