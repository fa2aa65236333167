using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A group of radio buttons of which at least MinActive and at most MaxActive are on (1 and 1:
  /// classic radio buttons; 0 and n: n independent check boxes). The pattern of the group (one
  /// flag per button, in the order the buttons were added) is what the components read; a change
  /// of it raises the group's ValueChanged.
  /// The rules are applied to changes, not to buttons as they are added: a group starts with the
  /// states its buttons had.
  /// </summary>
  public class MenuRadioButtonGroup : MenuControl
  {
    public enum LayoutDirection
    {
      Horizontal,
      Vertical
    }

    public MenuRadioButtonGroup(int index, string id) : base(index, id) { }

    public LayoutDirection Direction { get; set; } = LayoutDirection.Vertical;

    /// <summary>Most buttons on at a time; turning on one more turns off the first other one.</summary>
    public int MaxActive
    {
      get { return max_active_; }
      set { max_active_ = Math.Max(0, value); }
    }

    /// <summary>Fewest buttons on at a time; a request to turn off one more is refused.</summary>
    public int MinActive
    {
      get { return min_active_; }
      set { min_active_ = Math.Max(0, value); }
    }

    public IReadOnlyList<MenuRadioButton> Buttons
    {
      get { return buttons_; }
    }

    public override IReadOnlyList<MenuControl> Controls
    {
      get { return buttons_; }
    }

    public void AddButton(MenuRadioButton button)
    {
      if (button == null)
        throw new ArgumentNullException(nameof(button));
      if (button.Group != null)
        button.Group.buttons_.Remove(button);
      if (button.Parent is MenuContainer container)
        container.RemoveControl(button);
      buttons_.Add(button);
      button.Group = this;
      button.Parent = this;
    }

    /// <summary>One flag per button (on = true), in the order the buttons were added.</summary>
    public List<bool> GetPattern()
    {
      return buttons_.Select(b => b.Active).ToList();
    }

    /// <summary>Positions of the buttons that are on, ascending.</summary>
    public List<int> GetActiveInt()
    {
      List<int> active = new List<int>();
      for (int i = 0; i < buttons_.Count; ++i)
        if (buttons_[i].Active)
          active.Add(i);
      return active;
    }

    /// <summary>Turns on the button at this position (by the group's rules).</summary>
    public void SetActive(int position)
    {
      ButtonAt(position).Active = true;
    }

    /// <summary>Turns off the button at this position (refused below MinActive).</summary>
    public void SetInactive(int position)
    {
      ButtonAt(position).Active = false;
    }

    /// <summary>Sets all buttons at once; the pattern needs one flag per button and between
    /// MinActive and MaxActive flags on. Raises ValueChanged once if anything changed.</summary>
    public void SetPattern(IList<bool> pattern)
    {
      if (pattern == null)
        throw new ArgumentNullException(nameof(pattern));
      if (pattern.Count != buttons_.Count)
        throw new ArgumentException("The pattern needs " + buttons_.Count + " flags, not " + pattern.Count + ".");
      int on = pattern.Count(p => p);
      if (on < min_active_ || on > max_active_)
        throw new ArgumentException("Between " + min_active_ + " and " + max_active_ +
                                    " buttons of group '" + Id + "' can be on, not " + on + ".");
      List<MenuRadioButton> changed = new List<MenuRadioButton>();
      for (int i = 0; i < buttons_.Count; ++i)
        if (buttons_[i].Active != pattern[i])
        {
          buttons_[i].SetState(pattern[i]);
          changed.Add(buttons_[i]);
        }
      Raise(changed);
    }

    /// <summary>Applies a button's request to go on or off.</summary>
    internal void Request(MenuRadioButton button, bool on)
    {
      if (button.Active == on)
        return;
      List<MenuRadioButton> changed = new List<MenuRadioButton>();
      if (on)
      {
        if (max_active_ < 1)
          return;
        button.SetState(true);
        changed.Add(button);
        int count = buttons_.Count(b => b.Active);
        foreach (MenuRadioButton other in buttons_)
        {
          if (count <= max_active_)
            break;
          if (other == button || !other.Active)
            continue;
          other.SetState(false);
          changed.Add(other);
          --count;
        }
      }
      else
      {
        if (buttons_.Count(b => b.Active) - 1 < min_active_)
          return;
        button.SetState(false);
        changed.Add(button);
      }
      Raise(changed);
    }

    void Raise(List<MenuRadioButton> changed)
    {
      if (changed.Count == 0)
        return;
      foreach (MenuRadioButton b in changed)
        b.RaiseValueChanged();
      OnValueChanged();
    }

    MenuRadioButton ButtonAt(int position)
    {
      if (position < 0 || position >= buttons_.Count)
        throw new ArgumentOutOfRangeException(nameof(position), "Group '" + Id + "' has " + buttons_.Count + " buttons.");
      return buttons_[position];
    }

    readonly List<MenuRadioButton> buttons_ = new List<MenuRadioButton>();
    int max_active_ = 1;
    int min_active_;
  }
}
