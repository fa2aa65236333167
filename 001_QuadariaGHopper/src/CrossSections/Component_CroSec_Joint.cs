using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Joints;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.CrossSections
{
  // In this component with a multiple radio button panels we use multipl radio button groups. Radio button group (and panel) ids must be unique in the
  // that specific component. Attention: a panel must not have the same id as a radio button group. Also there are kind of reserved ids ids like 'param_0' and so on.
  // The easiest way to secure that you have unique ids is by using uniques enum members. Ids need not to be be enumns (int), but they must be castable into an int.
  // With enum valus you can use the enum value itself. Otherwise you must cast somewhere. Another rule is that we must have lowest level panels. That means, every panel
  // must have subpanels or groups (or groups with subgroups), or must have atleast to on controls that is not a group or panel.
  public class Component_CroSec_Joint : GH_ExtendableComponent
  {
    /// <summary>
    /// Beam-joint component: builds one Joint from up to twelve spring stiffnesses and a
    /// twelve-entry release pattern, six DOFs at the start node followed by six at the end node,
    /// and attaches it to every listed element id.
    /// </summary>
    public Component_CroSec_Joint()
      : base("Beam-Joints (Quadaria3D)", "Beam-Joints",
        @"Add hinges at the end-points of beams.",
        CategoryName.name (),
        SubCategoryName.crosec())
    {
      // Hidden only switches off preview drawing; the component still solves normally.
      Hidden = true;
    }

    /// <summary>
    /// The empty default id keeps input 0 filled, so a single joint carrying an empty id is
    /// produced when nothing is plugged in.
    /// </summary>
    static string default_beamId = "";
    static Vector3d default_cvec = new Vector3d (0, 0, 0);

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // These conversions only supply unit labels here; SolveInstance builds the same pair again
      // to convert the values to base units.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      UnitConversion ctUC = conv.kN_m();
      UnitConversion crUC = conv.kNm_rad();

      pManager.AddTextParameter("Element Identifiers", "ElemIds", @"List of identifiers of beams to attach joint to",
        GH_ParamAccess.list, default_beamId);
      Params.Input[0].Optional = true;
      pManager.AddVectorParameter("Ct " + ctUC.unitB + " at starting-node", "Ct-start",
        "Translational spring stiffness " + ctUC.unitB + " at starting-node of beam."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[1].Optional = true;
      pManager.AddVectorParameter("Cr " + crUC.unitB + " at starting-node", "Cr-start",
        "Rotational spring stiffness " + crUC.unitB + " at starting-node of beam."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[2].Optional = true;
      pManager.AddVectorParameter("Ct " + ctUC.unitB + " at end-node", "Ct-end",
        "Translational spring stiffness " + ctUC.unitB + " at end-node of beam."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[3].Optional = true;
      pManager.AddVectorParameter("Cr " + crUC.unitB + " at end-node", "Cr-end",
        "Rotational spring stiffness " + crUC.unitB + " at end-node of beam."
         + "Values take effect if corresponding DOF is set to hinge.",
        GH_ParamAccess.item, default_cvec);
      Params.Input[4].Optional = true;
      // Dof indexes on start node
      pManager.AddIntegerParameter("Dofs-start", "Dofs-start", @"List of degree of freedom indexes " +
          "(0:tx, 1:ty, 2:tz, 3:rx, 4:ry, 5:rz) to be released at starting-node in addition to those selected via check-boxes.", GH_ParamAccess.list);
      Params.Input[5].Optional = true;
      // Dof indexes on end  node
      pManager.AddIntegerParameter("Dofs-end", "Dofs-end", @"List of degree of freedom indexes " +
          "(0:tx, 1:ty, 2:tz, 3:rx, 4:ry, 5:rz) to be released at starting-node in addition to those selected via check-boxes.", GH_ParamAccess.list);
      Params.Input[6].Optional = true;
    }

    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      pManager.RegisterParam (new Param_Joint (), "Joint", "Joint", "Definition of a joint.");
    }

    protected override void OnComponentLoaded ()
    {
      // Loading restores the check-box state, so _joints must be read back from the groups
      // afterwards, or the release pattern stays all false.
      _joints[0] = _groups [0].GetPattern ();
      _joints[1] = _groups [1].GetPattern ();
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

      _groups [0] = new MenuRadioButtonGroup (8, "radiogrp_group1");
      // Group ids 8 and 16 must differ from each other, from panel 0 and from any other control id
      // in this component.
      _groups [0].Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
      // MaxActive 6 and MinActive 0 make the six buttons act as independent check-boxes, so any
      // subset of DOFs, including none, can be released.
      _groups [0].MaxActive = 6;
      _groups [0].MinActive = 0;
      _groups [0].ValueChanged += new ValueChangeEventHandler (_group_1__valueChanged);
      _groups [1] = new MenuRadioButtonGroup(16, "radiogrp_group2");
      _groups [1].Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
      _groups [1].MaxActive = 6;
      _groups [1].MinActive = 0;
      _groups [1].ValueChanged += new ValueChangeEventHandler (_group_2__valueChanged);

      // Locations of the nodes of a joint element
      string[] locations = {"Starting node", "End node"};
      // Degrees of fredom that can be released
      string[] dofs = {"Tx", "Ty", "Tz", "Rx", "Ry", "Rz"};

      // Set default values for menu buttons
      _joints [0] = new List<bool> ();
      // Both patterns must hold exactly six entries, because SolveInstance reads indexes 0 to 5 of
      // each list.
      for (int i = 0; i < 6; ++i) {
        _joints [0].Add (false);
      }
      _joints [1] = new List<bool> ();
      for (int j = 0; j < 6; ++j) {
        _joints [1].Add (false);
      }

      // Create panel that contains a row for each node and a row of check-boxes for the degrees of fredom
      MenuPanel panel = new MenuPanel (0, "panel_joints");
      panel.Name = "JointSettings";
      panel.Header = "Setup for joints";

      // Create a collapsible menu titled 'Joint definitions'
      GH_ExtendableMenu menu = new GH_ExtendableMenu (8, "menu_joints");
      menu.Name = "Joint definitions";
      menu.Expand ();
      // Add node titles and radio button groups to panel
      for (int i = 0; i < 2; ++i) {
        MenuStaticText title = new MenuStaticText();
        title.Text = locations [i];
        panel.AddControl (title);
        for (int j = 0; j < 6; ++j) {
          // Button index j is the DOF index 0 to 5 (Tx to Rz), so GetPattern gives a list in the
          // same order as the Dofs-start and Dofs-end inputs.
          MenuRadioButton rbtn = new MenuRadioButton (j, "radio_" + j.ToString() + "_loc", dofs [j], MenuRadioButton.Alignment.Vertical);
          _groups [i].AddButton (rbtn);
        }
        panel.AddControl (_groups [i]);
      }

      menu.AddControl (panel);

      // Post menu to component attributes
      attr.AddMenu (menu);
    }

    private  void _group_1__valueChanged (object sender, EventArgs e)
    {
      // Each handler writes only its own slot: group 0 updates _joints[0] for the start node,
      // group 1 updates _joints[1] for the end node.
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      _joints[0] = group.GetPattern ();
      // We must tell the attribures what item-part changes to update reference.
      ExpireSolution (true);
    }

    private void _group_2__valueChanged (object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      _joints[1] = group.GetPattern ();
      // We must tell the attribures what item-part changes to update reference.
      ExpireSolution (true);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      List<GH_String> strIds= new List<GH_String>();
      // Input 0 has a default, so this normally succeeds; when it fails, no Joint is output at
      // all.
      if (!DA.GetDataList(0, strIds))
        return;

      // spring stiffnesses
      double?[] cs = new double?[12];
      GH_Vector cvec = null;
      int csi = 0;
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      UnitConversion ctUC = conv.kN_m();
      UnitConversion crUC = conv.kNm_rad();
      // Inputs 1 to 4 fill cs in blocks of three: Ct-start goes to 0..2, Cr-start to 3..5, Ct-end
      // to 6..8 and Cr-end to 9..11, matching the order of the release pattern.
      for (int i = 1; i < 5; ++i) {
        // When an input yields no data, its three stiffnesses stay null rather than 0, so no
        // spring value is set for those DOFs.
        if( !( DA.GetData(i, ref cvec) ) ) {
          for (int j = 0; j < 3; ++j) {
            cs[csi++] = null;
          }
        }
        else {
          // Inputs 1 and 3 are translational and use the kN/m conversion; inputs 2 and 4 are
          // rotational and use kNm/rad.
          Quadaria.Geometry.Vector3 vec = (i==1 || i==3)? ctUC.toBase(cvec.Value.Convert()) : crUC.toBase(cvec.Value.Convert());
          for (int j = 0; j < 3; ++j) {
            cs[csi++] = vec[j];
          }
        }
      }

      // joint-pattern
      List<bool> joints = new List<bool>();
      // Flatten the two six-entry patterns into 0..5 for the start node and 6..11 for the end
      // node, the same layout as cs.
      for (int gi = 0; gi < 2; ++gi) {
        for (int bi = 0; bi < 6; ++bi) {
          joints.Add(_joints[gi][bi]);
        }
      }
      // Release dofs over plug-in
      List<int> dofis = new List<int>();
      // Indexes from the plug can only add releases to the check-box selection, never remove one.
      // Duplicate indexes do no harm.
      if (DA.GetDataList<int >(5, dofis)) {
        foreach (int dofi in dofis) {
          // The first bad index stops the whole solve with no output, even if earlier indexes were
          // valid.
          if (dofi<0 || dofi>5) {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, @"Input-plug Dofs-start: degree " +
              "of freedom index is out of range. Should be >=0 and <=5. Found index to be " + dofi.ToString() + ".");
            return;
          }
          joints[dofi] = true;
        }
      }
      // The same dofis list is refilled for input 6, and each end-node index is shifted by 6. For
      // example, 4 (ry) sets joints[10].
      if (DA.GetDataList<int >(6, dofis)) {
        foreach (int dofi in dofis) {
          if (dofi<0 || dofi>5) {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, @"Input-plug Dofs-end: degree " +
              "of freedom index is out of range. Should be >=0 and <=5. Found index to be " + dofi.ToString());
            return;
          }
          joints[dofi+6] = true;
        }
      }

      // Remove dofs that are not to be released
      for (int dofi = 0; dofi < 12; ++dofi) {
        // A stiffness only survives for a released DOF. Fixed DOFs get null, so a spring given for
        // an unchecked DOF has no effect.
        if (!joints[dofi]) {
          cs[dofi] = null;
        }
      }

      Joint joint = new Joint(cs);
      // All listed ids share this one Joint instance.
      for( int i = 0; i < strIds.Count; ++i) {
        joint.AddElemId(strIds[i].Value);
      }

      DA.SetData(0, new GH_Joint(joint));
    }

    public override Guid ComponentGuid
    {
      // The GUID identifies this component in saved definitions and must never change.
      get { return new Guid("{EB1B0750-C76F-4DD9-BD09-C4F86A50DA32}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    private List<bool>[] _joints = new List<bool>[2];
    private MenuRadioButtonGroup[] _groups = new MenuRadioButtonGroup[2];

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.BeamJoint;
      }
    }
  }
}
