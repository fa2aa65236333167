using System;
using System.Runtime.Serialization;

namespace Quadaria.Loads
{
  /// <summary>
  /// Orientation of a distributed load; ElementLoad.fe_orient maps it to
  /// priletix.Load.loadOrientation.
  /// </summary>
  [Serializable]
  [DataContract]
  public enum LoadOrientation
  {
    /// <summary>load components refer to the element's local coordinate system</summary>
    [EnumMember]
    local,
    /// <summary>load components refer to the global coordinate system</summary>
    [EnumMember]
    global,
    /// <summary>global load acting on the element's length (area) projected perpendicular to it</summary>
    [EnumMember]
    proj
  }
}
