using Grasshopper.Kernel;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Utilities;
using Rhino.Geometry;

namespace Quadaria.GHopper

{
  /// <summary>
  /// Structure holding all information a rendering routine needs to know for rendering elements.
  /// </summary>
  public sealed class RenderArg
  {
    /// <summary>
    /// Gets the Grasshopper preview arguments.
    /// </summary>
    public IGH_PreviewArgs GHPreview { get; private set; }

    /// <summary>
    /// Gets the Quadaria model.
    /// </summary>
    public Model Model { get; private set; }

    /// <summary>
    /// Gets the loadcase for rendering.
    /// </summary>
    public int Lc_num { get; private set; }

    /// <summary>
    /// Gets the Grasshopper transformation for rendering the model.
    /// </summary>
    public Transform Transform { get; private set; }

    /// <summary>
    /// Gets the display settings.
    /// </summary>
    public ModelDisp Display { get; private set; }

    /// <summary>
    /// Gets and sets a channel which rendering methods may use, when the rendering routine
    /// decides to redirect the raw render data into a render channel instead.
    /// The channel is responsible for bundling the render data corresponding input parameters
    /// and passing it on to the render routine. 
    /// </summary>
    public ElementRenderChannel Channel { get; set; }

    /// <summary>
    /// Render properties passed through unchanged to the rendering routines.
    /// </summary>
    public RenderProperties Props { get; set; }

    /// <summary>
    /// A load element used by the load rendering methods.
    /// </summary>
    public ModelElement LoadElement { get; set; }


    /// <summary>
    /// Takes the model's own display settings (model.dp).
    /// </summary>
    public RenderArg(IGH_PreviewArgs args, Model model, int lc_num, Transform t,
      RenderProperties properties)
      : this(args, model, model.dp, lc_num, t, properties)
    {
    }

    /// <summary>
    /// Stores the references as passed, with no null checks or copies.
    /// </summary>
    public RenderArg(
      IGH_PreviewArgs args, Model model, ModelDisp display, int lc_num, Transform t,
      RenderProperties properties)
    {
      GHPreview = args;
      Model = model;
      Lc_num = lc_num;
      Transform = t;
      Display = display;
      Props = properties;
    }
  }
}
