/*
 * Registers a Rhino command, typed as "2dLaserCutting", that forwards each run to ProjectPlugin
 * along with a Guid unique to this command.
 */
using System;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_543f39c0 : Command
  {
    /// <summary>
    /// RunCode receives this Guid, so it must stay distinct from the other commands' Guids.
    /// </summary>
    public System.Guid CommandId { get; } = new System.Guid("543f39c0-c538-4d23-b7af-9339dad0f443");
    public ProjectCommand_543f39c0()
    {
      Instance = this;
    }

    public static ProjectCommand_543f39c0 Instance { get; private set; }

    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize runs before RunCode on every invocation; RunCode's Result is returned to Rhino
      // unchanged.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
