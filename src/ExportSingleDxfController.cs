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
    /// Marks this as a script-runner command, so Rhino runs it through its script-running command
    /// path rather than as a plain command.
    /// </summary>
    [CommandStyle(Rhino.Commands.Style.ScriptRunner)]
    public class ExportSingleDxfController : Rhino.Commands.Command
    {
        /// <summary>
        /// Key the script runner uses to find this command's script; changing it breaks the link to
        /// that script.
        /// </summary>
        public Guid CommandId { get; } = new Guid("ce0fca4d-1431-4c62-9afc-efd3c8d959f1");

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public ExportSingleDxfController()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            Instance = this;
        }

        /// <summary>
        /// The only instance of this command.
        /// </summary>
        public static ExportSingleDxfController Instance { get; private set; }

        /// <returns>The command name as it appears on the Rhino command line.</returns>
        public override string EnglishName => "exportSingleDwg";

        /// <summary>
        /// An empty string means this command has no help page.
        /// </summary>
        protected override string CommandContextHelpUrl => "";

        /// <summary>
        /// Initialize must come before RunCode so the project runtime exists when the script is
        /// looked up; the script's result is returned unchanged to Rhino.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
