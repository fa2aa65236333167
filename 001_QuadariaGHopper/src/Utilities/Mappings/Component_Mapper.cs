/*
 * Grasshopper component that applies a list of mapping functors to one model and outputs the
 * mapped model. SolveInstance reads the mappings first and adds up how many real parameters each
 * one declares. It stops with an error when fewer numbers arrive on the Params input. Only then
 * does it read the model and pass the model, the mappings and the full number list to
 * Mapper.mappedModel, whose result goes to the single Model output.
 */
using System;
using System.Collections.Generic;

using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Utilities.Mappings;

using Grasshopper.Kernel;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class Component_Mapper : GH_Component
  {
    public Component_Mapper()
      : base(
        "Mapper (CyveBex)", 
        "Mapper", 
        "Applies mappings (like Simple Stitch) to a model.",
        CategoryName.name(), SubCategoryName.utilities())
    {
      // Hides the component's viewport preview by default.
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // --- , name, nickname, description
      pManager.AddParameter(
        new Param_Model(),
        "Model", 
        "Model", 
        "Model on which to apply the mappings",
        GH_ParamAccess.item);

      // The model input may stay unconnected without Grasshopper flagging the component;
      // SolveInstance then returns quietly at the null check and sets no output.
      this.Params.Input[0].Optional = true;

      // ---
      pManager.AddParameter(
        new Param_Mapping(),
        "Mapping", "Mapping", 
        "Functor(s) for mapping the models. All models undergo all mappings.", 
        GH_ParamAccess.list);

      // ---
      pManager.AddNumberParameter(
        "Parameters",
        "Params",
        "Parameters that control the mappings.",
        GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_Model(),
        "Model", 
        "Model", 
        "model with mappings applied to original geometry");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // --- mappings
      var ghmappings = new List<GH_Mapping>();
      // Without at least one readable mapping nothing is computed and the output stays empty.
      if (!DA.GetDataList(1, ghmappings)) return;

      // --- check number of (double) parameters
      int n_params = 0;

      // Example: two mappings declaring 3 and 2 parameters give n_params = 5.
      foreach (var ghm in ghmappings)
        n_params += ghm.Value.numberOfParameters();

      var @params = new List<double>();
      DA.GetDataList(2, @params);
      // Only too few values are rejected: with n_params = 5, four values raise the error, while
      // six pass and all six are forwarded to the mapper.
      if (@params.Count < n_params)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "The mappings expect " + n_params.ToString() +
          " parameters as input.\nYou provide " + @params.Count.ToString() + ".");
        return;
      }

      // --- copy the parameters
      priletix.VectReal @params_fb = new priletix.VectReal();
      foreach (double p in @params)
        @params_fb.Add(p);

      // --- model
      GH_Model ghmodel = null;
      DA.GetData(0, ref ghmodel);
      if (ghmodel == null) return;

      // --- apply mappings
      Model model_stitched = Mapper.mappedModel(
        ghmodel.Value, 
        FromGH.Values(ghmappings), 
        @params);

      // --- return result
      DA.SetData(0, new GH_Model(model_stitched));
    }

    /// <summary>
    /// Saved definitions find this component by this id, so it must not change.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{E7E89453-9601-44E7-BB6D-76C3A5CCD434}"); }
    }

    /// <summary>
    /// Places the component in the second group of its toolbar tab.
    /// </summary>
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.Mapper; }
    }
  }
}
