/*
 * Wraps a Quadaria Load so it can travel through Grasshopper wires as goo. Copies share the
 * wrapped Load reference, and validity comes from the Load itself. Persistence goes through GH_IO:
 * Write stores the Load under "Load_bin" as Base64 text from the model's binary formatter. Read
 * accepts that key first and otherwise reads a DataContract XML string under "Load". The baking
 * and preview hooks produce no geometry.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using GH_IO.Serialization;
using Quadaria.Loads;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads
{
  public class GH_Load : GH_Goo<Load>
  {

    #region Inside class of GH_LoadProxy

    /// <summary>
    /// Proxy returned by EmitProxy. It adds nothing to the base goo proxy.
    /// </summary>
    public class GH_LoadProxy : GH_GooProxy<GH_Load>
    {
      public GH_LoadProxy(GH_Load Value) : base(Value) { }
    }

    #endregion

    #region fields

    /// <summary>
    /// Set by the Guid constructor; the other constructors set it to Guid.Empty.
    /// </summary>
    private Guid m_ref_id;

    #endregion

    public GH_Load() : base() 
    { 
      m_ref_id = Guid.Empty; 
    }

    public GH_Load(GH_Load other) : base()
    {
      m_ref_id = Guid.Empty;
      if (other == null)
      {
        throw new ArgumentNullException("other");
      }
      // Assigns the source's Load reference rather than building a new Load, so the duplicate and
      // the source wrap one object.
      this.Value = other.Value;
    }

    public GH_Load(Load gr) : base(gr) 
    {
      m_ref_id = Guid.Empty;
    }

    /// <summary>
    /// Creates a wrapper with no Load, so IsValid stays false until a Value is assigned.
    /// </summary>
    public GH_Load(Guid id)
      : base()
    {
      m_ref_id = Guid.Empty;
      m_ref_id = id;
      m_value = null;
    }

    /// <summary>
    /// Returns false for an invalid wrapper. For a valid one it returns true with an empty id and
    /// adds nothing to the document.
    /// </summary>
    public bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
    {
      if (!IsValid)
      {
        obj_guid = Guid.Empty;
        return false;
      }

      obj_guid = Guid.Empty;
      return true;
    }

    /// <summary>
    /// No conversion from other types is offered, so foreign data is never cast into this goo.
    /// </summary>
    public override bool CastFrom(object source)
    {
        return false;
    }

    public void DrawViewportWires(GH_PreviewWireArgs args)
    {
      return;
    }

    public void DrawViewportMeshes(GH_PreviewMeshArgs args)
    {
      return;
    }

    public override IGH_Goo Duplicate()
    {
      return DuplicateGravity();
    }

    public GH_Load DuplicateGravity()
    {
      return new GH_Load(this);
    }

    public override IGH_GooProxy EmitProxy()
    {
      return new GH_LoadProxy(this);
    }

    public override bool Read(GH_IReader reader)
    {
      string ld_txt = "";

      // The binary form takes priority. If the formatter throws, Read returns false and base.Read
      // is skipped.
      if (reader.TryGetString("Load_bin", ref ld_txt))
      {
        IFormatter binFormatter = ModelSerializer.GetInstance().Formatter;
        MemoryStream mms = new MemoryStream(Convert.FromBase64String(ld_txt));
        try
        {
          Value = (Load)binFormatter.Deserialize(mms);
        }
        catch (Exception)
        { return false; }
      }
      else if (reader.TryGetString("Load", ref ld_txt))
      {
        // use Data Contract Serializer
        DataContractSerializer ser =
          new DataContractSerializer(typeof(Load));
        // The XML string is read as UTF-8 bytes. Exceptions from ReadObject are not caught in this
        // method.
        MemoryStream mms = new MemoryStream(Encoding.UTF8.GetBytes(ld_txt));
        Value = (Load)ser.ReadObject(mms);
      }

      // Reached in both branches and also when neither key exists, in which case Value stays
      // unchanged.
      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
            IFormatter binFormatter = ModelSerializer.GetInstance().Formatter;
            MemoryStream mms = new MemoryStream();
            try
            {
                binFormatter.Serialize(mms, Value);
            }
            catch (Exception)
            { return false; }
            // Base64 lets the binary stream be stored as a plain string entry, which Read decodes
            // under the same key.
            string sld = Convert.ToBase64String(mms.ToArray());
            writer.SetString("Load_bin", sld);

      return base.Write(writer);
    }

    public override string ToString()
    {
      if (Value == null)
      {
        return ("Null reference to Load");
      }
      return m_value.toString();
    }

    public override bool IsValid
    {
      // The null check must come first so that a wrapper built from a Guid never dereferences
      // m_value.
      get { return m_value != null && m_value.IsValid; }
    }

    public override string TypeDescription
    {
      get { return "Load"; }
    }

    public override string TypeName
    {
      get { return "Load"; }
    }
  }
}
