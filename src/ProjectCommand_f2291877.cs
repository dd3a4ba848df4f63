/*
 * Registers a Rhino command, typed as "2dLselNameObj", whose run forwards the document, run mode
 * and a per-command Guid to ProjectPlugin.
 */
using System;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_f2291877 : Command
  {
    public System.Guid CommandId { get; } = new System.Guid("f2291877-9234-4ac4-809a-eac1a7fdbde5");
    public ProjectCommand_f2291877()
    {
      Instance = this;
    }

    public static ProjectCommand_f2291877 Instance { get; private set; }

    /// <summary>
    /// Rhino matches what the user types against this name.
    /// </summary>
    public override string EnglishName => "2dLselNameObj";

    protected override string CommandContextHelpUrl => "";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize is called on every run, before RunCode; the command returns RunCode's Result
      // unchanged.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
