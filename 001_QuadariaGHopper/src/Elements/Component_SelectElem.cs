/*
 * Splits a list of elements into selected and rejected outputs by matching their identifiers
 * against a list of identifier strings. An ItemSelector maps each element identifier to its list
 * index. It is kept in fields between solver iterations and reused only after iteration 0, when
 * the same list object arrives again. Each element goes to exactly one of the two output trees, on
 * a branch made from the input's target path plus its index.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Drawing;
using SynoRo;
using System.Text.RegularExpressions;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel.Data;



namespace Quadaria.GHopper.Elements
{

  public class Component_SelectElem : GH_Component
  {
    /// <summary>
    /// Cache: the input list and the selector built from it at the last rebuild.
    /// </summary>
    List<GH_Element> _in_gh_beams_prev_iteration;
    Quadaria.Elements.ItemSelector _elem_select_prev_iteration;

    public Component_SelectElem()
      : base("Select Element (Quadaria3D)", "Select",
        "Selects elements according to given criteria and puts all incoming beams "
        + "in two groups: selected or rejected.",
        CategoryName.name(),
        SubCategoryName.model())
    {
      Hidden = true;
    }

    #region Overrides

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Element(), "Elements", "Elems",
          "List of elements to select from.", GH_ParamAccess.list);

      pManager.AddTextParameter("Element identifiers", "Ids",
          "List of identifiers of elements which shall be used for selection.",
          GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Element(),
          "Selected elements", "SElem", "Selected elements");

      pManager.RegisterParam(new Param_Element(),
          "Rejected elements", "RElem", "Rejected elements");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // get type independent inputs

      List<GH_Element> inGhElems = new List<GH_Element>();
      // If either input list is missing, no output is set.
      if (!DA.GetDataList(0, inGhElems))
        return;

      List<GH_String> gh_strings = new List<GH_String>();
      if (!DA.GetDataList(1, gh_strings))
        return;

      List<string> eidList = new List<string>(); // element regex identifiers

      for (int i = 0; i < gh_strings.Count; i++)
      {
        string iid = gh_strings[i].Value;
        // Characters outside 0x20 to 0x7F are removed, and entries that end up empty are dropped.
        iid = Regex.Replace(iid, @"[^\x20-\x7F]", ""); // remove non-ASCII and control symbols
        if (iid != "")
          eidList.Add(iid);
      }

      // define some output
      Quadaria.Elements.ItemSelector selector;
      // List Equals compares references, so the selector is rebuilt on iteration 0 and whenever a
      // different list object arrives.
      if ((DA.Iteration == 0) || (!inGhElems.Equals(_in_gh_beams_prev_iteration)))
      {
        selector = new Quadaria.Elements.ItemSelector();
        for (int i = 0; i < inGhElems.Count; i++)
          selector.enlist(inGhElems[i].Value.id, i);
        _in_gh_beams_prev_iteration = inGhElems;
        _elem_select_prev_iteration = selector;
      }
      else
        selector = _elem_select_prev_iteration;

      List<int> selectedIndices = selector.select(eidList);

      DataTree<GH_Element> selectedElements = new DataTree<GH_Element>();
      DataTree<GH_Element> rejectedElements = new DataTree<GH_Element>();

      GH_Path rootBranch = DA.ParameterTargetPath(0);

      // Sorting lets one pointer walk the selected indices in step with i. The -1 guard never
      // equals any i, so once all selections are used the pointer rests on it instead of reading
      // past the end. Example: selected {4, 1} becomes [1, 4, -1], so 1 and 4 are selected and 0,
      // 2 and 3 are rejected.
      selectedIndices.Sort();
      selectedIndices.Add(-1); // guard

      // assign the output
      int currSelectIndex = 0;
      for (int i = 0; i < inGhElems.Count; i++)
      {
        // Appending i keeps each element at its original index in both trees; for example, element
        // 4 lands on the root path plus 4.
        GH_Path curBranch = rootBranch.AppendElement(i);
        if (selectedIndices[currSelectIndex] == i)
        {
          currSelectIndex++;
          selectedElements.Add(inGhElems[i], curBranch);
        }
        else
          rejectedElements.Add(inGhElems[i], curBranch);
      }

      DA.SetDataTree(0, selectedElements);
      DA.SetDataTree(1, rejectedElements);
    }
    #endregion
    #region properties

    /// <summary>
    /// Grasshopper recognises the component in saved definitions by this GUID, so it has to stay
    /// constant.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{63CE504A-EA13-4F2D-B38E-B563A0F59CFF}");
      }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.tertiary;
      }
    }

    protected override Bitmap Icon
    {
      get
      {
        return Properties.Resources.SelectBeam;
      }
    }
    #endregion
  }
}
