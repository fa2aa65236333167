namespace Quadaria.Algorithms
{
  /// <summary>
  /// Scaling of computed eigen shapes; passed as int to priletix.Eigenform.setResultScaling.
  /// </summary>
  public enum EigenShapesScalingType
  {
    /// <summary>
    /// each shape is scaled to a largest displacement of 1 (model length unit)
    /// </summary>
    unit
  }
}
