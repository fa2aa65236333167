/*
 * Grasshopper component that turns a list of input models into a single mapping output built by
 * InterShape. SolveInstance reads the list from input 0 and keeps only the entries that carry a
 * priletix model in febmodel. If none remain, it reports an error and stops; otherwise it passes
 * the filtered list to InterShape and wraps the result in a GH_Mapping on output 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper;
using Quadaria.GHopper.Models;
using Quadaria.Utilities.Mappings;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class Component_InterShape : GH_Component
  {
    public Component_InterShape()
      : base("Interpolate Shapes (Quadaria3D)", "InterShape",
          "Interpolates between a base geometry (0.0) and given shape(s) (1.0).",
          CategoryName.name(),
          SubCategoryName.utilities())
    {
      // Turns off the canvas preview for this component.
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(
        new Models.Param_Model() as IGH_Param, "Models", "Models",
        "List of models to interpolate to.", GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_Mapping() as IGH_Param, "Mapping", "Mapping",
        "functor for interpolating between model geometries");
    }

    protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA)
    {
      List<GH_Model> lst = new List<GH_Model>();
      // If no data is collected for the input, the solve ends with no output and no message.
      if (!DA.GetDataList(0, lst))
        return;

      // Targets keep the input order, minus any skipped entries.
      List<priletix.Model> l_ = new List<priletix.Model>();
      foreach(var m in lst)
      {
        // Models without a priletix model are skipped, so there may be fewer targets than inputs.
        if (m.Value.febmodel != null)
          l_.Add(m.Value.febmodel);
      }

      // For example, three inputs that all lack a febmodel leave an empty list, so the error is
      // raised instead of building a mapping with no targets.
      if (l_.Count == 0)
      {
        AddRuntimeMessage(Grasshopper.Kernel.GH_RuntimeMessageLevel.Error,
          "There needs to be at least one model for interpolation.");
        return;
      }

      var intershape = new Quadaria.Utilities.Mappings.InterShape(l_);
      DA.SetData(0, new GH_Mapping(intershape)); 
    }

    // METHOD: ComponentGuid -------------------------------------------------------------------
    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{BCCED1A9-3015-42CE-9E33-436358E60A51}"); }
    }

    public override GH_Exposure Exposure
    {
      // Places the component in the third exposure group of its subcategory panel.
      get { return GH_Exposure.tertiary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.InterpolateShapes; }
    }

  } // Component_InterShape : GH_Component
}
