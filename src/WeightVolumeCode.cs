/*
 * Weighs the picked solids. It asks for them and for a density, with 7850 kg/m³ kept when Enter is
 * pressed. Each solid's volume is turned from model units into cubic metres, then printed with its
 * weight, and the totals are printed last.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// 2dLweightVolume, poidsVolume: weighs the selected closed solids from their volume, turned into
  /// cubic metres with the model's unit scale, and the material's density.
  /// </summary>
  static class WeightVolumeCode
  {
    public static Result Run(RhinoDoc doc, RunMode mode)
    {
      var result = RhinoGet.GetMultipleObjects("Select closed solids", false, ObjectType.PolysrfFilter, out var solids);
      if (result != Result.Success)
        return result;
      double density = 7850;
      result = RhinoGet.GetNumber("Density in kg/m³", true, ref density, 0, double.MaxValue);
      if (result != Result.Success && result != Result.Nothing)
        return result;

      // UnitScale gives a length factor, so it is cubed to scale volumes. For a model in
      // millimetres the factor is 0.001, cubed 1e-9, so a 1000 mm cube (1e9 mm³) gives 1 m³, which
      // is 7850 kg at the default density.
      var toCubicMetres = Math.Pow(RhinoMath.UnitScale(doc.ModelUnitSystem, UnitSystem.Meters), 3);
      double totalVolume = 0, totalWeight = 0;
      foreach (var solid in solids)
      {
        var volume = VolumeMassProperties.Compute(solid.Brep()).Volume * toCubicMetres;
        totalVolume += volume;
        totalWeight += volume * density;
        RhinoApp.WriteLine($"{ProjectPlugin.NameOrId(solid.Object())}: {volume:0.######} m³, {volume * density:0.###} kg");
      }
      RhinoApp.WriteLine($"Total: {totalVolume:0.######} m³, {totalWeight:0.###} kg");
      return Result.Success;
    }
  }
}
