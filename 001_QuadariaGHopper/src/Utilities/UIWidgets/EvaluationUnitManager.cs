using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// The evaluation units of one switcher component, in the order they were registered (the order
  /// of the unit menu). Unit names are unique.
  /// </summary>
  public class EvaluationUnitManager
  {
    public EvaluationUnitManager(GH_SwitcherComponent component)
    {
      Component = component;
    }

    public GH_SwitcherComponent Component { get; private set; }

    public IReadOnlyList<EvaluationUnit> Units
    {
      get { return units_; }
    }

    public int Count
    {
      get { return units_.Count; }
    }

    /// <summary>Adds a unit; its name must not be taken yet.</summary>
    public void RegisterUnit(EvaluationUnit unit)
    {
      if (unit == null)
        throw new ArgumentNullException(nameof(unit));
      if (units_.Contains(unit))
        return;
      if (GetUnit(unit.Name) != null)
        throw new ArgumentException("An evaluation unit named '" + unit.Name + "' is already registered.");
      if (unit.Component != null && unit.Component != Component)
        throw new ArgumentException("Evaluation unit '" + unit.Name + "' belongs to another component.");
      units_.Add(unit);
      unit.Component = Component;
    }

    /// <summary>The unit with this name (null if none).</summary>
    public EvaluationUnit GetUnit(string name)
    {
      return units_.FirstOrDefault(u => u.Name == name);
    }

    /// <summary>Position of the unit with this name (-1 if none).</summary>
    public int IndexOf(string name)
    {
      return units_.FindIndex(u => u.Name == name);
    }

    readonly List<EvaluationUnit> units_ = new List<EvaluationUnit>();
  }
}
