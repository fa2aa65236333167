/*
 * Splits a model's elements into connected groups with ConnectedParts.solve and writes each group
 * to its own branch in two data trees. Active straight line elements become lines, and active
 * shells become meshes. Inactive elements and other element types are skipped.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Models;

using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using System.Collections.Generic;
using Quadaria.GHopper.Utilities;
using Quadaria.Elements;
using Quadaria.Utilities;


namespace Quadaria.GHopper.Models
{
  /// <summary>
  /// Lists the connected parts of the active elements of a model.
  /// </summary>
  public class Component_ConnectedParts : GH_Component
  {
    public Component_ConnectedParts()
      : base( @"Connected Parts (Quadaria3D)",
        "ConParts",
        @"Lists the connected parts of the active line elements of a model.", 
        CategoryName.name(), 
        SubCategoryName.model())
    { 
      // The component is hidden, so it does not appear in the toolbar.
      Hidden = true; 
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to calculate deflections", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.Register_LineParam
        ("Connected lines", "Lines",
        "Connected lines of the model: each branch contains one connected part.");

      pManager.Register_MeshParam
        ("Connected meshes", "Meshes",
        "Connected meshes of the model: each branch contains one connected part.");
    }

    protected override void SolveInstance(IGH_DataAccess da)
    {
      GH_Model ghmodel = null;
      // Returns with no output when the model input cannot be read.
      if (!da.GetData(0, ref ghmodel)) return;

      Model model = ghmodel.Value;
      List<List<int>> subsystems;

      // subsystems holds one list of element indices into model.elems for each connected group.
      ConnectedParts.solve(model, out subsystems);

      var lines = new Grasshopper.DataTree<GH_Line>();
      var meshes = new Grasshopper.DataTree<GH_Mesh>();

      // Each group i goes under the input's target path with i appended, for example {0} gives
      // {0;0}, {0;1} and so on.
      Grasshopper.Kernel.Data.GH_Path path = da.ParameterTargetPath(0);

      for (var i = 0; i < subsystems.Count; i++)
      {
        var path_i = path.AppendElement(i);
        foreach (int el_nr in subsystems[i])
        {
          ModelElement el = model.elems[el_nr];
          // A group with only inactive elements adds nothing to either tree.
          if (!el.is_active) continue;

          if (el is ModelElementStraightLine)
          {
            // The line runs between the positions of the element's first two nodes.
            var line =
              new Line3(model.nodes[el.node_inds[0]].pos, 
                        model.nodes[el.node_inds[1]].pos);
            lines.Add(new GH_Line(line.Convert()), path_i);
          }
          else if (el is ModelShell)
          {
            var shell = el as ModelShell;
            meshes.Add(new GH_Mesh(shell.mesh.Convert()), path_i);
          }
        }
      }

      // Both trees share the same branch paths, so a line branch and a mesh branch with the same
      // path belong to the same connected group.
      da.SetDataTree(0, lines);
      da.SetDataTree(1, meshes);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{1378E414-DA8D-410A-A141-2F1CC73F7CDD}"); }
    }

    protected override System.Drawing.Bitmap Icon { get { return Quadaria.Properties.Resources.ConnectedParts; } }

    public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
  }
}
