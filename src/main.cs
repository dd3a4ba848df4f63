/*
 * Defines five Rhino commands with the same shape. Each holds a fixed Guid and stores itself in a
 * static Instance when constructed. When run, each calls ProjectPlugin.Initialize and then
 * ProjectPlugin.RunCode, passing itself, that Guid, the document and the run mode, and returns the
 * resulting Result unchanged. Only the Guid and EnglishName differ between the commands.
 */
using System;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Command = Rhino.Commands.Command;
using Rhino.Input.Custom;
using Object = Rhino.DocObjects.RhinoObject;
using Rhino.Display;
using Rhino.UI;
using Rhino.Collections;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin {
#region Commands

#region ProjectCommand_acd7a8a2

[CommandStyle(Style.ScriptRunner)]
public class ProjectCommand_acd7a8a2 : Command {
  /// <summary>
  /// Built from a literal whose first group matches the class name suffix; RunCode receives this
  /// value on every run.
  /// </summary>
  public Guid CommandId { get; } = new Guid("acd7a8a2-926f-4fdc-b52f-ccafcc273cbe");

  /// <summary>
  /// The setter is private, so only this constructor assigns Instance; it stays null until a
  /// command is constructed.
  /// </summary>
  public ProjectCommand_acd7a8a2() => Instance = this;

  public static ProjectCommand_acd7a8a2 Instance { get; private set; }

  /// <summary>
  /// This is the name typed at the Rhino command line to start the command.
  /// </summary>
  public override string EnglishName => "2dLaserCutting";

  /// <summary>
  /// An empty string gives the command no help link.
  /// </summary>
  protected override string CommandContextHelpUrl => "";

  protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
    // Initialize runs on every invocation, always before RunCode, not once at load.
    ProjectPlugin.Initialize();
    return ProjectPlugin.RunCode(this, CommandId, doc, mode);
  }
}

#endregion
#region ProjectCommand_7e2890ec

[CommandStyle(Style.ScriptRunner)]
public class ProjectCommand_7e2890ec : Command {
  public Guid CommandId { get; } = new Guid("7e2890ec-bf22-4779-a3ba-e18086e89cda");

  public ProjectCommand_7e2890ec() => Instance = this;

  /// <summary>
  /// Like the other commands, Instance refers to whichever object of this class was constructed
  /// last.
  /// </summary>
  public static ProjectCommand_7e2890ec Instance { get; private set; }

  public override string EnglishName => "2dLexportSingleDwg";

  protected override string CommandContextHelpUrl => "";

  protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
    ProjectPlugin.Initialize();
    // The Result comes wholly from RunCode, so success, failure or cancel is decided there.
    return ProjectPlugin.RunCode(this, CommandId, doc, mode);
  }
}

#endregion
#region ProjectCommand_b01932e6

[CommandStyle(Style.ScriptRunner)]
public class ProjectCommand_b01932e6 : Command {
  public Guid CommandId { get; } = new Guid("b01932e6-c316-4038-9304-46102508d4e3");

  public ProjectCommand_b01932e6() => Instance = this;

  public static ProjectCommand_b01932e6 Instance { get; private set; }

  public override string EnglishName => "2dLnameObjectsInBlocks";

  protected override string CommandContextHelpUrl => "";

  protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
    ProjectPlugin.Initialize();
    // Passing this along with CommandId gives RunCode both the command object and its fixed id.
    return ProjectPlugin.RunCode(this, CommandId, doc, mode);
  }
}

#endregion
#region ProjectCommand_906a6e18

[CommandStyle(Style.ScriptRunner)]
public class ProjectCommand_906a6e18 : Command {
  public Guid CommandId { get; } = new Guid("906a6e18-a9e5-4701-900b-93e3548642ff");

  public ProjectCommand_906a6e18() => Instance = this;

  public static ProjectCommand_906a6e18 Instance { get; private set; }

  public override string EnglishName => "2dLselNameObj";

  protected override string CommandContextHelpUrl => "";

  protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
    ProjectPlugin.Initialize();
    return ProjectPlugin.RunCode(this, CommandId, doc, mode);
  }
}

#endregion
#region ProjectCommand_00e7e402

[CommandStyle(Style.ScriptRunner)]
public class ProjectCommand_00e7e402 : Command {
  public Guid CommandId { get; } = new Guid("00e7e402-4875-46ec-acda-da6604ba4eb9");

  public ProjectCommand_00e7e402() => Instance = this;

  public static ProjectCommand_00e7e402 Instance { get; private set; }

  public override string EnglishName => "2dLweightVolume";

  protected override string CommandContextHelpUrl => "";

  protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
    ProjectPlugin.Initialize();
    // The same call pattern as the other four commands; only CommandId tells the calls apart.
    return ProjectPlugin.RunCode(this, CommandId, doc, mode);
  }
}

#endregion

#endregion
}
