/*
 * Grasshopper switcher component that modifies cross sections by delegating to two sub-components,
 * one for beam and one for shell cross sections, each registering its evaluation units. The
 * component itself owns the shared inputs and the single output. RegisterEvaluationUnits fills
 * subcomponents_, OnComponentLoaded forwards to each entry, and SolveInstance dispatches to the
 * sub-component whose name matches the active unit. A message returned by that sub-component
 * becomes a runtime message on this component.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Extensions;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Geometry;

using System.Windows.Forms;

using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Results;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Utilities;

using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// This class implements a cross-section component for the Grasshopper user interface of Quadaria.
  /// </summary>
  public class Component_CroSec_Modify : GH_SwitcherComponent
  {
    /// <summary>
    /// This list is filled in RegisterEvaluationUnits and read by DefaultEvaluationUnit,
    /// OnComponentLoaded and SolveInstance, so all of them depend on registration having run first.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();
    
    #region cross section component
    public Component_CroSec_Modify() : base(
      "Modify Cross Section (Quadaria3D)",
      "Modify CroSec",
      "Modifies all types of cross sections.",
      Utilities.CategoryName.name(),
      Utilities.SubCategoryName.crosec())
    {
      Hidden = true;
    }

    public override string UnitMenuName
    {
      get { return "Cross Section:"; }
    }

    protected override string DefaultEvaluationUnit
    {
      get
      {
        // Index 0 is the beam sub-component as added in RegisterEvaluationUnits, so new instances
        // start in beam mode. An empty list would throw here.
        return subcomponents_[0].name();
      }
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // All five inputs are optional, so a solve can run with any subset of them connected.
      pManager.AddParameter(
        new Param_CrossSection(),
        "CroSec",
        "CroSec",
        "Cross section to modify on the fly or no input if modification shall take place in the model based on the name of the cross section.",
        GH_ParamAccess.item);
      Params.Input[0].Optional = true;

      pManager.AddTextParameter(
        "Type name of cross section",
        "Name",
        "The Type name serves to identify a cross section uniquely upon selection from a cross section table.",
        GH_ParamAccess.item);
      Params.Input[1].Optional = true;

      pManager.AddTextParameter(
        "Family name of cross section",
        "Family",
        "Family name of cross section: defines a group of cross sections for cross section optimization.",
        GH_ParamAccess.item);
      Params.Input[2].Optional = true;

      pManager.AddTextParameter(
        "Element identifiers",
        "Elem-Ids",
        "List of identifier of elements to attach cross section to.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;

      pManager.AddColourParameter(
        "Color",
        "Color",
        "Colour of the cross section.",
        GH_ParamAccess.item);
      Params.Input[4].Optional = true;
    }
    #endregion

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_CrossSection(),
        "Cross section",
        "CroSec",
        "Modified cross section or cross section modifier.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      // The order of adding decides the default unit, because DefaultEvaluationUnit reads index 0.
      subcomponents_.Add(new SubComponent_ModifyCroSecBeam());
      subcomponents_.Add(new SubComponent_ModifyCroSecShell());

      // the default evaluation unit is determined by DefaultEvaluationUnit

      foreach (SubComponent sub in subcomponents_)
        sub.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();

      // The base call runs first, then each sub-component gets the hook in list order.
      foreach (SubComponent sub in subcomponents_)
        sub.OnComponentLoaded();
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      if (unit == null) return;

      // unit.Name is compared with each sub-component's name(), so those names must be unique and
      // equal to the unit names the sub-components register.
      foreach (SubComponent sub in subcomponents_)
        if (unit.Name.Equals(sub.name()))
        {
          string info;
          GH_RuntimeMessageLevel rml;
          sub.SolveInstance(DA, out info, out rml);
          // An empty info means no message. Otherwise the sub-component's level is used, and a
          // fixed note is appended to the text.
          if (info != "")
            this.AddRuntimeMessage(rml, info + " May cause errors in exported models.");
          return;
        }

      // Reached only when no sub-component matches the active unit.
      throw new Exception("Invalid sub-component");
    }
    
    public override Guid ComponentGuid
    {
      get { return new Guid("{49c61f01-c1d7-468a-8caf-6a7daaaa4c55}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

    // icon
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Resources.ModifyCrossSection;
      }
    }
  }
}
