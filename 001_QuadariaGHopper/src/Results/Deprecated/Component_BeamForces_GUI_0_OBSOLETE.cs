/*
 * Retrieves section forces and moments along every beam element for all load cases and returns
 * them as six number trees, one per force component, together with an analyzed model. The input
 * model is cloned and converted with fe2model, and Quadaria.Results.BeamForces.solve then runs on
 * that clone. The model output carries this clone, not the input. Spacing along each beam comes
 * from maxL, converted to base length units, or from NRes. Any exception from the solver becomes a
 * warning that names the iteration, and all outputs stay unset. Forces are converted to the kN
 * display unit and moments to kNm, then stored under target path, load case and element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;


namespace Quadaria.GHopper.Results.Deprecated
{
  public class Component_BeamForces_GUI_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Default for maxL; it is converted with conv_m.toBase exactly like an entered value.
    /// </summary>
    private static readonly double default_results_dist = -1.0;
    private static readonly int default_results_n = 2;

    public Component_BeamForces_GUI_0_OBSOLETE ()
      : base("Beam Forces (Quadaria3D)", "B-Forces", "Retrieves section forces for all beam elements of the model.",
          CategoryName.name(), SubCategoryName.results())
    {}

    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);

      // conv supplies only the length unit label used in the parameter texts.
      pManager.AddNumberParameter("Maximum distance " + conv.unitB + "between results", "maxL", "Maximum distance " + conv.unitB + " between results.", GH_ParamAccess.item, default_results_dist);
      Params.Input[1].Optional = true;

      pManager.AddIntegerParameter("Number of results per beam element", "NRes", "Number of results per beam element. Can be overruled when providing a value for maxL.", GH_ParamAccess.item, default_results_n);
      Params.Input[2].Optional = true;
    }

    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      // The kN and kNm conversions are used here only for their unit labels; SolveInstance fetches
      // them again for the numeric conversion.
      UnitsConversionFactory convs = UnitsConversionFactories.Conv();
      UnitConversion conv_kN = convs.kN();
      UnitConversion conv_kNm = convs.kNm();

      pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");

      pManager.Register_DoubleParam("Normal Force", "N", "Axial forces N " + conv_kN.unitB + " of all beam elements of all load-cases. \n"
                                      + "N: Compressive forces < 0; tensile forces > 0.");

      pManager.Register_DoubleParam("Shear force Vz", "Vz", "Shear force Vz " + conv_kN.unitB + " in local Z-direction of all beam elements of all load-cases.");

      pManager.Register_DoubleParam("Shear force Vy", "Vy", "Shear force Vy " + conv_kN.unitB + " in local Y-direction of all beam elements of all load-cases.");

      pManager.Register_DoubleParam("Bending moment Mt", "Mt", "Torsional moment Mt " + conv_kNm.unitB + " of all beam elements of all load-cases.");

      pManager.Register_DoubleParam("Bending moment My", "My", "Moment My " + conv_kNm.unitB + " of all beam elements of all load-cases.");

      pManager.Register_DoubleParam("Bending moment Mz", "Mz", "Moment Mz " + conv_kNm.unitB + " of all beam elements of all load-cases.");
   }

    protected override void SolveInstance (IGH_DataAccess DA)
    {
      var convs = UnitsConversionFactories.Conv();
      UnitConversion conv_m = convs.m();
      UnitConversion conv_kN = convs.kN();
      UnitConversion conv_kNm = convs.kNm();

      double dist = default_results_dist;
      DA.GetData(1, ref dist);
      // Converting after GetData means both the default and a wired value reach the solver in base
      // length units.
      dist = conv_m.toBase(dist);

      int n = default_results_n;
      DA.GetData(2, ref n);

      GH_Model ghmod = null;
      DA.GetData (0, ref ghmod);
      if (null == ghmod)
        return;

      // fe2model runs on the clone, so the solver and the loops below, which read numLC and elems
      // from the clone, work on the converted state and leave the input model as it arrived.
      Model modClone = ghmod.Value.Clone();
      modClone.fe2model();

      // construct the elemIds argument
      List<string> elemIds = new List<string>() { "" };

      // request all load cases
      int lc_id = -1;

      // res is indexed [load case][element][result point], and each innermost list holds six
      // values: three forces followed by three moments.
      List <List <List <List <double>>>> res;

      try
      {
        Quadaria.Results.BeamForces.solve(modClone, elemIds, lc_id, dist, n, out res);
      }
      catch (Exception ex)
      {
        // The message starts with DA.Iteration so the user can tell which of several input models
        // failed. Returning here leaves every output empty for that iteration.
        string msg = "Model of iteration #" + DA.Iteration.ToString() + ": " + ex.Message;
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, msg);
        return;
      }

      var nxs = new DataTree<double>();
      var nys = new DataTree<double>();
      var nzs = new DataTree<double>();
      var mxs = new DataTree<double>();
      var mys = new DataTree<double>();
      var mzs = new DataTree<double>();

      // creating tree-paths within the DataTree structure outside the GH_Component - loop often results
      // in higher performance.
      GH_Path gH_Path = DA.ParameterTargetPath(0);

      // The loop bounds come from the clone's numLC and elems.Count rather than from res. Because
      // of this, res must hold at least that many load cases and elements per load case, or the
      // indexing throws.
      for (int i = 0; i < modClone.numLC; i++)
      {
        GH_Path appendix0 = gH_Path.AppendElement (i);
        for (int j = 0; j < modClone.elems.Count; j++)
        {
          GH_Path appendix1 = appendix0.AppendElement(j);
          foreach (List<double> p in res[i][j])
          {
            // Indices 0 to 2 are forces converted with the kN conversion; indices 3 to 5 are
            // moments converted with the kNm conversion.
            nxs.Add (conv_kN.toUnit(p[0]), appendix1);
            nys.Add (conv_kN.toUnit(p[1]), appendix1);
            nzs.Add (conv_kN.toUnit(p[2]), appendix1);
            mxs.Add (conv_kNm.toUnit(p[3]), appendix1);
            mys.Add (conv_kNm.toUnit(p[4]), appendix1);
            mzs.Add (conv_kNm.toUnit(p[5]), appendix1);
          }
        }
      }

      // A new GH_Model wraps the clone, so downstream components receive the model after fe2model
      // and solving.
      DA.SetData (0, new GH_Model (modClone));
      DA.SetDataTree (1, nxs);
      DA.SetDataTree (2, nzs);
      DA.SetDataTree (3, nys);
      DA.SetDataTree (4, mxs);
      DA.SetDataTree (5, mys);
      DA.SetDataTree (6, mzs);
    }

    public override Guid ComponentGuid
    {
      get {
          // This GUID identifies the component in saved definitions and must not change.
          return new Guid ("{A2060211-3D1E-42A9-8ACF-C3698D5F028F}");
      }
    }

    public override GH_Exposure Exposure
    {
      // Hidden exposure keeps the component out of the toolbar ribbon.
      get { return GH_Exposure.hidden; }
    }

    protected override Bitmap Icon
    {
      get { return Properties.Resources.SectionForces; }
    }
  }
}
