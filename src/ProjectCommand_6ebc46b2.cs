/*
 * Exposes the "2dLexportSingleDwg" command, whose work is delegated to ProjectPlugin, keyed by the
 * constant GUID in CommandId.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_6ebc46b2 : Rhino.Commands.Command
  {
    /// <summary>
    /// Parsed once per instance and passed to RunCode, so changing this string changes which entry
    /// the shared runner looks up.
    /// </summary>
    public Guid CommandId { get; } = new Guid("6ebc46b2-dd26-4e1c-8be5-ceacd25f102d");

    public ProjectCommand_6ebc46b2()
    {
      Instance = this;
    }

    public static ProjectCommand_6ebc46b2 Instance { get; private set; }

    public override string EnglishName => "2dLexportSingleDwg";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      // Initialize runs before RunCode on every invocation, so delegation never skips it.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
