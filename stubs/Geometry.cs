// Stand-in, not Rhino's code: the few RhinoCommon geometry types that the plug-in calls, under
// RhinoCommon's names and signatures. Curves are polylines and solids are boxes with plane faces;
// both keep their points, which transforms move and from which boxes and volumes are worked out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Rhino.Geometry
{
  public struct Point3d
  {
    public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
    public static Point3d Origin => new Point3d(0, 0, 0);
    public double DistanceTo(Point3d other) => (this - other).Length;
    public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
  }

  public struct Vector3d
  {
    public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
    public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
    public static Vector3d CrossProduct(Vector3d a, Vector3d b) =>
      new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
    public static double operator *(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
    public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.X * t, v.Y * t, v.Z * t);
    public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    public bool Unitize()
    {
      var length = Length;
      if (length == 0) return false;
      this = this * (1 / length);
      return true;
    }
  }

  public struct Plane
  {
    /// <summary>A plane through origin whose x-axis is xDirection and whose y-axis is the part of
    /// yDirection square to it.</summary>
    public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
    {
      var z = Vector3d.CrossProduct(xDirection, yDirection);
      xDirection.Unitize();
      z.Unitize();
      Origin = origin;
      XAxis = xDirection;
      YAxis = Vector3d.CrossProduct(z, xDirection);
      ZAxis = z;
    }

    public Point3d Origin { get; set; }
    public Vector3d XAxis { get; set; }
    public Vector3d YAxis { get; set; }
    public Vector3d ZAxis { get; set; }
    public static Plane WorldXY => new Plane(Point3d.Origin, new Vector3d(1, 0, 0), new Vector3d(0, 1, 0));
  }

  /// <summary>An affine transform: three rows of four numbers, the last row being 0 0 0 1.</summary>
  public struct Transform
  {
    readonly double[] m;
    Transform(double[] m) { this.m = m; }

    public static Transform Translation(double dx, double dy, double dz) =>
      new Transform(new double[] { 1, 0, 0, dx, 0, 1, 0, dy, 0, 0, 1, dz });

    public static Transform Translation(Vector3d motion) => Translation(motion.X, motion.Y, motion.Z);

    /// <summary>Moves plane0 onto plane1: a point's coordinates in plane0 become its coordinates
    /// in plane1.</summary>
    public static Transform PlaneToPlane(Plane plane0, Plane plane1)
    {
      Vector3d[] from = { plane0.XAxis, plane0.YAxis, plane0.ZAxis }, to = { plane1.XAxis, plane1.YAxis, plane1.ZAxis };
      var m = new double[12];
      for (int row = 0; row < 3; row++)
      {
        for (int col = 0; col < 3; col++)
          m[row * 4 + col] = Enumerable.Range(0, 3).Sum(i => Get(to[i], row) * Get(from[i], col));
        m[row * 4 + 3] = Get(plane1.Origin - Point3d.Origin, row)
          - Enumerable.Range(0, 3).Sum(col => m[row * 4 + col] * Get(plane0.Origin - Point3d.Origin, col));
      }
      return new Transform(m);
    }

    static double Get(Vector3d v, int i) => i == 0 ? v.X : i == 1 ? v.Y : v.Z;

    public static Point3d operator *(Transform t, Point3d p)
    {
      double Row(int r) => t.m[r * 4] * p.X + t.m[r * 4 + 1] * p.Y + t.m[r * 4 + 2] * p.Z + t.m[r * 4 + 3];
      return new Point3d(Row(0), Row(1), Row(2));
    }
  }

  public struct BoundingBox
  {
    public BoundingBox(IEnumerable<Point3d> points)
    {
      var list = points.ToList();
      Min = new Point3d(list.Min(p => p.X), list.Min(p => p.Y), list.Min(p => p.Z));
      Max = new Point3d(list.Max(p => p.X), list.Max(p => p.Y), list.Max(p => p.Z));
    }

    public Point3d Min { get; set; }
    public Point3d Max { get; set; }
  }

  public abstract class GeometryBase
  {
    /// <summary>The stand-in's own: the points that make the geometry.</summary>
    internal Point3d[] Points;

    public bool Transform(Transform xform)
    {
      for (int i = 0; i < Points.Length; i++) Points[i] = xform * Points[i];
      return true;
    }

    public BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Points);
  }

  public abstract class Curve : GeometryBase
  {
    public Curve DuplicateCurve()
    {
      var copy = (Curve)MemberwiseClone();
      copy.Points = (Point3d[])Points.Clone();
      return copy;
    }

    /// <summary>The plane the curve lies in, within tolerance; false when the curve is not planar
    /// or is straight.</summary>
    public bool TryGetPlane(out Plane plane, double tolerance)
    {
      plane = default;
      var normal = new Vector3d();
      for (int i = 0; i < Points.Length; i++)
        normal = normal + Vector3d.CrossProduct(Points[i] - Point3d.Origin, Points[(i + 1) % Points.Length] - Point3d.Origin);
      var x = Points.Select(p => p - Points[0]).FirstOrDefault(v => v.Length > tolerance);
      if (!normal.Unitize() || x.Length == 0) return false;
      plane = new Plane(Points[0], x, Vector3d.CrossProduct(normal, x));
      var z = plane.ZAxis;
      return Points.All(p => Math.Abs((p - Points[0]) * z) <= tolerance);
    }
  }

  public class PolylineCurve : Curve
  {
    public PolylineCurve(IEnumerable<Point3d> points) { Points = points.ToArray(); }
    public int PointCount => Points.Length;
    public Point3d Point(int index) => Points[index];
  }

  public class Brep : GeometryBase
  {
    /// <summary>The stand-in's own: each face is a loop of indexes into Points, counter-clockwise
    /// seen from outside.</summary>
    internal int[][] Faces;

    public static Brep CreateFromBox(BoundingBox box)
    {
      Point3d a = box.Min, b = box.Max;
      return new Brep
      {
        Points = new[]
        {
          new Point3d(a.X, a.Y, a.Z), new Point3d(b.X, a.Y, a.Z), new Point3d(b.X, b.Y, a.Z), new Point3d(a.X, b.Y, a.Z),
          new Point3d(a.X, a.Y, b.Z), new Point3d(b.X, a.Y, b.Z), new Point3d(b.X, b.Y, b.Z), new Point3d(a.X, b.Y, b.Z),
        },
        Faces = new[]
        {
          new[] { 0, 3, 2, 1 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 },
          new[] { 1, 2, 6, 5 }, new[] { 2, 3, 7, 6 }, new[] { 3, 0, 4, 7 },
        },
      };
    }
  }

  public class VolumeMassProperties
  {
    public double Volume { get; private set; }

    /// <summary>The volume enclosed by the faces: the sum of the signed tetrahedra from the origin
    /// to each face's triangles.</summary>
    public static VolumeMassProperties Compute(Brep brep)
    {
      double volume = 0;
      foreach (var face in brep.Faces)
        for (int i = 1; i + 1 < face.Length; i++)
        {
          Vector3d p = brep.Points[face[0]] - Point3d.Origin, q = brep.Points[face[i]] - Point3d.Origin,
            r = brep.Points[face[i + 1]] - Point3d.Origin;
          volume += p * Vector3d.CrossProduct(q, r) / 6;
        }
      return new VolumeMassProperties { Volume = volume };
    }
  }
}
