using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// Base of the switcher components: a component with several evaluation units (modes), of which
  /// one is selected at a time, as the unit menu of the host would select it.
  /// The component's parameters are its fixed ones (RegisterInputParams / RegisterOutputParams)
  /// followed by the inputs and outputs of the selected unit, so a unit's first input has the
  /// index right after the last fixed input. SolveInstance(DA, unit) gets the selected unit.
  /// The selection and the state of the units' menus are written to and read from the archive.
  ///
  /// Units are registered (RegisterEvaluationUnits) and the default unit is selected while the
  /// component is constructed, so a new component can be solved at once. The default is
  /// DefaultEvaluationUnit, or the first registered unit when that is null.
  ///
  /// (switcher.SwitcherComponent is a different, thinner base: an active object without
  /// parameters. The switcher components need GH_Component's parameters and solve, so this class
  /// derives from GH_Component, not from it.)
  /// </summary>
  public abstract class GH_SwitcherComponent : GH_Component
  {
    protected GH_SwitcherComponent(string name, string nickName, string description,
                                   string category, string subCategory)
      : base(name, nickName, description, category, subCategory)
    {
      Initialize();
    }

    /// <summary>Title of the unit menu.</summary>
    public virtual string UnitMenuName
    {
      get { return "Evaluation Units"; }
    }

    /// <summary>Tooltip header of the unit menu.</summary>
    public virtual string UnitMenuHeader
    {
      get { return "Select evaluation unit"; }
    }

    /// <summary>Name of the unit a new component starts with (null: the first unit).</summary>
    protected virtual string DefaultEvaluationUnit
    {
      get { return null; }
    }

    /// <summary>Registers the component's units; called once while it is constructed.</summary>
    protected virtual void RegisterEvaluationUnits(EvaluationUnitManager mngr) { }

    /// <summary>The solve of the selected unit (unit is null only if there are no units).</summary>
    protected virtual void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) { }

    /// <summary>Called once the component and its units are set up (after construction, when it
    /// is added to a document, and after its state was read from an archive), so that it can
    /// take over the values of its widgets.</summary>
    protected virtual void OnComponentLoaded() { }

    /// <summary>Raised after another unit was selected.</summary>
    public event EventHandler UnitChanged;

    /// <summary>All units of the component.</summary>
    public EvaluationUnitManager EvaluationUnits
    {
      get { return units_; }
    }

    /// <summary>Names of all units, in the order of the unit menu.</summary>
    public IReadOnlyList<string> UnitNames
    {
      get { return units_.Units.Select(u => u.Name).ToList(); }
    }

    /// <summary>The selected unit.</summary>
    public EvaluationUnit SelectedUnit
    {
      get { return selected_; }
    }

    /// <summary>Name of the selected unit; setting it selects the unit with that name.</summary>
    public string SelectedUnitName
    {
      get { return selected_?.Name; }
      set { SwitchUnit(value); }
    }

    /// <summary>The fixed inputs (those of RegisterInputParams).</summary>
    public IReadOnlyList<IGH_Param> StaticInputs
    {
      get { return static_inputs_; }
    }

    /// <summary>The fixed outputs (those of RegisterOutputParams).</summary>
    public IReadOnlyList<IGH_Param> StaticOutputs
    {
      get { return static_outputs_; }
    }

    /// <summary>Selects the unit with this name, as a pick in the unit menu does: its parameters
    /// replace those of the previous unit, UnitChanged is raised and the solution expires.
    /// Selecting the selected unit again changes nothing. Throws for an unknown name.</summary>
    public void SwitchUnit(string unitName)
    {
      SwitchUnit(unitName, true);
    }

    /// <summary>As SwitchUnit(string); with recompute false the solution is not expired. The
    /// name is a unit's Name or, if no Name matches, the DisplayName of exactly one unit.</summary>
    public void SwitchUnit(string unitName, bool recompute)
    {
      EvaluationUnit unit = units_.GetUnit(unitName);
      if (unit == null)
      {
        List<EvaluationUnit> by_display = units_.Units.Where(u => u.DisplayName == unitName).ToList();
        if (by_display.Count == 1)
          unit = by_display[0];
      }
      if (unit == null)
        throw new ArgumentException("Component '" + Name + "' has no evaluation unit '" + unitName +
                                    "'. Its units: " + string.Join(", ", UnitNames) + ".");
      SwitchUnit(unit, recompute);
    }

    /// <summary>Selects a unit of this component.</summary>
    public void SwitchUnit(EvaluationUnit unit, bool recompute)
    {
      if (unit == null)
        throw new ArgumentNullException(nameof(unit));
      if (unit.Component != this || !units_.Units.Contains(unit))
        throw new ArgumentException("Evaluation unit '" + unit.Name + "' does not belong to component '" + Name + "'.");
      if (unit == selected_)
        return;
      Select(unit);
      UnitChanged?.Invoke(this, EventArgs.Empty);
      if (recompute)
        ExpireSolution(true);
    }

    /// <summary>The first widget with this id in the menus of the selected unit (null if none).</summary>
    public MenuControl FindControl(string id)
    {
      return selected_?.FindControl(id);
    }

    /// <summary>The first widget of type T with this id in the menus of the selected unit.</summary>
    public T FindControl<T>(string id) where T : MenuControl
    {
      return selected_?.FindControl<T>(id);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      SolveInstance(DA, selected_);
    }

    public override void AddedToDocument(GH_Document document)
    {
      base.AddedToDocument(document);
      OnComponentLoaded();
    }

    public override bool Write(GH_IWriter writer)
    {
      if (!base.Write(writer))
        return false;
      GH_IWriter chunk = writer.CreateChunk(ArchiveChunk);
      if (selected_ != null)
        chunk.SetString("SelectedUnit", selected_.Name);
      for (int i = 0; i < units_.Count; ++i)
        units_.Units[i].Write(chunk.CreateChunk("Unit", i));
      return true;
    }

    /// <summary>Reads the selected unit first (so the parameters match what was written), then
    /// the component's own data, then the units' menus; then OnComponentLoaded.</summary>
    public override bool Read(GH_IReader reader)
    {
      GH_IReader chunk = reader.FindChunk(ArchiveChunk);
      string name = null;
      if (chunk != null && chunk.TryGetString("SelectedUnit", ref name))
      {
        EvaluationUnit unit = units_.GetUnit(name);
        if (unit != null && unit != selected_)
          Select(unit);
      }
      if (!base.Read(reader))
        return false;
      if (chunk != null)
        foreach (GH_IReader u in chunk.Chunks.Where(c => c.Name == "Unit"))
        {
          string unit_name = null;
          if (!u.TryGetString("Name", ref unit_name))
            continue;
          units_.GetUnit(unit_name)?.Read(u);
        }
      OnComponentLoaded();
      return true;
    }

    /// <summary>Keeps the component's parameters in line when a unit gets a parameter after
    /// registration (only matters for the selected unit).</summary>
    internal void OnUnitParamsChanged(EvaluationUnit unit)
    {
      if (unit != selected_ || selected_ == null)
        return;
      ApplyParams(selected_);
    }

    void Initialize()
    {
      units_ = new EvaluationUnitManager(this);
      static_inputs_ = Params.Input.ToList();
      static_outputs_ = Params.Output.ToList();
      using (WidgetEvents.Suppress())
        RegisterEvaluationUnits(units_);
      if (units_.Count > 0)
      {
        string name = DefaultEvaluationUnit;
        EvaluationUnit unit = name != null ? units_.GetUnit(name) : null;
        if (name != null && unit == null)
          throw new InvalidOperationException("Component '" + Name + "': the default evaluation unit '" +
                                              name + "' is not registered.");
        Select(unit ?? units_.Units[0]);
      }
      OnComponentLoaded();
    }

    void Select(EvaluationUnit unit)
    {
      selected_ = unit;
      ApplyParams(unit);
    }

    /// <summary>Makes the parameters the fixed ones followed by the unit's. Inputs of other units
    /// keep their wires (selecting their unit again brings them back); outputs of other units are
    /// cut from what they fed, which no longer gets data from them.</summary>
    void ApplyParams(EvaluationUnit unit)
    {
      List<IGH_Param> inputs = static_inputs_.Concat(unit.Inputs.Select(p => p.Parameter)).ToList();
      List<IGH_Param> outputs = static_outputs_.Concat(unit.Outputs.Select(p => p.Parameter)).ToList();

      foreach (IGH_Param p in Params.Input.ToList())
        if (!inputs.Contains(p))
          Params.UnregisterInputParameter(p, false);
      foreach (IGH_Param p in Params.Output.ToList())
        if (!outputs.Contains(p))
          Params.UnregisterOutputParameter(p, true);

      for (int i = 0; i < inputs.Count; ++i)
        if (i >= Params.Input.Count || Params.Input[i] != inputs[i])
        {
          Params.UnregisterInputParameter(inputs[i], false);
          Params.RegisterInputParam(inputs[i], i);
        }
      for (int i = 0; i < outputs.Count; ++i)
        if (i >= Params.Output.Count || Params.Output[i] != outputs[i])
        {
          Params.UnregisterOutputParameter(outputs[i], false);
          Params.RegisterOutputParam(outputs[i], i);
        }
      Params.OnParametersChanged();
    }

    const string ArchiveChunk = "EvaluationUnits";

    EvaluationUnitManager units_;
    EvaluationUnit selected_;
    List<IGH_Param> static_inputs_;
    List<IGH_Param> static_outputs_;
  }
}
