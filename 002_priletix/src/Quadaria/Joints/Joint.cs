/*
 * Stores twelve optional joint stiffnesses for a beam: entries 0-5 belong to its start node and
 * 6-11 to its end node, each group three translational then three rotational. It also keeps the
 * ids of the elements the joint applies to. A missing value is printed as fixed, while springProps
 * fills it with the beam's own scaled stiffness. addTo either attaches this joint to matching
 * bending-stiff beams or, for one beam, inserts a spring at each end that has any value set.
 */
using Quadaria.Elements;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Joints
{
  [Serializable]
  [DataContract]
  public class Joint : ICloneable
  {
    [DataMember]
    protected string name_ = "";

    [DataMember]
    protected List<string> elem_ids_ = new List<string>();

    /// <summary>
    /// Replaced with a new value by renewGuid and by the setters of c, name and props.
    /// </summary>
    [DataMember]
    protected System.Guid guid_ = System.Guid.NewGuid();
    public System.Guid guid => guid_;

    public void renewGuid()
    {
      guid_ = System.Guid.NewGuid();
    }

    public void renewGuid(System.Guid guid)
    {
      guid_ = guid;
    }

    /// <summary>
    /// Twelve entries, start node then end node; null means no user value for that degree of
    /// freedom.
    /// </summary>
    [DataMember]
    protected double?[] c_ = new double?[12];
    public double?[] c
    {
      get
      {
        return c_;
      }
      set
      {
        c_ = value;
        renewGuid();
      }
    }
    public const int dofs = 6;
    /// <summary>
    /// Scales the beam's own axial and bending stiffness when it stands in for a missing spring
    /// value.
    /// </summary>
    public const double stiffness_factor = 1e5;

    public virtual string name
    {
      get { return name_; }
      set
      {
        name_ = value;
        renewGuid();
      }
    }

    public virtual List<string> elemIds
    {
      get { return elem_ids_; }
      set { elem_ids_ = value; }
    }

    public Joint() { }

    public virtual Joint Clone()
    {
      // MemberwiseClone copies references, so the clone shares the c array and the element id list
      // with this joint until one of them is replaced.
      Joint D = (Joint)this.MemberwiseClone();
      return D;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }

    public void clearElemIds()
    {
      elem_ids_ = new List<string>();
    }

    public bool matchId(string id)
    {
      return ListMatcher.match(id, elem_ids_);
    }

    public virtual void AddElemId(string id)
    {
      // Only a repeat of the last id is skipped; an id that appears earlier in the list is added
      // again.
      if (elem_ids_.Count > 0)
      {
        if (elem_ids_[elem_ids_.Count - 1] == id)
          return;
      }
      elem_ids_.Add(id);
    }

    public virtual double?[] props
    {
      get
      {
        // Returns a copy, so editing the result leaves c untouched.
        double?[] res = new double?[c.Length];
        for (int i = 0; i < c.Length; i++) res[i] = c[i];
        return res;
      }
      set
      {
        // Merges rather than replaces: only non-null entries of value overwrite c, and a null
        // keeps the current stiffness; value needs at least c.Length entries.
        for (int i = 0; i < c.Length; i++) c[i] = value[i].HasValue ? value[i] : c[i];
        renewGuid();
      }
    }

    protected virtual System.Guid defaultGuid()
    {
      return new System.Guid("4B43B48B-D0DA-45D3-89AE-0CAC8648BAFE");
    }

    protected virtual void setDefaults()
    {
      // Sets all twelve entries to zero, so every degree of freedom gets an explicit value.
      for (int i = 0; i < 6 * 2; i++)
      {
        c[i] = 0;
      }
    }

    public Joint(double?[] _c)
    {
      // The array is stored as given, not copied, and the guid keeps its initial value.
      c_ = _c;
    }

    public List<bool> condition(int node_ind)
    {
      var res = new List<bool>();
      // node_ind 0 reads entries 0-5 and node_ind 1 reads entries 6-11.
      int beg = node_ind * 6;
      for (int i = 0; i < 6; i++) res.Add(c[beg++].HasValue ? true : false);
      return res;
    }

    public List<double?> c_condition(int node_ind)
    {
      var res = new List<double?>();
      int beg = node_ind * 6;
      for (int i = 0; i < 6; i++) res.Add(c[beg++]);
      return res;
    }

    public override string ToString()
    {
      string res = "";
      string[] prop_labels = { " Ctx_s:", " Cty_s:", " Ctz_s:", " Crx_s:", " Cry_s:", " Crz_s:",
                               " Ctx_e:", " Cty_e:", " Ctz_e:", " Crx_e:", " Cry_e:", " Crz_e:" };
      var conFac = UnitsConversionFactories.Conv();
      var conLin = conFac.kN_m();
      var conRot = conFac.kNm_rad();
      string[] prop_units = {conLin.unitB, conLin.unitB, conLin.unitB, conRot.unitB, conRot.unitB, conRot.unitB,
                            conLin.unitB, conLin.unitB, conLin.unitB, conRot.unitB, conRot.unitB, conRot.unitB};
      // Converting 1.0 gives the factor from internal to display units for each stiffness kind.
      var lin = conLin.toUnit(1.0);
      var rot = conRot.toUnit(1.0);
      double[] facs = { lin, lin, lin, rot, rot, rot,
                        lin, lin, lin, rot, rot, rot};

      res = " Joints:";
      for (int i = 0; i < 12; i++)
      {
        res += prop_labels[i];
        if (!c[i].HasValue)
        {
          res += "fixed";
        }
        else
        {
          // The format keeps at most two decimals, so for example 12.3456 becomes 12.35.
          res += String.Format("{0:0.##}", c[i] * facs[i]) + prop_units[i];
        }
      }
      string elemIDs = "'" + String.Join("','", elem_ids_.ToArray()) + "'";
      res += " applies to elements:" + elemIDs;
      return res;
    }

    protected priletix.Spring3DCroSec springProps(priletix.Model fe_model, int node_ind,
      double axial_stiffness,
      double bending_stiffness)
    {
      // *program does not consider drilling freedom*

      var props = new double[6];
      // Uses the same per-node offset as condition, six entries per node.
      int beg = 6 * node_ind;
      bool is_modified = false;
      for (int i = 0; i < 6; i++)
      {
        // Translations (i below 3) default to the axial value and rotations to the bending value;
        // these defaults only take effect once some other entry of the same node is set.
        if (c[beg].HasValue == false)// default stiffness
        {
          if (i < 3)
          {
            props[i] = axial_stiffness;
          }
          else
          {
            props[i] = bending_stiffness;
          }
        }
        else // user defined stiffness
        {
          is_modified = true;
          props[i] = c[beg].Value;
        }
        beg++;
      }
      // When none of the six entries has a value, no spring is made, and the null return tells
      // addTo to leave that end as it is.
      if (is_modified)
      {
        var fe_spring = new priletix.Spring3DCroSec(
          props[0],
          props[1],
          props[2],
          props[3],
          props[4],
          props[5]);
        // Clearing SWIG's ownership flag keeps the managed wrapper from freeing the native spring
        // object.
        fe_spring.swigCMemOwn = false;
        return fe_spring;
      }
      return null;
    }

    public void addTo(
      ModelBeam beam,
      priletix.Model fe_model,
      List<priletix.Node> fem_nodes)
    {
      // The distance between the two nodes is the beam length passed to the cross section for its
      // stiffness, and it also turns the direction vector into a unit vector.
      double length = fem_nodes[0].distance(fem_nodes[1]);
      double ax_stf, b_stf;
      beam.crosec.stiffness(length, out ax_stf, out b_stf);
      Vector3 ori_vec = new Vector3(
        fem_nodes[1].x() - fem_nodes[0].x(),
        fem_nodes[1].y() - fem_nodes[0].y(),
        fem_nodes[1].z() - fem_nodes[0].z()) / length;
      for (int i = 0; i < 2; i++)
      {
        var fe_spring = springProps(
          fe_model,
          i,
          ax_stf * stiffness_factor,
          b_stf * stiffness_factor);
        if (fe_spring != null)
        {
          fe_model.add(fe_spring);
          // A copy of the beam-end node is added to the model and joined to the original node by
          // the spring. fem_nodes[i] is then replaced by the copy, so a caller that uses this list
          // afterwards gets the copy.
          var fe_node = (priletix.Node)fem_nodes[i].clone();
          fe_model.add(fe_node);
          var spring = new priletix.Spring3D(
            fe_node,
            fem_nodes[i],
            fe_spring,
            ori_vec.X,
            ori_vec.Y,
            ori_vec.Z,
            beam.res_alpha);
          spring.swigCMemOwn = false;
          fe_model.add(spring);
          fem_nodes[i] = fe_node;
        }
      }
    }

    public void addTo(List<ModelElement> elems, ItemSelector elem_id2ind)
    {
      foreach (string id in elemIds)
      {
        List<int> inds = elem_id2ind.select(id);
        foreach (int i in inds)
        {
          var beam = elems[i] as ModelBeam;
          if (beam != null)
          {
            // Only bending-stiff beams receive the joint; other elements are passed over without
            // notice.
            if (beam.bending_stiff)
            {
              beam.joint = this;
            }
          }
        }
      }
    }

    public void addTo(
      ModelElement elem)
    {
      var beam = elem as ModelBeam;
      if (beam != null)
      {
        if (beam.bending_stiff)
        {
          beam.joint = this;
        }
      }
    }
  }
}
