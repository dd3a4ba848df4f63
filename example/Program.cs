using System;
using System.IO;
using Rhino;
using Rhino.DocObjects;
using Rhino.PlugIns;

/// <summary>
/// Does the host's part and no more: opens the model file named on the command line, loads the
/// plug-in built beside this program, then runs each line typed as a command. It lists the model's
/// objects with their ids, since objects are picked by name or id and some have no name.
/// </summary>
static class Program
{
  static int Main(string[] args)
  {
    if (args.Length != 1)
    {
      Console.Error.WriteLine("usage: mono example.exe MODEL_FILE");
      return 2;
    }
    var doc = RhinoDoc.Open(args[0], out _);
    var rhp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "2dLaserCutting.rhp");
    if (PlugIn.LoadPlugIn(rhp, out _) != LoadPlugInResult.Success)
    {
      Console.Error.WriteLine($"cannot load {rhp}");
      return 1;
    }
    foreach (var o in doc.Objects)
      Console.WriteLine($"{o.Id} {o.ObjectType} {o.Attributes.Name ?? "-"} {(o as InstanceObject)?.InstanceDefinition.Name}");
    while (true)
    {
      Console.Write("Command: ");
      var line = Console.ReadLine();
      if (line == null)
        return 0;
      RhinoApp.RunScript(line, false);
    }
  }
}
