/*
 * Describes a joint pattern to apply at the ends of the beams named by elemIds, with six optional
 * stiffnesses in entries 0-5 of c. These are used only at beam nodes that touch listed target
 * elements, are listed target nodes, or lie in the vicinity. generateJoints resolves the target
 * ids and calls modifiedJoint for each bending-stiff beam. It then merges joints found under the
 * same stiffness array and assigns the result to the beam. modifiedJoint writes the six values
 * into the start or end half of a twelve-entry Joint, starting from a copy of the beam's current
 * joint when it has one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.Joints
{
  [Serializable]
  [DataContract]
  public class JointAgent : Joint
  {
    // beams given by elemIds
    [DataMember]
    protected IVicinity vicinity_;
    [DataMember]
    protected List<string> to_elem_ids_ = new List<string>();
    [DataMember]
    protected List<int> to_node_inds_ = new List<int>();

    public JointAgent() { }

    public JointAgent(double?[] _c,
      List<string> atBeamIds,
      List<string> toElemIds, List<int> toNodeInds,
      IVicinity vicinity)
    {
      // Assigning through the property replaces the guid; the array is stored as given.
      c = _c;
      // The ids go through AddElemId, so a repeat of the previous id is dropped.
      foreach (var id in atBeamIds) AddElemId(id);
      // The target lists are copied, so later changes to the passed lists do not reach this agent.
      to_elem_ids_ = new List<string>(toElemIds);
      to_node_inds_ = new List<int>(toNodeInds);
      // The vicinity is checked last for each beam node and is printed by ToString, so both expect
      // it to be set.
      vicinity_ = vicinity;
    }

    public JointAgent(double?[] _c)
    {
      c = _c;
    }

    public override string ToString()
    {
      // display units
      string[] prop_labels = { "Ctx:", "Cty:", "Ctz:", "Crx:", "Cry:", "Crz:" };
      var conFac = UnitsConversionFactories.Conv();
      var conLin = conFac.kN_m();
      var conRot = conFac.kNm_rad();
      string[] prop_units = {conLin.unitB, conLin.unitB, conLin.unitB,
                            conRot.unitB, conRot.unitB, conRot.unitB}; ;
      var lin = conLin.toUnit(1.0);
      var rot = conRot.toUnit(1.0);
      double[] facs = { lin, lin, lin, rot, rot, rot };
      string res = "Joints:";
      // Only the first six entries are shown, without the start/end suffixes that Joint uses.
      for (int i = 0; i < 6; i++)
      {
        res += " " + prop_labels[i];
        if (!c[i].HasValue)
        {
          res += "fixed";
        }
        else
        {
          res += "" + String.Format("{0:0.##}", c[i] * facs[i]) + prop_units[i];
        }
      }

      // to joint
      res += "; ";
      if (to_elem_ids_.Count > 0)
      {
        res += "toElemIDs: ";
        res += String.Join(", ", to_elem_ids_) + "; ";
      }
      if (to_node_inds_.Count > 0)
      {
        res += "toNodeInds: ";
        res += String.Join(", ", to_node_inds_) + "; ";
      }

      // vicinity
      res += vicinity_.ToString();
      return res;
    }

    protected override Guid defaultGuid()
    {
      return new Guid("6DE2E341-A972-40E4-89D6-54146A60D58C");
    }

    protected override void setDefaults()
    {
      // Zeroes only the six entries the agent uses and sets the fixed guid from defaultGuid.
      for (int i = 0; i < 6; i++)
      {
        c[i] = 0;
      }
      guid_ = defaultGuid();
    }

    protected priletix.Spring3DCroSec springProps(priletix.Model fe_model,
      double axial_stiffness,
      double bending_stiffness)
    {
      // *program does not consider drilling freedom*

      var props = new double[6];
      bool is_modified = false;
      for (int i = 0; i < 6; i++)
      {
        // Same rule as in Joint: missing translations take the axial value and missing rotations
        // take the bending value.
        if (c[i].HasValue == false)// default stiffness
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
          props[i] = c[i].Value;
        }
      }
      if (is_modified)
      {
        // add spring
        var fe_spring = new priletix.Spring3DCroSec(
          props[0],
          props[1],
          props[2],
          props[3],
          props[4],
          props[5]);
        fe_spring.swigCMemOwn = false;
        return fe_spring;
      }
      return null;
    }

    public List<Joint> generateJoints(
      List<ModelElement> elems, List<Node> nodes,
      ItemSelector elem_id2ind,
      Dictionary<int, List<int>> node_ind2elem_ind,
      double limit_dist)
    {
      // Keyed by the c array object; a joint met again under the same array gets the beam's id
      // added instead of being stored a second time.
      var joints = new Dictionary<double?[], Joint>();

      var toInds = new List<int>();
      foreach (var id in to_elem_ids_)
      {
        // The target element ids are resolved to indices once, and every beam checked below shares
        // the result.
        toInds.AddRange(elem_id2ind.select(id));
      }

      // modified joints for each beam structural beam end
      foreach (string id in elemIds)
      {
        List<int> inds = elem_id2ind.select(id);

        foreach (int i in inds)
        {
          var beam = elems[i] as ModelBeam;
          if (beam != null)
          {
            if (beam.bending_stiff)
            {
              Joint jnt = modifiedJoint(beam, elems, nodes, elem_id2ind,
                node_ind2elem_ind, toInds, limit_dist);
              // store joints
              // (avoid storing identical joints twice to prevent time consuming check at beam generation)
              if (jnt != null)
              {
                
                if (!joints.TryGetValue(jnt.c, out Joint existing_jnt))
                {
                  joints[jnt.c] = jnt;
                }
                else
                {
                  // When modifiedJoint built the new joint, its first id is the beam index; that
                  // id is added to the stored joint, and the beam receives the stored joint.
                  existing_jnt.AddElemId(jnt.elemIds[0]);
                  jnt = existing_jnt;
                }
              }

              // insert into beam
              beam.joint = jnt;
            }
          }
        }
      }

      // return joint list
      List<Joint> jnt_list = new List<Joint>(joints.Values);
      return jnt_list;
    }

    public Joint modifiedJoint(
      ModelBeam beam,
      List<ModelElement> elems, List<Node> nodes,
      ItemSelector elem_id2ind,
      Dictionary<int, List<int>> node_ind2elem_ind,
      List<int> to_elem_inds,
      double limit_dist)
    {
      // find nodes of beam that are aligned
      // with to_nodes in id and/or space
      bool any_to = false;
      // Twelve slots: beam_node_ind 0 fills 0-5 and beam_node_ind 1 fills 6-11. For example, a
      // match at the end node with c[2] = 5 sets mod_c[8] = 5.
      double?[] mod_c = new double?[12]; // modified stiffness
      int beam_node_ind = 0;
      foreach (int beam_bnd_ind in beam.node_inds)
      {
        bool t = false;

        // (A) near elements
        if (node_ind2elem_ind.TryGetValue(beam_bnd_ind, out List<int> inds))
        {
          // A beam node counts as matched when any element that uses it is among the target
          // indices.
          foreach (var elem_ind in inds)
          {
            if (to_elem_inds.Contains(elem_ind))
            {
              t = true; any_to = true;
            }
          }
        }
        // The node index list and then the vicinity are checked only if the earlier tests failed,
        // so each node is matched at most once.
        if (!t) // (B) near nodes
        {
          if (to_node_inds_.Contains(beam_bnd_ind))
          { t = true; any_to = true; }
        }
        if (!t) // (C) mathching vicinity
        {
          if (vicinity_.IsNear(nodes[beam_bnd_ind].pos))
          { t = true; any_to = true; }
        }

        // modify joint
        if (t)
        {
          for (int i = 0; i < 6; i++)
          {
            if (c[i].HasValue)
            {
              mod_c[i + beam_node_ind * 6] = c[i];
            }
          }
        }
        beam_node_ind++;
      }

      if (any_to)
      {
        // modify joint stiffness
        Joint mod_jnt = null;
        if (beam.joint != null)
        {
          // The clone shares c and the id list with beam.joint, so both are replaced before
          // editing: c with a fresh copy and the id list with an empty one.
          mod_jnt = (Joint)beam.joint.Clone();
          double?[] props = new double?[mod_jnt.c.Length];
          for (int i = 0; i < props.Length; i++) props[i] = mod_jnt.c[i];
          mod_jnt.c = props;
          mod_jnt.clearElemIds();
        }
        else
        {
          double?[] d = new double?[12];
          // Without an existing joint, the base is all null, meaning no user stiffness at either
          // end.
          mod_jnt = new Joint(d);
        }
        // Only values from matched nodes overwrite; all other entries keep the base joint's
        // values.
        for (int i = 0; i < mod_c.Length; i++)
        {
          if (mod_c[i].HasValue)
          {
            mod_jnt.c[i] = mod_c[i];
          }
        }
        // The beam index, as text, becomes the only id of the new joint.
        mod_jnt.AddElemId(beam.ind.ToString());
        return mod_jnt;
      }
      else
      {
        // No node matched, so the beam's current joint, possibly null, is returned unchanged.
        return beam.joint;
      }
    }
  }
}
