namespace Quadaria.GHopper
{
  /// <summary>
  /// What ElementRenderer draws for an element (RenderArg.Channel): the element visitors switch
  /// on it. The short names are the ones the model parameter's preview uses for the same
  /// channels.
  /// </summary>
  public enum ElementRenderChannel
  {
    /// <summary>Nothing.</summary>
    NULL = 0,

    /// <summary>Normal force NII used for second-order effects, as numbers.</summary>
    NII_NUMS,

    /// <summary>Eccentricity symbols of beams and trusses.</summary>
    ECCENTRICITIES,

    /// <summary>Joint (released degrees of freedom) symbols at both beam ends.</summary>
    BEAM_SUPPORT_SYMBS,

    /// <summary>Symbols of the loads acting on elements.</summary>
    ELEMENT_LOAD_SYMBS,

    /// <summary>Local coordinate systems of the elements.</summary>
    LOCAL_COORDINATE_SYSTEM,

    /// <summary>Cross-section forces as numbers.</summary>
    CROSEC_FORCE_NUM,

    nii = NII_NUMS,
    ecc = ECCENTRICITIES,
    joi = BEAM_SUPPORT_SYMBS,
    lod = ELEMENT_LOAD_SYMBS,
    ax = LOCAL_COORDINATE_SYSTEM,
    fNum = CROSEC_FORCE_NUM
  }
}
