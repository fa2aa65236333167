using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Joints;

namespace Quadaria.GHopper.CrossSections
{
  // In this component with a multiple radio button panels we use multipl radio button groups. Radio button group (and panel) ids must be unique in the
  // that specific component. Attention: a panel must not have the same id as a radio button group. Also there are kind of reserved ids ids like 'param_0' and so on.
  // The easiest way to secure that you have unique ids is by using uniques enum members. Ids need not to be be enumns (int), but they must be castable into an int.
  // With enum valus you can use the enum value itself. Otherwise you must cast somewhere. Another rule is that we must have lowest level panels. That means, every panel
  // must have subpanels or groups (or groups with subgroups), or must have atleast to on controls that is not a group or panel.
  public class Component_JointAgent : GH_ExtendableComponent
  {
    /// <summary>
    /// Joint-agent component: defines one set of six DOF releases with stiffnesses, to be placed at
    /// the given beams where they connect to other beams, nodes or geometry.
    /// </summary>
    public Component_JointAgent()
      : base("Beam-Joint-Agent (Quadaria3D)", "Joint-Agent",
        @"Sets a hinge at the connection of a beam to another element or node.",
        CategoryName.name (),
        SubCategoryName.crosec())
    {
      // Hidden only switches off preview drawing; the component still solves normally.
      Hidden = true;
    }

    /// <summary>
    /// The empty default id keeps input 0 filled when nothing is plugged in; it is the only text
    /// input given a default.
    /// </summary>
    static string default_beamId = "";
    static Vector3d default_cvec = new Vector3d (0, 0, 0);
    static double default_limit_dist = 0.005;

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Here the conversions only supply unit labels for the Ct and Cr input names.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      UnitConversion ctUC = conv.kN_m();
      UnitConversion crUC = conv.kNm_rad();

