using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// The plug-in class. Every command hands its own CommandId to RunCode, which runs the code
  /// joined to that id in the table that Initialize sets up.
  /// </summary>
  public class ProjectPlugin : Rhino.PlugIns.PlugIn
  {
    static Dictionary<Guid, Func<RhinoDoc, RunMode, Result>> s_codes;

    /// <summary>
    /// Sets up the table of codes keyed by command id; only the first call does anything.
    /// </summary>
    public static void Initialize()
    {
      if (s_codes != null)
        return;
      s_codes = new Dictionary<Guid, Func<RhinoDoc, RunMode, Result>>();
    }

    static void Join(Func<RhinoDoc, RunMode, Result> code, params string[] commandIds)
    {
      foreach (var id in commandIds)
        s_codes.Add(new Guid(id), code);
    }

    /// <summary>
    /// Runs the code of the command id with the document and run mode, and returns its result; an
    /// id with no code is reported and fails.
    /// </summary>
    public static Result RunCode(Command command, Guid commandId, RhinoDoc doc, RunMode mode)
    {
      if (s_codes.TryGetValue(commandId, out var code))
        return code(doc, mode);
      RhinoApp.WriteLine($"{command.EnglishName}: no code for command id {commandId}.");
      return Result.Failure;
    }
  }
}
