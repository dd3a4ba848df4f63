/*
 * Registers two Rhino commands that share one pattern: each run calls ProjectPlugin.Initialize,
 * then hands the command, its fixed Guid, the document and run mode to ProjectPlugin.RunCode,
 * returning that result.
 */
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [Rhino.Commands.CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_85d9df8a : Command
  {
    /// <summary>
    /// RunCode receives this fixed Guid, which is what tells the two commands apart there.
    /// </summary>
    public System.Guid CommandId { get; } = new System.Guid("85d9df8a-b253-433d-9f5f-c3df04f3fafd");
    public ProjectCommand_85d9df8a()
    {
      // Each construction overwrites the static Instance with the newest object.
      Instance = this;
    }

    ///<summary>The only instance of this command.</summary>
    public static ProjectCommand_85d9df8a Instance { get; private set; }

    /// <summary>
    /// The name users type at the Rhino command line.
    /// </summary>
    public override string EnglishName => "exportSingleDwg";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      // Initialize runs before RunCode on every invocation, not only the first.
      ProjectPlugin.Initialize();

      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  [Rhino.Commands.CommandStyle(Style.ScriptRunner)]
  public class ProjectCommand_041a559d : Command
  {
    /// <summary>
    /// Differs from the other command only in this Guid and its name.
    /// </summary>
    public System.Guid CommandId { get; } = new System.Guid("041a559d-7453-4d9d-914a-7998918582e9");
    public ProjectCommand_041a559d()
    {
      Instance = this;
    }

    ///<summary>The only instance of this command.</summary>
    public static ProjectCommand_041a559d Instance { get; private set; }

    public override string EnglishName => "2dLaserCutting";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      ProjectPlugin.Initialize();

      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
