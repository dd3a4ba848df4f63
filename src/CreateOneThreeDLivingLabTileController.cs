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
    /// Script-runner style makes Rhino treat this command as one that runs a script.
    /// </summary>
    [CommandStyle(Rhino.Commands.Style.ScriptRunner)]
    public class CreateOneThreeDLivingLabTileController : Rhino.Commands.Command
    {
        /// <summary>
        /// Key the script runner uses to find the script for this command; it must stay unique
        /// among the plug-in's commands.
        /// </summary>
        public Guid CommandId { get; } = new Guid("ee08aa66-510a-4d90-a7d1-95de5fd16a6f");

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public CreateOneThreeDLivingLabTileController()
        {
            // Rhino only creates one instance of each command class defined in a
            // plug-in, so it is safe to store a refence in a static property.
            Instance = this;
        }
        /// <summary>
        /// The only instance of this command.
        /// </summary>
        public static CreateOneThreeDLivingLabTileController Instance { get; private set; }

        /// <returns>The command name as it appears on the Rhino command line.</returns>
        public override string EnglishName => "selSameNameObjs";

        /// <summary>
        /// Left empty, so no help page is linked for this command.
        /// </summary>
        protected override string CommandContextHelpUrl => "";

        /// <summary>
        /// Initialize is called on every run and always before RunCode, which needs the project
        /// runtime; whatever result the script gives becomes the command's result.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
