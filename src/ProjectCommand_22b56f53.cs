/*
 * Defines a script-runner Rhino command that, on each run, initializes the project plugin and
 * passes itself, its fixed Guid, the document and the run mode to the plugin's code runner.
 */
using System;
using Rhino;
using Rhino.Commands;
using Command = Rhino.Commands.Command;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_22b56f53 : Command
  {
    public Guid CommandId { get; } = new Guid("22b56f53-b237-46b6-b255-017050a4c035");

    public ProjectCommand_22b56f53()
    {
      // The static Instance points to the most recently constructed command.
      Instance = this;
    }
    public static ProjectCommand_22b56f53 Instance { get; private set; }

    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => string.Empty;

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialization comes before RunCode on every invocation.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
