// Stand-in for RhinoCommon (the CAD host's SDK): application, document and math helpers the plug-in names.
// RhinoApp writes to the console; the document is inert (nothing is stored). Not the real library.
using System;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;

namespace Rhino
{
  public static class RhinoMath
  {
    public const double UnsetValue = -1.23432101234321e+308;

    public static bool IsValidDouble(double x)
    {
      return x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);
    }
  }

  /// <summary>The host application: only the command-line output, sent to the console.</summary>
  public static class RhinoApp
  {
    public static void WriteLine(string message) { Console.WriteLine(message); }
  }

  /// <summary>An inert document: adding objects stores nothing.</summary>
  public sealed class RhinoDoc
  {
    private readonly ObjectTable objects;

    private RhinoDoc() { objects = new ObjectTable(); }

    public ObjectTable Objects { get { return objects; } }

    public ObjectAttributes CreateDefaultAttributes() { return new ObjectAttributes(); }
  }
}

namespace Rhino.Runtime
{
  public abstract class CommonObject
  {
    public virtual bool IsValid { get { return true; } }
  }
}

namespace Rhino.Commands
{
  /// <summary>Placeholder so that `using Rhino.Commands;` resolves; the plug-in uses no command type.</summary>
  public enum Result { }
}
