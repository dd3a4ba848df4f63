/*
 * Writes one DWG file per object name among the picked objects. It asks for the objects, then for
 * a folder. The folder defaults to the model's folder, or to the current directory when the model
 * has no path. It then groups the objects by name, makes each named group the whole selection and
 * exports that selection to NAME.dwg. Objects with no name are only counted and reported.
 */
using System;
using System.IO;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  /// <summary>
  /// 2dLexportSingleDwg, exportSingleDwg: writes one DWG file per part, named after the part, with
  /// the selected objects that carry that name.
  /// </summary>
  static class ExportSingleDwgCode
  {
    public static Result Run(RhinoDoc doc, RunMode mode)
    {
      var result = RhinoGet.GetMultipleObjects("Select objects to export", false, ObjectType.AnyObject, out var selected);
      if (result != Result.Success)
        return result;
      var folder = string.IsNullOrEmpty(doc.Path) ? Environment.CurrentDirectory : Path.GetDirectoryName(doc.Path);
      result = RhinoGet.GetString("Folder to write to", true, ref folder);
      // Nothing means Enter was pressed, which keeps the default already in folder.
      if (result != Result.Success && result != Result.Nothing)
        return result;
      if (!Directory.Exists(folder))
      {
        RhinoApp.WriteLine($"The folder {folder} does not exist; nothing is written.");
        return Result.Failure;
      }

      int unnamed = 0, files = 0;
      foreach (var part in selected.Select(objRef => objRef.Object()).GroupBy(o => o.Attributes.Name))
      {
        // Null and empty names both land here. For example, objects named A, A, B and one unnamed
        // give A.dwg, B.dwg and unnamed 1.
        if (string.IsNullOrEmpty(part.Key))
        {
          unnamed += part.Count();
          continue;
        }
        // The export takes whatever is selected, so the previous group has to be cleared first or
        // it would go into this file too.
        doc.Objects.UnselectAll();
        foreach (var rhinoObject in part)
          rhinoObject.Select(true);
        // A failed export is not counted, and the loop goes on with the next name.
        if (doc.ExportSelected(Path.Combine(folder, part.Key + ".dwg")))
          files++;
      }
      // The objects selected before the command are not reselected.
      doc.Objects.UnselectAll();
      if (unnamed > 0)
        RhinoApp.WriteLine($"{unnamed} objects with no name are left out.");
      RhinoApp.WriteLine($"{files} DWG files written to {folder}.");
      return Result.Success;
    }
  }
}
