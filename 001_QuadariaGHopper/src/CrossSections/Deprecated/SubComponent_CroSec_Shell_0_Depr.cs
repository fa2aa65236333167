/*
 * Registers a shell cross-section unit through static methods, with no SubComponent instance. The
 * unit has one optional list of heights. Solving reads element ids, family and name from component
 * inputs 0 to 2, then reads the heights and emits a CroSec_Shell. Heights are the only values
 * taken from the user: material and eccentricity are fixed to one null material and one zero
 * offset.
 */
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  /// <summary>
  /// Static legacy shell unit with a single list input. It is registered and solved directly, with
  /// no SubComponent instance.
  /// </summary>
  public class SubComponent_CroSec_Shell_0_Depr
  {
    /// <summary>
    /// Default height in the user-facing length unit. It is both the registered default and the
    /// fallback in SolveInstance, where it is converted to base units.
    /// </summary>
    private static double default_height = 1;

    public static void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory fact = UnitsConversionFactories.Conv();
      UnitConversion cm = fact.cm();

      UnitConversion baseCm = UnitsConversionFactories.CrossConvToBase().cm();

      EvaluationUnit eu = new EvaluationUnit("Shell", "Shell Section",
        "Creates cross sections for shells.", null);
      eu.Icon = Quadaria.Properties.Resources.ShellCrossSection;
      mngr.RegisterUnit(eu);

      eu.RegisterInputParam
        (new Param_Number(),
        "Heights " + cm.unitB,
        "Heights",
        "List of heights" + cm.unitB +
        " of the cross section. The list of heights will be mapped on the list of faces according to the longest list principle.",
        GH_ParamAccess.list,
        new GH_Number(default_height));
      eu.Inputs[0].Parameter.Optional = true;
    }

    public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      GH_String family = new GH_String(""), name = new GH_String("");
      DA.GetData(1, ref family);
      DA.GetData(2, ref name);
      List<IGH_Goo> elements = new List<IGH_Goo>();
      DA.GetDataList(0, elements);
      // ids gathers the element identifiers from input 0 and is attached to the section on output.
      GHUtils.readElementIDs(elements, out List<string> ids, true);
      List<double> heights = new List<double>();
      // The heights are the unit's input 0 but sit at component index 3, after element ids, family
      // and name. With nothing connected the list becomes [default_height].
      if (!DA.GetDataList(3, heights)) heights.Add(default_height);
      msg = "";
      level = GH_RuntimeMessageLevel.Warning;
      // The heights list is converted from the user unit to base units as a whole. The
      // single-entry material and eccentricity lists go alongside it, and neither a colour nor an
      // eccentricity vector is passed.
      Component_CroSec.setCroSecOutput(DA, new CroSec_Shell(family.Value, name.Value, "", null,
        new List<FemMaterial> { null }, new List<double> { 0 }, UnitsConversionFactories.Conv().cm().toBase(heights)), null, ids);
    }
  } // end of class SubComponent_CroSec_Shell_0_Depr
} // end of namespace
