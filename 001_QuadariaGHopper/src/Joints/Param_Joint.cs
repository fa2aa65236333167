/*
 * Wraps Joint objects as Grasshopper data and provides a persistent parameter that holds and
 * stores them in a definition. GH_Joint writes its value with the model serializer's binary
 * formatter, Base64-encoded under the key "Joint_bin". When reading, it prefers that key and falls
 * back to DataContract XML stored under "CroSec". Param_Joint creates empty goo, accepts only raw
 * Joint objects as its preferred cast, and cancels the manual set prompts, so its values come from
 * wires or from stored data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Quadaria.Joints;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Runtime.Serialization;

namespace Quadaria.GHopper.Joints
{
  public class GH_Joint : GH_Goo<Joint>
  {

    public GH_Joint()
    {
    }

    /// <summary>
    /// Duplicate goes through this constructor and hands the other wrapper's Value to the base.
    /// </summary>
    public GH_Joint(GH_Joint other)
      : base(other.Value)
    {
    }

    public GH_Joint(Joint gr)
     : base(gr)
    {
    }

    /// <summary>
    /// The id is ignored and Value is left unset.
    /// </summary>
    public GH_Joint(Guid id)
    {
    }

    public override bool CastFrom(object source)
    {
      // No conversion is done here; incoming Joint objects are wrapped by
      // Param_Joint.PreferredCast.
      return false;
    }


    public override IGH_Goo Duplicate()
    {
      return new GH_Joint(this);
    }
    public override IGH_GooProxy EmitProxy()
    {
      return new GH_JointProxy(this);
    }

    public override bool IsValid
    {
      get
      {
        // Reports valid even when Value is null.
        return true;
      }
    }

    public override string TypeDescription
    {
      get
      {
        return "represents a joint for a finite element calculation";
      }
    }

    public override string TypeName
    {
      get
      {
        return "Joint";
      }
    }

    public class GH_JointProxy : GH_GooProxy<GH_Joint>
    {
      public GH_JointProxy(GH_Joint Value)
        : base(Value)
      {
      }
    }

    #region IO
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // The shared serializer instance supplies the formatter, so Read can use the same one to
      // restore what Write produced.
      System.Runtime.Serialization.IFormatter formatter = ModelSerializer.GetInstance().Formatter;
      System.IO.MemoryStream stream = new System.IO.MemoryStream();

      try
      {
        // If serialization throws, nothing is written and base.Write is skipped.
        formatter.Serialize(stream, Value);
      }
      catch (Exception)
      { return false; }

      // The writer stores strings, so the binary stream is Base64-encoded first.
      String ret = System.Convert.ToBase64String(stream.ToArray());

      writer.SetString("Joint_bin", ret);

      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      String message = "";
      // If neither key is present, Value is left unchanged and only the base data is read.
      if (reader.TryGetString("Joint_bin", ref message))
      {
        System.Runtime.Serialization.IFormatter formatter = ModelSerializer.GetInstance().Formatter;

        System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Convert.FromBase64String(message));

        try
        {
          Value = (Joint)formatter.Deserialize(stream);
        }
        catch (Exception)
        {
          return false;
        }
      }
      else if (reader.TryGetString("CroSec", ref message))
      {
        // Fallback format: UTF-8 XML text read with a DataContractSerializer for Joint.
        DataContractSerializer s = new DataContractSerializer(typeof(Joint));
        System.IO.MemoryStream str =
          new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(message));

        try
        {
          Value = (Joint)s.ReadObject(str);
        }
        catch (Exception)
        {
          return false;
        }
      }
      return base.Read(reader);
    }
    #endregion

    public override string ToString()
    {
      // Keeps the parameter tooltip readable when no joint is set.
      if (Value == null) return "Null reference to Joint";
      return Value.ToString();

    }

  }


  public class Param_Joint : GH_PersistentParam<GH_Joint>
  {
    public Param_Joint()
      : base(new GH_InstanceDescription("Joint (Quadaria3D)",
        "Joint",
          "Joint properties of a beam or shell"
        , CategoryName.name(),
          SubCategoryName.parameter()))
    {
    }

    protected override string HtmlHelp_Source()
    {
      var scribe = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
      {
        Title = "Joint (Quadaria3D)",
        Description = "Represents a joint to be used for a finite element",
        ContactURI = "info@structural-plugin.example"
      };

      scribe.AddRemark("A joint is defined by its degree of freedoms and stiffness properties.",
        Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.None, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Red);



      return scribe.HtmlFormat();
    }

    // The Exposure enum indicates where in the Toolbar the icon should exist by default.
    public override Grasshopper.Kernel.GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    /// <summary>
    /// Empty goo that the parameter fills during reading or casting.
    /// </summary>
    protected override GH_Joint InstantiateT()
    {
      return new GH_Joint();
    }

    protected override GH_Joint PreferredCast(object data)
    {
      // Anything other than a Joint gives no preferred conversion and returns null.
      if (data is Joint) return new GH_Joint((Joint)data);

      return null;

    }


    protected override GH_GetterResult Prompt_Plural(ref List<GH_Joint> values)
    {
      // Cancelling both prompts makes the "set one/multiple" menu entries do nothing.
      return GH_GetterResult.cancel;
    }

    protected override GH_GetterResult Prompt_Singular(ref GH_Joint value)
    {
      return GH_GetterResult.cancel;
    }

    public override System.Guid ComponentGuid
    {
      // Saved definitions refer to the parameter by this id, so it must stay constant.
      get { return new Guid("{3da77e3e-7aaa-4c44-8032-65c6b39dbf53}"); }
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.Joints;
      }
    }
  }
}