      pManager.AddTextParameter("At element identifiers", "AtElemIds", @"List of identifiers of beams at which a joint shall be placed.",
        GH_ParamAccess.list, default_beamId);
      pManager.AddTextParameter("To element identifiers", "ToElemIds", @"List of identifiers of beams to which the joint shall connect.",
        GH_ParamAccess.list);
      Params.Input[1].Optional = true;
      pManager.AddIntegerParameter("To node index", "ToNodeInd", @"List of indexes of nodes to which the joint shall connect.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;
      pManager.AddGenericParameter("To geometry", "ToGeom", @"List of geometric items (points, curves, lines, planes, breps or meshes)" +
        " to which the joint shall connect.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;
      pManager.AddVectorParameter("Ct " + ctUC.unitB, "Ct",
        "Translational spring stiffness " + ctUC.unitB + " of the joint."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[4].Optional = true;
      pManager.AddVectorParameter("Cr " + crUC.unitB, "Cr",
        "Rotational spring stiffness " + crUC.unitB + " of the joint."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[5].Optional = true;
      pManager.AddIntegerParameter("Dofs", "Dofs", @"List of degree of freedom indexes " +
          "(0:tx, 1:ty, 2:tz, 3:rx, 4:ry, 5:rz) to be released at starting-node in addition to those selected via check-boxes.", GH_ParamAccess.list);
      Params.Input[6].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam (new Param_Joint(), "Joint", "Joint", "Definition of a joint.");
    }

    protected override void OnComponentLoaded ()
    {
      // Loading restores the check-box state, so _joint must be read back from the group
      // afterwards, or it stays all false.
      _joint = _group.GetPattern ();
    }

    protected override void Setup (GH_ExtendableComponentAttributes attr)
    {
      // Course of action for the implementation of the settings-interface:
      // 1. Create radio button groups (focus on groups first, that will keep retrieving buttons from groups
      //    more straight forward).  For every group - maybe via events - every object sets its value from the group.
      // 2. Create radio buttons and belonging group, so to say assign to them a group.
      // 3. Define a panel where we add groups and/or buttons.
      // 4. Make a menu, that we add to the panel.
      // 5. Post the menu to the component attributes.

      // Set default values for the 6 dofs
      _joint = new List<bool> ();
      for (int i = 0; i < 6; ++i) {
        _joint.Add (false);
      }

      // Create menu radio button groups
      _group = new MenuRadioButtonGroup (7, "radiogrp_conditions");
      _group.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
      // MaxActive 6 and MinActive 0 let any subset of the six DOFs be checked, including none.
      _group.MaxActive = 6;
      _group.MinActive = 0;
      _group.ValueChanged += new ValueChangeEventHandler (_group__valueChanged);

      // Create a panel that serves as area to allocate components to. In this what we have one menu radio buttons group.
      MenuPanel panel = new MenuPanel (0, "panel_condition");
      panel.Name = "JointSettings";
      panel.Header = "Setup for joints";

      // Create a collapsible menu titled 'Joint definition' to which we add the above panel.
      GH_ExtendableMenu menu = new GH_ExtendableMenu (0, "menu_condition");
      menu.Name = "Joint definition";
      menu.Expand ();

      string[] dofs = {"Tx", "Ty", "Tz", "Rx", "Ry", "Rz"};
      // Now let us add some radio button to the buttons group and assign an index. ( The order of button creation will determine the
      // index, that's why all indexes are in order.
      for (int i = 0; i < 6; ++i) {
        // Button index i equals the DOF index 0 to 5, in the same order as the Dofs input.
        MenuRadioButton rb = new MenuRadioButton (i, "radio_" + i.ToString(), dofs [i], MenuRadioButton.Alignment.Vertical);
        rb.Name = dofs [i];
        _group.AddButton (rb);
      }

      panel.AddControl (_group);

      // Add panel to menu
      menu.AddControl (panel);

      // Add menu to user interface
      attr.AddMenu (menu);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      List<string> at_ids = new List<string>();
      if (!DA.GetDataList(0, at_ids))
        return;
      List<string> to_ids = new List<string>();
      DA.GetDataList(1, to_ids);
      List<int> to_inds = new List<int>();
      DA.GetDataList(2, to_inds);
      List<IGH_Goo> to_geom = new List<IGH_Goo>();
      DA.GetDataList(3, to_geom);

      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      GH_Vector ct = new GH_Vector(default_cvec), cr = new GH_Vector(default_cvec);
      DA.GetData(4, ref ct);
      DA.GetData(5, ref cr);
      Vector3 t = conv.kN_m().toBase(ct.Value.Convert()), r = conv.kNm_rad().toBase(cr.Value.Convert());
      double?[] cs = { t.X, t.Y, t.Z, r.X, r.Y, r.Z };

      // As at the joint component: the Dofs input only adds releases to the check-boxes, and a
      // stiffness survives only for a released DOF (a fixed one is null).
      List<bool> joint = new List<bool>(_joint);
      List<int> dofis = new List<int>();
      DA.GetDataList(6, dofis);
      foreach (int dofi in dofis) {
        if (dofi < 0 || dofi > 5) {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, @"Input-plug Dofs: degree " +
            "of freedom index is out of range. Should be >=0 and <=5. Found index to be " + dofi.ToString() + ".");
          return;
        }
        joint[dofi] = true;
      }
      for (int dofi = 0; dofi < 6; ++dofi)
        if (!joint[dofi])
          cs[dofi] = null;

      double limit_dist = INIReader.Instance().asDouble("limit_dist", default_limit_dist);
      DA.SetData(0, new GH_Joint(new JointAgent(cs, at_ids, to_ids, to_inds, new GeometryVicinity(to_geom, limit_dist))));
    }

    private void _group__valueChanged (object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      // The pattern is copied out on every change, so _joint always matches the check-boxes at the
      // time the solution is expired.
      _joint = group.GetPattern ();
      // We must tell the attributes what item-part changes to update reference.
      ExpireSolution (true);
    }

    public override Guid ComponentGuid
    {
      // The GUID identifies this component in saved definitions and must never change.
      get { return new Guid("{465643A3-8BDC-4786-8D3E-1A7ACA0EF160}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    private List<bool> _joint = new List<bool>();
    /// <summary>
    /// This placeholder group with id -1 only keeps _group non-null until Setup replaces it.
    /// </summary>
    private MenuRadioButtonGroup _group = new MenuRadioButtonGroup(-1, "");

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.BeamJointAgent;
      }
    }
  }

  /// <summary>
  /// The region within limit_dist of the geometry given to a joint agent: points, lines and
  /// polyline curves, planes, meshes and breps.
  /// </summary>
  [Serializable]
  public class GeometryVicinity : IVicinity
  {
    List<Point3d> points_ = new List<Point3d>();
    List<Line> lines_ = new List<Line>();
    List<Plane> planes_ = new List<Plane>();
    List<Brep> breps_ = new List<Brep>();
    double limit_dist_;

    public GeometryVicinity(List<IGH_Goo> items, double limit_dist)
    {
      limit_dist_ = limit_dist;
      foreach (IGH_Goo item in items)
      {
        // A plane is also a point (its origin), so planes are taken first.
        Plane plane;
        Point3d point;
        Curve curve;
        Polyline polyline = null;
        Mesh mesh;
        Brep brep;
        if (item.CastTo(out plane)) planes_.Add(plane);
        else if (item.CastTo(out point)) points_.Add(point);
        else if (item.CastTo(out curve) && curve.TryGetPolyline(out polyline)) lines_.AddRange(polyline.GetSegments());
        else if (item.CastTo(out mesh)) breps_.Add(Brep.CreateFromMesh(mesh, true));
        else if (item.CastTo(out brep)) breps_.Add(brep);
      }
    }

    public bool IsNear(Quadaria.Geometry.Point3 p)
    {
      Point3d q = p.Convert();
      return points_.Any(x => x.DistanceTo(q) <= limit_dist_)
        || lines_.Any(x => x.DistanceTo(q, true) <= limit_dist_)
        || planes_.Any(x => Math.Abs(x.DistanceTo(q)) <= limit_dist_)
        || breps_.Any(x => x.IsPointInside(q, limit_dist_, false));
    }

    public override string ToString()
    {
      return "toGeometry: " + (points_.Count + lines_.Count + planes_.Count + breps_.Count) + " items;";
    }
  }
}
