namespace priletix {

/// <summary>
/// Error codes the native solver returns. Constants, not an enum: callers switch on the int they get.
/// </summary>
public static class FBERR {
  public const int NO_ERROR = 0;
  public const int RIGID_MODE = 1;
  public const int BUCKLING = 2;
  public const int STIFF_EQNR_LIMIT = 3;
  public const int NO_ACTIVE_ELEM = 4;
  public const int FELIB_LOCKED = 5;
  public const int VIBRATION_NOT_ASS = 6;
}

}
