/*
 * Material component whose mechanical inputs come from one of two evaluation units, isotropic or
 * orthotropic, picked in the "Material Type:" menu. The four shared inputs (family, name, element
 * identifiers, colour) and the single material output are registered here. RegisterEvaluationUnits
 * fills subcomponents_ and lets each unit register itself, and OnComponentLoaded is passed on to
 * each of them. SolveInstance hands the solve to the unit whose name matches the active one. The
 * static readMaterialDataFromComponent reads the shared inputs at data indices 0 to 3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Materials {
  /// <summary>
  /// Switchable material component: a menu picks the isotropic or the orthotropic unit, which
  /// supplies the mechanical inputs; family, name, elements and colour are shared.
  /// </summary>
  public class Component_MaterialProps : GH_SwitcherComponent {

    /// <summary>
    /// Hidden = true switches off the component's viewport preview from the start.
    /// </summary>
    public Component_MaterialProps() : base(
      "Material Properties (Quadaria3D)",
      "MatProps",
      "Sets the characteristic parameters of a material.",
      CategoryName.name(),
      SubCategoryName.material()) { Hidden = true; }

    public override string UnitMenuName {
      get { return "Material Type:"; }
    }

    /// <summary>
    /// Indexes subcomponents_[0], so it relies on RegisterEvaluationUnits having filled the list;
    /// that entry is the isotropic unit, which is added first.
    /// </summary>
    protected override string DefaultEvaluationUnit {
      get { return subcomponents_[0].name(); }
    }

    /// <summary>
    /// The positions of these four inputs (0 to 3) are the indices readMaterialDataFromComponent
    /// reads, so reordering them here means changing that method too.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      pManager.AddTextParameter("Family of material", "Family",
        "Family of the material. Can be 'steel', 'aluminum', 'wood' or 'concrete'.",
        GH_ParamAccess.item, "Steel");
      Params.Input[0].Optional = true;
      pManager.AddTextParameter("Name", "Name", "Name of the material.", GH_ParamAccess.item, "S235");
      Params.Input[1].Optional = true;
      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach the material to.", GH_ParamAccess.list);
      Params.Input[2].Optional = true;
      pManager.AddColourParameter("Color", "Color", "Colour of the material.", GH_ParamAccess.item);
      Params.Input[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat", "Material of an element");
    }

    /// <summary>
    /// The order of adding fixes each unit's index, and index 0 becomes the default unit.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      subcomponents_.Add(new SubComponent_MaterialPropsIsotrop());
      subcomponents_.Add(new SubComponent_MaterialPropsOrthotropic());
      foreach (SubComponent sub_comp in subcomponents_)
        sub_comp.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
      foreach (SubComponent sub_comp in subcomponents_)
        sub_comp.OnComponentLoaded();
    }

    /// <summary>
    /// A null unit produces no output. Otherwise the first sub-component with the same name solves,
    /// and its message is reported at its level only when it is non-empty. A name that matches no
    /// sub-component throws.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
      if (unit == null)
        return;
      string message;
      GH_RuntimeMessageLevel level;
      foreach (SubComponent sub_comp in subcomponents_)
        if (unit.Name.Equals(sub_comp.name())) {
          sub_comp.SolveInstance(DA, out message, out level);
          if (message != "")
            AddRuntimeMessage(level, message);
          return;
        }
      throw new Exception("Invalid sub-component");
    }

    /// <summary>
    /// Reads the shared inputs of the material units: family, name, element ids and colour.
    /// </summary>
    public static void readMaterialDataFromComponent(IGH_DataAccess DA, out string family, out string name,
                                                     out List<string> elem_ids, out Color? color) {
      // Each default is set before its GetData, so a missing input gives the same value as the
      // default registered on the parameter.
      family = "Steel";
      DA.GetData(0, ref family);
      name = "S235";
      DA.GetData(1, ref name);
      List<IGH_Goo> gh_ids = new List<IGH_Goo>();
      DA.GetDataList(2, gh_ids);
      GHUtils.readElementIDs(gh_ids, out elem_ids, true);
      // Without a colour input the result is null rather than some colour, so callers can tell an
      // unset colour from a chosen one.
      GH_Colour gh_color = null;
      color = DA.GetData(3, ref gh_color) ? gh_color.Value : (Color?)null;
    }

    public override Guid ComponentGuid {
      get { return new Guid("{AF4994AE-95DC-4CBA-BCE3-ECEC9F9042D8}"); }
    }

    public override GH_Exposure Exposure
    { get { return GH_Exposure.primary; } }

    protected override Bitmap Icon
    { get { return Properties.Resources.MaterialProperties; } }

    /// <summary>
    /// Filled only in RegisterEvaluationUnits and then read by name in SolveInstance.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();
  }
}
