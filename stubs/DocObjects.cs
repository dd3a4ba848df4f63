// Stand-in, not Rhino's code: a document's objects, block definitions and their tables, as far as
// the plug-in, the example and the tests use them, under RhinoCommon's names and signatures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
  [Flags]
  public enum ObjectType : uint
  {
    Curve = 0x4,
    Brep = 0x10,
    InstanceReference = 0x1000,
    PolysrfFilter = 0x200000,
    AnyObject = 0xFFFFFFFF,
  }

  public class ObjectAttributes
  {
    public string Name { get; set; }
    public ObjectAttributes Duplicate() => (ObjectAttributes)MemberwiseClone();
  }

  public class RhinoObject
  {
    bool selected;

    internal RhinoObject(GeometryBase geometry, ObjectAttributes attributes)
    {
      Geometry = geometry;
      Attributes = attributes?.Duplicate() ?? new ObjectAttributes();
    }

    public Guid Id { get; } = Guid.NewGuid();
    public ObjectAttributes Attributes { get; set; }
    public GeometryBase Geometry { get; }

    public virtual ObjectType ObjectType => Geometry is Curve ? ObjectType.Curve : ObjectType.Brep;

    /// <summary>The attributes are kept by reference here, so a change is already in place.</summary>
    public bool CommitChanges() => true;

    /// <summary>
    /// The stub always sets the flag and returns 1. In Rhino, Select returns 0 for an object that
    /// cannot be selected, such as a hidden or locked one.
    /// </summary>
    public int Select(bool on)
    {
      selected = on;
      return 1;
    }

    public int IsSelected(bool checkSubObjects) => selected ? 1 : 0;
  }

  public class InstanceObject : RhinoObject
  {
    internal InstanceObject(InstanceDefinition definition, Transform xform) : base(null, null)
    {
      InstanceDefinition = definition;
      InstanceXform = xform;
    }

    public InstanceDefinition InstanceDefinition { get; }
    public Transform InstanceXform { get; }
    public Point3d InsertionPoint => InstanceXform * Point3d.Origin;
    public override ObjectType ObjectType => ObjectType.InstanceReference;
  }

  public class InstanceDefinition
  {
    internal RhinoObject[] Objects;
    public string Name { get; internal set; }
    public int Index { get; internal set; }
    public RhinoObject[] GetObjects() => Objects;
  }

  public class ObjRef
  {
    readonly RhinoObject rhinoObject;
    public ObjRef(RhinoObject rhinoObject) { this.rhinoObject = rhinoObject; }
    public RhinoObject Object() => rhinoObject;
    public Curve Curve() => rhinoObject.Geometry as Curve;
    public Brep Brep() => rhinoObject.Geometry as Brep;
  }
}

namespace Rhino.DocObjects.Tables
{
  /// <summary>The model's objects; block definitions' objects are not among them.</summary>
  public class ObjectTable : IEnumerable<RhinoObject>
  {
    readonly List<RhinoObject> objects = new List<RhinoObject>();
    readonly RhinoDoc doc;
    internal ObjectTable(RhinoDoc doc) { this.doc = doc; }

    Guid Add(RhinoObject rhinoObject)
    {
      objects.Add(rhinoObject);
      return rhinoObject.Id;
    }

    public Guid AddCurve(Curve curve, ObjectAttributes attributes) => Add(new RhinoObject(curve, attributes));
    public Guid AddBrep(Brep brep, ObjectAttributes attributes) => Add(new RhinoObject(brep, attributes));

    public Guid AddInstanceObject(int instanceDefinitionIndex, Transform instanceXform) =>
      Add(new InstanceObject(doc.InstanceDefinitions[instanceDefinitionIndex], instanceXform));

    public IEnumerable<RhinoObject> GetSelectedObjects(bool includeLights, bool includeGrips) =>
      objects.Where(o => o.IsSelected(false) > 0).ToList();

    public int UnselectAll() => objects.Count(o => o.IsSelected(false) > 0 && o.Select(false) == 1);

    public IEnumerator<RhinoObject> GetEnumerator() => objects.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }

  public class InstanceDefinitionTable
  {
    readonly List<InstanceDefinition> definitions = new List<InstanceDefinition>();

    public InstanceDefinition this[int index] => definitions[index];

    public InstanceDefinition Find(string instanceDefinitionName) =>
      definitions.Find(d => d.Name == instanceDefinitionName);

    public int Add(string name, string description, Point3d basePoint, IEnumerable<GeometryBase> geometry,
      IEnumerable<ObjectAttributes> attributes)
    {
      foreach (var g in geometry) g.Transform(Transform.Translation(Point3d.Origin - basePoint));
      var objects = geometry.Zip(attributes, (g, a) => new RhinoObject(g, a)).ToArray();
      definitions.Add(new InstanceDefinition { Name = name, Index = definitions.Count, Objects = objects });
      return definitions.Count - 1;
    }
  }
}
