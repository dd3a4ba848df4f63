using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// 2dLselNameObj, selSameNameObjs: selects every object of the document that has the picked
  /// object's name; the next command takes that selection.
  /// </summary>
  static class SelectSameNameCode
  {
    public static Result Run(RhinoDoc doc, RunMode mode)
    {
      var result = RhinoGet.GetOneObject("Select an object", false, ObjectType.AnyObject, out var picked);
      if (result != Result.Success)
        return result;
      var name = picked.Object().Attributes.Name;
      if (string.IsNullOrEmpty(name))
      {
        RhinoApp.WriteLine("The object has no name; nothing is selected.");
        return Result.Nothing;
      }
      doc.Objects.UnselectAll();
      int count = 0;
      foreach (var rhinoObject in doc.Objects)
        if (rhinoObject.Attributes.Name == name)
          count += rhinoObject.Select(true);
      RhinoApp.WriteLine($"{count} objects named {name} selected.");
      return Result.Success;
    }
  }
}
