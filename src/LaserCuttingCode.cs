using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// 2dLaserCutting: lays copies of the parts' outlines flat on the world XY plane, side by side in
  /// one row along +X from the origin, for laser cutting. The originals stay where they are.
  /// </summary>
  static class LaserCuttingCode
  {
    public static Result Run(RhinoDoc doc, RunMode mode)
    {
      var result = RhinoGet.GetMultipleObjects("Select the parts' outlines", false, ObjectType.Curve, out var parts);
      if (result != Result.Success)
        return result;
      double gap = 10;
      result = RhinoGet.GetNumber("Gap between parts", true, ref gap, 0, double.MaxValue);
      if (result != Result.Success && result != Result.Nothing)
        return result;

      double x = 0, height = 0;
      int count = 0;
      foreach (var part in parts)
      {
        var outline = part.Curve();
        if (!outline.TryGetPlane(out var plane, doc.ModelAbsoluteTolerance))
        {
          RhinoApp.WriteLine($"{ProjectPlugin.NameOrId(part.Object())} is not planar and is left out.");
          continue;
        }
        var flat = outline.DuplicateCurve();
        flat.Transform(Transform.PlaneToPlane(plane, Plane.WorldXY));
        var box = flat.GetBoundingBox(true);
        flat.Transform(Transform.Translation(x - box.Min.X, -box.Min.Y, -box.Min.Z));
        doc.Objects.AddCurve(flat, part.Object().Attributes);
        x += box.Max.X - box.Min.X + gap;
        height = Math.Max(height, box.Max.Y - box.Min.Y);
        count++;
      }
      RhinoApp.WriteLine($"{count} parts laid out; the row is {Math.Max(x - gap, 0):0.###} wide and {height:0.###} high.");
      return count > 0 ? Result.Success : Result.Nothing;
    }
  }
}
