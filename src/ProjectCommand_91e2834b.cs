/*
 * Wraps the "2dLnameObjectsInBlocks" command as a thin Rhino command shell that forwards
 * execution, document and mode to ProjectPlugin's shared runner.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_91e2834b : Rhino.Commands.Command
  {
    public Guid CommandId { get; } = new Guid("91e2834b-a45e-4ab9-aab0-7380649e40d3");

    public ProjectCommand_91e2834b()
    {
      Instance = this;
    }

    public static ProjectCommand_91e2834b Instance { get; private set; }

    /// <summary>
    /// EnglishName is the name typed at the Rhino command line; each command class here needs a
    /// distinct one.
    /// </summary>
    public override string EnglishName => "2dLnameObjectsInBlocks";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Passing this lets RunCode reach the calling command object as well as its id.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
