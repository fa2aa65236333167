using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A parameter of an evaluation unit, with the menu it is shown in (if any).
  /// </summary>
  public class ExtendedPlug
  {
    public ExtendedPlug(IGH_Param parameter)
    {
      Parameter = parameter ?? throw new ArgumentNullException(nameof(parameter));
    }

    public IGH_Param Parameter { get; private set; }

    /// <summary>The unit the plug belongs to.</summary>
    public EvaluationUnit Unit { get; internal set; }

    /// <summary>The menu that shows the plug (null: shown directly on the component).</summary>
    public GH_ExtendableMenu Menu { get; internal set; }

    /// <summary>True if the plug is shown inside a menu.</summary>
    public bool IsMenu
    {
      get { return Menu != null; }
    }

    public override string ToString()
    {
      return Parameter.Name + " (" + Parameter.NickName + ")";
    }
  }

  /// <summary>
  /// One of the modes a switcher component can be put in (e.g. the load type of the Loads
  /// component): its own input and output parameters, which follow the component's fixed ones
  /// while the unit is selected, and its own menus.
  /// </summary>
  public class EvaluationUnit
  {
    /// <param name="name">The unit's key (Name).</param>
    /// <param name="nickname">The text shown in the unit menu (DisplayName).</param>
    /// <param name="description">Tooltip text.</param>
    /// <param name="icon">Icon of the unit (may be null).</param>
    public EvaluationUnit(string name, string nickname, string description, Bitmap icon = null)
    {
      if (string.IsNullOrEmpty(name))
        throw new ArgumentException("An evaluation unit needs a name.", nameof(name));
      Name = name;
      DisplayName = nickname ?? name;
      Description = description ?? "";
      Icon = icon;
    }

    /// <summary>The same as (name, nickname, description) without an icon; these parameter
    /// names are the ones some callers pass as named arguments.</summary>
    public EvaluationUnit(string GH_name, string GH_displayname, string description)
      : this(GH_name, GH_displayname, description, null)
    {
    }

    /// <summary>The unit's key: the switcher dispatches on it and selects units by it.</summary>
    public string Name { get; private set; }

    /// <summary>The text shown in the unit menu.</summary>
    public string DisplayName { get; set; }

    public string Description { get; set; }

    public Bitmap Icon { get; set; }

    /// <summary>The component the unit was registered with (null before).</summary>
    public GH_SwitcherComponent Component { get; internal set; }

    /// <summary>True while the unit is the selected unit of its component.</summary>
    public bool Active
    {
      get { return Component != null && Component.SelectedUnit == this; }
    }

    /// <summary>Input parameters, in the order they follow the component's fixed inputs.</summary>
    public IReadOnlyList<ExtendedPlug> Inputs
    {
      get { return inputs_; }
    }

    /// <summary>Output parameters, in the order they follow the component's fixed outputs.</summary>
    public IReadOnlyList<ExtendedPlug> Outputs
    {
      get { return outputs_; }
    }

    /// <summary>The unit's menus in the order they were added.</summary>
    public IReadOnlyList<GH_ExtendableMenu> Menus
    {
      get { return menus_; }
    }

    /// <summary>Adds an input parameter: name, nickname, description and access are set on it,
    /// and a default value (if given) becomes its persistent data, used when nothing is wired.</summary>
    public void RegisterInputParam(IGH_Param param, string name, string nickName, string description,
                                   GH_ParamAccess access = GH_ParamAccess.item,
                                   IGH_Goo defaultValue = null)
    {
      Describe(param, name, nickName, description, access);
      if (defaultValue != null)
        SetPersistentData(param, defaultValue);
      ExtendedPlug plug = new ExtendedPlug(param) { Unit = this };
      inputs_.Add(plug);
      Component?.OnUnitParamsChanged(this);
    }

    /// <summary>Adds an output parameter (item access, as the host's RegisterParam does).</summary>
    public void RegisterOutputParam(IGH_Param param, string name, string nickName, string description)
    {
      Describe(param, name, nickName, description, GH_ParamAccess.item);
      ExtendedPlug plug = new ExtendedPlug(param) { Unit = this };
      outputs_.Add(plug);
      Component?.OnUnitParamsChanged(this);
    }

    /// <summary>Adds a menu to the unit.</summary>
    public void AddMenu(GH_ExtendableMenu menu)
    {
      if (menu == null)
        throw new ArgumentNullException(nameof(menu));
      if (menus_.Contains(menu))
        return;
      menus_.Add(menu);
      menu.Unit = this;
    }

    /// <summary>The first widget with this id in the unit's menus (null if none).</summary>
    public MenuControl FindControl(string id)
    {
      return MenuControl.FindInTree<MenuControl>(menus_, id);
    }

    /// <summary>The first widget of type T with this id in the unit's menus (null if none).</summary>
    public T FindControl<T>(string id) where T : MenuControl
    {
      return MenuControl.FindInTree<T>(menus_, id);
    }

    /// <summary>Writes the state of the unit's menus.</summary>
    public void Write(GH_IWriter writer)
    {
      writer.SetString("Name", Name);
      MenuControl.WriteTree(writer.CreateChunk("Menus"), menus_);
    }

    /// <summary>Reads the state of the unit's menus (no ValueChanged events).</summary>
    public void Read(GH_IReader reader)
    {
      GH_IReader menus = reader.FindChunk("Menus");
      if (menus == null)
        return;
      using (WidgetEvents.Suppress())
        MenuControl.ReadTree(menus, menus_);
    }

    public override string ToString()
    {
      return Name;
    }

    static void Describe(IGH_Param param, string name, string nickName, string description,
                         GH_ParamAccess access)
    {
      if (param == null)
        throw new ArgumentNullException(nameof(param));
      param.Name = name;
      param.NickName = nickName;
      param.Description = description;
      param.Access = access;
    }

    /// <summary>Calls the param's SetPersistentData(params object[]), which every persistent
    /// param (GH_PersistentParam&lt;T&gt;) has whatever its T.</summary>
    static void SetPersistentData(IGH_Param param, IGH_Goo value)
    {
      MethodInfo set = param.GetType().GetMethod(
        "SetPersistentData", BindingFlags.Public | BindingFlags.Instance, null,
        new[] { typeof(object[]) }, null);
      if (set == null)
        throw new ArgumentException("Parameter '" + param.Name + "' (" + param.GetType().Name +
                                    ") cannot hold a default value.");
      set.Invoke(param, new object[] { new object[] { value } });
    }

    readonly List<ExtendedPlug> inputs_ = new List<ExtendedPlug>();
    readonly List<ExtendedPlug> outputs_ = new List<ExtendedPlug>();
    readonly List<GH_ExtendableMenu> menus_ = new List<GH_ExtendableMenu>();
  }
}
