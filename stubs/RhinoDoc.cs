// Stand-in, not Rhino's code: a document, read from a plain-text model file in place of a .3dm, and
// Rhino's DWG export replaced by a plain-text list of the selected objects. Neither format is
// Rhino's; the README describes both.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace Rhino
{
  public enum UnitSystem
  {
    Millimeters = 2,
    Meters = 4,
  }

  public static class RhinoMath
  {
    static double Metres(UnitSystem units) =>
      units == UnitSystem.Millimeters ? 0.001 : 1;

    /// <summary>The factor that turns a length in from units into to units.</summary>
    public static double UnitScale(UnitSystem from, UnitSystem to) => Metres(from) / Metres(to);
  }

  public class RhinoDoc
  {
    RhinoDoc()
    {
      Objects = new ObjectTable(this);
    }

    /// <summary>The document that commands run on: the one opened last.</summary>
    public static RhinoDoc ActiveDoc { get; private set; }

    public ObjectTable Objects { get; }
    public InstanceDefinitionTable InstanceDefinitions { get; } = new InstanceDefinitionTable();
    public string Path { get; private set; }

    /// <summary>Millimetres, as in Rhino's default template.</summary>
    public UnitSystem ModelUnitSystem => UnitSystem.Millimeters;
    public double ModelAbsoluteTolerance => 0.001;

    /// <summary>Reads a model file (one object a line; see the README) into a new document, which
    /// becomes the active one.</summary>
    public static RhinoDoc Open(string filePath, out bool wasAlreadyOpen)
    {
      wasAlreadyOpen = false;
      var doc = new RhinoDoc { Path = System.IO.Path.GetFullPath(filePath) };
      string block = null;
      var geometry = new List<GeometryBase>();
      var attributes = new List<ObjectAttributes>();
      void EndBlock()
      {
        if (block != null) doc.InstanceDefinitions.Add(block, "", Point3d.Origin, geometry.ToArray(), attributes.ToArray());
        block = null;
        geometry.Clear();
        attributes.Clear();
      }

      foreach (var line in File.ReadLines(filePath).Select(l => l.Split('#')[0]))
      {
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) continue;
        if (!char.IsWhiteSpace(line[0])) EndBlock();
        var named = new ObjectAttributes { Name = words.Length > 1 && words[1] != "-" ? words[1] : null };
        GeometryBase shape = null;
        switch (words[0])
        {
          case "block":
            block = words[1];
            break;
          case "insert":
            var definition = doc.InstanceDefinitions.Find(words[1]);
            doc.Objects.AddInstanceObject(definition.Index, Transform.Translation(Point(words[2]) - Point3d.Origin));
            break;
          case "curve":
            shape = new PolylineCurve(words.Skip(2).Select(Point));
            break;
          case "box":
            shape = Brep.CreateFromBox(new BoundingBox(new[] { Point(words[2]), Point(words[3]) }));
            break;
          default:
            throw new FormatException($"{filePath}: not a model line: {line}");
        }
        if (shape == null) continue;
        if (block != null) { geometry.Add(shape); attributes.Add(named); }
        else if (shape is Curve curve) doc.Objects.AddCurve(curve, named);
        else doc.Objects.AddBrep((Brep)shape, named);
      }
      EndBlock();
      return ActiveDoc = doc;
    }

    static Point3d Point(string xyz)
    {
      var c = xyz.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
      return new Point3d(c[0], c[1], c[2]);
    }

    /// <summary>In place of the DWG writer: a line for each selected object, its kind, its name
    /// (- for none) and its points.</summary>
    public bool ExportSelected(string filePath)
    {
      File.WriteAllLines(filePath, Objects.GetSelectedObjects(false, false).Select(o =>
        $"{o.ObjectType} {o.Attributes.Name ?? "-"} " +
        string.Join(" ", o is InstanceObject instance ? new[] { instance.InsertionPoint } : o.Geometry.Points)));
      return true;
    }
  }
}
