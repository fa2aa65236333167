/*
 * Grasshopper component that takes a model and an optional list of points and outputs the model
 * that ModelModifier.Modify builds from them. SolveInstance reads the model from input 0 and stops
 * without output if none arrives. Otherwise it converts the Grasshopper points to Point3 values
 * and passes both to Modify. The result is wrapped in a new GH_Model.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Models
{
  public class Component_ModifyModel : GH_Component
  {
    public Component_ModifyModel()
      : base(" Modify Model (Quadaria3D)",
          "Modify",
          "Modifies a finite element model according to given entities " +
          "(points, beams, supports, loads, cross sections, materials,... ).",
          CategoryName.name(),
          SubCategoryName.model())
    {
      // Hidden switches off the viewport preview of this component.
      Hidden = true;
    }

    protected override void RegisterInputParams(
      GH_InputParamManager pManager)
    {
      UnitsConversionFactories.Conv().m();

      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model which to modify",
        GH_ParamAccess.item);
      pManager.AddPointParameter("Point", "Pt",
        "List of points which overwrites the model's node positions.",
        GH_ParamAccess.list);
      // Because input 1 is optional, a model with no points connected still solves; GetDataList
      // then leaves ghPoints empty, and an empty list is converted and passed to Modify.
      Params.Input[1].Optional = true;
    }

    protected override void RegisterOutputParams(
      GH_OutputParamManager pManager)
    {
      UnitsConversionFactories.Conv().kg();

      pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model based on inputs");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Model ghModel = null;
      if (!DA.GetData(0, ref ghModel))
      { return; }
      Model quadariaModel = ghModel.Value;

      List<GH_Point> ghPoints = new List<GH_Point>();
      DA.GetDataList(1, ghPoints);
      List<Quadaria.Geometry.Point3> quadariaPoints = FromGH.Values(ghPoints);

      // The modified model goes into a fresh goo instead of being written back into the incoming
      // ghModel.
      GH_Model ghModel_out = new GH_Model(
          ModelModifier.Modify(quadariaModel, quadariaPoints)
        );

      DA.SetData(0, ghModel_out);
    }

    public override Guid ComponentGuid
    {
      get { return new System.Guid("{F9F4B8CC-27EF-4FF3-9D69-E4060C35CD2E}"); }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.primary;
      }
    }

    protected override Bitmap Icon => Resources.ModifyModel;
  }
}
