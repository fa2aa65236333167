/*
 * Grasshopper goo around a Quadaria model that lets the model pass between components, be baked
 * into Rhino and be saved with a definition. The goo either holds a model directly or, once a
 * non-empty reference id is set, drops the model in favor of that id. Write stores the model as
 * base64 of the ModelSerializer formatter output. Read accepts that form or a
 * DataContractSerializer text form, then rebuilds the FE model. Transform replaces the held model
 * with a transformed clone and returns this same goo.
 */
using System;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Rhino.Geometry;

namespace Quadaria.GHopper.Models
{
  public class GH_Model : GH_GeometricGoo<Quadaria.Models.Model>, IGH_BakeAwareData, IGH_PreviewData
  {
    private Guid m_ref_id;

    public GH_Model()
    {
      m_ref_id = Guid.Empty;
    }
    /// <summary>
    /// Value is copied before ReferenceID because the ReferenceID setter clears the value when the
    /// id is non-empty. Copying a goo with a reference therefore gives a goo without a model.
    /// </summary>
    public GH_Model(GH_Model other)
    {

      m_ref_id = Guid.Empty;
      if (other == null) throw new ArgumentNullException("other");
      Value = other.Value;
      ReferenceID = other.ReferenceID;
    }
    public GH_Model(Quadaria.Models.Model gr)
    {

      m_ref_id = Guid.Empty;
      m_value = gr;
    }
    public GH_Model(System.Guid id)
    {
      m_ref_id = Guid.Empty;
      m_ref_id = id;
      m_value = null;
    }

    public override BoundingBox GetBoundingBox(Transform xform)
    {
      Rhino.Geometry.BoundingBox bbox =
        Value.BoundingBox.Convert();

      return bbox;
    }

    /// <summary>
    /// Adds one line between the first two nodes of each active straight-line element and one mesh
    /// for each active shell; inactive and other elements are skipped. obj_guid ends up as the id
    /// of the last object added, or empty if none was added. The method returns true whenever the
    /// goo is valid.
    /// </summary>
    public bool BakeGeometry(Rhino.RhinoDoc doc, Rhino.DocObjects.ObjectAttributes att, out Guid obj_guid)
    {
      obj_guid = Guid.Empty;
      if (!IsValid) return false;

      var nds = m_value.nodes;
      foreach (Quadaria.Elements.ModelElement elem in m_value.elems) {
        if (elem.is_active) {
          if (elem is Quadaria.Elements.ModelElementStraightLine) {
            var lnElem = (Quadaria.Elements.ModelElementStraightLine)elem;
            obj_guid = doc.Objects.AddLine(
              nds[lnElem.node_inds[0]].pos.Convert(),
              nds[lnElem.node_inds[1]].pos.Convert(), att);
          }
          else if (elem is Quadaria.Elements.ModelShell) {
            var sh_elm = (Quadaria.Elements.ModelShell)elem;
            obj_guid = doc.Objects.AddMesh(
              sh_elm.mesh.Convert(), att);
          }
        }
      }

      return true;
    }

    public override bool CastFrom(Object source)
    {
      // Conversion into this type from any other source is refused.
      return false;
    }

    public override bool CastTo<Q>(out Q target)
    {
      // A new Model is created only to get its runtime type. The cast succeeds for any Q that
      // Model is assignable to and returns the wrapped instance itself.
      Quadaria.Models.Model mod = new Quadaria.Models.Model();
      Type trgt = mod.GetType();
      if (typeof(Q).IsAssignableFrom(trgt))
      {
        target = (Q)(Object)m_value;
        return true;
      }

      target = default(Q);
      return false;
    }

    public override void ClearCaches() { }

    public void DrawViewportWires(GH_PreviewWireArgs args) { return; }
    public void DrawViewportMeshes(GH_PreviewMeshArgs args) { return; }

    public override IGH_Goo Duplicate() { return DuplicateBox(); }
    public GH_Model DuplicateBox() { return new GH_Model(this); }
    public override IGH_GeometricGoo DuplicateGeometry() { return DuplicateBox(); }

    public override IGH_GooProxy EmitProxy() { return new GH_ModelDataProxy(this); }

    public override bool LoadGeometry(Rhino.RhinoDoc doc)
    {
      this.ClearCaches();
      // Returns false when the document has no object with the stored reference id or that object
      // has no geometry.
      Rhino.DocObjects.RhinoObject obj = doc.Objects.Find(m_ref_id);
      if (obj == null) return false;
      if (obj.Geometry == null) return false;
      m_value = new Quadaria.Models.Model();
      return true;
    }

