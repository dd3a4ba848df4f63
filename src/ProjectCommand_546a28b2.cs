/*
 * Defines a Rhino script-runner command that, on each run, initializes the project plugin and
 * passes itself, its fixed id, the document and run mode to the plugin's code runner, returning
 * that result.
 */
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
    [CommandStyle(Style.ScriptRunner)]
    public class ProjectCommand_546a28b2 : Command
    {
        /// <summary>
        /// Instance points at whichever object was constructed last.
        /// </summary>
        public ProjectCommand_546a28b2() => Instance = this;

        ///<summary>The only instance of this command.</summary>
        public static ProjectCommand_546a28b2 Instance { get; private set; }
        public override string EnglishName => "2dLaserCutting";
        public System.Guid CommandId { get; } = new System.Guid("546a28b2-1414-4815-9726-7dec4b529208");
        protected override string CommandContextHelpUrl => "";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ProjectPlugin.Initialize();
            return ProjectPlugin.RunCode(this, CommandId, doc, mode);
        }
    }
}
