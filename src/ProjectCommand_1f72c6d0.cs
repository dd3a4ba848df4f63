/*
 * Defines a Rhino command registered as "2dLaserCutting" that, each time it runs, initializes the
 * project plugin and then passes itself, its fixed GUID, the document and the run mode to RunCode,
 * returning that call's result.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_1f72c6d0 : Command
  {
    // Required to make a stable command
    public Guid CommandId { get; } = new Guid("1f72c6d0-3d33-4c58-8bf3-1de7b955fab7");

    public ProjectCommand_1f72c6d0()
    {
      // Instance holds the most recently constructed command, letting static code reach it.
      Instance = this;
    }
    public static ProjectCommand_1f72c6d0 Instance { get; private set; }
    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {

      // Initialization is done before RunCode on every run of the command.
      ProjectPlugin.Initialize();

      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
