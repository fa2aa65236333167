/*
 * Wraps a Mapping functor so Grasshopper can carry, copy, display and save it, and defines the
 * parameter type that holds these wrappers on component inputs and outputs. GH_Mapping saves the
 * mapping as base64 text under the key Mapping_bin, using the shared ModelSerializer formatter. It
 * can also read a DataContract XML string stored under the key Mapping. Param_Mapping builds
 * wrappers from raw Mapping objects and never from user prompts.
 */
using System;
using System.Collections.Generic;

using Quadaria.GHopper.Utilities;
using Quadaria.Utilities.Mappings;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class GH_Mapping : GH_Goo<Mapping>
  {
    public GH_Mapping()
    {}

    /// <summary>
    /// The copy wraps the same Mapping reference as other; the mapping object itself is not cloned.
    /// </summary>
    public GH_Mapping(GH_Mapping other)
      : base(other.Value)
    {}

    public GH_Mapping(Mapping gr)
      : base(gr)
    {}

    // ---------
    // interface
    // ---------

    #region IGH_Goo interface

    public override bool CastFrom(object source)
    {
      // Refuses conversion from every other type; Param_Mapping.PreferredCast wraps raw Mapping
      // objects instead.
      return false;
    }

    public override IGH_Goo Duplicate()
    {
      return new GH_Mapping(this);
    }

    public override IGH_GooProxy EmitProxy()
    {
      return new GH_ForceProxy(this);
    }

    public override string ToString()
    {
      // An empty wrapper prints a fixed text; otherwise the mapping's own toString is used.
      return this.Value == null ? "Null reference to Mapping" : m_value.toString();
    }

    #endregion

    #region IO

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      string enc_mapping = "";

      // If neither key is present, Value keeps its current content and only the base data is read.
      if (reader.TryGetString("Mapping_bin", ref enc_mapping))
      {
        System.Runtime.Serialization.IFormatter fbinstruct =
          Quadaria.Utilities.ModelSerializer.GetInstance().Formatter;

        System.IO.MemoryStream stream =
          new System.IO.MemoryStream(System.Convert.FromBase64String(enc_mapping));
        try
        {
          // A stream that fails to deserialize makes Read return false before the base data is
          // read.
          Value = (Mapping)fbinstruct.Deserialize(stream);
        }
        catch (Exception) { return false; }
      }
      // obsolete code
      else if (reader.TryGetString("Mapping", ref enc_mapping))
      {
        System.Runtime.Serialization.DataContractSerializer serializer =
          new System.Runtime.Serialization.DataContractSerializer(typeof(Mapping));

        var stream = new System.IO.MemoryStream(
          System.Text.Encoding.UTF8.GetBytes(enc_mapping));

        // A mapping read from XML is written back under Mapping_bin on the next Write, since Write
        // stores only that key.
        Value = (Mapping)serializer.ReadObject(stream);
      }

      return base.Read(reader);
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      System.Runtime.Serialization.IFormatter fbinstruct =
        Quadaria.Utilities.ModelSerializer.GetInstance().Formatter;

      System.IO.MemoryStream stream = new System.IO.MemoryStream();
      try
      {
        // A serialization failure returns false, and no Mapping_bin entry is written.
        fbinstruct.Serialize(stream, Value);
      }
      catch (Exception) { return false; }

      string enc_m = System.Convert.ToBase64String(stream.ToArray());
      writer.SetString("Mapping_bin", enc_m);

      return base.Write(writer);
    }

    #endregion

    #region properties

    public override bool IsValid
    {
      // Validity is delegated entirely to the wrapped mapping.
      get { return m_value.IsValid; }
    }

    public override string TypeDescription
    {
      get { return "functor for operating directly on quadaria models"; }
    }

    public override string TypeName
    {
      get { return "Mapping"; }
    }

    #endregion

    #region Force Proxy Inner Class
    
    public class GH_ForceProxy : GH_GooProxy<GH_Mapping>
    {
      public GH_ForceProxy(GH_Mapping Value) : base(Value) { }
    }

    #endregion
  }

  public class Param_Mapping : GH_PersistentParam<GH_Mapping>
  {
    public Param_Mapping()
      : base(new GH_InstanceDescription(
        "Mapping", "Mapping", "Represents a Mapping",
        CategoryName.name(), SubCategoryName.parameter()))
    { }

    protected override string HtmlHelp_Source()
    {
      GH_HtmlFormatter format = new GH_HtmlFormatter(this)
      {
        Title = "Mapping (CyveBex)",
        Description =
          "Represents an operation which can be invoked on a quadaria model by using a Mapper.",
        ContactURI = "info@vendor.example"
      };

      // name, description, paletteStyle, style, url
      format.AddRemark(
        "This object encapsulates an operation and is thus " +
          "a functor. The advantage of this concept is that " +
          "operations can be applied on a model without having " + 
          "to use Grasshopper components. This makes the process fast.",
          GH_HtmlFormatterPalette.Neutral,
          GH_HtmlFormatterPalette.Warning);

      return format.HtmlFormat();
    }

    /// <summary>
    /// Empty wrapper that Grasshopper fills when it reads stored data.
    /// </summary>
    protected override GH_Mapping InstantiateT()
    {
      return new GH_Mapping();
    }

    /// <summary>
    /// Raw Mapping objects are wrapped directly; returning null for anything else leaves the
    /// conversion to the default path, where CastFrom refuses it.
    /// </summary>
    protected override GH_Mapping PreferredCast(object data)
    {
      if (data is Mapping)
        return new GH_Mapping((Mapping)data);

      return null;
    }

    /// <summary>
    /// Cancelling both prompts means a mapping cannot be set by hand and must arrive through a wire
    /// or stored data.
    /// </summary>
    protected override GH_GetterResult Prompt_Plural(ref List<GH_Mapping> values)
    {
      return GH_GetterResult.cancel;
    }

    protected override GH_GetterResult Prompt_Singular(ref GH_Mapping value)
    {
      return GH_GetterResult.cancel;
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{58B654C3-5151-4D1B-A33A-9F2FBF7947EE}"); }
    }

    public override GH_Exposure Exposure
    {
      // Keeps the parameter off the toolbar; it still appears as an input or output of the mapping
      // components.
      get { return GH_Exposure.hidden; }
    }
  }
}
