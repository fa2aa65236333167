using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// Base of every widget of the extendable menus (panels, check boxes, sliders, drop-downs,
  /// radio buttons and their groups, static texts, and the menus themselves).
  /// A widget keeps real state: its value is what the components read in SolveInstance, it is
  /// written to and read from the component's archive, and a change of the value raises
  /// ValueChanged. Nothing is drawn: the canvas is not part of this library's work.
  /// </summary>
  public abstract class MenuControl
  {
    protected MenuControl(int index, string id)
    {
      Index = index;
      Id = id;
    }

    /// <summary>The number given at construction (the position the original layout used).</summary>
    public int Index { get; private set; }

    /// <summary>The identifier given at construction, e.g. "radiogrp_conditions"; it names the
    /// widget's chunk in the archive.</summary>
    public string Id { get; private set; }

    /// <summary>Name of the widget (shown as title or tooltip).</summary>
    public string Name { get; set; }

    /// <summary>Tooltip header.</summary>
    public string Header { get; set; }

    /// <summary>Tooltip text.</summary>
    public string Description { get; set; }

    /// <summary>The spelling some callers use for <see cref="Description"/>.</summary>
    public string Desciption
    {
      get { return Description; }
      set { Description = value; }
    }

    public bool Enabled { get; set; } = true;

    public bool Visible { get; set; } = true;

    /// <summary>The panel, group or menu this widget was added to (null while it stands alone).</summary>
    public MenuControl Parent { get; internal set; }

    /// <summary>The widgets held by this one (empty for a leaf).</summary>
    public virtual IReadOnlyList<MenuControl> Controls
    {
      get { return EmptyControls; }
    }

    /// <summary>Raised after the widget's value changed.</summary>
    public event ValueChangeEventHandler ValueChanged;

    /// <summary>Raises ValueChanged, unless events are suppressed (while a component builds its
    /// menus or reads its archive).</summary>
    protected void OnValueChanged()
    {
      if (WidgetEvents.Suppressed)
        return;
      ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>This widget and all widgets below it, depth first.</summary>
    public IEnumerable<MenuControl> Descendants()
    {
      foreach (MenuControl c in Controls)
      {
        yield return c;
        foreach (MenuControl d in c.Descendants())
          yield return d;
      }
    }

    /// <summary>The first widget below this one with the given id (null if none).</summary>
    public MenuControl FindControl(string id)
    {
      return Descendants().FirstOrDefault(c => c.Id == id);
    }

    /// <summary>The first widget of type T below this one with the given id (null if none).</summary>
    public T FindControl<T>(string id) where T : MenuControl
    {
      return Descendants().OfType<T>().FirstOrDefault(c => c.Id == id);
    }

    /// <summary>Writes the widget's own value (not its children).</summary>
    protected internal virtual void WriteState(GH_IWriter writer) { }

    /// <summary>Reads the widget's own value without raising ValueChanged.</summary>
    protected internal virtual void ReadState(GH_IReader reader) { }

    public override string ToString()
    {
      return GetType().Name + " " + (Id ?? "") + (Name != null ? " '" + Name + "'" : "");
    }

    /// <summary>The first of these widgets or their descendants of type T with the given id (null if
    /// none), in order: each widget before the ones below it.</summary>
    internal static T FindInTree<T>(IEnumerable<MenuControl> controls, string id) where T : MenuControl
    {
      return controls.SelectMany(c => new[] { c }.Concat(c.Descendants())).OfType<T>().FirstOrDefault(c => c.Id == id);
    }

    // ----- archive of a widget tree: one chunk per widget, named by its id, indexed by its
    // position among its siblings (ids need not be unique across groups).

    internal static void WriteTree(GH_IWriter writer, IReadOnlyList<MenuControl> controls)
    {
      for (int i = 0; i < controls.Count; ++i)
      {
        MenuControl c = controls[i];
        GH_IWriter chunk = writer.CreateChunk(ChunkName(c), i);
        c.WriteState(chunk);
        WriteTree(chunk, c.Controls);
      }
    }

    internal static void ReadTree(GH_IReader reader, IReadOnlyList<MenuControl> controls)
    {
      for (int i = 0; i < controls.Count; ++i)
      {
        MenuControl c = controls[i];
        GH_IReader chunk = reader.FindChunk(ChunkName(c), i) ?? reader.FindChunk(ChunkName(c));
        if (chunk == null)
          continue;
        c.ReadState(chunk);
        ReadTree(chunk, c.Controls);
      }
    }

    static string ChunkName(MenuControl c)
    {
      return string.IsNullOrEmpty(c.Id) ? c.GetType().Name : c.Id;
    }

    static readonly IReadOnlyList<MenuControl> EmptyControls = new MenuControl[0];
  }

  /// <summary>
  /// A widget that holds other widgets in the order they were added.
  /// </summary>
  public abstract class MenuContainer : MenuControl
  {
    protected MenuContainer(int index, string id) : base(index, id) { }

    public override IReadOnlyList<MenuControl> Controls
    {
      get { return controls_; }
    }

    /// <summary>Adds a widget below this one.</summary>
    public void AddControl(MenuControl control)
    {
      if (control == null)
        throw new ArgumentNullException(nameof(control));
      if (control == this || Ancestors().Contains(control))
        throw new ArgumentException("A widget cannot contain itself.");
      if (control.Parent is MenuContainer old)
        old.controls_.Remove(control);
      controls_.Add(control);
      control.Parent = this;
    }

    /// <summary>Removes a widget from this one; true if it was there.</summary>
    public bool RemoveControl(MenuControl control)
    {
      if (!controls_.Remove(control))
        return false;
      control.Parent = null;
      return true;
    }

    IEnumerable<MenuControl> Ancestors()
    {
      for (MenuControl p = Parent; p != null; p = p.Parent)
        yield return p;
    }

    readonly List<MenuControl> controls_ = new List<MenuControl>();
  }

  /// <summary>
  /// Switches ValueChanged off while a component builds its widgets or restores them from an
  /// archive: those are not changes made by a user, and the component syncs its own state
  /// afterwards (OnComponentLoaded). Per thread, nestable.
  /// </summary>
  public static class WidgetEvents
  {
    [ThreadStatic] static int depth_;

    public static bool Suppressed
    {
      get { return depth_ > 0; }
    }

    /// <summary>Suppresses ValueChanged until the returned scope is disposed.</summary>
    public static IDisposable Suppress()
    {
      ++depth_;
      return new Scope();
    }

    sealed class Scope : IDisposable
    {
      bool disposed_;

      public void Dispose()
      {
        if (disposed_)
          return;
        disposed_ = true;
        --depth_;
      }
    }
  }
}
