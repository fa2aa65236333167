namespace priletix {

/// <summary>
/// How element values are distributed to the nodes they share.
/// </summary>
public enum ValueDistributionType {
  average,
  max,
  min,
  maxabs
}

}
