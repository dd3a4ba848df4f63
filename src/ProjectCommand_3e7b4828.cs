/*
 * Registers a Rhino command typed as "2dLselNameObj", whose run prepares ProjectPlugin and then
 * hands it this command's fixed id, the document and the run mode.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_3e7b4828 : Rhino.Commands.Command
  {
    public Guid CommandId { get; } = new Guid("3e7b4828-8147-41de-b376-94ad0885f413");

    public ProjectCommand_3e7b4828()
    {
      Instance = this;
    }

    public static ProjectCommand_3e7b4828 Instance { get; private set; }

    public override string EnglishName => "2dLselNameObj";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      ProjectPlugin.Initialize();
      // RunCode picks what to run by CommandId, and its result becomes this command's outcome.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
