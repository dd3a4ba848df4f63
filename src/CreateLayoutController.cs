using System;
using System.Dynamic;
using Rhino;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Commands;
using Rhino.Input.Custom;
using Rhino.DocObjects;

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
  /// Same script-runner style as the other four commands.
  /// </summary>
  [CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class CreateLayoutController : Rhino.Commands.Command
  {
    /// <summary>
    /// Key for the main script; RunCode uses it to pick what to execute.
    /// </summary>
    public Guid CommandId { get; } = new Guid("d89ec748-3ee3-40c8-ab67-9fc5c5870613");

    /// <summary>
    /// Constructs a new instance.
    /// </summary>
    public CreateLayoutController()
    {
      // Rhino only creates one instance of each command class defined in a
      // plug-in, so it is safe to store a refence in a static property.
      Instance = this;
    }

    ///<summary>The only instance of this command.</summary>
    public static CreateLayoutController Instance { get; private set; }

    ///<returns>The command name as it appears on the Rhino command line.</returns>
    public override string EnglishName => "2dLaserCutting";

    /// <summary>
    /// No help page, since the string is empty.
    /// </summary>
    protected override string CommandContextHelpUrl => "";

    /// <summary>
    /// The runtime is set up, then the script runs with the document and run mode, and its result
    /// is passed back to Rhino.
    /// </summary>
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
