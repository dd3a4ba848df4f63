using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.PlugIns;
using Xunit;

/// <summary>
/// Each test opens a model in a new document, loads the plug-in with PlugIn.LoadPlugIn as the
/// example host does, and types commands with RhinoApp.RunScript; nothing is left to read after
/// the macro, so a prompt that the macro does not answer cancels.
/// </summary>
public class CommandTests
{
  /// <summary>
  /// Created once for the class; every test overwrites the same model.txt in it, and the export
  /// tests write their files here or below it.
  /// </summary>
  static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
  Guid plugInId;

  RhinoDoc Open(string model)
  {
    var path = Path.Combine(folder, "model.txt");
    File.WriteAllText(path, model);
    var doc = RhinoDoc.Open(path, out _);
    // The id that LoadPlugIn reports is what the tests later pass to PlugIn.Find.
    PlugIn.LoadPlugIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "2dLaserCutting.rhp"), out plugInId);
    return doc;
  }

  static string Type(string macro) => Capture(() => RhinoApp.RunScript(macro, false));

  /// <summary>
  /// Returns everything written to the console while the action runs; the empty reader gives any
  /// read an immediate end of input.
  /// </summary>
  static string Capture(Action action)
  {
    var output = new StringWriter();
    Console.SetOut(output);
    Console.SetIn(new StringReader(""));
    action();
    return output.ToString();
  }

  [Fact]
  public void PlugInLoadsAndEveryCommandClassReachesItsJobsCode()
  {
    var doc = Open("");
    string select = "Select objects to export", block = "Select block instances", one = "Select an object", solids = "Select closed solids";
    var firstPrompts = new[]
    {
      ("2dLaserCutting", "Select the parts' outlines"), ("2dLexportSingleDwg", select), ("exportSingleDwg", select),
      ("2dLnameObjectsInBlocks", block), ("nameObjectsInBlocks", block), ("2dLselNameObj", one), ("selSameNameObjs", one),
      ("2dLweightVolume", solids), ("poidsVolume", solids),
    }.ToDictionary(p => p.Item1, p => p.Item2);
    Assert.All(firstPrompts.Keys, name => Assert.True(Command.IsCommand(name), name));

    // Each Command subclass's EnglishName must be one of the keys above, or the lookup in the loop
    // throws.
    var classes = PlugIn.Find(plugInId).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Command))).ToList();
    Assert.Equal(37, classes.Count);
    foreach (var type in classes)
    {
      // Each class is reached through its static Instance, and its non-public RunCommand is called
      // directly, so the output must begin with that class's first prompt before the empty input
      // cancels it.
      var command = (Command)type.GetProperty("Instance").GetValue(null);
      var runCommand = type.GetMethod("RunCommand", BindingFlags.NonPublic | BindingFlags.Instance);
      object result = null;
      Assert.StartsWith(firstPrompts[command.EnglishName], Capture(() => result = runCommand.Invoke(command, new object[] { doc, RunMode.Interactive })));
      Assert.Equal(Result.Cancel, result);
    }
  }

  [Fact]
  public void LaserCuttingLaysPlanarOutlinesFlatInARowOneGapApart()
  {
    // Upright and Tilted are planar closed polylines; Warped lifts one corner to z=5, so it is not
    // planar. In the macro, _Enter ends the pick and 5 is the gap.
    var doc = Open("curve Upright 50,0,0 100,0,0 100,0,50 0,0,50 0,0,0 50,0,0\n" +
      "curve Tilted 5,5,5 65,5,5 65,35,35 5,35,35 5,5,5\ncurve Warped 0,0,0 10,0,0 10,10,5 0,10,0 0,0,0");
    Assert.Contains("Warped is not planar", Type("2dLaserCutting Upright Tilted Warped _Enter 5"));
    Assert.Equal(Result.Success, Command.LastCommandResult);
    var objects = doc.Objects.ToList();
    // Three originals plus two flat copies; Warped gets no copy.
    Assert.Equal(5, objects.Count);
    double left = 0;
    for (int i = 0; i < 2; i++)
    {
      // The copies follow the three originals in the same order, so index i+3 is the copy of index
      // i.
      PolylineCurve original = (PolylineCurve)objects[i].Geometry, flat = (PolylineCurve)objects[i + 3].Geometry;
      Assert.Equal(objects[i].Attributes.Name, objects[i + 3].Attributes.Name);
      var box = flat.GetBoundingBox(true);
      Assert.Equal(left, box.Min.X, 6);
      Assert.Equal(0, box.Min.Y, 6);
      for (int p = 0; p < flat.PointCount; p++)
      {
        Assert.Equal(0, flat.Point(p).Z, 6);
        if (p > 0)
          Assert.Equal(original.Point(p).DistanceTo(original.Point(p - 1)), flat.Point(p).DistanceTo(flat.Point(p - 1)), 6);
      }
      // The next part must start one gap of 5 past the right edge of this one.
      left = box.Max.X + 5;
    }
  }

  [Fact]
  public void LaserCuttingDoesNothingWhenNoOutlineIsPlanar()
  {
    var doc = Open("curve Warped 0,0,0 10,0,0 10,10,5 0,10,0 0,0,0");
    // The second _Enter accepts the default gap.
    Assert.Contains("0 parts laid out", Type("2dLaserCutting Warped _Enter _Enter"));
    Assert.Equal(Result.Nothing, Command.LastCommandResult);
    Assert.Single(doc.Objects);
  }

  [Fact]
  public void RunCodeReportsAndFailsAnIdWithNoCode()
  {
    var doc = Open("");
    var plugIn = PlugIn.Find(plugInId);
    var command = (Command)plugIn.Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(Command))).GetProperty("Instance").GetValue(null);
    object result = null;
    var id = Guid.NewGuid();
    // A fresh random id, for which the test expects the no-code message; RunCode is static and is
    // invoked with no target.
    Assert.Contains($"no code for command id {id}",
      Capture(() => result = plugIn.GetType().GetMethod("RunCode").Invoke(null, new object[] { command, id, doc, RunMode.Interactive })));
    Assert.Equal(Result.Failure, result);
  }

  [Fact]
  public void ExportSingleDwgWritesOneFilePerNameAndLeavesOutTheUnnamed()
  {
    // Rib names a curve and a box, Plate names a box, and the last curve has no name; it is picked
    // by Id.
    var doc = Open("curve Rib 0,0,0 10,0,0 10,10,0 0,0,0\nbox Rib 0,0,0 1,1,1\nbox Plate 0,0,0 2,2,2\ncurve - 0,0,0 1,0,0");
    var target = Directory.CreateDirectory(Path.Combine(folder, "export")).FullName;
    Assert.Contains("1 objects with no name", Type($"2dLexportSingleDwg Rib Plate {doc.Objects.Last().Id} _Enter \"{target}\""));
    Assert.Equal(new[] { "Plate.dwg", "Rib.dwg" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n));
    // Only kind and name are compared; Rib.dwg holds its two objects in document order.
    Assert.Equal(new[] { "Curve Rib", "Brep Rib" }, File.ReadAllLines(Path.Combine(target, "Rib.dwg")).Select(l => string.Join(" ", l.Split(' ').Take(2))));
    Assert.StartsWith("Brep Plate ", File.ReadAllText(Path.Combine(target, "Plate.dwg")));
  }

  [Fact]
  public void ExportSingleDwgRefusesAMissingFolderAndDefaultsToTheModelsFolder()
  {
    var doc = Open("box Plate 0,0,0 2,2,2");
    // The folder does not exist, so the command must fail without creating it or writing anything.
    Type($"exportSingleDwg Plate _Enter \"{Path.Combine(folder, "missing")}\"");
    Assert.Equal(Result.Failure, Command.LastCommandResult);
    Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
    Assert.Empty(Directory.GetFiles(folder, "*.dwg"));
    // Enter at the folder prompt takes the model's folder, which is folder itself, because
    // model.txt was written there.
    Type("exportSingleDwg Plate _Enter _Enter");
    Assert.True(File.Exists(Path.Combine(folder, "Plate.dwg")), "Enter takes the model's folder");
  }

  [Fact]
  public void NameObjectsInBlocksNamesEachDefinitionsObjectsAfterItsBlock()
  {
    // Indented lines belong to the block above them. Frame holds 2 objects and Panel holds 1, so 3
    // objects in 2 blocks, even though Frame is inserted twice.
    var doc = Open("block Frame\n  curve - 0,0,0 1,0,0\n  box Old 0,0,0 1,1,1\nblock Panel\n  box - 0,0,0 2,2,2\n" +
      "insert Frame 0,0,0\ninsert Frame 5,0,0\ninsert Panel 9,0,0\ncurve Loose 0,0,0 3,0,0");
    var instances = string.Join(" ", doc.Objects.OfType<InstanceObject>().Select(o => o.Id));
    Assert.Contains("3 objects named in 2 blocks", Type($"2dLnameObjectsInBlocks {instances} _Enter"));
    foreach (var block in new[] { "Frame", "Panel" })
      Assert.All(doc.InstanceDefinitions.Find(block).GetObjects(), o => Assert.Equal(block, o.Attributes.Name));
    // Loose lies outside every block, so it keeps its own name.
    Assert.Equal("Loose", doc.Objects.Last().Attributes.Name);
  }

  static string[] Selected(RhinoDoc doc) => doc.Objects.Where(o => o.IsSelected(false) > 0).Select(o => o.Attributes.Name).ToArray();

  [Fact]
  public void SelNameObjSelectsEveryObjectWithThePickedObjectsName()
  {
    var doc = Open("curve Rib 0,0,0 1,0,0\nbox Plate 0,0,0 1,1,1\nbox Rib 0,0,0 2,2,2\ncurve Rib 0,0,0 0,1,0");
    // Picks the last curve, named Rib; three objects share that name.
    Assert.Contains("3 objects named Rib selected", Type($"2dLselNameObj {doc.Objects.Last().Id}"));
    Assert.Equal(new[] { "Rib", "Rib", "Rib" }, Selected(doc));
  }

  [Fact]
  public void SelNameObjSelectsNothingWhenThePickedObjectHasNoName()
  {
    var doc = Open("curve - 0,0,0 1,0,0\ncurve Rib 0,0,0 0,1,0");
    Type($"selSameNameObjs {doc.Objects.First().Id}");
    Assert.Equal(Result.Nothing, Command.LastCommandResult);
    Assert.Empty(Selected(doc));
  }

  [Fact]
  public void WeightVolumeWeighsEachSolidAndRefusesANegativeDensity()
  {
    // Model units are millimetres: Sheet is 1000×500×18 = 9,000,000 mm³ = 0.009 m³, which at 600
    // kg/m³ gives 5.4 kg; Cube is 200³ = 0.008 m³, giving 4.8 kg.
    Open("box Sheet 0,0,0 1000,500,18\nbox Cube 0,0,0 200,200,200");
    // -5 is refused and the prompt repeats, so 600 becomes the density.
    var output = Type("2dLweightVolume Sheet Cube _Enter -5 600");
    Assert.Contains("The number must be at least 0", output);
    Assert.Contains("Sheet: 0.009 m³, 5.4 kg", output);
    Assert.Contains("Cube: 0.008 m³, 4.8 kg", output);
    Assert.Contains("Total: 0.017 m³, 10.2 kg", output);
  }
}
