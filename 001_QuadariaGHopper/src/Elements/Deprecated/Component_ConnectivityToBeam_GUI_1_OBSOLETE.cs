/*
 * Builds one beam for every connection in an integer connectivity tree, using each branch's
 * position i as the start node and each item in it as an end node, and making a beam only when the
 * end index is greater than i. Optional Z-orientation, colour and identifier lists are matched to
 * the beams through a running counter k rather than through the tree's paths. The colour and
 * identifier lists are first handed to Utils.blowUp together with the tree's total item count. All
 * beams are gathered into one DataTree and written to the single Element output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Geometry;
using Rhino.Geometry;

namespace Quadaria.GHopper.Elements.Deprecated
{
  /// <summary>
  /// Quadaria Element component. This is an interface to use Quadaria's API in Grasshopper.
  /// </summary>
  public class Component_ConnectivityToBeam_GUI_1_OBSOLETE : GH_Component
  {
    #region public methods

    /// <summary>
    /// Constructor
    /// </summary>
    public Component_ConnectivityToBeam_GUI_1_OBSOLETE () : 
      base ("Connectivity to Beam (Quadaria3D)", "ConToBeam", "Creates beams with default properties from given connectivity diagram",
        CategoryName.name (), SubCategoryName.model ())
    { Hidden = true; }
    #endregion

    #region properties
    /// <summary>
    /// Ensures version compatibility
    /// </summary>
    public override Guid ComponentGuid
    { get { return new Guid ("{79F5C282-C1B0-4998-9ED2-0BD09AADE5CD}"); } }

    /// <summary>
    /// exposure in ribbon
    /// </summary>
    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden; } }

    /// <summary>
    /// icon visible in ribbon
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    { get { return Properties.Resources.ConnectivityToBeam; } }
    #endregion

    #region input & output register
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager)
    {
      // The branch position, not the item, supplies the start node: the j-th value in branch i
      // names the node that node i is joined to.
      pManager.AddIntegerParameter ("Connectivity", "C", "input connectivity diagram", GH_ParamAccess.tree);
      // Unlike colour and identifier, this list has no default value, so an unconnected input
      // leaves it empty and no beam has its orientation changed.
      pManager.AddVectorParameter ("Z-Orientation", "Z-Ori", "New orientation of the local Z-axis of beam.",
        GH_ParamAccess.list);
      // Make GH-Params optional
      pManager [1].Optional = true;
      // The indexes passed to pManager here and to DA in SolveInstance follow registration order,
      // so inserting a parameter shifts every later index.
      pManager.AddColourParameter ("Color", "Color", "Colour of the beam.", GH_ParamAccess.list);
      pManager [2].Optional = true;
      pManager.AddTextParameter ("Identifier", "Id", "Identifier of beam in model. Need not be unique.",
        GH_ParamAccess.list, default_id);
      pManager [3].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam (new Param_Element (), "Element", "Elem", "Beam");
    }
    #endregion

    #region solve instance
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA"> The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance (IGH_DataAccess DA)
    {
      GH_Structure<GH_Integer> con = new GH_Structure<GH_Integer> ();
      if (DA.GetDataTree (0, out con))
      {
        if (con == null)
          return;
        List<GH_Vector> z_ori = new List<GH_Vector> ();
        List<GH_String> ids = new List<GH_String> ();
        List<GH_Colour> cols = new List<GH_Colour> ();
        // The return value is not checked, because an empty list simply means no orientation is
        // applied.
        DA.GetDataList (1, z_ori);
        // With no colours given, a single null entry is added, and null entries are skipped below
        // so the beam keeps its own colour.
        if (!DA.GetDataList (2, cols))
          cols.Add (null);
        Quadaria.Utilities.Utils.blowUp<GH_Colour> (cols, con.DataCount);
        if (!DA.GetDataList (3, ids))
          ids.Add (new GH_String (default_id));
        Quadaria.Utilities.Utils.blowUp<GH_String> (ids, con.DataCount);
        DataTree<GH_Element> data = new DataTree<GH_Element> ();
        // k counts the beams made so far and indexes ids, cols and z_ori alike. It stops rising at
        // ids.Count - 1, so after that the last identifier, colour and orientation repeat: with 2
        // ids and 4 beams, k runs 0, 1, 1, 1.
        int k = 0;
        for (int i = 0; i < con.PathCount; i++)
        {
          int Count = con [i].Count;
          for (int j = 0; j < Count; j++)
          {
            int index_B = con [i][j].Value;
            // This keeps one beam per pair and drops self-references. For branches {1,2}, {0,2},
            // {0,1}, only the beams 0-1, 0-2 and 1-2 are made.
            if (index_B > i)
            {
              BuilderBeam beam = new BuilderBeam (i, index_B);
              beam.id = ids [k].Value;
              // The bounds check is needed because the colour list may hold fewer entries than
              // there are beams.
              if (k < cols.Count && cols [k] != null)
                beam.color = cols [k].Value;
              if (k < z_ori.Count)
              {
                Vector3d vect = z_ori [k].Value;
                double length = vect.Length;
                // A zero vector cannot be normalised, so the whole solve is aborted and no beam is
                // output. The message reports the counter k, not the beam's node indexes.
                if (length == 0)
                {
                  throw new Exception ("Orientation vector of beam with index " + k.ToString () +
                    " has zero length");
                }
                // The orientation is edited through a writer taken from the beam's current
                // orientation, and the result reaches the beam when the writer's Reader is stored
                // back into beam.Ori.
                IBuilderElementOrientationWriter ori_wr = beam.Ori.Writer;
                // The vector is divided by its length, so only its direction counts: (0, 0, 2)
                // becomes (0, 0, 1).
                ori_wr.ZOri = vect.Convert () / length;
                beam.Ori = ori_wr.Reader;
              }
              if (k < ids.Count - 1)
                k++;
              // Beams are added without a path, so the branch structure of the connectivity input
              // is not carried over to the output.
              data.Add (new GH_Element (beam));
            }
          }
        }
        DA.SetDataTree (0, data);
      }
    }
    #endregion

    #region global fields
    /// <summary>
    /// This one value serves both as the Identifier parameter's default and as the fallback entry
    /// when no identifier list is read.
    /// </summary>
    static string default_id = "";
    static Vector3d default_z_ori = new Vector3d (0, 0, 1);
    #endregion
  }
}
