/*
 * Provides the "2dLaserCutting" command, which calls ProjectPlugin.Initialize and then returns
 * whatever RunCode reports for this command's GUID.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_a26ee2b9 : Rhino.Commands.Command
  {
    public Guid CommandId { get; } = new Guid("a26ee2b9-44d6-4768-a2ac-5664325bb43d");

    public ProjectCommand_a26ee2b9()
    {
      // The static Instance is assigned here because Rhino, not plugin code, constructs command
      // objects.
      Instance = this;
    }

    public static ProjectCommand_a26ee2b9 Instance { get; private set; }

    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
