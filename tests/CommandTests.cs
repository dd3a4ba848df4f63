using System;
using System.IO;
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;
using Xunit;

/// <summary>
/// Each test opens a model in a new document, loads the plug-in with PlugIn.LoadPlugIn as the
/// example host does, and types commands with RhinoApp.RunScript; nothing is left to read after
/// the macro, so a prompt that the macro does not answer cancels.
/// </summary>
public class CommandTests
{
  static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
  Guid plugInId;

  RhinoDoc Open(string model)
  {
    var path = Path.Combine(folder, "model.txt");
    File.WriteAllText(path, model);
    var doc = RhinoDoc.Open(path, out _);
    PlugIn.LoadPlugIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "2dLaserCutting.rhp"), out plugInId);
    return doc;
  }

  static string Type(string macro)
  {
    var output = new StringWriter();
    Console.SetOut(output);
    Console.SetIn(new StringReader(""));
    RhinoApp.RunScript(macro, false);
    return output.ToString();
  }

  [Fact]
  public void PlugInLoadsAndRegistersItsNineCommands()
  {
    Open("");
    Assert.NotNull(PlugIn.Find(plugInId));
    foreach (var name in new[] { "2dLaserCutting", "2dLexportSingleDwg", "2dLnameObjectsInBlocks", "2dLselNameObj",
      "2dLweightVolume", "exportSingleDwg", "nameObjectsInBlocks", "selSameNameObjs", "poidsVolume" })
      Assert.True(Command.IsCommand(name), name);
  }
}
