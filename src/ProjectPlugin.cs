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
      Join(LaserCuttingCode.Run, // 2dLaserCutting
        "d89ec748-3ee3-40c8-ab67-9fc5c5870613", "1f72c6d0-3d33-4c58-8bf3-1de7b955fab7", "22b56f53-b237-46b6-b255-017050a4c035",
        "35537db0-84d7-4ad4-b98f-69e22ab9fac3", "478c3e81-c354-491b-96c1-f0c11ae0abef", "543f39c0-c538-4d23-b7af-9339dad0f443",
        "546a28b2-1414-4815-9726-7dec4b529208", "8a889213-9e4d-49a8-94ba-e493bbb6ef6b", "8b213b25-3601-4127-bd36-c91a7ed221d1",
        "a26ee2b9-44d6-4768-a2ac-5664325bb43d", "a57802bb-395e-45bb-9243-bbc685619171", "e15edf9f-e95a-429c-ad00-9895cbd0e396",
        "f187f7c2-1aa5-4aa0-bb25-8e2396971ef8", "f853c33a-f977-4de7-bf3f-7a5f3aca446c", "041a559d-7453-4d9d-914a-7998918582e9",
        "acd7a8a2-926f-4fdc-b52f-ccafcc273cbe");
      Join(ExportSingleDwgCode.Run, // 2dLexportSingleDwg, exportSingleDwg
        "4431ab2f-f861-4b22-8cb4-18ed3dba2cda", "6ebc46b2-dd26-4e1c-8be5-ceacd25f102d", "feb023a5-f62b-4249-be9b-4e33444ac937",
        "7e2890ec-bf22-4779-a3ba-e18086e89cda", "ce0fca4d-1431-4c62-9afc-efd3c8d959f1", "85d9df8a-b253-433d-9f5f-c3df04f3fafd");
      Join(NameObjectsInBlocksCode.Run, // 2dLnameObjectsInBlocks, nameObjectsInBlocks
        "2f93127d-cb65-48a4-9bce-4dfbc167c343", "9162d835-6d56-4e5d-83bd-dc4dcb6658ed", "91e2834b-a45e-4ab9-aab0-7380649e40d3",
        "b01932e6-c316-4038-9304-46102508d4e3", "5246decd-077f-4ade-863b-32d0a6a2751b");
      Join(SelectSameNameCode.Run, // 2dLselNameObj, selSameNameObjs
        "3e7b4828-8147-41de-b376-94ad0885f413", "863a3fb5-b92d-4471-a67c-a21fd4e3d5d2", "f2291877-9234-4ac4-809a-eac1a7fdbde5",
        "906a6e18-a9e5-4701-900b-93e3548642ff", "ee08aa66-510a-4d90-a7d1-95de5fd16a6f");
      Join(WeightVolumeCode.Run, // 2dLweightVolume, poidsVolume
        "1bbd26cf-597b-4e5e-a5a4-e8483bd1ff87", "4f91114a-5b58-4571-b0df-14d97c3bc2d4", "96e6bd2c-d110-494e-82db-7e3cd1f8c2a4",
        "00e7e402-4875-46ec-acda-da6604ba4eb9", "f53cabf3-334c-41ef-8f92-92a724f899f4");
    }

    static void Join(Func<RhinoDoc, RunMode, Result> code, params string[] commandIds)
    {
      foreach (var id in commandIds)
        s_codes.Add(new Guid(id), code);
    }

    /// <summary>
    /// How the codes name an object in what they print: by its name, else by its id.
    /// </summary>
    internal static string NameOrId(Rhino.DocObjects.RhinoObject rhinoObject) =>
      string.IsNullOrEmpty(rhinoObject.Attributes.Name) ? rhinoObject.Id.ToString() : rhinoObject.Attributes.Name;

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
