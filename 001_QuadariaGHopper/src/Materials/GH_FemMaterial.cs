using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Quadaria.Materials;
using Quadaria.Utilities;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Quadaria.GHopper.Materials
{
  /// <summary>
  /// Defines a grasshopper goo class for the FemMaterial class.
  /// This allows the FemMaterial to be directly used in grasshopper
  /// parameters and for them to be carried along with grasshopper wires.
  /// </summary>
  public class GH_FemMaterial : GH_Goo<FemMaterial>
  {
    #region constructors
    /// <summary>
    /// Default constructor
    /// </summary>
    public GH_FemMaterial() : base() { }
    /// <summary>
    /// Copy-constructor
    /// </summary>
    public GH_FemMaterial(GH_FemMaterial other) : base(other.Value) { }
    /// <summary>
    /// Constructor from a material.
    /// </summary>
    /// <param name="gr"></param>
    public GH_FemMaterial(FemMaterial gr) : base(gr) { }
    #endregion constructors

    #region IGH_Goo implementation
    public override bool IsValid
    {
      // Valid only when a material is held and that material reports itself valid.
      get { return (m_value != null) && (m_value.IsValid); }
    }

    /// <summary>
    /// This function is expected to make a duplicate of this instance.
    /// </summary>
    public override IGH_Goo Duplicate()
    {
      // The copy constructor passes on the same FemMaterial reference, so a duplicate shares the
      // material. Code that changes a material clones it first.
      return new GH_FemMaterial(this);
    }

    /// <summary>
    /// Provides a human read-able description of the instance of this data type.
    /// e.g. "12mm circle", "Rectangle: 350 x 3.25 x 8"
    /// </summary>
    public override string ToString()
    {
      if (Value == null)
      { return "Null reference to Material"; }
      return "Material: " + Value.ToString();
    }

    /// <summary>
    /// Gets a human readable description of the Type behind this instance.
    /// This description should concern the TYPE, so "Cross Section" is a
    /// valid TypeDescription not "Cross Section: Rectangle: 350 x 3.25 x 8".
    /// </summary>
    public override string TypeDescription
    {
      get { return "represents a material for a finite element calculation"; }
    }

    /// <summary>
    /// Gets a human readable name of the type behind this instance. 
    /// This name should concern the TYPE, so "Cross Section" is a
    /// valid TypeName not "Rectangle".
    /// </summary>
    public override string TypeName
    {
      get { return "Material"; }
    }

    /// <summary>
    /// This function is expected to replace the current value with that of another Goo.
    /// Since we're not supporting cast from anywhere, we return false.
    /// </summary>
    public override bool CastFrom(object source) { return false; }

    public override IGH_GooProxy EmitProxy() { return new GH_MaterialDataProxy(this); }
    #endregion IGH_Goo implementation

    #region IO stuff
    /// <summary>
    /// The base64 formatter key is tried first; a failed deserialization returns false. The
    /// "FemMaterial" key holds DataContract XML and is read only when the binary key is absent, and
    /// errors there are not caught. If neither key exists, the value is left as it was.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      string xml_string = "";
      if (reader.TryGetString("FemMaterial_bin", ref xml_string))
      {
        IFormatter fm = ModelSerializer.GetInstance().Formatter;
        MemoryStream stream = new MemoryStream(Convert.FromBase64String(xml_string));
        try
        {
          Value = (Quadaria.Materials.FemMaterial)fm.Deserialize(stream);
        }
        catch (Exception) { return false; }
      }
      else if (reader.TryGetString("FemMaterial", ref xml_string))
      {
        DataContractSerializer s = new DataContractSerializer(typeof(Quadaria.Materials.FemMaterial));
        MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml_string));
        Value = (Quadaria.Materials.FemMaterial)s.ReadObject(stream);
      }
      return base.Read(reader);
    }

    /// <summary>
    /// Only the base64 formatter key is written. If serialization throws, nothing is stored and
    /// false is returned.
    /// </summary>
    public override bool Write(GH_IWriter writer)
    {
      IFormatter fm = ModelSerializer.GetInstance().Formatter;
      MemoryStream stream = new MemoryStream();
      try
      {
        fm.Serialize(stream, Value);
      }
      catch (Exception) { return false; }
      // Despite the name, this holds base64 text of the formatter bytes, not XML.
      string xml_string = Convert.ToBase64String(stream.ToArray());
      writer.SetString("FemMaterial_bin", xml_string);
      return base.Write(writer);
    }
    #endregion IO stuff

    /// <summary>
    /// This reveals the concrete type of the proxy for this goo.
    /// </summary>
    public class GH_MaterialDataProxy : GH_GooProxy<GH_FemMaterial>
    {
      public GH_MaterialDataProxy(GH_FemMaterial Value)
        : base(Value)
      { }
    }
  }
}
