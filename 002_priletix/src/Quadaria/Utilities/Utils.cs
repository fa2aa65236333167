using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Quadaria.Utilities
{
  public static class Utils
  {
    public static double verticality_tol = 1.000000005;

    static bool testPluginPath(string path) {
      return System.IO.File.Exists(System.IO.Path.Combine(path, "quadaria.gha"));
    }

    public static string PluginPath() {
        // This is the folder of the running assembly, not of the host executable.
        string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      

      return path;
    }

    /// <summary>
    /// One directory above the host executable's folder, then its "Plug-ins" subfolder.
    /// </summary>
    public static string PluginPathExe() {
      string exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
      exePath = System.IO.Path.Combine(System.IO.Directory.GetParent(exePath).FullName, "Plug-ins");
      return exePath;
    }


    /// <summary>
    /// Pads l in place by repeating its last item until it holds s items. A longer list stays
    /// unchanged. An empty list throws when s &gt; 0. Reference items are shared, not copied.
    /// </summary>
    public static void blowUp<T>(List<T> l, int s) {
      // make l contain at least s items
      if (l.Count < s) {
        // last item of l
        T tToDupl = l[l.Count - 1];
        // duplilcate until l has at least s items
        for (int i = l.Count; i < s; ++i)
          l.Add(tToDupl);
      }
    }

    /// <summary>
    /// Same padding as above, with the target count taken from the tree.
    /// </summary>
    public static void blowUp<T>(List<T> l, DataTreeStructure tree) {
      // make l contain at least s items
      if (l.Count < tree.Count()) {
        // last item of l
        T tToDupl = l[l.Count - 1];
        // duplilcate until l has at least s items
        for (int i = l.Count; i < tree.Count(); ++i)
          l.Add(tToDupl);
      }
    }

    /// <summary>
    /// The outer list is padded with copies of its last sublist, or with empty lists if it has
    /// none. Each sublist j is then padded to s.Count(j) with its last item, or with default_item
    /// if it is empty. Sublists are independent after this, but the items inside them are shared.
    /// </summary>
    public static void blowUp<T>(List<List<T>> list, T default_item, DataTreeStructure s) {
      // blow up to s

      // if list is empty, initialize first list ( and initial item in it) with default_item
      if (list.Count < s.Count()) {
        // if nonempty, take last element
        List<T> tToDupl = new List<T>();
        if (list.Count > 0) {
          tToDupl = list[list.Count - 1];
        }

        // duplilcate until l has at least s items
        for (int i = list.Count; i < s.Count(); ++i)
          list.Add(new List<T>(tToDupl));
      }

      // blow up until each sublist has s.Count(j) items
      for (int j = 0; j < list.Count; ++j) {
        // if not enough items -> duplicate the last one
        if (list[j].Count < s.Count(j)) {
          // if list[j] is not empty -> take last item
          T tToDupl = default_item;
          if (list[j].Count > 0) {
            tToDupl = list[j][list[j].Count - 1];
          }

          for (int i = list[j].Count; i < s.Count(j); ++i)
            list[j].Add(tToDupl);
        }
      }
    }

    // remove all non-visible and non-ascii characters
    public static string removeNonVisibleCharacters(string item) {
      // Keeps only characters 0x20 to 0x7F and removes all others, including tabs, newlines and
      // non-ASCII letters.
      return System.Text.RegularExpressions.Regex.Replace(item, @"[^\x20-\x7F]", "");
    }

    /// <summary>
    /// Items that become empty are dropped, so the result may be shorter than the input and
    /// positions shift.
    /// </summary>
    public static List<string> removeNonVisibleCharacters(List<string> in_list) {
      List<string> out_list = new List<string>();

      foreach (string item in in_list) {
        string out_item = removeNonVisibleCharacters(item);
        if (out_item != "")
          out_list.Add(out_item);
      }

      return out_list;
    }

    /// <summary>
    /// Every flag except NO_ERROR ends in an exception. Its message is meant for the user, so the
    /// wording is user-facing.
    /// </summary>
    public static void handleError(int error_flg, priletix.Deform analysis){
      string err_msg;

      switch(error_flg){
	case priletix.FBERR.NO_ERROR: break;
	case priletix.FBERR.RIGID_MODE: {
					// The count comes from the solver, so the message reports how many modes it
					// found.
					int n_modes = analysis.nKinematicModes();
					if(n_modes==1){
					  err_msg = "\n---\n There is one rigid body mode in the system.\n---\n";
					}
					else {
					  err_msg = "\n---\n There are " + n_modes.ToString() + " rigid body modes in the system.\n---\n";
					}

					string dummy = " This means some parts can move freely without causing deformation.\n Try to use the 'Eigen Modes'-component and activate the display of local coordinate axes: The first eigen-mode will be the rigid body motion.\n If this does not help, check whether you have a pinned support directly attached to a hinge. A hinge introduces an extra node which may cause the problem.\n When analyzing a flat shell structure one has to lock the rotation perpendicular to the plate in at least one node.\n";
					err_msg += dummy;
					throw new Exception(err_msg);
				      }
	case priletix.FBERR.BUCKLING: {
				   err_msg = "\n---\n The structural system buckles under the given loads.\n---\n";
				   string text = "Reduce the compressive normal forces.\n";
				   err_msg += text;
				   throw new Exception(err_msg);
				 }
       case priletix.FBERR.STIFF_EQNR_LIMIT: {
				 // The row count is added to the message so the user can judge the size of the
				 // system.
				 long n_eqs = analysis.stiffness_numequ();
				 err_msg = "Memory allocation error. The equations for solving the static system do not fit into your computer. ";
				 err_msg = err_msg + "The matrix to be allocated has " + n_eqs.ToString() + " rows. Try to increase the amount virtual memory.";
				 throw new Exception(err_msg);
			       }
	case priletix.FBERR.NO_ACTIVE_ELEM: {
				 err_msg = "There are no active elements in the system.";
				 throw new Exception(err_msg);
                               }
	case priletix.FBERR.FELIB_LOCKED: {
				 err_msg = "The model response has already been evaluated. Use model.touch() in case you want to reevaluate it.";
				 throw new Exception(err_msg);
							     }
	case priletix.FBERR.VIBRATION_NOT_ASS: {
					   err_msg = "The model has no second order forces NII defined for which a buckling load factor could be computed.";
					   throw new Exception(err_msg);
				         }
        default: {
                   throw new Exception("Unknown error occurred while solving for the structural response of the system.");
                 }
      }
    }

    #region CroSec utils
    /// <summary>
    /// Pairs cross section i with element id i. Existing ids are kept, because the list is cloned
    /// first, so sections that share one id list stay apart. Ids beyond the number of sections all
    /// go to the last section. For example, with 2 sections and ids a,b,c,d, section 0 gets a and
    /// section 1 gets b,c,d. The caller's elem_ids list is padded in place.
    /// </summary>
    public static void addElemIDsToCroSecs(List<Quadaria.CrossSections.CroSec> crosecs, List<string> elem_ids) {
      if (crosecs.Count == 0 || elem_ids.Count == 0) return;
      blowUp(elem_ids, crosecs.Count);
      for (int i = 0; i < crosecs.Count; ++i) {
        // generate independent element id list for each cross section
        crosecs[i].cloneElemIds();

        // add element id
        crosecs[i].AddElemId(elem_ids[i]);
      }

      for (int i = crosecs.Count; i < elem_ids.Count; ++i) {
        crosecs[crosecs.Count - 1].AddElemId(elem_ids[i]);
      }
    }

    /// <summary>
    /// Same pairing as addElemIDsToCroSecs, but each section's earlier ids are cleared first.
    /// </summary>
    public static void setElemIDsAtCroSecs(List<Quadaria.CrossSections.CroSec> crosecs, List<string> elem_ids) {
      if (crosecs.Count == 0 || elem_ids.Count == 0) return;
      blowUp(elem_ids, crosecs.Count);
      for (int i = 0; i < crosecs.Count; ++i) {
        // clear element ids in cross sections
        crosecs[i].clearElemIds();

        // add element id
        crosecs[i].AddElemId(elem_ids[i]);
      }

      for (int i = crosecs.Count; i < elem_ids.Count; ++i) {
        crosecs[crosecs.Count - 1].AddElemId(elem_ids[i]);
      }
    }
    #endregion

    #region Mesh utils
    /// <summary>
    /// Nodes are expected per cross section as consecutive groups of n+1 points each, so sz is the
    /// index stride from one section to the next. For example, groupSizes {3,2} gives sz = 7. Each
    /// quad joins point i and i+1 of a group with the same points one section further on. The last
    /// point of a group is never joined back to the first.
    /// </summary>
    public static void generateBeamMesh(Quadaria.Geometry.Mesh3 mesh, List<int> groupSizes, int start_ind, int n_crosec) {
      //face orientation: back faces are checked by normal of front faces

      //sum of group sizes
      int sz = 0;
      foreach (int si in groupSizes)
        sz += si + 1;

      // generate faces between nods
      int index = start_ind;
      for (int k = 0; k < n_crosec - 1; ++k) {
        foreach (int n in groupSizes) {
          for (int i = 0; i < n; ++i) {
            mesh.AddFace(i + index + 1, i + index + sz + 1, i + index + sz, i + index);
          }
          // After all groups of one section, index has moved by exactly sz, which puts it at the
          // same place in the next section.
          index += n + 1;
        } // for each group
      } // for each cross-section
    }
    #endregion

    /// <summary>
    /// removes part of the item that is after '#'-character
    /// </summary>
    /// <param name="line">a string which may contain '#'-character in it</param>
    public static string removeComment(string line) {
      // remove comments
      int comment_idx = line.IndexOf('#');
      // Everything from the first '#' on is removed, then surrounding whitespace is trimmed. A
      // line that holds only a comment becomes an empty string.
      if (comment_idx != -1)
        line = line.Substring(0, comment_idx);

      line = line.Trim();
      return line;
    }

    #region support for new TypeFloat fe
    public static string quadariaDir() {
      return "quadaria";
    }

    public static string RemoveNonPrintableCharacters(string s) { 
      StringBuilder sb = new StringBuilder(); 
      for (int i = 0; i < s.Length; ++i) {
        char c = s[i]; 
        // The cast keeps only the low 8 bits. A character above 0xFF is therefore judged by its
        // low byte, and is removed when that byte is below 0x20.
        byte b = (byte)c; 
        if (b >= 0x20) // remove tab
          sb.Append(c); 
      } 

      return sb.ToString();
    }

    // conversion of plugin fe structures into standalone fe structures
    public static Quadaria.Geometry.Vector3[] convert(priletix.CooSys coosys) {
      Quadaria.Geometry.Vector3[] obs_coosys = new Quadaria.Geometry.Vector3[3];
      for (int i = 0; i < 3; ++i) {
        obs_coosys[i] = new Quadaria.Geometry.Vector3(coosys.axis(i).x(), coosys.axis(i).y(), coosys.axis(i).z());
      }
      return (obs_coosys);
    }

    public static List<double> VectReal(priletix.VectReal vec) {
      List<double> result = new List<double>();

      result.AddRange(vec);

      return result;
    }

    public static priletix.VectReal VectReal(List<double> vec) {
      priletix.VectReal result = new priletix.VectReal();

      foreach (double d in vec)
        result.Add(d);

      return result;
    }
    #endregion

    /// <summary>
    /// Matching is case-insensitive. Any unrecognised text falls back to average.
    /// </summary>
    static public priletix.ValueDistributionType valueDistributionType(string val) {
      val = val.ToLower();
      switch (val) {
        case "maxabs": return priletix.ValueDistributionType.maxabs;
        case "max": return priletix.ValueDistributionType.max;
        case "min": return priletix.ValueDistributionType.min;
        default: return priletix.ValueDistributionType.average;
      }
    }

    /// <summary>
    /// Example: 180.0.ToRad() returns π.
    /// </summary>
    static public double ToRad(this double angle) {
      return angle*2*Math.PI/360;
    }

    static public double ToDeg(this double angle) {
      return angle*360/(2*Math.PI);
    }
  }
}
