using System;
using System.Collections.Generic;
using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A collapsible menu below a component: holds panels (or other widgets) and may group some of
  /// the parameters of an evaluation unit. Collapsing hides the menu and its plugs on the canvas
  /// only; the parameters stay where they are, so input and output indices never change.
  /// </summary>
  public class GH_ExtendableMenu : MenuContainer
  {
    public GH_ExtendableMenu(int index, string id) : base(index, id) { }

    public bool Expanded { get; private set; }

    public void Expand()
    {
      Expanded = true;
    }

    public void Collapse()
    {
      Expanded = false;
    }

    /// <summary>The component attributes the menu was added to (extendable components).</summary>
    public GH_ExtendableComponentAttributes Owner { get; internal set; }

    /// <summary>The evaluation unit the menu was added to (switcher components).</summary>
    public EvaluationUnit Unit { get; internal set; }

    /// <summary>Input plugs shown inside this menu.</summary>
    public IReadOnlyList<ExtendedPlug> Inputs
    {
      get { return inputs_; }
    }

    /// <summary>Output plugs shown inside this menu.</summary>
    public IReadOnlyList<ExtendedPlug> Outputs
    {
      get { return outputs_; }
    }

    public void RegisterInputPlug(ExtendedPlug plug)
    {
      if (plug == null)
        throw new ArgumentNullException(nameof(plug));
      if (!inputs_.Contains(plug))
        inputs_.Add(plug);
      plug.Menu = this;
    }

    public void RegisterOutputPlug(ExtendedPlug plug)
    {
      if (plug == null)
        throw new ArgumentNullException(nameof(plug));
      if (!outputs_.Contains(plug))
        outputs_.Add(plug);
      plug.Menu = this;
    }

    protected internal override void WriteState(GH_IWriter writer)
    {
      writer.SetBoolean("Expanded", Expanded);
    }

    protected internal override void ReadState(GH_IReader reader)
    {
      bool expanded = Expanded;
      if (reader.TryGetBoolean("Expanded", ref expanded))
        Expanded = expanded;
    }

    readonly List<ExtendedPlug> inputs_ = new List<ExtendedPlug>();
    readonly List<ExtendedPlug> outputs_ = new List<ExtendedPlug>();
  }
}
