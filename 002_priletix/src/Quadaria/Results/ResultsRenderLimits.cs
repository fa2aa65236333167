/*
 * Serializable range of values to color, given either as percentages of the result span or as
 * absolute values in display units.
 */
using System;
using System.Runtime.Serialization;

namespace Quadaria.Results
{
  [Serializable]
  [DataContract()]
  public class ResultsRenderLimits : ICloneable
  {
    // lower limit <= upper limit is a class invariant
    [DataMember]
    protected double _lowerLimit;

    [DataMember]
    public double upperLimit;

    [DataMember]
    public bool asPercentage;

    #region public access methods
    public double lowerLimit
    {
      get
      {
        // Reading clamps to upperLimit, so lower 120 with upper 100 reads as 100; the stored value
        // itself is unchanged.
        return (_lowerLimit < upperLimit) ? _lowerLimit : upperLimit;
      }
      set
      {
        _lowerLimit = value;
      }
    }
    #endregion
    #region constructors
    public ResultsRenderLimits()
    {
      lowerLimit = 0.0;
      upperLimit = 100.0;
      asPercentage = true;
    }
    #endregion
    #region ICloneable implementation
    public Object Clone()
    {
      // All fields are value types, so the memberwise copy is independent of the original.
      ResultsRenderLimits copied_object = (ResultsRenderLimits)this.MemberwiseClone();
      return copied_object;
    }
    #endregion
  }
}
