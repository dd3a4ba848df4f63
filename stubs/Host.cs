// Stand-in, not Rhino's code: the host's side of RhinoCommon. It loads a plug-in and registers its
// commands, and keeps a command line on the console: a macro's words answer the prompts, and when
// they run out each prompt reads the next line typed. The rules are in the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Rhino.Commands;
using Rhino.DocObjects;

namespace Rhino.Commands
{
  public enum Result
  {
    Success = 0,
    Cancel = 1,
    Nothing = 2,
    Failure = 3,
    UnknownCommand = 4,
  }

  public enum RunMode
  {
    Interactive = 0,
    Scripted = 1,
  }

  [Flags]
  public enum Style
  {
    ScriptRunner = 2,
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CommandStyleAttribute : Attribute
  {
    public CommandStyleAttribute(Style styles) { Styles = styles; }
    public Style Styles { get; }
  }

  public abstract class Command
  {
    static readonly Dictionary<string, Command> registered = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

    public abstract string EnglishName { get; }
    protected virtual string CommandContextHelpUrl => "";
    protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

    public static Result LastCommandResult { get; private set; }
    public static bool IsCommand(string name) => registered.ContainsKey(name);

    /// <summary>As in Rhino, a second command of a name already taken is not registered.</summary>
    internal static void Register(Command command)
    {
      if (registered.ContainsKey(command.EnglishName))
        RhinoApp.WriteLine($"Command {command.EnglishName} of {command.GetType().Name} is not registered: the name is taken.");
      else
        registered.Add(command.EnglishName, command);
    }

    internal static Result Run(string name, RhinoDoc doc, RunMode mode)
    {
      if (!registered.TryGetValue(name, out var command))
      {
        RhinoApp.WriteLine($"Unknown command: {name}");
        return LastCommandResult = Result.UnknownCommand;
      }
      return LastCommandResult = command.RunCommand(doc, mode);
    }
  }
}

namespace Rhino.PlugIns
{
  public enum LoadPlugInResult
  {
    Success = 0,
    SuccessAlreadyLoaded = 1,
    ErrorUnknown = 2,
  }

  public abstract class PlugIn
  {
    static readonly List<PlugIn> loaded = new List<PlugIn>();

    public Assembly Assembly { get; private set; }
    public Guid Id { get; private set; }

    public static PlugIn Find(Guid plugInId) => loaded.Find(p => p.Id == plugInId);

    /// <summary>Loads a .rhp, creates its plug-in class and one instance of each public command
    /// class, and registers the commands by their English names.</summary>
    public static LoadPlugInResult LoadPlugIn(string path, out Guid plugInId)
    {
      var assembly = Assembly.LoadFrom(path);
      var known = loaded.Find(p => p.Assembly == assembly);
      if (known != null)
      {
        plugInId = known.Id;
        return LoadPlugInResult.SuccessAlreadyLoaded;
      }
      var types = assembly.GetExportedTypes().Where(t => !t.IsAbstract).ToList();
      var plugInType = types.FirstOrDefault(t => t.IsSubclassOf(typeof(PlugIn)));
      plugInId = Guid.Empty;
      if (plugInType == null) return LoadPlugInResult.ErrorUnknown;
      var plugIn = (PlugIn)Activator.CreateInstance(plugInType, true);
      plugIn.Assembly = assembly;
      plugIn.Id = plugInId = plugInType.GUID;
      loaded.Add(plugIn);
      foreach (var type in types.Where(t => t.IsSubclassOf(typeof(Command))))
        Command.Register((Command)Activator.CreateInstance(type));
      return LoadPlugInResult.Success;
    }
  }
}

namespace Rhino
{
  public static class RhinoApp
  {
    static readonly Queue<string> words = new Queue<string>();

    public static void WriteLine(string message) => Console.WriteLine(message);

    /// <summary>Runs the command that the first word names (a leading _, - or ! dropped; - runs it
    /// scripted); the other words answer its prompts. True when the command succeeded.</summary>
    public static bool RunScript(string script, bool echo)
    {
      if (echo) WriteLine($"Command: {script}");
      words.Clear();
      foreach (var word in Split(script)) words.Enqueue(word);
      if (words.Count == 0) return false;
      var name = words.Dequeue();
      var mode = name.TrimStart('_', '!').StartsWith("-") ? RunMode.Scripted : RunMode.Interactive;
      return Command.Run(name.TrimStart('_', '-', '!'), RhinoDoc.ActiveDoc, mode) == Result.Success;
    }

