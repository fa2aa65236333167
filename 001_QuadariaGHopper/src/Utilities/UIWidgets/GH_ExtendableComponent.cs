using System;
using System.Collections.Generic;
using GH_IO.Serialization;
using Grasshopper.Kernel;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// Base of the components with menus below them (check boxes, sliders, drop-downs, radio
  /// buttons). Setup builds the menus once, while the component is constructed, so their values
  /// are there for the first solve; the components read them in SolveInstance or keep them
  /// up to date from the widgets' ValueChanged events. The menus' state is written to and read
  /// from the archive; after reading, OnComponentLoaded lets the component take the values over.
  /// </summary>
  public abstract class GH_ExtendableComponent : GH_Component
  {
    protected GH_ExtendableComponent(string name, string nickName, string description,
                                     string category, string subCategory)
      : base(name, nickName, description, category, subCategory)
    {
      menu_attributes_ = new GH_ExtendableComponentAttributes(this);
      using (WidgetEvents.Suppress())
        Setup(menu_attributes_);
      Attributes = menu_attributes_;
      OnComponentLoaded();
    }

    /// <summary>Builds the menus (attr.AddMenu); called once while the component is constructed.</summary>
    protected virtual void Setup(GH_ExtendableComponentAttributes attr) { }

    /// <summary>Called once the menus exist (after construction, when the component is added to
    /// a document, and after its state was read from an archive).</summary>
    protected virtual void OnComponentLoaded() { }

    /// <summary>Called by ResetComponent and when the component leaves its document: clears
    /// what the menus gathered from earlier solves.</summary>
    protected virtual void OnComponentReset(GH_ExtendableComponentAttributes attr) { }

    /// <summary>The attributes holding the menus.</summary>
    public GH_ExtendableComponentAttributes MenuAttributes
    {
      get { return menu_attributes_; }
    }

    /// <summary>The menus in the order Setup added them.</summary>
    public IReadOnlyList<GH_ExtendableMenu> Menus
    {
      get { return menu_attributes_.Menus; }
    }

    /// <summary>The first widget with this id in the menus (null if none).</summary>
    public MenuControl FindControl(string id)
    {
      return menu_attributes_.FindControl(id);
    }

    /// <summary>The first widget of type T with this id in the menus (null if none).</summary>
    public T FindControl<T>(string id) where T : MenuControl
    {
      return menu_attributes_.FindControl<T>(id);
    }

    /// <summary>Resets the component's menus (OnComponentReset) and expires the solution.</summary>
    public void ResetComponent()
    {
      OnComponentReset(menu_attributes_);
      ExpireSolution(true);
    }

    /// <summary>The attributes stay the ones holding the menus.</summary>
    public override void CreateAttributes()
    {
      if (menu_attributes_ != null)
        Attributes = menu_attributes_;
      else
        base.CreateAttributes();
    }

    public override void AddedToDocument(GH_Document document)
    {
      base.AddedToDocument(document);
      OnComponentLoaded();
    }

    public override void RemovedFromDocument(GH_Document document)
    {
      base.RemovedFromDocument(document);
      OnComponentReset(menu_attributes_);
    }

    public override bool Write(GH_IWriter writer)
    {
      if (!base.Write(writer))
        return false;
      menu_attributes_.WriteMenus(writer.CreateChunk(ArchiveChunk));
      return true;
    }

    public override bool Read(GH_IReader reader)
    {
      if (!base.Read(reader))
        return false;
      GH_IReader chunk = reader.FindChunk(ArchiveChunk);
      if (chunk != null)
        menu_attributes_.ReadMenus(chunk);
      OnComponentLoaded();
      return true;
    }

    const string ArchiveChunk = "ExtendableMenus";

    readonly GH_ExtendableComponentAttributes menu_attributes_;
  }
}
