/*
 * Registers a Rhino command, typed as "2dLexportSingleDwg", whose run hands the document, run mode
 * and this command's fixed Guid to ProjectPlugin, which picks the code to execute.
 */
using System;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_4431ab2f : Command
  {
    public System.Guid CommandId { get; } = new System.Guid("4431ab2f-f861-4b22-8cb4-18ed3dba2cda");
    public ProjectCommand_4431ab2f()
    {
      // The static Instance always points at the last constructed object.
      Instance = this;
    }

    public static ProjectCommand_4431ab2f Instance { get; private set; }

    public override string EnglishName => "2dLexportSingleDwg";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize runs before RunCode on every invocation, not once at load.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
