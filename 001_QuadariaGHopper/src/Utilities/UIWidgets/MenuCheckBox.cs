using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A check box. Setting Active to a different value raises ValueChanged.
  /// </summary>
  public class MenuCheckBox : MenuControl
  {
    public MenuCheckBox(int index, string id, string text) : base(index, id)
    {
      Text = text;
    }

    /// <summary>The label next to the box.</summary>
    public string Text { get; set; }

    /// <summary>Whether the box is checked.</summary>
    public bool Active
    {
      get { return active_; }
      set
      {
        if (active_ == value)
          return;
        active_ = value;
        OnValueChanged();
      }
    }

    /// <summary>Flips the box, as a click does.</summary>
    public void Toggle()
    {
      Active = !Active;
    }

    protected internal override void WriteState(GH_IWriter writer)
    {
      writer.SetBoolean("Active", active_);
    }

    protected internal override void ReadState(GH_IReader reader)
    {
      reader.TryGetBoolean("Active", ref active_);
    }

    bool active_;
  }
}
