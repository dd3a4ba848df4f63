using System;
using System.Dynamic;
using Rhino;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Commands;
using Rhino.Input.Custom;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Display;
using Rhino.UI;
using System.Net.Sockets;
using System.Drawing.Drawing2D;

using RhinoCodePlatform.Rhino3D.ExternalApi;
using RhinoCodePlatform.Rhino3D;
using RhinoCodePlatform.GH;
using GH_IO.Serialization;
using System.Windows;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using System.EnterpriseServices;
using Rhino.UI.Gumball;
using CoreAudioApi;
using Rhino.Geometry.Collections;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// Runs as a script-runner command, like the other commands in this plug-in.
    /// </summary>
    [CommandStyle(Rhino.Commands.Style.ScriptRunner)]
    public class NameObjectsInBlocksController : Rhino.Commands.Command
    {
        /// <summary>
        /// Identifies which embedded script RunCode executes; the GUID and the script must change
        /// together.
        /// </summary>
        public Guid CommandId { get; } = new Guid("5246decd-077f-4ade-863b-32d0a6a2751b");

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public NameObjectsInBlocksController()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            Instance = this;
        }
        /// <summary>
        /// The only instance of this command.
        /// </summary>
        public static NameObjectsInBlocksController Instance { get; private set; }

        /// <returns>The command name as it appears on the Rhino command line.</returns>
        public override string EnglishName => "nameObjectsInBlocks";

        /// <summary>
        /// An empty string means no help page for this command.
        /// </summary>
        protected override string CommandContextHelpUrl => "";

        /// <summary>
        /// Both steps run on every invocation in this order: set up the project runtime, then run
        /// the script keyed by CommandId and pass its result through.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {

            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);

        }
    }
}
