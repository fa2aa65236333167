namespace priletix {

/// <summary>
/// The result quantities of shells. Passed to native code as int, so the numbering is the native one.
/// </summary>
public enum SurfaceResultTag {
  displaced_position,
  thickness,
  sig1,
  sig2,
  sigPrinc,
  sigV_signed,
  epsPrinc,
  nRes,
  mRes,
  vRes,
  util,
  util_signed
}

}
