namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A panel of a menu: holds check boxes, sliders, drop-downs, radio button groups and static
  /// texts in the order they were added.
  /// </summary>
  public class MenuPanel : MenuContainer
  {
    public MenuPanel(int index, string id) : base(index, id) { }

    /// <summary>Whether the panel shows the tooltips of its widgets.</summary>
    public bool ShowToolTip { get; set; } = true;
  }
}
