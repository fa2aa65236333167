/*
 * Provides the I-profile choice of the cross-section component. registerEvaluationUnits registers
 * a unit with nine optional inputs: material, local eccentricity and seven dimensions whose
 * defaults are default_values converted into the current length unit. SolveInstance passes the
 * data access and those same defaults to Component_CroSec's shared reader. It builds a CroSec_I
 * from the seven values that reader returns and hands it, with eccentricity and element ids, to
 * Component_CroSec.setCroSecOutput.
 */
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;
using Quadaria.Elements;
using Quadaria.Nodes;
using Quadaria.Loads;
using Quadaria.CrossSections;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Materials;
using Quadaria.Utilities;
using Quadaria.Materials;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// I-profile sub-component; its order of registration fixes the input indices used when the
  /// section is read.
  /// </summary>
  public class SubComponent_CroSec_I : SubComponent
  {
    // Default Input Data
    private static double[] default_values =
      // heig,  wup,  wlow tup tlow tw cr
        {  9.6,     10.0,   10.0,   .8,  .8, .5,  0.0 };

    /// <summary>
    /// Indices 0 and 1 hold material and local eccentricity, and indices 2 to 8 hold the seven
    /// dimensions in the order of default_values, so toDefaults[k] feeds input k+2.
    /// </summary>
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory units = UnitsConversionFactories.Conv();
      UnitConversion distanceConverter = units.cm();
      
      UnitConversion crossConverterBase = UnitsConversionFactories.CrossConvToBase().cm();
      // The defaults are treated as centimetres in the cross-section base system, converted to
      // base and then into the display length unit, so the 9.6 height shows up as the same
      // physical size whatever unit is active.
      double[] toDefaults = distanceConverter.toUnit(crossConverterBase.toBase(SubComponent_CroSec_I.default_values));

      var unit = new EvaluationUnit(name(), display_name(),
        "Creates rectangular, trapezoid and triangular hollow cross sections.", null);
      unit.Icon = Quadaria.Properties.Resources.IProfile;
      mngr.RegisterUnit(unit);

      unit.RegisterInputParam(new Param_GenericObject(), "Material", "Material", "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used.", 
        GH_ParamAccess.item, new GH_FemMaterial(Quadaria.Materials.Material_Default.Instance().steel));
      unit.Inputs[0].Parameter.Optional = true;

      // Eccentricity gets no default value, and the reader hands it back as a nullable vector.
      unit.RegisterInputParam(new Param_Vector(), $"local eccentricity {units.cm().unitB}", "Ecce-loc", $"Vector of eccentricity in {units.cm().unitB} with respect to beam axis in local beam coordinates.",
          GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(), $"Height {distanceConverter.unitB}", "Height", $"Height {distanceConverter.unitB} of cross-section.",
          GH_ParamAccess.item, new GH_Number(toDefaults[0]));
      unit.Inputs[2].Parameter.Optional = true;
      
      unit.RegisterInputParam(new Param_Number(), $"Upper Flange Width {distanceConverter.unitB}", "Upper Width", $"Width {distanceConverter.unitB} of upper flange.",
          GH_ParamAccess.item, new GH_Number(toDefaults[1]));
      unit.Inputs[3].Parameter.Optional = true;
      
      unit.RegisterInputParam(new Param_Number(), $"Lower Flange Width {distanceConverter.unitB}", "Lower Width", $"Width {distanceConverter.unitB} of lower flange.",
          GH_ParamAccess.item, new GH_Number(toDefaults[2]));
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(), $"Upper Flange Thickness {distanceConverter.unitB}", "Upper Thick", $"Thickness {distanceConverter.unitB} of upper flange.",
          GH_ParamAccess.item, new GH_Number(toDefaults[3]));
      unit.Inputs[5].Parameter.Optional = true;
      
      unit.RegisterInputParam(new Param_Number(), $"Lower Flange Thickness {distanceConverter.unitB}", "Lower Thick", $"Thickness {distanceConverter.unitB} of lower flange.",
          GH_ParamAccess.item, new GH_Number(toDefaults[4]));
      unit.Inputs[6].Parameter.Optional = true;
      
      unit.RegisterInputParam(new Param_Number(), $"Web Thickness {distanceConverter.unitB}", "Web Thick", $"Thickness {distanceConverter.unitB} of web.",
          GH_ParamAccess.item, new GH_Number(toDefaults[5]));
      unit.Inputs[7].Parameter.Optional = true;
      
      unit.RegisterInputParam(new Param_Number(), $"Fillet Radius {distanceConverter.unitB}", "Fillet Radius", $"Radius of fillet {distanceConverter.unitB} of rolled cross section where web and flange meet.",
          GH_ParamAccess.item, new GH_Number(toDefaults[6]));
      unit.Inputs[8].Parameter.Optional = true;
    }

    public override string name() { return "I"; }

    public override string display_name() { return "I-Section"; }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // default_values goes along to the shared reader, which fills p; p must stay in the CroSec_I
      // argument order below: height, upper and lower width, upper and lower flange thickness, web
      // thickness, fillet radius.
      Component_CroSec.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
      // The level is set to Warning here, so whatever msg the reader produced is reported at that
      // level.
      level = GH_RuntimeMessageLevel.Warning;
      // The section goes out together with the eccentricity and element ids, which the CroSec_I
      // constructor does not take.
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_I(family, name, "", color, material, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc, ids);
    }
  }
}
