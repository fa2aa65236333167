using System;
using System.Collections.Generic;
using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// One entry of a drop-down list.
  /// </summary>
  public class MenuDropDownItem
  {
    public MenuDropDownItem(string name, string displayName)
    {
      Name = name;
      DisplayName = displayName ?? name;
    }

    /// <summary>The entry's key.</summary>
    public string Name { get; private set; }

    /// <summary>The text shown for the entry.</summary>
    public string DisplayName { get; private set; }

    public override string ToString()
    {
      return DisplayName;
    }
  }

  /// <summary>
  /// A drop-down list. Value is the index of the selected entry; setting it to a different index
  /// raises ValueChanged. The components refill their lists in each solve (Clear, AddItem...,
  /// then restore the previous entry if it still exists): Clear falls back to entry 0 without an
  /// event, and putting the previous index, or the previous entry at its new index, back after
  /// such a refill is not a change either, so a refill during a solve does not expire the
  /// component again.
  /// </summary>
  public class MenuDropDown : MenuControl
  {
    public MenuDropDown(int index, string id, string name) : base(index, id)
    {
      Name = name;
    }

    /// <summary>The entries in the order they were added.</summary>
    public IReadOnlyList<MenuDropDownItem> Items
    {
      get { return items_; }
    }

    /// <summary>How many entries the open list shows at a time.</summary>
    public int VisibleItemCount { get; set; } = 5;

    /// <summary>Index of the selected entry (0 when nothing was chosen).</summary>
    public int Value
    {
      get { return value_; }
      set
      {
        if (value < 0)
          throw new ArgumentOutOfRangeException(nameof(value), "The index of a drop-down entry cannot be negative.");
        if (value == value_)
          return;
        bool restore = value < items_.Count && (value == restorable_ || items_[value].Name == restorableName_);
        restorable_ = -1;
        restorableName_ = null;
        value_ = value;
        if (!restore)
          OnValueChanged();
      }
    }

    /// <summary>The selected entry, or null if Value is not the index of an entry.</summary>
    public MenuDropDownItem SelectedItem
    {
      get { return value_ < items_.Count ? items_[value_] : null; }
    }

    /// <summary>Adds an entry at the end of the list.</summary>
    public void AddItem(string name, string displayName)
    {
      items_.Add(new MenuDropDownItem(name, displayName));
    }

    public void AddItem(string name)
    {
      AddItem(name, name);
    }

    /// <summary>Selects the first entry with this name (as a pick in the open list does); false if
    /// there is none.</summary>
    public bool Select(string name)
    {
      int i = items_.FindIndex(it => it.Name == name);
      if (i < 0)
        return false;
      Value = i;
      return true;
    }

    /// <summary>Removes all entries; the selection falls back to entry 0 (no event).</summary>
    public void Clear()
    {
      restorableName_ = value_ != 0 ? SelectedItem?.Name : null;
      items_.Clear();
      restorable_ = value_ != 0 ? value_ : -1;
      value_ = 0;
    }

    protected internal override void WriteState(GH_IWriter writer)
    {
      writer.SetInt32("Value", value_);
      writer.SetInt32("ItemCount", items_.Count);
      for (int i = 0; i < items_.Count; ++i)
      {
        writer.SetString("ItemName", i, items_[i].Name ?? "");
        writer.SetString("ItemText", i, items_[i].DisplayName ?? "");
      }
    }

    protected internal override void ReadState(GH_IReader reader)
    {
      int count = 0;
      if (reader.TryGetInt32("ItemCount", ref count))
      {
        items_.Clear();
        for (int i = 0; i < count; ++i)
        {
          string name = reader.ItemExists("ItemName", i) ? reader.GetString("ItemName", i) : "";
          string text = reader.ItemExists("ItemText", i) ? reader.GetString("ItemText", i) : name;
          items_.Add(new MenuDropDownItem(name, text));
        }
      }
      int value = value_;
      if (reader.TryGetInt32("Value", ref value) && value >= 0)
        value_ = value;
      restorable_ = -1;
      restorableName_ = null;
    }

    readonly List<MenuDropDownItem> items_ = new List<MenuDropDownItem>();
    int value_;
    int restorable_ = -1;
    string restorableName_;
  }
}
