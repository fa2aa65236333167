/*
 * Wraps a native I-section object and keeps two handles to it: the base class receives the pointer
 * converted by Beam3DCroSec_I_SWIGUpcast, while this class keeps the original pointer for its own
 * calls.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Beam cross section of I shape, symmetric about its z-axis; the base of the rectangular hollow section.
/// </summary>
public class Beam3DCroSec_I : Beam3DCroSecZSymm {
  private HandleRef swigCPtr;

  internal Beam3DCroSec_I(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DCroSec_I_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DCroSec_I obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this class's handle first, deleting the native object if owned, then calls
  /// base.Dispose with swigCMemOwn already false, all under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DCroSec_I(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Passes every geometric and section value unchanged, in declaration order, to native
  /// construction and marks the result as owned; any pending native error is rethrown once
  /// construction returns.
  /// </summary>
  public Beam3DCroSec_I(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT) : this(quadariaPINVOKE.new_Beam3DCroSec_I(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
