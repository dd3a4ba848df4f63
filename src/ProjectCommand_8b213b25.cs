/*
 * Defines the Rhino command "2dLaserCutting", which on each run initializes the project plugin and
 * then passes this command, its fixed GUID, the document and the run mode to the plugin's shared
 * runner.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    /// <summary>
    /// Represents a command for "2dLaserCutting" in Rhino.
    /// </summary>
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_8b213b25 : Command
    {
      public Guid CommandId { get; } =
        new Guid("8b213b25-3601-4127-bd36-c91a7ed221d1");

      public ProjectCommand_8b213b25()
      {
        // Publishes this object through the static Instance, and a later construction replaces it.
        Instance = this;
      }

      public static ProjectCommand_8b213b25 Instance { get; private set; }

      public override string EnglishName => "2dLaserCutting";

      protected override string CommandContextHelpUrl => "";

      protected override Result RunCommand(RhinoDoc doc, RunMode mode)
      {
        ProjectPlugin.Initialize();
        return ProjectPlugin.RunCode(this, CommandId, doc, mode);
      }
    }
}
