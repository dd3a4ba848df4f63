/*
 * Defines a script-runner command named "2dLaserCutting" that, when run, initializes the project
 * plugin and passes this command, its fixed id, the document and the run mode to the plugin's
 * shared runner.
 */
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin;

[Rhino.Commands.CommandStyle( Rhino.Commands.Style.ScriptRunner )]
public class ProjectCommand_478c3e81 : Rhino.Commands.Command
{
  public System.Guid CommandId { get; } = new( "478c3e81-c354-491b-96c1-f0c11ae0abef" );
  public ProjectCommand_478c3e81()
  {
    // The static Instance holds whichever command object was constructed last.
    Instance = this;
  }

  public static ProjectCommand_478c3e81 Instance { get; private set; }

  public override string EnglishName => "2dLaserCutting";

  protected override string CommandContextHelpUrl => "";

  protected override Rhino.Commands.Result RunCommand( Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode )
  {
    ProjectPlugin.Initialize();
    return ProjectPlugin.RunCode( this, CommandId, doc, mode );
  }
}
