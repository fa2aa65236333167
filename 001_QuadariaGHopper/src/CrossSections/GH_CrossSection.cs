/*
 * Wraps a CroSec so Grasshopper can pass it between components and store it in documents. Write
 * always stores the value as a Base64 string under the key 'CroSec_bin', using the shared
 * ModelSerializer formatter. Read tries that key first and otherwise falls back to an XML string
 * under 'CroSec', read with DataContractSerializer.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using Quadaria.CrossSections;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections
{
  public class GH_CrossSection : GH_Goo<CroSec>
  {
    public GH_CrossSection()
    {
    }

    public GH_CrossSection(GH_CrossSection other)
      :
      base(other.Value)
    {
    }

    public GH_CrossSection(CroSec gr)
      :
      base(gr)
    {
    }

    public GH_CrossSection(Guid id)
    {
    }

    /// <summary>
    /// Returns false for any source, so this type converts nothing itself;
    /// Param_CrossSection.PreferredCast wraps raw CroSec objects instead.
    /// </summary>
    public override bool CastFrom(object source)
    {
      return false;
    }

    public override IGH_Goo Duplicate()
    {
      return new GH_CrossSection(this);
    }

    public override IGH_GooProxy EmitProxy()
    {
      return new GH_CrossSectionProxy(this);
    }

    /// <summary>
    /// A failed deserialization returns false without calling base.Read. When neither key exists,
    /// Value stays as it was and only base.Read runs.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      string dataStr_binary = "";

      if (reader.TryGetString("CroSec_bin", ref dataStr_binary))
      {
        var bf = ModelSerializer.GetInstance().Formatter;
        var memStream = new MemoryStream(Convert.FromBase64String(dataStr_binary));
        try { Value = (CroSec)bf.Deserialize(memStream); } catch (Exception) { return false; }
      }
      else if (reader.TryGetString("CroSec", ref dataStr_binary))
      {
        var serializer = new DataContractSerializer(typeof(CroSec));
        var memStream = new MemoryStream(Encoding.UTF8.GetBytes(dataStr_binary));
        try { Value = (CroSec)serializer.ReadObject(memStream); } catch (Exception) { return false; }
      }
      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      var bf = ModelSerializer.GetInstance().Formatter;
      var memStream = new MemoryStream();
      // If serialization throws, nothing is written and false is returned.
      try { bf.Serialize(memStream, Value); } catch (Exception) { return false; }
      string dataStr_binary = Convert.ToBase64String(memStream.ToArray());
      writer.SetString("CroSec_bin", dataStr_binary);
      return base.Write(writer);
    }

    public override string ToString()
    {
      if (Value == null)
        return "Null reference to CrossSection";
      else
        return Value.ToString();
    }

    /// <summary>
    /// Valid only if a value is present and that value's own IsValid is true.
    /// </summary>
    public override bool IsValid
    {
      get { return m_value != null && m_value.IsValid; }
    } // end IsValid

    public override string TypeDescription
    {
      get { return "represents a cross section for a finite element calculation"; }
    } // end TypeDescription

    public override string TypeName
    {
      get { return "CrossSection"; }
    } // end TypeName
    
    public class GH_CrossSectionProxy : GH_GooProxy<GH_CrossSection>
    {
      public GH_CrossSectionProxy(GH_CrossSection Value)
        :
        base(Value)
      {
      }
    }
  };
}
