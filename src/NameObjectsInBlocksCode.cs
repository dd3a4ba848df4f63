using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// 2dLnameObjectsInBlocks, nameObjectsInBlocks: every object of the selected instances' block
  /// definitions gets its block's name, so that parts keep their identity once exploded.
  /// </summary>
  static class NameObjectsInBlocksCode
  {
    public static Result Run(RhinoDoc doc, RunMode mode)
    {
      var result = RhinoGet.GetMultipleObjects("Select block instances", false, ObjectType.InstanceReference, out var instances);
      if (result != Result.Success)
        return result;
      var definitions = instances.Select(objRef => ((InstanceObject)objRef.Object()).InstanceDefinition)
        .GroupBy(definition => definition.Index).Select(same => same.First()).ToList();
      int named = 0;
      foreach (var definition in definitions)
        foreach (var rhinoObject in definition.GetObjects())
        {
          rhinoObject.Attributes.Name = definition.Name;
          rhinoObject.CommitChanges();
          named++;
        }
      RhinoApp.WriteLine($"{named} objects named in {definitions.Count} blocks.");
      return Result.Success;
    }
  }
}
