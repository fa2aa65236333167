/*
 * Base for loads that act on elements named by string ids: it keeps the id list and a load
 * orientation. The list-based addToElement resolves the ids to element indices through an
 * ItemSelector and attaches the load to each model element. The per-element addToElement then
 * calls the subclass's addToElementInLC once for each load case it covers. fe_orient maps the
 * model orientation onto priletix's enum.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.Nodes;
using System.Runtime.Serialization;

namespace Quadaria.Loads {
  [DataContract]
  [Serializable]
  public abstract class ElementLoad
    : Load {

    [DataMember]
    protected LoadOrientation _q_orient = LoadOrientation.local;
    [DataMember]
    protected List<string> _beam_ids = new List<string>();

    public abstract void addToElementInLC(priletix.Element fe_elem, int lc);

    public LoadOrientation q_orient {
      get { return _q_orient; }
    }

    #region constructor
    protected ElementLoad() : base() {
    }

    protected ElementLoad(List<string> beam_id, int loadcase)
      : base(loadcase) {
      // The caller's list is stored as is, not copied, so later edits to it change this load's
      // ids.
      _beam_ids = beam_id;
    }

    protected ElementLoad(string beam_id, int loadcase)
      : base(loadcase) {
      _beam_ids.Add(beam_id);
    }

    public ElementLoad(ElementLoad other)
      : base(other) {
      // Both loads end up holding the same id list object.
      _beam_ids = other._beam_ids;
    }
    #endregion

    public bool matchIds(List<string> ids) {
      return ListMatcher.match(_beam_ids, ids);
    }

    public List<string> beamIds {
      get { return _beam_ids; }
    }

    public override BoundingBox3 BoundingBox {
      // The box is fixed at 0..5 on each axis and does not depend on where the elements are.
      get { return new BoundingBox3(0, 0, 0, 5, 5, 5); }
    }

    public virtual void addToElement(priletix.Element fe_elem, int numLC) {
      // A negative load case means every case: loadcase -1 with numLC 3 gives j = 0, 1, 2, while
      // loadcase 2 gives only 2. With numLC 0 and a negative case, lastLC is -1 and nothing is
      // added.
      int firstLC = loadcase < 0 ? 0 : loadcase;
      int lastLC = loadcase < 0 ? numLC - 1 : loadcase;

      for (int j = firstLC; j <= lastLC; j++)
        addToElementInLC(fe_elem, j);
    }

    /// <summary>
    /// appenduje this do wszystkich elementów z elems o id
    /// należących do listy beamIds.
    /// Zwraca liczbę elementów należących do listy.
    /// </summary>
    public virtual int addToElement(List<ModelElement> elems,
      List<Node> nodes,
      ItemSelector elem_id2ind,
      ref string warning) {

      // The return value counts the indices the selector matched, not the ids asked for.
      List<int> ids = elem_id2ind.select(beamIds);

      foreach (int id in ids)
        elems[id].add(this);

      return ids.Count;
    }

    public priletix.Load.loadOrientation fe_orient {
      get {
        switch (_q_orient) {
          case LoadOrientation.global:
            return priletix.Load.loadOrientation.global;
          case LoadOrientation.local:
            return priletix.Load.loadOrientation.local;
          case LoadOrientation.proj:
            return priletix.Load.loadOrientation.proj;
          default:
            // Any value not listed here maps to local.
            return priletix.Load.loadOrientation.local;
        }
      }
    }
  }
}
