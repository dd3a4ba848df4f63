/*
 * Defines the "2dLweightVolume" command; Rhino builds it once, it records itself in Instance, and
 * each run initializes ProjectPlugin before delegating by CommandId.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// ScriptRunner style lets this command start other commands through scripting while it runs.
  /// </summary>
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_4f91114a : Rhino.Commands.Command
  {
    public Guid CommandId { get; } = new Guid("4f91114a-5b58-4571-b0df-14d97c3bc2d4");

    public ProjectCommand_4f91114a()
    {
      // Instance keeps the last constructed object, so it stays null until Rhino has created the
      // command.
      Instance = this;
    }

    public static ProjectCommand_4f91114a Instance { get; private set; }

    public override string EnglishName => "2dLweightVolume";

    protected override string CommandContextHelpUrl => "";

    protected override Rhino.Commands.Result RunCommand(RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }
}
