namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A label in a menu panel. It carries no value and raises no events.
  /// </summary>
  public class MenuStaticText : MenuControl
  {
    public MenuStaticText() : base(0, null) { }

    public MenuStaticText(string text) : base(0, null)
    {
      Text = text;
    }

    public MenuStaticText(int index, string id, string text) : base(index, id)
    {
      Text = text;
    }

    public string Text { get; set; } = "";
  }
}
