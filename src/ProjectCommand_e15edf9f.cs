/*
 * Defines a Rhino script-runner command named "2dLaserCutting" that initializes ProjectPlugin on
 * each run, then delegates to its RunCode using this command's fixed GUID.
 */
using System;
using Rhino;
using Rhino.Commands;
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_e15edf9f : Command
  {
    public Guid CommandId { get; } = new Guid("e15edf9f-e95a-429c-ad00-9895cbd0e396");
    public ProjectCommand_e15edf9f()
    {
      // Each construction overwrites the static Instance, so it refers to the most recently
      // created command object.
      Instance = this;
    }
    public static ProjectCommand_e15edf9f Instance { get; private set; }
    public override string EnglishName => "2dLaserCutting";
    protected override string CommandContextHelpUrl => "";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Called before RunCode on every run.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, this.CommandId, doc, mode);
    }
  }
}
