using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// The attributes of an extendable component: they hold the menus its Setup adds. On the canvas
  /// they would draw the menus below the component; here nothing is drawn (the layout is the
  /// host's), they only keep the menus and their state.
  /// </summary>
  public class GH_ExtendableComponentAttributes : GH_ComponentAttributes
  {
    public GH_ExtendableComponentAttributes(GH_ExtendableComponent owner) : base(owner)
    {
      Component = owner;
    }

    /// <summary>The component the attributes belong to.</summary>
    public GH_ExtendableComponent Component { get; private set; }

    /// <summary>Smallest width of the component on the canvas (layout hint only).</summary>
    public float MinWidth { get; set; }

    /// <summary>The menus in the order they were added.</summary>
    public IReadOnlyList<GH_ExtendableMenu> Menus
    {
      get { return menus_; }
    }

    public void AddMenu(GH_ExtendableMenu menu)
    {
      if (menu == null)
        throw new ArgumentNullException(nameof(menu));
      if (menus_.Contains(menu))
        return;
      menus_.Add(menu);
      menu.Owner = this;
    }

    /// <summary>The first widget with this id in the menus (a menu itself included).</summary>
    public MenuControl FindControl(string id)
    {
      return MenuControl.FindInTree<MenuControl>(menus_, id);
    }

    /// <summary>The first widget of type T with this id in the menus.</summary>
    public T FindControl<T>(string id) where T : MenuControl
    {
      return MenuControl.FindInTree<T>(menus_, id);
    }

    /// <summary>Layout only: the component box is widened to MinWidth and lengthened by one row
    /// per menu (the rows a collapsed menu's title takes). Nothing is rendered.</summary>
    protected override void Layout()
    {
      base.Layout();
      RectangleF bounds = Bounds;
      bounds.Width = Math.Max(bounds.Width, MinWidth);
      bounds.Height += MenuRowHeight * menus_.Count;
      Bounds = bounds;
    }

    /// <summary>Writes the state of all menus.</summary>
    public void WriteMenus(GH_IWriter writer)
    {
      MenuControl.WriteTree(writer, menus_);
    }

    /// <summary>Reads the state of all menus without raising ValueChanged.</summary>
    public void ReadMenus(GH_IReader reader)
    {
      using (WidgetEvents.Suppress())
        MenuControl.ReadTree(reader, menus_);
    }

    const float MenuRowHeight = 20f;

    readonly List<GH_ExtendableMenu> menus_ = new List<GH_ExtendableMenu>();
  }
}
