/*
 * Registers a Rhino command named 2dLaserCutting which, when run, initializes the project plugin
 * and passes itself, its fixed id, the document and the run mode to the plugin's runner, returning
 * that runner's result.
 */
#pragma warning disable

using System;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

using RhinoCodePlatform;
using RhinoCodePlatform.GH;
using RhinoCodePlatform.Rhino3D;
using RhinoCodePlatform.Rhino3D.Projects;
using RhinoCodePlatform.Rhino3D.Projects.Plugin;

using Rhino.Geometry.Collections;
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_a57802bb : Command
  {
    /// <summary>
    /// This fixed id goes to RunCode on every run, so editing it changes what the runner receives.
    /// </summary>
    public System.Guid CommandId { get; } = new System.Guid("a57802bb-395e-45bb-9243-bbc685619171");

    public ProjectCommand_a57802bb()
    {
     // Each construction overwrites Instance, so it holds the most recently created command.
     Instance = this;
    }

    ///<summary>The only instance of the ProjectCommand_a57802bb command.</summary>
    public static ProjectCommand_a57802bb Instance
    {
      get; private set;
    }

    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
     // Initialization is repeated on every invocation and always precedes RunCode.
     ProjectPlugin.Initialize();
     return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
