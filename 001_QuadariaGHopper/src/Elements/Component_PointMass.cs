/*
 * Grasshopper component that turns a mass and either a node index or a position into a point-mass
 * load, which adds inertia but no weight. SolveInstance reads the mass and the density and
 * converts both from the display units to base units. It then tries the location input first as an
 * integer and then as a point. The density only sizes the sphere that displays the mass. The field
 * tot_mass is reset on the first iteration of a solution and summed over every iteration that
 * produces a point mass.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Utilities;
using Rhino.Geometry;
using System;
using System.Drawing;
using Resources = Quadaria.Properties.Resources;

namespace Quadaria.GHopper.Elements
{
  public class Component_PointMass : GH_Component
  {
    /// <summary>
    /// Default density, used both as the registered default of input 2 and as the starting value
    /// before input 2 is read.
    /// </summary>
    private static int default_rho = 7850;
    private double tot_mass;

    public Component_PointMass()
      : base("Point-Mass (Quadaria3D)", "PMass",
             "Attaches a point mass to a node of given" +
             " index or position. Does not result in additional weight, only inertia!",
             CategoryName.name(),
             SubCategoryName.model())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      UnitsConversionFactory unit_conversion = UnitsConversionFactories.Conv();
      UnitConversion kg = unit_conversion.kg();
      UnitConversion kg_m3 = unit_conversion.kg_m3();

      pManager.AddNumberParameter(
                "Mass", "Mass",
                "Input mass at point " + kg.unitB,
                GH_ParamAccess.item);
      pManager.AddGenericParameter(
                "Pos|Ind", "Pos|Ind",
                "Input index or position",
                GH_ParamAccess.item);
      pManager.AddNumberParameter(
                "density", "rho",
                "Density of material " + kg_m3.unitB + " for display of sphere.",
                GH_ParamAccess.item, default_rho);
      // Density may be left unconnected; the default registered above then applies.
      Params.Input[2].Optional = true;

    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Load(), "PointMass", "PMass", "Point-mass");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      UnitsConversionFactory unit_conversion = UnitsConversionFactories.Conv();
      UnitConversion kg = unit_conversion.kg();
      UnitConversion kg_m3 = unit_conversion.kg_m3();

      double mass = 0;
      // Without a mass the iteration produces no output and no message.
      if (!DA.GetData(0, ref mass))
        return;
      // Inputs arrive in the display unit named in the label and are converted here, so the load
      // holds base units.
      mass = kg.toBase(mass);

      IGH_Goo indpos = null;
      DA.GetData(1, ref indpos);
      // An empty position/index input also ends the iteration silently.
      if (indpos == null)
        return;

      double rho = default_rho;
      DA.GetData(2, ref rho);
      rho = kg_m3.toBase(rho);

      if (DA.Iteration == 0)
      {
        tot_mass = 0;
      }
      IGH_Goo gh = indpos;
      PointMass p_mass = null;

      int int_pos = 0;
      Point3 vec_pos = new Point3();

      // Integers are tried before points, so a value convertible to an integer, such as 3, becomes
      // node index 3 rather than a position.
      if (GHUtils.convert(gh, ref int_pos))
      {
        p_mass = new PointMass(int_pos, mass, rho);
      }
      else if (GHUtils.convert(gh, ref vec_pos))
      {
        p_mass = new PointMass(vec_pos, mass, rho);
      }
      else
      {
        // The iteration number tells the user which item of the input list failed; no output is
        // set for it.
        AddRuntimeMessage(
          GH_RuntimeMessageLevel.Error,
          "Iteration " + DA.Iteration.ToString() + ": Input plug 'Pos|Ind': "
          +
          "could not convert values to integers or vectors.");
        return;
      }

      tot_mass += mass;
      DA.SetData(0, new GH_Load(p_mass));
    }

    public override Guid ComponentGuid => new Guid("{FDD07F56-46D0-4828-B646-11B6F808F53D}");

    public override GH_Exposure Exposure => GH_Exposure.secondary;

    protected override System.Drawing.Bitmap Icon => Resources.PointMass;
  }
}
