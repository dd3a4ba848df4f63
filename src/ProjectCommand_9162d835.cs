/*
 * Registers a Rhino command, typed as "2dLnameObjectsInBlocks", whose run calls ProjectPlugin with
 * this command and its fixed Guid.
 */
using System;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// ScriptRunner style lets the command run other Rhino commands as scripts.
  /// </summary>
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_9162d835 : Command
  {
    public System.Guid CommandId { get; } = new System.Guid("9162d835-6d56-4e5d-83bd-dc4dcb6658ed");
    public ProjectCommand_9162d835()
    {
      Instance = this;
    }

    public static ProjectCommand_9162d835 Instance { get; private set; }

    public override string EnglishName => "2dLnameObjectsInBlocks";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize precedes RunCode, and RunCode's Result is returned as this command's outcome.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
