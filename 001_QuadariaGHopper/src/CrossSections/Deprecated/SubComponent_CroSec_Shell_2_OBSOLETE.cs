/*
 * Builds shell cross sections in one of two modes chosen at construction. Constant mode registers
 * a single material and height; variable mode registers lists of both, to be mapped onto shell
 * faces. The flag also picks the unit's name and display name, so the two modes register as
 * distinct units. It is passed to the shared reader, which then decides between item and list
 * reads. Solving takes names, element ids, colour, materials, heights and eccentricities from that
 * reader and writes one CroSec_Shell to output 0.
 */
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.Materials;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using System;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  public class SubComponent_CroSec_Shell_2_OBSOLETE : SubComponent
  {
    /// <summary>
    /// Defaults handed to the shared reader. default_height is also the registered default of the
    /// height input in user units; default_ecce_z is used only by the reader.
    /// </summary>
    private static double default_height = 1;
    private static double default_ecce_z = 0;

    /// <summary>
    /// Set once in the constructor and read by every method, so registration, naming and solving
    /// agree on item versus list access.
    /// </summary>
    protected bool is_constant_;

    public SubComponent_CroSec_Shell_2_OBSOLETE(bool is_constant)
    {
      is_constant_ = is_constant;
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit eu = new EvaluationUnit(name(), display_name(),
        "Creates cross sections for shells.", null);
      eu.Icon = Quadaria.Properties.Resources.ShellCrossSection;
      mngr.RegisterUnit(eu);

      UnitsConversionFactory fact =
        UnitsConversionFactories.Conv();
      UnitConversion cm = fact.cm();
      UnitConversion base_cm =
        UnitsConversionFactories.CrossConvToBase().cm();

      // Both branches put the material in slot 0 and the height in slot 1, so the reader finds
      // them at the same indices in either mode. Only access type, labels and descriptions differ.
      if (is_constant_)
      {
        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Material",
          "Material",
          "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used.",
          GH_ParamAccess.item,
          new Quadaria.GHopper.Materials.GH_FemMaterial
          (global::Quadaria.Materials.Material_Default.Instance().steel));
        eu.Inputs[0].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_Number(),
          "Height " + cm.unitB,
          "Height",
          "Height" + cm.unitB + " of the cross section.",
          GH_ParamAccess.item,
          new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional = true;
      }
      else
      {
        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Materials",
          "Materials",
          "Materials be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
          GH_ParamAccess.list,
          new Quadaria.GHopper.Materials.GH_FemMaterial
          (global::Quadaria.Materials.Material_Default.Instance().steel));
        eu.Inputs[0].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_Number(),
          "Heights " + cm.unitB,
          "Heights",
          "List of heights" + cm.unitB +
          " of the cross section. The list of heights are mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list,
          new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional = true;
      }
    }

    // The name of this component.
    public override String name()
    {
      // Each flag value gives a different name, and this name is passed as the EvaluationUnit name
      // at registration.
      return is_constant_ ? "Shell - Const" : "Shell - Var";
    }

    public override String display_name()
    {
      return is_constant_ ? "Shell Const" : "Shell Var";
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">
    /// The GH_IGH_DataAccess object can be used to retrieve data from
    /// input parameters and to store data in output parameters.
    /// </param>
    /// <param name="msg">
    /// A status-message. Null is ok.
    /// </param>
    /// <param name="level">
    /// The severity of the status. Takes no effect if msg is null.
    /// </param>
    public override void SolveInstance(IGH_DataAccess DA, out string msg,
                  out GH_RuntimeMessageLevel level)
    {
      string cname;
      string cdescr;
      List<string> elem_ids;
      List<FemMaterial> mats;
      List<double> heights;
      List<double> ecce_zs;
      Color? dsp_clr;

      // Here the reader also sets msg and level, and its is_constant_ argument tells it whether to
      // read items or lists.
      Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_ecce_z, default_height, is_constant_, out msg, out level,
        out cname, out cdescr, out elem_ids, out dsp_clr, out mats, out heights, out ecce_zs);

      CroSec_Shell cs = new CroSec_Shell(cname, cdescr, "", dsp_clr, mats, heights, ecce_zs);
      // Element ids are attached one at a time; an empty list leaves the section without ids.
      foreach (string elem_id in elem_ids)
        cs.AddElemId(elem_id);

      // The wrapped section is written straight to output 0 rather than through
      // Component_CroSec.setCroSecOutput.
      DA.SetData(0, new GH_CrossSection(cs));
    }
  } // end of class SubComponent_CroSec_Shell_2_OBSOLETE
} // end of namespace
