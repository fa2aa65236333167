/*
 * Holds general display settings for a model view, serialized as a data contract, and copies
 * itself for independent editing. The displacement scale, scale factors, on/off switches, visible
 * elements and load-case choice are kept in public fields. Clone gives the copy its own element-id
 * list, color list and render-limit object, while the inside-brep object stays shared with the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Quadaria.Geometry;
using Quadaria.Results;

namespace Quadaria.Models
{
  [Serializable, DataContract]
  public class BasicDisplay : ICloneable
  {
    [DataMember]
    public List<string> visible_elem_ids = new List<string>();
    [DataMember]
    public IInsideBrep inside_brep = null;

    [DataMember]
    public bool displayDisp = true;
    public double dispScale
    {
      // Returns 0 when displacements are switched off, e.g. a slider value of 5 gives 5 only while
      // displayDisp is true.
      get { return displayDisp ? dispScale_sliderSetting : 0; }
    }

    [DataMember]
    public double dispScale_sliderSetting = 1.0;
    [DataMember]
    public double maxSectLength = 1;
    [DataMember]
    public double reactScale = 1;
    [DataMember]
    public double jointsScale = 1;
    [DataMember]
    public double loadScale = 0.2;
    [DataMember]
    public double supportScale = 0.2;
    [DataMember]
    public double localAxisScale = 1;
    [DataMember]
    public bool displayReact = false;
    [DataMember]
    public bool displayLoad = true;
    [DataMember]
    public bool displaySupport = true;
    [DataMember]
    public bool displayLocalAxes = false;
    [DataMember]
    public bool displayJoints = true;
    [DataMember]
    public bool displayNodeTags = false;
    [DataMember]
    public bool displayElemTags = false;
    [DataMember]
    public bool displayElemID = false;
    [DataMember]
    public bool displayCSName = false;
    [DataMember]
    public bool displayMatName = false;
    [DataMember]
    public bool displayEccent = true;
    [DataMember]
    public bool displayLoadNums = false;
    [DataMember]
    public bool displayElements = true;
    [DataMember]
    public bool displayStrain = false;
    [DataMember]
    public bool displayNIINums = false;
    [Serializable, DataContract]
    public enum StructureColorType
    {
      [EnumMember]
      color_none = -1,
      [EnumMember]
      color_elements = 0,
      [EnumMember]
      color_crosecs = 1,
      [EnumMember]
      color_materials = 2
    };
    /// <summary>
    /// Has no DataMember attribute, so the data contract serializer leaves it out and it takes its
    /// default again on deserialization.
    /// </summary>
    public StructureColorType structureColor = StructureColorType.color_none;

    [DataMember]
    public int _visibleLoadCase = 0;
    [DataMember]
    public ResultsRenderLimits resRenderRange = new ResultsRenderLimits();
    public int visibleLoadCase {
      get { return _visibleLoadCase; }
    }

    [DataMember]
    public List<Color> plotColors = new List<Color>();

    public object Clone()
    {
      // MemberwiseClone copies value fields; the lists and render limits are replaced below so
      // edits to the copy do not reach the original.
      var clone = (BasicDisplay)MemberwiseClone();
      clone.visible_elem_ids = new List<string>(visible_elem_ids);
      clone.inside_brep = inside_brep;
      clone.plotColors = new List<Color>(plotColors);
      clone.resRenderRange = (ResultsRenderLimits) resRenderRange.Clone();
      return clone;
    }
  }
}