    static IEnumerable<string> Split(string text) =>
      Regex.Matches(text, "\"([^\"]*)\"|(\\S+)").Cast<Match>()
        .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);

    /// <summary>The next answer: a word of the macro, else the words of a line read from the
    /// console after the prompt is shown. "" is Enter (an empty line or _Enter); null is cancel,
    /// when there is nothing left to read.</summary>
    internal static string NextWord(string prompt)
    {
      if (words.Count == 0)
      {
        Console.Write(prompt + ": ");
        var line = Console.ReadLine();
        if (line == null) return null;
        foreach (var word in Split(line)) words.Enqueue(word);
        if (words.Count == 0) return "";
      }
      var next = words.Dequeue();
      return next.Equals("_Enter", StringComparison.OrdinalIgnoreCase) ? "" : next;
    }
  }
}

namespace Rhino.Input
{
  public static class RhinoGet
  {
    public static Result GetOneObject(string prompt, bool acceptNothing, ObjectType filter, out ObjRef rhObject)
    {
      var result = GetObjects(prompt, acceptNothing, filter, true, out var picked);
      rhObject = picked?[0];
      return result;
    }

    public static Result GetMultipleObjects(string prompt, bool acceptNothing, ObjectType filter, out ObjRef[] rhObjects) =>
      GetObjects(prompt, acceptNothing, filter, false, out rhObjects);

    /// <summary>Objects already selected and of the kind asked for are taken without asking; else
    /// each word names objects by id or name until Enter (or, for one object, the first word that
    /// finds one).</summary>
    static Result GetObjects(string prompt, bool acceptNothing, ObjectType filter, bool one, out ObjRef[] rhObjects)
    {
      rhObjects = null;
      var doc = RhinoDoc.ActiveDoc;
      bool Fits(RhinoObject o) => (o.ObjectType & filter) != 0 || (filter & ObjectType.PolysrfFilter) != 0 && o.Geometry is Geometry.Brep;
      var picked = doc.Objects.GetSelectedObjects(false, false).Where(Fits).ToList();
      var preselected = picked.Any();
      while (!preselected && !(one && picked.Any()))
      {
        var word = RhinoApp.NextWord(picked.Count == 0 ? prompt : prompt + ". Press Enter when done");
        if (word == null) return Result.Cancel;
        if (word == "") break;
        var found = doc.Objects.Where(o => Fits(o) && (o.Id.ToString() == word || o.Attributes.Name == word)).ToList();
        if (found.Count == 0) RhinoApp.WriteLine($"No object of the kind asked for is {word}.");
        picked.AddRange(found.Except(picked));
      }
      if (picked.Count == 0) return acceptNothing ? Result.Nothing : Result.Cancel;
      rhObjects = picked.Take(one ? 1 : picked.Count).Select(o => new ObjRef(o)).ToArray();
      return Result.Success;
    }

    public static Result GetNumber(string prompt, bool acceptNothing, ref double outputNumber, double lowerLimit, double upperLimit)
    {
      while (true)
      {
        var word = RhinoApp.NextWord($"{prompt} <{outputNumber}>");
        if (word == null) return Result.Cancel;
        if (word == "" && acceptNothing) return Result.Nothing;
        if (!double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
          RhinoApp.WriteLine("A number is needed.");
        else if (number < lowerLimit || number > upperLimit)
          RhinoApp.WriteLine(number < lowerLimit ? $"The number must be at least {lowerLimit}." : $"The number must be at most {upperLimit}.");
        else
        {
          outputNumber = number;
          return Result.Success;
        }
      }
    }

    public static Result GetString(string prompt, bool acceptNothing, ref string outputString)
    {
      while (true)
      {
        var word = RhinoApp.NextWord($"{prompt} <{outputString}>");
        if (word == null) return Result.Cancel;
        if (word == "" && acceptNothing) return Result.Nothing;
        if (word == "") continue;
        outputString = word;
        return Result.Success;
      }
    }
  }
}
