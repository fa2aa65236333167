using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A radio button. Inside a MenuRadioButtonGroup, setting Active goes through the group, which
  /// keeps between MinActive and MaxActive buttons on; alone, it behaves like a check box.
  /// Either way a change raises ValueChanged (and the group's ValueChanged).
  /// </summary>
  public class MenuRadioButton : MenuControl
  {
    /// <summary>Where the label sits relative to the button.</summary>
    public enum Alignment
    {
      Horizontal,
      Vertical
    }

    public MenuRadioButton(int index, string id, string text, Alignment alignment)
      : base(index, id)
    {
      Text = text;
      TextAlignment = alignment;
    }

    /// <summary>The label of the button.</summary>
    public string Text { get; set; }

    public Alignment TextAlignment { get; set; }

    /// <summary>The group the button was added to (null if none).</summary>
    public MenuRadioButtonGroup Group { get; internal set; }

    /// <summary>Whether the button is on. Inside a group the request may be refused (turning off
    /// the last of MinActive buttons) or may turn other buttons off (more than MaxActive on).</summary>
    public bool Active
    {
      get { return active_; }
      set
      {
        if (value == active_)
          return;
        if (Group != null)
          Group.Request(this, value);
        else
        {
          active_ = value;
          OnValueChanged();
        }
      }
    }

    /// <summary>Sets the state without any rule or event (used by the group).</summary>
    internal void SetState(bool active)
    {
      active_ = active;
    }

    internal void RaiseValueChanged()
    {
      OnValueChanged();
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
