/*
 * Registers a Rhino command, typed as "2dLweightVolume", that initializes ProjectPlugin and then
 * runs it with this command's Guid, the document and the run mode.
 */
using System;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_96e6bd2c : Command
  {
    public System.Guid CommandId { get; } = new System.Guid("96e6bd2c-d110-494e-82db-7e3cd1f8c2a4");
    public ProjectCommand_96e6bd2c()
    {
      // Instance holds whichever object was constructed last.
      Instance = this;
    }

    public static ProjectCommand_96e6bd2c Instance { get; private set; }

    public override string EnglishName => "2dLweightVolume";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // RunCode's Result is passed straight back to Rhino.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
