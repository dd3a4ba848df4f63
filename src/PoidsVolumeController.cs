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
    /// Script-runner style, so Rhino runs this command by way of a script.
    /// </summary>
    [CommandStyle(Rhino.Commands.Style.ScriptRunner)]
    public class PoidsVolumeController : Rhino.Commands.Command
    {
        /// <summary>
        /// RunCode looks up the script by this GUID, so it must stay fixed and distinct from the
        /// other commands' GUIDs.
        /// </summary>
        public Guid CommandId { get; } = new Guid("f53cabf3-334c-41ef-8f92-92a724f899f4");

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public PoidsVolumeController()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            Instance = this;
        }
        /// <summary>
        /// The only instance of this command.
        /// </summary>
        public static PoidsVolumeController Instance { get; private set; }

        /// <returns>The command name as it appears on the Rhino command line.</returns>
        public override string EnglishName => "poidsVolume";

        /// <summary>
        /// Empty, so this command links to no help page.
        /// </summary>
        protected override string CommandContextHelpUrl => "";

        /// <summary>
        /// Initialize comes first so RunCode has the project runtime ready; the command reports
        /// whatever result the script returns.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);

        }
    }
}