    public override IGH_GeometricGoo Morph(Rhino.Geometry.SpaceMorph xmorph)
    {
      if (!this.IsValid) { return this; }
      return null;
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      string model_serialized = "";
      // The Model_bin key holds base64 of the ModelSerializer formatter output, which is what
      // Write produces. If deserialization throws, Read returns false.
      if (reader.TryGetString("Model_bin", ref model_serialized)) {
        var formatter = Quadaria.Utilities.ModelSerializer.
          GetInstance().Formatter;

        var sr = new System.IO.MemoryStream(System.Convert.
          FromBase64String(model_serialized));
        try {
          Value = (Quadaria.Models.Model)formatter.Deserialize(sr);
        }
        catch (Exception) {
          // model data could not be read
          return false;
        }
      }
      else if (reader.TryGetString("Model", ref model_serialized)) {
        // The Model key holds UTF-8 text read with DataContractSerializer. Write never produces
        // this key.
        var serializer =
  new System.Runtime.Serialization.DataContractSerializer(typeof(Quadaria.Models.Model));
        System.IO.MemoryStream sr =
         new System.IO.MemoryStream(System.Text.Encoding.UTF8.
         GetBytes(model_serialized));
        Value = (Quadaria.Models.Model)serializer.ReadObject(sr);
      }

      // Read fails when neither key is present or the result is null. Otherwise the FE model is
      // rebuilt before the base class reads its own fields.
      if (Value == null) return false;
      Value.buildFEModel();

      return base.Read(reader);
    }
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      var formatter = Quadaria.Utilities.ModelSerializer.
        GetInstance().Formatter;

      var sr = new System.IO.MemoryStream();
      try {
        // If serialization throws, the method returns false before anything is set on writer.
        formatter.Serialize(sr, Value);
      }
      catch (Exception) {
        // model could not be written
        return false;
      }

       string model_base64 = System.Convert.ToBase64String(sr.ToArray());
      writer.SetString("Model_bin", model_base64);

      return base.Write(writer);
    }

    public override string ToString()
    {
      if (Value == null)
        return "Null reference to Model";
      return m_value.toString();
    }

    public override IGH_GeometricGoo Transform(Transform xform)
    {
      if (!IsValid) return null;
      Quadaria.Models.Model model = m_value.Clone();

      model.Transform(xform.Convert());

      // The transformed clone replaces the value, so this goo changes in place. Clearing the
      // reference id detaches it from any document object.
      m_value = model;
      m_ref_id = Guid.Empty;
      ClearCaches();
      return this;
    }

    public override Rhino.Geometry.BoundingBox Boundingbox
    {
      get
      {
        // A missing or invalid model yields an empty box, and through it both ClippingBox
        // properties are empty too.
        if (m_value != null && m_value.IsValid)
          return m_value.BoundingBox.Convert();
        else
          return Rhino.Geometry.BoundingBox.Empty;
      }
    }

    public Rhino.Geometry.BoundingBox ClippingBox
    {
      get { return Boundingbox; }
    }
    Rhino.Geometry.BoundingBox IGH_PreviewData.ClippingBox
    {
      get { return Boundingbox; }
    }

    public override bool IsGeometryLoaded
    {
      get { return m_value != null && m_value.IsValid; }
    }

    public override bool IsValid
    {
      get
      {
        return m_value != null && m_value.IsValid;
      }
    }

    public override Guid ReferenceID
    {
      get
      {
        return m_ref_id;
      }
      set
      {
        m_ref_id = value;
        // A non-empty id discards the held model; an empty id leaves it in place.
        if (!m_ref_id.Equals(Guid.Empty))
        {
          m_value = null;
        }
        ClearCaches();
      }
    }

    public override string TypeDescription
    {
      get { return "Model"; }
    }
    public override string TypeName
    {
      get { return "Model"; }
    }
    public class GH_ModelDataProxy : GH_GooProxy<GH_Model>
    {
      public GH_ModelDataProxy(GH_Model Value) : base(Value) { }
      public string ObjectID
      {
        get
        {
          // Shows the reference id for referenced goo and "none" otherwise.
          if (Owner.IsReferencedGeometry)
            return string.Format("{0}", Owner.ReferenceID);
          else
            return "none";
        }
        set
        {
          if (Owner.IsReferencedGeometry)
          {
            try
            {
              // Text that is not a valid Guid throws here, and the empty catch ignores it. Edits
              // on goo without a reference are ignored as well.
              Guid id = new Guid(value);
              Owner.ReferenceID = id;
              Owner.ClearCaches();
            }
            catch { }
          }
        }
      }
    }
  }
}
