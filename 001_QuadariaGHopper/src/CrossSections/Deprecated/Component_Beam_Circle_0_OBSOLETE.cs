/*
 * Registers a beam component with sockets for beams, a circular-profile diameter and wall
 * thickness in centimetres, and cross-section family and name texts, but it never reads them. Each
 * solve only reports an error and produces no output, while the fixed GUID and hidden exposure
 * keep it identifiable yet off the toolbar.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Elements;
using Quadaria.Utilities;
using Quadaria.Models;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  public class Component_Beam_Circle_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Defaults for inputs 1 and 2 in registration order: diameter 10 cm and wall thickness 0.4 cm;
    /// input 0, the beam list, has no default.
    /// </summary>
    static double[] default_values = { 10, 0.4 };

    public Component_Beam_Circle_0_OBSOLETE()
      : base("Circular Beam deprecated! (Quadaria3D)", "O-Beam",
        "Modifies the profile of beams.",
        CategoryName.name(),
        SubCategoryName.crosec())
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Element(), 
        "Beam", "Beam", "beam to modify.", 
        GH_ParamAccess.list);
      pManager.AddNumberParameter("Diameter[cm]", "Diameter", "Diameter [cm] of cross section.", GH_ParamAccess.list, default_values[0]);
      // The index here must match the parameter just added, so moving an Add call without updating
      // these indexes marks the wrong input as optional.
      Params.Input[1].Optional = true;
      pManager.AddNumberParameter("Wall thickness[cm]", "Thickness", "Wall thickness [cm] if >0.", GH_ParamAccess.list, default_values[1]);
      Params.Input[2].Optional = true;
      pManager.AddTextParameter("Family name of cross section", "Family",
        "Family name of cross section: defines a group of cross sections for cross section optimization.",
        GH_ParamAccess.list, "");
      Params.Input[3].Optional = true;
      pManager.AddTextParameter("Name of cross section", "Name",
        "The name serves to identify a cross section uniquely upon selection from a cross section table.",
        GH_ParamAccess.list, "");
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Element(), 
        "Beam", "Beam", "Modified beam");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Nothing is read from DA and nothing is written to it, so the Beam output stays empty.
      this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");
    }

    public override Guid ComponentGuid
    {
      // Grasshopper matches components in saved files by this GUID; altering it would leave
      // existing files unable to find this component.
      get { return new Guid("{0FCD449B-83CA-4803-88C4-66EBA3309FC9}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      get
      {
        return Properties.Resources.CircularProfileBeam;
      }
    }
  }
}
