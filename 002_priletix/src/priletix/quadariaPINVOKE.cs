namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// P/Invoke declarations of the native kernel (libquadaria), in SWIG's usual form: one static extern per
/// wrapped function, plus the helpers through which the native side raises managed exceptions and
/// returns strings.
/// </summary>
class quadariaPINVOKE {

  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);

    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [DllImport("quadaria", EntryPoint="SWIGRegisterExceptionCallbacks_quadaria")]
    public static extern void SWIGRegisterExceptionCallbacks_quadaria(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemExceptionDelegate);

    [DllImport("quadaria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_quadaria")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_quadaria(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new SystemException(message, SWIGPendingException.Retrieve()));
    }

    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_quadaria(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_quadaria(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// The exception a native call raised, parked per thread until the wrapper rethrows it.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("quadaria", EntryPoint="SWIGRegisterStringCallback_quadaria")]
    public static extern void SWIGRegisterStringCallback_quadaria(SWIGStringDelegate stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_quadaria(stringDelegate);
    }
  }

  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  static quadariaPINVOKE() {
  }

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ABS_BEAM_LENGTH_LIMIT_get")]
  public static extern double ABS_BEAM_LENGTH_LIMIT_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_SWIGUpcast")]
  public static extern IntPtr ActionVisitor_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_disableForceComp__SWIG_0")]
  public static extern void ActionVisitor_disableForceComp__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_disableForceComp__SWIG_1")]
  public static extern void ActionVisitor_disableForceComp__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_disableForceComp__SWIG_2")]
  public static extern void ActionVisitor_disableForceComp__SWIG_2(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_getElementAction")]
  public static extern IntPtr ActionVisitor_getElementAction(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_loadCaseScalingFactors")]
  public static extern IntPtr ActionVisitor_loadCaseScalingFactors(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_modelLoadCaseInd")]
  public static extern int ActionVisitor_modelLoadCaseInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_nLoadCases")]
  public static extern int ActionVisitor_nLoadCases(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_0")]
  public static extern void ActionVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_1")]
  public static extern void ActionVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_2")]
  public static extern void ActionVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_3")]
  public static extern void ActionVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_4")]
  public static extern void ActionVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ActionVisitor_visit__SWIG_5")]
  public static extern void ActionVisitor_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_SWIGUpcast")]
  public static extern IntPtr ArcLength_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_analyze")]
  public static extern int ArcLength_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_assign")]
  public static extern IntPtr ArcLength_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_clone__SWIG_0")]
  public static extern IntPtr ArcLength_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_clone__SWIG_1")]
  public static extern IntPtr ArcLength_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_copy")]
  public static extern void ArcLength_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_initLoadFac")]
  public static extern double ArcLength_initLoadFac(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_loadFactors")]
  public static extern IntPtr ArcLength_loadFactors(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_solutionInfo")]
  public static extern IntPtr ArcLength_solutionInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ArcLength_target_equi_iter")]
  public static extern int ArcLength_target_equi_iter(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_add")]
  public static extern void BESODesigner_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_history")]
  public static extern IntPtr BESODesigner_history(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_maxDisplacement")]
  public static extern double BESODesigner_maxDisplacement(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_minElemDistance")]
  public static extern double BESODesigner_minElemDistance(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_minElemWeightRatio")]
  public static extern double BESODesigner_minElemWeightRatio(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_numberOfHistories")]
  public static extern int BESODesigner_numberOfHistories(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_optimize")]
  public static extern int BESODesigner_optimize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_pilgrimStepFactor")]
  public static extern double BESODesigner_pilgrimStepFactor(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESODesigner_weightsDitribution")]
  public static extern IntPtr BESODesigner_weightsDitribution(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_ind")]
  public static extern int BESOElem_ind(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_isActive__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOElem_isActive__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_isActive__SWIG_1")]
  public static extern void BESOElem_isActive__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_markAsChanged")]
  public static extern void BESOElem_markAsChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_mass")]
  public static extern double BESOElem_mass(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_neighborChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOElem_neighborChanged(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOElem_weight")]
  public static extern double BESOElem_weight(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_add")]
  public static extern void BESOGroup_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_flipIsActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOGroup_flipIsActive(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_init")]
  public static extern void BESOGroup_init(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_isActive__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOGroup_isActive__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_isActive__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOGroup_isActive__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_markAsChanged")]
  public static extern void BESOGroup_markAsChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_mass")]
  public static extern double BESOGroup_mass(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_members")]
  public static extern IntPtr BESOGroup_members(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_neighborChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BESOGroup_neighborChanged(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_updateWeight")]
  public static extern void BESOGroup_updateWeight(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BESOGroup_weight")]
  public static extern double BESOGroup_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_add")]
  public static extern void Beam3DCroSecSpace_add(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_croSecIter__SWIG_0")]
  public static extern IntPtr Beam3DCroSecSpace_croSecIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_croSecIter__SWIG_1")]
  public static extern void Beam3DCroSecSpace_croSecIter__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_croSecs")]
  public static extern IntPtr Beam3DCroSecSpace_croSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_mapCroSecToUID")]
  public static extern void Beam3DCroSecSpace_mapCroSecToUID(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_setBisectionSearchIterator")]
  public static extern void Beam3DCroSecSpace_setBisectionSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecSpace_setLinearSearchIterator")]
  public static extern void Beam3DCroSecSpace_setLinearSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Ay_get")]
  public static extern double Beam3DCroSecYZSymm_Ay_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Ay_set")]
  public static extern void Beam3DCroSecYZSymm_Ay_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Az_get")]
  public static extern double Beam3DCroSecYZSymm_Az_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Az_set")]
  public static extern void Beam3DCroSecYZSymm_Az_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Cw_get")]
  public static extern double Beam3DCroSecYZSymm_Cw_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Cw_set")]
  public static extern void Beam3DCroSecYZSymm_Cw_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Ipp_get")]
  public static extern double Beam3DCroSecYZSymm_Ipp_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Ipp_set")]
  public static extern void Beam3DCroSecYZSymm_Ipp_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Iyy_get")]
  public static extern double Beam3DCroSecYZSymm_Iyy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Iyy_set")]
  public static extern void Beam3DCroSecYZSymm_Iyy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Izz_get")]
  public static extern double Beam3DCroSecYZSymm_Izz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Izz_set")]
  public static extern void Beam3DCroSecYZSymm_Izz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_SWIGUpcast")]
  public static extern IntPtr Beam3DCroSecYZSymm_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wely_min_abs")]
  public static extern double Beam3DCroSecYZSymm_Wely_min_abs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Welz_min_abs")]
  public static extern double Beam3DCroSecYZSymm_Welz_min_abs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wply")]
  public static extern double Beam3DCroSecYZSymm_Wply(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wply__get")]
  public static extern double Beam3DCroSecYZSymm_Wply__get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wply__set")]
  public static extern void Beam3DCroSecYZSymm_Wply__set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wplz")]
  public static extern double Beam3DCroSecYZSymm_Wplz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wplz__get")]
  public static extern double Beam3DCroSecYZSymm_Wplz__get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wplz__set")]
  public static extern void Beam3DCroSecYZSymm_Wplz__set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wt")]
  public static extern double Beam3DCroSecYZSymm_Wt(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wt__get")]
  public static extern double Beam3DCroSecYZSymm_Wt__get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_Wt__set")]
  public static extern void Beam3DCroSecYZSymm_Wt__set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_accept__SWIG_0")]
  public static extern void Beam3DCroSecYZSymm_accept__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_accept__SWIG_1")]
  public static extern void Beam3DCroSecYZSymm_accept__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_LT_get")]
  public static extern double Beam3DCroSecYZSymm_alpha_LT_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_LT_set")]
  public static extern void Beam3DCroSecYZSymm_alpha_LT_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_y_get")]
  public static extern double Beam3DCroSecYZSymm_alpha_y_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_y_set")]
  public static extern void Beam3DCroSecYZSymm_alpha_y_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_z_get")]
  public static extern double Beam3DCroSecYZSymm_alpha_z_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_alpha_z_set")]
  public static extern void Beam3DCroSecYZSymm_alpha_z_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_assign")]
  public static extern IntPtr Beam3DCroSecYZSymm_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_clone__SWIG_0")]
  public static extern IntPtr Beam3DCroSecYZSymm_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_clone__SWIG_1")]
  public static extern IntPtr Beam3DCroSecYZSymm_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_copy__SWIG_0")]
  public static extern void Beam3DCroSecYZSymm_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_copy__SWIG_1")]
  public static extern void Beam3DCroSecYZSymm_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_croSecClass")]
  public static extern int Beam3DCroSecYZSymm_croSecClass(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_isCircular")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSecYZSymm_isCircular(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_isHollow")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSecYZSymm_isHollow(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_isIProfile")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSecYZSymm_isIProfile(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_iy_get")]
  public static extern double Beam3DCroSecYZSymm_iy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_iy_set")]
  public static extern void Beam3DCroSecYZSymm_iy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_iz_get")]
  public static extern double Beam3DCroSecYZSymm_iz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_iz_set")]
  public static extern void Beam3DCroSecYZSymm_iz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_ky_get")]
  public static extern double Beam3DCroSecYZSymm_ky_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_ky_set")]
  public static extern void Beam3DCroSecYZSymm_ky_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_kz_get")]
  public static extern double Beam3DCroSecYZSymm_kz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_kz_set")]
  public static extern void Beam3DCroSecYZSymm_kz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_max__SWIG_0")]
  public static extern double Beam3DCroSecYZSymm_sig_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_max__SWIG_1")]
  public static extern double Beam3DCroSecYZSymm_sig_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_max__SWIG_2")]
  public static extern double Beam3DCroSecYZSymm_sig_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_min__SWIG_0")]
  public static extern double Beam3DCroSecYZSymm_sig_min__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_min__SWIG_1")]
  public static extern double Beam3DCroSecYZSymm_sig_min__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_sig_min__SWIG_2")]
  public static extern double Beam3DCroSecYZSymm_sig_min__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_strongerThan")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSecYZSymm_strongerThan(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_y_max__SWIG_0")]
  public static extern double Beam3DCroSecYZSymm_tau_y_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_y_max__SWIG_1")]
  public static extern double Beam3DCroSecYZSymm_tau_y_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_y_max__SWIG_2")]
  public static extern double Beam3DCroSecYZSymm_tau_y_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_z_max__SWIG_0")]
  public static extern double Beam3DCroSecYZSymm_tau_z_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_z_max__SWIG_1")]
  public static extern double Beam3DCroSecYZSymm_tau_z_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_tau_z_max__SWIG_2")]
  public static extern double Beam3DCroSecYZSymm_tau_z_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_zg_get")]
  public static extern double Beam3DCroSecYZSymm_zg_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecYZSymm_zg_set")]
  public static extern void Beam3DCroSecYZSymm_zg_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_SWIGUpcast")]
  public static extern IntPtr Beam3DCroSecZSymm_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_Wely_min_abs")]
  public static extern double Beam3DCroSecZSymm_Wely_min_abs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_assign")]
  public static extern IntPtr Beam3DCroSecZSymm_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_clone__SWIG_0")]
  public static extern IntPtr Beam3DCroSecZSymm_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_clone__SWIG_1")]
  public static extern IntPtr Beam3DCroSecZSymm_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_copy__SWIG_0")]
  public static extern void Beam3DCroSecZSymm_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_copy__SWIG_1")]
  public static extern void Beam3DCroSecZSymm_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_max__SWIG_0")]
  public static extern double Beam3DCroSecZSymm_sig_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_max__SWIG_1")]
  public static extern double Beam3DCroSecZSymm_sig_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_max__SWIG_2")]
  public static extern double Beam3DCroSecZSymm_sig_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_min__SWIG_0")]
  public static extern double Beam3DCroSecZSymm_sig_min__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_min__SWIG_1")]
  public static extern double Beam3DCroSecZSymm_sig_min__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSecZSymm_sig_min__SWIG_2")]
  public static extern double Beam3DCroSecZSymm_sig_min__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_SWIGUpcast")]
  public static extern IntPtr Beam3DCroSec_CHS_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_assign")]
  public static extern IntPtr Beam3DCroSec_CHS_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_clone__SWIG_0")]
  public static extern IntPtr Beam3DCroSec_CHS_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_clone__SWIG_1")]
  public static extern IntPtr Beam3DCroSec_CHS_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_copy__SWIG_0")]
  public static extern void Beam3DCroSec_CHS_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_copy__SWIG_1")]
  public static extern void Beam3DCroSec_CHS_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_croSecClass")]
  public static extern int Beam3DCroSec_CHS_croSecClass(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_isCircular")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSec_CHS_isCircular(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_isHollow")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSec_CHS_isHollow(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_isIProfile")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSec_CHS_isIProfile(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_max__SWIG_0")]
  public static extern double Beam3DCroSec_CHS_sig_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_max__SWIG_1")]
  public static extern double Beam3DCroSec_CHS_sig_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_max__SWIG_2")]
  public static extern double Beam3DCroSec_CHS_sig_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_min__SWIG_0")]
  public static extern double Beam3DCroSec_CHS_sig_min__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_min__SWIG_1")]
  public static extern double Beam3DCroSec_CHS_sig_min__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_CHS_sig_min__SWIG_2")]
  public static extern double Beam3DCroSec_CHS_sig_min__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_I_SWIGUpcast")]
  public static extern IntPtr Beam3DCroSec_I_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_SWIGUpcast")]
  public static extern IntPtr Beam3DCroSec_RHS_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_assign")]
  public static extern IntPtr Beam3DCroSec_RHS_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_clone__SWIG_0")]
  public static extern IntPtr Beam3DCroSec_RHS_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_clone__SWIG_1")]
  public static extern IntPtr Beam3DCroSec_RHS_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_copy__SWIG_0")]
  public static extern void Beam3DCroSec_RHS_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_copy__SWIG_1")]
  public static extern void Beam3DCroSec_RHS_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_croSecClass")]
  public static extern int Beam3DCroSec_RHS_croSecClass(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_isHollow")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSec_RHS_isHollow(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DCroSec_RHS_isIProfile")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Beam3DCroSec_RHS_isIProfile(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_SWIGUpcast")]
  public static extern IntPtr Beam3DLoadInfo_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_bjy")]
  public static extern IntPtr Beam3DLoadInfo_bjy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_bjz")]
  public static extern IntPtr Beam3DLoadInfo_bjz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_invEIy")]
  public static extern double Beam3DLoadInfo_invEIy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_invEIz")]
  public static extern double Beam3DLoadInfo_invEIz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_invGAy")]
  public static extern double Beam3DLoadInfo_invGAy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_invGAz")]
  public static extern double Beam3DLoadInfo_invGAz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_setPos")]
  public static extern void Beam3DLoadInfo_setPos(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DLoadInfo_setPosAndCheckForBoundary")]
  public static extern void Beam3DLoadInfo_setPosAndCheckForBoundary(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_SWIGUpcast")]
  public static extern IntPtr Beam3DState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_assign")]
  public static extern IntPtr Beam3DState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_clone__SWIG_0")]
  public static extern IntPtr Beam3DState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_clone__SWIG_1")]
  public static extern IntPtr Beam3DState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_copy__SWIG_0")]
  public static extern void Beam3DState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_copy__SWIG_1")]
  public static extern void Beam3DState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_nNodalDofs")]
  public static extern int Beam3DState_nNodalDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3DState_nNodes")]
  public static extern int Beam3DState_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_CSFamily_SWIGUpcast")]
  public static extern IntPtr Beam3D_CSFamily_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_CSFamily_add__SWIG_0")]
  public static extern void Beam3D_CSFamily_add__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_CSFamily_add__SWIG_1")]
  public static extern void Beam3D_CSFamily_add__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_SWIGUpcast")]
  public static extern IntPtr Beam3D_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_SWIG_typeid")]
  public static extern int Beam3D_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_accept")]
  public static extern void Beam3D_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_assign")]
  public static extern IntPtr Beam3D_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_clone__SWIG_0")]
  public static extern IntPtr Beam3D_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_clone__SWIG_1")]
  public static extern IntPtr Beam3D_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_copy__SWIG_0")]
  public static extern void Beam3D_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_copy__SWIG_1")]
  public static extern void Beam3D_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_crosec__SWIG_0")]
  public static extern IntPtr Beam3D_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_crosec__SWIG_1")]
  public static extern IntPtr Beam3D_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_deflection__SWIG_0")]
  public static extern IntPtr Beam3D_deflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_deflection__SWIG_1")]
  public static extern IntPtr Beam3D_deflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_maxInteriorDeflection__SWIG_0")]
  public static extern double Beam3D_maxInteriorDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_maxInteriorDeflection__SWIG_1")]
  public static extern double Beam3D_maxInteriorDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_nDofsPerNode")]
  public static extern int Beam3D_nDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_nResultDofs")]
  public static extern int Beam3D_nResultDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_nTranslationalDofsPerNode")]
  public static extern int Beam3D_nTranslationalDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_strain__SWIG_0")]
  public static extern IntPtr Beam3D_strain__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_strain__SWIG_1")]
  public static extern IntPtr Beam3D_strain__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_strain__SWIG_2")]
  public static extern IntPtr Beam3D_strain__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_strain__SWIG_3")]
  public static extern IntPtr Beam3D_strain__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_volume")]
  public static extern double Beam3D_volume(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_weight")]
  public static extern double Beam3D_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Beam3D_weight_per_unit")]
  public static extern double Beam3D_weight_per_unit(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_SWIGUpcast")]
  public static extern IntPtr BoundaryCondition_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_assign")]
  public static extern IntPtr BoundaryCondition_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_clone__SWIG_0")]
  public static extern IntPtr BoundaryCondition_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_clone__SWIG_1")]
  public static extern IntPtr BoundaryCondition_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_copy")]
  public static extern void BoundaryCondition_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_dof")]
  public static extern int BoundaryCondition_dof(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_ind__SWIG_0")]
  public static extern int BoundaryCondition_ind__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_ind__SWIG_1")]
  public static extern int BoundaryCondition_ind__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_isActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool BoundaryCondition_isActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_lcNum")]
  public static extern int BoundaryCondition_lcNum(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_node_ind")]
  public static extern int BoundaryCondition_node_ind(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_reaction__SWIG_0")]
  public static extern double BoundaryCondition_reaction__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_reaction__SWIG_1")]
  public static extern IntPtr BoundaryCondition_reaction__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_type")]
  public static extern int BoundaryCondition_type(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_updateReaction")]
  public static extern void BoundaryCondition_updateReaction(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BoundaryCondition_value")]
  public static extern double BoundaryCondition_value(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthLT__SWIG_0")]
  public static extern IntPtr BucklingLength_bklLengthLT__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthLT__SWIG_1")]
  public static extern double BucklingLength_bklLengthLT__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthY__SWIG_0")]
  public static extern IntPtr BucklingLength_bklLengthY__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthY__SWIG_1")]
  public static extern double BucklingLength_bklLengthY__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthZ__SWIG_0")]
  public static extern IntPtr BucklingLength_bklLengthZ__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_bklLengthZ__SWIG_1")]
  public static extern double BucklingLength_bklLengthZ__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_BucklingLength_zeroElementBucklingLength")]
  public static extern void BucklingLength_zeroElementBucklingLength(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_SWIGUpcast")]
  public static extern IntPtr Buckling_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_analyze")]
  public static extern int Buckling_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_assign")]
  public static extern IntPtr Buckling_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_clone__SWIG_0")]
  public static extern IntPtr Buckling_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_clone__SWIG_1")]
  public static extern IntPtr Buckling_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_copy")]
  public static extern void Buckling_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Buckling_loadFactors")]
  public static extern IntPtr Buckling_loadFactors(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_SWIGUpcast")]
  public static extern IntPtr CSFamilyBisectionIterator_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_clone__SWIG_0")]
  public static extern IntPtr CSFamilyBisectionIterator_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_clone__SWIG_1")]
  public static extern IntPtr CSFamilyBisectionIterator_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_currentItem")]
  public static extern IntPtr CSFamilyBisectionIterator_currentItem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_first")]
  public static extern void CSFamilyBisectionIterator_first(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_isDone")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CSFamilyBisectionIterator_isDone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyBisectionIterator_next")]
  public static extern void CSFamilyBisectionIterator_next(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyItem_crosec_get")]
  public static extern IntPtr CSFamilyItem_crosec_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyItem_crosec_set")]
  public static extern void CSFamilyItem_crosec_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyItem_uid_get")]
  public static extern int CSFamilyItem_uid_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyItem_uid_set")]
  public static extern void CSFamilyItem_uid_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyIterator_clone__SWIG_0")]
  public static extern IntPtr CSFamilyIterator_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyIterator_clone__SWIG_1")]
  public static extern IntPtr CSFamilyIterator_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyIterator_currentItemSuffices")]
  public static extern void CSFamilyIterator_currentItemSuffices(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyIterator_lastSufficientCroSecItem")]
  public static extern IntPtr CSFamilyIterator_lastSufficientCroSecItem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyIterator_sufficientItemEncountered")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CSFamilyIterator_sufficientItemEncountered(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyLinearIterator_SWIGUpcast")]
  public static extern IntPtr CSFamilyLinearIterator_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyLinearIterator_clone__SWIG_0")]
  public static extern IntPtr CSFamilyLinearIterator_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyLinearIterator_clone__SWIG_1")]
  public static extern IntPtr CSFamilyLinearIterator_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamilyLinearIterator_isDone")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CSFamilyLinearIterator_isDone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_add__SWIG_0")]
  public static extern void CSFamily_add__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_add__SWIG_1")]
  public static extern void CSFamily_add__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_croSecItems")]
  public static extern IntPtr CSFamily_croSecItems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_croSecIter__SWIG_0")]
  public static extern IntPtr CSFamily_croSecIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_croSecIter__SWIG_1")]
  public static extern void CSFamily_croSecIter__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_setBisectionSearchIterator")]
  public static extern void CSFamily_setBisectionSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSFamily_setLinearSearchIterator")]
  public static extern void CSFamily_setLinearSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_const_csForceIteratorBegin__SWIG_0")]
  public static extern IntPtr CSForceCollection_const_csForceIteratorBegin__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_const_csForceIteratorBegin__SWIG_1")]
  public static extern IntPtr CSForceCollection_const_csForceIteratorBegin__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_const_csForceIteratorEnd")]
  public static extern IntPtr CSForceCollection_const_csForceIteratorEnd(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_const_csForceIteratorLast")]
  public static extern IntPtr CSForceCollection_const_csForceIteratorLast(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_const_csForceIteratorMiddle")]
  public static extern IntPtr CSForceCollection_const_csForceIteratorMiddle(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_modelLoadCaseFac")]
  public static extern IntPtr CSForceCollection_modelLoadCaseFac(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_modelLoadCaseFacs")]
  public static extern IntPtr CSForceCollection_modelLoadCaseFacs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_modelLoadCaseInd")]
  public static extern int CSForceCollection_modelLoadCaseInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_nSamples")]
  public static extern int CSForceCollection_nSamples(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_numberOfLoadCases")]
  public static extern int CSForceCollection_numberOfLoadCases(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceCollection_update")]
  public static extern void CSForceCollection_update(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceIterator_assign")]
  public static extern IntPtr CSForceIterator_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSForceIterator_copy")]
  public static extern void CSForceIterator_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElementBeam_SWIGUpcast")]
  public static extern IntPtr CSOptiElementBeam_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElementShell_SWIGUpcast")]
  public static extern IntPtr CSOptiElementShell_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_FamilyBased_SWIGUpcast")]
  public static extern IntPtr CSOptiElement_FamilyBased_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_FamilyBased_optimize")]
  public static extern void CSOptiElement_FamilyBased_optimize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_concreteCrushed")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CSOptiElement_concreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_crosecHasChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CSOptiElement_crosecHasChanged(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_elems")]
  public static extern IntPtr CSOptiElement_elems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_nConcreteCrushed")]
  public static extern int CSOptiElement_nConcreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_optiCrosec")]
  public static extern IntPtr CSOptiElement_optiCrosec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_optiUid")]
  public static extern int CSOptiElement_optiUid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_optimize")]
  public static extern void CSOptiElement_optimize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiElement_setElementCroSec")]
  public static extern void CSOptiElement_setElementCroSec(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_add")]
  public static extern void CSOptiModel_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_csOptiElements")]
  public static extern IntPtr CSOptiModel_csOptiElements(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxDeformationTarget__SWIG_0")]
  public static extern double CSOptiModel_maxDeformationTarget__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxDeformationTarget__SWIG_1")]
  public static extern double CSOptiModel_maxDeformationTarget__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxSLSDesignIterations__SWIG_0")]
  public static extern int CSOptiModel_maxSLSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxSLSDesignIterations__SWIG_1")]
  public static extern int CSOptiModel_maxSLSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxULSDesignIterations__SWIG_0")]
  public static extern int CSOptiModel_maxULSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_maxULSDesignIterations__SWIG_1")]
  public static extern int CSOptiModel_maxULSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CSOptiModel_optimize")]
  public static extern int CSOptiModel_optimize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_CmLT_get")]
  public static extern double CalcDetailsEC3_CmLT_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_CmLT_set")]
  public static extern void CalcDetailsEC3_CmLT_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Cmy_get")]
  public static extern double CalcDetailsEC3_Cmy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Cmy_set")]
  public static extern void CalcDetailsEC3_Cmy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Cmz_get")]
  public static extern double CalcDetailsEC3_Cmz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Cmz_set")]
  public static extern void CalcDetailsEC3_Cmz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mcr_get")]
  public static extern double CalcDetailsEC3_Mcr_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mcr_set")]
  public static extern void CalcDetailsEC3_Mcr_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mt_Rd_get")]
  public static extern double CalcDetailsEC3_Mt_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mt_Rd_set")]
  public static extern void CalcDetailsEC3_Mt_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_My_Rd_get")]
  public static extern double CalcDetailsEC3_My_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_My_Rd_set")]
  public static extern void CalcDetailsEC3_My_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mz_Rd_get")]
  public static extern double CalcDetailsEC3_Mz_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Mz_Rd_set")]
  public static extern void CalcDetailsEC3_Mz_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_N_Rd_get")]
  public static extern double CalcDetailsEC3_N_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_N_Rd_set")]
  public static extern void CalcDetailsEC3_N_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Ncr_y_get")]
  public static extern double CalcDetailsEC3_Ncr_y_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Ncr_y_set")]
  public static extern void CalcDetailsEC3_Ncr_y_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Ncr_z_get")]
  public static extern double CalcDetailsEC3_Ncr_z_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Ncr_z_set")]
  public static extern void CalcDetailsEC3_Ncr_z_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Vy_Rd_get")]
  public static extern double CalcDetailsEC3_Vy_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Vy_Rd_set")]
  public static extern void CalcDetailsEC3_Vy_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Vz_Rd_get")]
  public static extern double CalcDetailsEC3_Vz_Rd_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_Vz_Rd_set")]
  public static extern void CalcDetailsEC3_Vz_Rd_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_LT_mod_get")]
  public static extern double CalcDetailsEC3_chi_LT_mod_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_LT_mod_set")]
  public static extern void CalcDetailsEC3_chi_LT_mod_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_y_get")]
  public static extern double CalcDetailsEC3_chi_y_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_y_set")]
  public static extern void CalcDetailsEC3_chi_y_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_z_get")]
  public static extern double CalcDetailsEC3_chi_z_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_chi_z_set")]
  public static extern void CalcDetailsEC3_chi_z_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_crosec_class_get")]
  public static extern int CalcDetailsEC3_crosec_class_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_crosec_class_set")]
  public static extern void CalcDetailsEC3_crosec_class_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kyy_get")]
  public static extern double CalcDetailsEC3_kyy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kyy_set")]
  public static extern void CalcDetailsEC3_kyy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kyz_get")]
  public static extern double CalcDetailsEC3_kyz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kyz_set")]
  public static extern void CalcDetailsEC3_kyz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kzy_get")]
  public static extern double CalcDetailsEC3_kzy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kzy_set")]
  public static extern void CalcDetailsEC3_kzy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kzz_get")]
  public static extern double CalcDetailsEC3_kzz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_kzz_set")]
  public static extern void CalcDetailsEC3_kzz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_psi_y_get")]
  public static extern double CalcDetailsEC3_psi_y_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_psi_y_set")]
  public static extern void CalcDetailsEC3_psi_y_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_sample_point_ind_get")]
  public static extern int CalcDetailsEC3_sample_point_ind_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CalcDetailsEC3_sample_point_ind_set")]
  public static extern void CalcDetailsEC3_sample_point_ind_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_add")]
  public static extern void CollisionAnalysis_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_assign")]
  public static extern IntPtr CollisionAnalysis_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_clone__SWIG_0")]
  public static extern IntPtr CollisionAnalysis_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_clone__SWIG_1")]
  public static extern IntPtr CollisionAnalysis_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_copy")]
  public static extern void CollisionAnalysis_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_nCollisions__SWIG_0")]
  public static extern int CollisionAnalysis_nCollisions__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionAnalysis_nCollisions__SWIG_1")]
  public static extern int CollisionAnalysis_nCollisions__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_addTriangle")]
  public static extern void CollisionItem_addTriangle(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_assign")]
  public static extern IntPtr CollisionItem_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_clone__SWIG_0")]
  public static extern IntPtr CollisionItem_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_clone__SWIG_1")]
  public static extern IntPtr CollisionItem_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_copy")]
  public static extern void CollisionItem_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_deepclone__SWIG_0")]
  public static extern IntPtr CollisionItem_deepclone__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_deepclone__SWIG_1")]
  public static extern IntPtr CollisionItem_deepclone__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CollisionItem_numberOfCollisions")]
  public static extern int CollisionItem_numberOfCollisions(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ConstantElementDirectionStrategy_SWIGUpcast")]
  public static extern IntPtr ConstantElementDirectionStrategy_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ConstantElementDirectionStrategy_elementDir")]
  public static extern IntPtr ConstantElementDirectionStrategy_elementDir(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSysConst_getInstance")]
  public static extern IntPtr CooSysConst_getInstance();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSysConst_limit_parallel_get")]
  public static extern double CooSysConst_limit_parallel_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSysConst_limit_parallel_set")]
  public static extern void CooSysConst_limit_parallel_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_SWIGUpcast")]
  public static extern IntPtr CooSys_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_assign")]
  public static extern IntPtr CooSys_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_axes")]
  public static extern IntPtr CooSys_axes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_axis")]
  public static extern IntPtr CooSys_axis(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_clone__SWIG_0")]
  public static extern IntPtr CooSys_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_clone__SWIG_1")]
  public static extern IntPtr CooSys_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_copy")]
  public static extern void CooSys_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_init__SWIG_0")]
  public static extern void CooSys_init__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_init__SWIG_1")]
  public static extern void CooSys_init__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_localRotationsTo")]
  public static extern IntPtr CooSys_localRotationsTo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_localZRotationTo__SWIG_0")]
  public static extern double CooSys_localZRotationTo__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_localZRotationTo__SWIG_1")]
  public static extern double CooSys_localZRotationTo__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_rotated__SWIG_0")]
  public static extern IntPtr CooSys_rotated__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_rotated__SWIG_1")]
  public static extern IntPtr CooSys_rotated__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_rotated__SWIG_2")]
  public static extern IntPtr CooSys_rotated__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_t_g2l")]
  public static extern IntPtr CooSys_t_g2l(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_t_l2g__SWIG_0")]
  public static extern IntPtr CooSys_t_l2g__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CooSys_t_l2g__SWIG_1")]
  public static extern IntPtr CooSys_t_l2g__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_can_buckle_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CroSecDesigner_ElemGrp_can_buckle_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_can_buckle_set")]
  public static extern void CroSecDesigner_ElemGrp_can_buckle_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_checkedGroup")]
  public static extern IntPtr CroSecDesigner_ElemGrp_checkedGroup(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_members_get")]
  public static extern IntPtr CroSecDesigner_ElemGrp_members_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_members_set")]
  public static extern void CroSecDesigner_ElemGrp_members_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_opti_crosec_get")]
  public static extern IntPtr CroSecDesigner_ElemGrp_opti_crosec_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_ElemGrp_opti_crosec_set")]
  public static extern void CroSecDesigner_ElemGrp_opti_crosec_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_0")]
  public static extern void CroSecDesigner_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_1")]
  public static extern void CroSecDesigner_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_2")]
  public static extern void CroSecDesigner_add__SWIG_2(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_3")]
  public static extern void CroSecDesigner_add__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_4")]
  public static extern void CroSecDesigner_add__SWIG_4(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_add__SWIG_5")]
  public static extern void CroSecDesigner_add__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_assign")]
  public static extern IntPtr CroSecDesigner_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_copy")]
  public static extern void CroSecDesigner_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_crosecElemInd2PoolInd")]
  public static extern int CroSecDesigner_crosecElemInd2PoolInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_crosecModelInd2PoolInd")]
  public static extern int CroSecDesigner_crosecModelInd2PoolInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_design")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CroSecDesigner_design(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_globalStrengthFactor__SWIG_0")]
  public static extern double CroSecDesigner_globalStrengthFactor__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_globalStrengthFactor__SWIG_1")]
  public static extern double CroSecDesigner_globalStrengthFactor__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_limitUtilization")]
  public static extern double CroSecDesigner_limitUtilization(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxDeformationTarget__SWIG_0")]
  public static extern double CroSecDesigner_maxDeformationTarget__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxDeformationTarget__SWIG_1")]
  public static extern double CroSecDesigner_maxDeformationTarget__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxSLSDesignIterations__SWIG_0")]
  public static extern int CroSecDesigner_maxSLSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxSLSDesignIterations__SWIG_1")]
  public static extern int CroSecDesigner_maxSLSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxULSDesignIterations__SWIG_0")]
  public static extern int CroSecDesigner_maxULSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_maxULSDesignIterations__SWIG_1")]
  public static extern int CroSecDesigner_maxULSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_nSamplePoints__SWIG_0")]
  public static extern int CroSecDesigner_nSamplePoints__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_nSamplePoints__SWIG_1")]
  public static extern int CroSecDesigner_nSamplePoints__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_optimize")]
  public static extern int CroSecDesigner_optimize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_setBeamCroSecForces__SWIG_0")]
  public static extern void CroSecDesigner_setBeamCroSecForces__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_setBeamCroSecForces__SWIG_1")]
  public static extern void CroSecDesigner_setBeamCroSecForces__SWIG_1(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_utilization__SWIG_0")]
  public static extern double CroSecDesigner_utilization__SWIG_0(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, HandleRef jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_utilization__SWIG_1")]
  public static extern double CroSecDesigner_utilization__SWIG_1(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecDesigner_utilization__SWIG_2")]
  public static extern double CroSecDesigner_utilization__SWIG_2(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_add")]
  public static extern void CroSecFamily_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_design")]
  public static extern void CroSecFamily_design(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_largest")]
  public static extern IntPtr CroSecFamily_largest(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_members")]
  public static extern IntPtr CroSecFamily_members(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_prop")]
  public static extern IntPtr CroSecFamily_prop(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecFamily_size")]
  public static extern int CroSecFamily_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_SWIGUpcast")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Beam_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_accept")]
  public static extern void CroSecStateImp_LinearElastic_Beam_EC3_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_calculation_details")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Beam_EC3_calculation_details(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_0")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_1")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_utilization")]
  public static extern double CroSecStateImp_LinearElastic_Beam_EC3_utilization(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, [MarshalAs(UnmanagedType.U1)]bool jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Beam_EC3_utilization_details")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Beam_EC3_utilization_details(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Shell_SWIGUpcast")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Shell_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Shell_accept")]
  public static extern void CroSecStateImp_LinearElastic_Shell_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Shell_clone__SWIG_0")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Shell_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Shell_clone__SWIG_1")]
  public static extern IntPtr CroSecStateImp_LinearElastic_Shell_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_LinearElastic_Shell_utilization")]
  public static extern double CroSecStateImp_LinearElastic_Shell_utilization(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, [MarshalAs(UnmanagedType.U1)]bool jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Beam_EC3_SWIGUpcast")]
  public static extern IntPtr CroSecStateImp_Plastic_Beam_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_0")]
  public static extern IntPtr CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_1")]
  public static extern IntPtr CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Shell_SWIGUpcast")]
  public static extern IntPtr CroSecStateImp_Plastic_Shell_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Shell_accept")]
  public static extern void CroSecStateImp_Plastic_Shell_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Shell_clone__SWIG_0")]
  public static extern IntPtr CroSecStateImp_Plastic_Shell_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_Plastic_Shell_clone__SWIG_1")]
  public static extern IntPtr CroSecStateImp_Plastic_Shell_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_accept")]
  public static extern void CroSecStateImp_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_clone__SWIG_0")]
  public static extern IntPtr CroSecStateImp_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_clone__SWIG_1")]
  public static extern IntPtr CroSecStateImp_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateImp_utilization")]
  public static extern double CroSecStateImp_utilization(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, [MarshalAs(UnmanagedType.U1)]bool jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_SWIGUpcast")]
  public static extern IntPtr CroSecStateVisitor_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_calc_get")]
  public static extern IntPtr CroSecStateVisitor_EC3_calc_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_calc_set")]
  public static extern void CroSecStateVisitor_EC3_calc_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_util_get")]
  public static extern IntPtr CroSecStateVisitor_EC3_util_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_util_set")]
  public static extern void CroSecStateVisitor_EC3_util_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_0")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_1")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_2")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_3")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_4")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_EC3_visit__SWIG_5")]
  public static extern void CroSecStateVisitor_EC3_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_0")]
  public static extern void CroSecStateVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_1")]
  public static extern void CroSecStateVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_2")]
  public static extern void CroSecStateVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_3")]
  public static extern void CroSecStateVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_4")]
  public static extern void CroSecStateVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStateVisitor_visit__SWIG_5")]
  public static extern void CroSecStateVisitor_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_accept")]
  public static extern void CroSecState_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_assign")]
  public static extern IntPtr CroSecState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_copy")]
  public static extern void CroSecState_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_elems")]
  public static extern IntPtr CroSecState_elems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_getElementCroSec")]
  public static extern IntPtr CroSecState_getElementCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_init")]
  public static extern void CroSecState_init(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_isSufficient")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool CroSecState_isSufficient(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_setElementCroSec")]
  public static extern void CroSecState_setElementCroSec(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecState_utilization")]
  public static extern double CroSecState_utilization(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_eps_x")]
  public static extern double CroSecStrain_eps_x(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_kapa")]
  public static extern IntPtr CroSecStrain_kapa(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_kapa_y")]
  public static extern double CroSecStrain_kapa_y(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_kapa_z")]
  public static extern double CroSecStrain_kapa_z(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_strainAt__SWIG_0")]
  public static extern double CroSecStrain_strainAt__SWIG_0(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_strainAt__SWIG_1")]
  public static extern IntPtr CroSecStrain_strainAt__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecStrain_stressAt")]
  public static extern IntPtr CroSecStrain_stressAt(HandleRef jarg1, double jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_Element_visit__SWIG_0")]
  public static extern void CroSecVisitor_Element_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_Element_visit__SWIG_1")]
  public static extern void CroSecVisitor_Element_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_Element_visit__SWIG_2")]
  public static extern void CroSecVisitor_Element_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_Element_visit__SWIG_3")]
  public static extern void CroSecVisitor_Element_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_visit__SWIG_0")]
  public static extern void CroSecVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_visit__SWIG_1")]
  public static extern void CroSecVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_visit__SWIG_2")]
  public static extern void CroSecVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_CroSecVisitor_visit__SWIG_3")]
  public static extern void CroSecVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DEFAULT_SPLIT_TOLERANCE_get")]
  public static extern double DEFAULT_SPLIT_TOLERANCE_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeepCloneable_clone__SWIG_0")]
  public static extern IntPtr DeepCloneable_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeepCloneable_clone__SWIG_1")]
  public static extern IntPtr DeepCloneable_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeepCloneable_deepclone__SWIG_0")]
  public static extern IntPtr DeepCloneable_deepclone__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeepCloneable_deepclone__SWIG_1")]
  public static extern IntPtr DeepCloneable_deepclone__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_SWIGUpcast")]
  public static extern IntPtr DeformBisec_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_analyze")]
  public static extern int DeformBisec_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_assign")]
  public static extern IntPtr DeformBisec_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_clone__SWIG_0")]
  public static extern IntPtr DeformBisec_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_clone__SWIG_1")]
  public static extern IntPtr DeformBisec_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_copy")]
  public static extern void DeformBisec_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_loadFactorTolerance__SWIG_0")]
  public static extern double DeformBisec_loadFactorTolerance__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_loadFactorTolerance__SWIG_1")]
  public static extern void DeformBisec_loadFactorTolerance__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_loadFactors")]
  public static extern IntPtr DeformBisec_loadFactors(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_maxLimitIter__SWIG_0")]
  public static extern int DeformBisec_maxLimitIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_maxLimitIter__SWIG_1")]
  public static extern void DeformBisec_maxLimitIter__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_nLoadSteps__SWIG_0")]
  public static extern int DeformBisec_nLoadSteps__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_nLoadSteps__SWIG_1")]
  public static extern void DeformBisec_nLoadSteps__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformBisec_solutionInfo")]
  public static extern IntPtr DeformBisec_solutionInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_SWIGUpcast")]
  public static extern IntPtr DeformNonLin_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_assign")]
  public static extern IntPtr DeformNonLin_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_clone__SWIG_0")]
  public static extern IntPtr DeformNonLin_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_clone__SWIG_1")]
  public static extern IntPtr DeformNonLin_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_converged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool DeformNonLin_converged(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_copy")]
  public static extern void DeformNonLin_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_equiError")]
  public static extern double DeformNonLin_equiError(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_equiTol")]
  public static extern double DeformNonLin_equiTol(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_maxEquiIter")]
  public static extern int DeformNonLin_maxEquiIter(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_maxLoadInc")]
  public static extern int DeformNonLin_maxLoadInc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_nNegEigenvalues")]
  public static extern int DeformNonLin_nNegEigenvalues(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformNonLin_returnAtIter")]
  public static extern void DeformNonLin_returnAtIter(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_SWIGUpcast")]
  public static extern IntPtr DeformThII_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_analyze")]
  public static extern int DeformThII_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_assign")]
  public static extern IntPtr DeformThII_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_clone__SWIG_0")]
  public static extern IntPtr DeformThII_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_clone__SWIG_1")]
  public static extern IntPtr DeformThII_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DeformThII_copy")]
  public static extern void DeformThII_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_analyze")]
  public static extern int Deform_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_assign")]
  public static extern IntPtr Deform_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_clone__SWIG_0")]
  public static extern IntPtr Deform_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_clone__SWIG_1")]
  public static extern IntPtr Deform_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_compliance")]
  public static extern double Deform_compliance(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_copy")]
  public static extern void Deform_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_deadWeight")]
  public static extern double Deform_deadWeight(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_model")]
  public static extern IntPtr Deform_model(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_nKinematicModes")]
  public static extern int Deform_nKinematicModes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_setSolver")]
  public static extern void Deform_setSolver(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_stiffness_numequ")]
  public static extern int Deform_stiffness_numequ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Deform_touch")]
  public static extern void Deform_touch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DynamicRelax_SWIGUpcast")]
  public static extern IntPtr DynamicRelax_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DynamicRelax_assign")]
  public static extern IntPtr DynamicRelax_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DynamicRelax_clone__SWIG_0")]
  public static extern IntPtr DynamicRelax_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DynamicRelax_clone__SWIG_1")]
  public static extern IntPtr DynamicRelax_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_DynamicRelax_copy")]
  public static extern void DynamicRelax_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_add")]
  public static extern void ESODesigner_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_assign")]
  public static extern IntPtr ESODesigner_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_copy")]
  public static extern void ESODesigner_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_maxDesignIter__SWIG_0")]
  public static extern int ESODesigner_maxDesignIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_maxDesignIter__SWIG_1")]
  public static extern int ESODesigner_maxDesignIter__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_optimize")]
  public static extern double ESODesigner_optimize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_targetRemovalRatio__SWIG_0")]
  public static extern double ESODesigner_targetRemovalRatio__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ESODesigner_targetRemovalRatio__SWIG_1")]
  public static extern double ESODesigner_targetRemovalRatio__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_SWIGUpcast")]
  public static extern IntPtr Eccentricity_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_assign")]
  public static extern IntPtr Eccentricity_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_clone__SWIG_0")]
  public static extern IntPtr Eccentricity_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_clone__SWIG_1")]
  public static extern IntPtr Eccentricity_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_copy")]
  public static extern void Eccentricity_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_ecc_global")]
  public static extern IntPtr Eccentricity_ecc_global(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_ecc_local")]
  public static extern IntPtr Eccentricity_ecc_local(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eccentricity_ind")]
  public static extern int Eccentricity_ind(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_SWIGUpcast")]
  public static extern IntPtr Edge_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_assign")]
  public static extern IntPtr Edge_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_characteristicLength")]
  public static extern double Edge_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_clone__SWIG_0")]
  public static extern IntPtr Edge_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_clone__SWIG_1")]
  public static extern IntPtr Edge_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_coosys")]
  public static extern IntPtr Edge_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_copy__SWIG_0")]
  public static extern void Edge_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_copy__SWIG_1")]
  public static extern void Edge_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_direction__SWIG_0")]
  public static extern IntPtr Edge_direction__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_direction__SWIG_1")]
  public static extern IntPtr Edge_direction__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_length")]
  public static extern double Edge_length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_nearNode")]
  public static extern IntPtr Edge_nearNode(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_openTopology")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Edge_openTopology(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_pointOnAxis")]
  public static extern IntPtr Edge_pointOnAxis(HandleRef jarg1, double jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_pointsOnAxis")]
  public static extern IntPtr Edge_pointsOnAxis(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_segment")]
  public static extern IntPtr Edge_segment(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_updateCooSys__SWIG_0")]
  public static extern void Edge_updateCooSys__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Edge_updateCooSys__SWIG_1")]
  public static extern void Edge_updateCooSys__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_SWIGUpcast")]
  public static extern IntPtr Eigenform_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_analyze")]
  public static extern int Eigenform_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_assign")]
  public static extern IntPtr Eigenform_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_clone__SWIG_0")]
  public static extern IntPtr Eigenform_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_clone__SWIG_1")]
  public static extern IntPtr Eigenform_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_copy")]
  public static extern void Eigenform_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_eigenvalues")]
  public static extern IntPtr Eigenform_eigenvalues(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_nPerformedIter")]
  public static extern long Eigenform_nPerformedIter(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Eigenform_setResultScaling")]
  public static extern void Eigenform_setResultScaling(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_SWIGUpcast")]
  public static extern IntPtr ElasticCroSecState_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_SWIGUpcast")]
  public static extern IntPtr ElasticCroSecState_EC3_Simplified_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_assign")]
  public static extern IntPtr ElasticCroSecState_EC3_Simplified_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_clone__SWIG_0")]
  public static extern IntPtr ElasticCroSecState_EC3_Simplified_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_clone__SWIG_1")]
  public static extern IntPtr ElasticCroSecState_EC3_Simplified_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_copy")]
  public static extern void ElasticCroSecState_EC3_Simplified_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_Simplified_init")]
  public static extern void ElasticCroSecState_EC3_Simplified_init(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_assign")]
  public static extern IntPtr ElasticCroSecState_EC3_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_clone__SWIG_0")]
  public static extern IntPtr ElasticCroSecState_EC3_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_clone__SWIG_1")]
  public static extern IntPtr ElasticCroSecState_EC3_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_copy")]
  public static extern void ElasticCroSecState_EC3_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElasticCroSecState_EC3_init")]
  public static extern void ElasticCroSecState_EC3_init(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_SWIGUpcast")]
  public static extern IntPtr ElemSLDimElastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_0")]
  public static extern void ElemSLDimElastic_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_1")]
  public static extern void ElemSLDimElastic_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_2")]
  public static extern void ElemSLDimElastic_add__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_3")]
  public static extern void ElemSLDimElastic_add__SWIG_3(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_4")]
  public static extern void ElemSLDimElastic_add__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_5")]
  public static extern void ElemSLDimElastic_add__SWIG_5(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_add__SWIG_6")]
  public static extern void ElemSLDimElastic_add__SWIG_6(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_bucklingLengthY")]
  public static extern double ElemSLDimElastic_bucklingLengthY(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_bucklingLengthZ")]
  public static extern double ElemSLDimElastic_bucklingLengthZ(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_clone__SWIG_0")]
  public static extern IntPtr ElemSLDimElastic_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_clone__SWIG_1")]
  public static extern IntPtr ElemSLDimElastic_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimElastic_utilization")]
  public static extern double ElemSLDimElastic_utilization(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, HandleRef jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElemSLDimPlastic_SWIGUpcast")]
  public static extern IntPtr ElemSLDimPlastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_add")]
  public static extern void ElementCroSecSpace_add(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_croSecIter__SWIG_0")]
  public static extern IntPtr ElementCroSecSpace_croSecIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_croSecIter__SWIG_1")]
  public static extern void ElementCroSecSpace_croSecIter__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_croSecs")]
  public static extern IntPtr ElementCroSecSpace_croSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_mapCroSecToUID")]
  public static extern void ElementCroSecSpace_mapCroSecToUID(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_setBisectionSearchIterator")]
  public static extern void ElementCroSecSpace_setBisectionSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSecSpace_setLinearSearchIterator")]
  public static extern void ElementCroSecSpace_setLinearSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_SWIGUpcast")]
  public static extern IntPtr ElementCroSec_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_accept__SWIG_0")]
  public static extern void ElementCroSec_accept__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_accept__SWIG_1")]
  public static extern void ElementCroSec_accept__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_asSurface3DCroSec")]
  public static extern IntPtr ElementCroSec_asSurface3DCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_assign")]
  public static extern IntPtr ElementCroSec_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_clone__SWIG_0")]
  public static extern IntPtr ElementCroSec_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_clone__SWIG_1")]
  public static extern IntPtr ElementCroSec_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_copy__SWIG_0")]
  public static extern void ElementCroSec_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_copy__SWIG_1")]
  public static extern void ElementCroSec_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_eccentricity__SWIG_0")]
  public static extern IntPtr ElementCroSec_eccentricity__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_eccentricity__SWIG_1")]
  public static extern IntPtr ElementCroSec_eccentricity__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_family_get")]
  public static extern int ElementCroSec_family_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_family_set")]
  public static extern void ElementCroSec_family_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_id_get")]
  public static extern int ElementCroSec_id_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_id_set")]
  public static extern void ElementCroSec_id_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_ind__SWIG_0")]
  public static extern int ElementCroSec_ind__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_ind__SWIG_1")]
  public static extern int ElementCroSec_ind__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_material")]
  public static extern IntPtr ElementCroSec_material(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementCroSec_strongerThan")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementCroSec_strongerThan(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_crosecSpace")]
  public static extern IntPtr ElementDesignerImp_crosecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_crosecState")]
  public static extern IntPtr ElementDesignerImp_crosecState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_elems")]
  public static extern IntPtr ElementDesignerImp_elems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_getElementCroSec")]
  public static extern IntPtr ElementDesignerImp_getElementCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_hasChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementDesignerImp_hasChanged(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_optimize")]
  public static extern void ElementDesignerImp_optimize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesignerImp_setElementCroSec")]
  public static extern void ElementDesignerImp_setElementCroSec(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_crosecSpace")]
  public static extern IntPtr ElementDesigner_crosecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_crosecState")]
  public static extern IntPtr ElementDesigner_crosecState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_crosec__SWIG_0")]
  public static extern IntPtr ElementDesigner_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_crosec__SWIG_1")]
  public static extern void ElementDesigner_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_elems")]
  public static extern IntPtr ElementDesigner_elems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_hasChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementDesigner_hasChanged(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDesigner_optimize")]
  public static extern void ElementDesigner_optimize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementDirectionStrategy_elementDir")]
  public static extern IntPtr ElementDirectionStrategy_elementDir(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_coosys")]
  public static extern IntPtr ElementStateAdapter_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_dispLoc")]
  public static extern IntPtr ElementStateAdapter_dispLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_dispNat")]
  public static extern IntPtr ElementStateAdapter_dispNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_fintNat")]
  public static extern IntPtr ElementStateAdapter_fintNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_forceLoc")]
  public static extern IntPtr ElementStateAdapter_forceLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_isIncremental")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementStateAdapter_isIncremental(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStateAdapter_shallowArchStrain")]
  public static extern double ElementStateAdapter_shallowArchStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_SWIGUpcast")]
  public static extern IntPtr ElementState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_add")]
  public static extern void ElementState_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_axialNormalForce")]
  public static extern double ElementState_axialNormalForce(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_boundaryState")]
  public static extern IntPtr ElementState_boundaryState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_boundaryStates")]
  public static extern IntPtr ElementState_boundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_clearDispLocIte")]
  public static extern void ElementState_clearDispLocIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_clone__SWIG_0")]
  public static extern IntPtr ElementState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_clone__SWIG_1")]
  public static extern IntPtr ElementState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_constBoundaryState")]
  public static extern IntPtr ElementState_constBoundaryState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_constBoundaryStates")]
  public static extern IntPtr ElementState_constBoundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_coosys")]
  public static extern IntPtr ElementState_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_copyNII")]
  public static extern void ElementState_copyNII(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_copy__SWIG_0")]
  public static extern void ElementState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_copy__SWIG_1")]
  public static extern void ElementState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_dispLocIte__SWIG_0")]
  public static extern IntPtr ElementState_dispLocIte__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_dispLocIte__SWIG_1")]
  public static extern IntPtr ElementState_dispLocIte__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_dispNat")]
  public static extern IntPtr ElementState_dispNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_dispNatIte")]
  public static extern IntPtr ElementState_dispNatIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_dispRigIte")]
  public static extern IntPtr ElementState_dispRigIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_ecc_global")]
  public static extern IntPtr ElementState_ecc_global(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_ecc_local")]
  public static extern IntPtr ElementState_ecc_local(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_fintNat")]
  public static extern IntPtr ElementState_fintNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_fintNatInc")]
  public static extern IntPtr ElementState_fintNatInc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_fintNatIte")]
  public static extern IntPtr ElementState_fintNatIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_globalForce")]
  public static extern IntPtr ElementState_globalForce(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_hasIncrement")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementState_hasIncrement(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_init")]
  public static extern void ElementState_init(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_is_eccentric")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementState_is_eccentric(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_localForce")]
  public static extern IntPtr ElementState_localForce(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_nII")]
  public static extern IntPtr ElementState_nII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_nII_abs")]
  public static extern double ElementState_nII_abs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_nNodalDofs")]
  public static extern int ElementState_nNodalDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_nNodes")]
  public static extern int ElementState_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_rotation")]
  public static extern IntPtr ElementState_rotation(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_scale")]
  public static extern void ElementState_scale(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_setDispLocIte")]
  public static extern void ElementState_setDispLocIte(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementState_zeroNII")]
  public static extern void ElementState_zeroNII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_aj")]
  public static extern IntPtr ElementStraightLineLoadInfo_aj(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_bjy")]
  public static extern IntPtr ElementStraightLineLoadInfo_bjy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_bjz")]
  public static extern IntPtr ElementStraightLineLoadInfo_bjz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_gammay")]
  public static extern double ElementStraightLineLoadInfo_gammay(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_gammaz")]
  public static extern double ElementStraightLineLoadInfo_gammaz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_invEIy")]
  public static extern double ElementStraightLineLoadInfo_invEIy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_invEIz")]
  public static extern double ElementStraightLineLoadInfo_invEIz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_invGAy")]
  public static extern double ElementStraightLineLoadInfo_invGAy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_invGAz")]
  public static extern double ElementStraightLineLoadInfo_invGAz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_ky")]
  public static extern double ElementStraightLineLoadInfo_ky(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_kz")]
  public static extern double ElementStraightLineLoadInfo_kz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_length")]
  public static extern double ElementStraightLineLoadInfo_length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_maxDegAj_get")]
  public static extern int ElementStraightLineLoadInfo_maxDegAj_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_nII")]
  public static extern double ElementStraightLineLoadInfo_nII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_onBoundary")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ElementStraightLineLoadInfo_onBoundary(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_onBoundaryNodeIndex")]
  public static extern int ElementStraightLineLoadInfo_onBoundaryNodeIndex(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_pos")]
  public static extern double ElementStraightLineLoadInfo_pos(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_relative_endpoint_distance")]
  public static extern double ElementStraightLineLoadInfo_relative_endpoint_distance(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_setPos")]
  public static extern void ElementStraightLineLoadInfo_setPos(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineLoadInfo_setPosAndCheckForBoundary")]
  public static extern void ElementStraightLineLoadInfo_setPosAndCheckForBoundary(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_SWIGUpcast")]
  public static extern IntPtr ElementStraightLineState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_assign")]
  public static extern IntPtr ElementStraightLineState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_axialNormalForce")]
  public static extern double ElementStraightLineState_axialNormalForce(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_copy__SWIG_0")]
  public static extern void ElementStraightLineState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_copy__SWIG_1")]
  public static extern void ElementStraightLineState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_currentLength")]
  public static extern double ElementStraightLineState_currentLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_dispItrNatural")]
  public static extern IntPtr ElementStraightLineState_dispItrNatural(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_externalAxialNormalForce")]
  public static extern double ElementStraightLineState_externalAxialNormalForce(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_globalForce")]
  public static extern IntPtr ElementStraightLineState_globalForce(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLineState_init")]
  public static extern void ElementStraightLineState_init(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_SWIGUpcast")]
  public static extern IntPtr ElementStraightLine_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_addDeflection__SWIG_0")]
  public static extern void ElementStraightLine_addDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_addDeflection__SWIG_1")]
  public static extern void ElementStraightLine_addDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_axialStrain")]
  public static extern double ElementStraightLine_axialStrain(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_bucklingLengthLT")]
  public static extern double ElementStraightLine_bucklingLengthLT(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_bucklingLengthY")]
  public static extern double ElementStraightLine_bucklingLengthY(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_bucklingLengthZ")]
  public static extern double ElementStraightLine_bucklingLengthZ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_characteristicLength")]
  public static extern double ElementStraightLine_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_clone__SWIG_0")]
  public static extern IntPtr ElementStraightLine_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_clone__SWIG_1")]
  public static extern IntPtr ElementStraightLine_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_coosys")]
  public static extern IntPtr ElementStraightLine_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_copy__SWIG_0")]
  public static extern void ElementStraightLine_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_copy__SWIG_1")]
  public static extern void ElementStraightLine_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_edge")]
  public static extern IntPtr ElementStraightLine_edge(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_interiorSamplingPoints")]
  public static extern IntPtr ElementStraightLine_interiorSamplingPoints(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_interiorState")]
  public static extern IntPtr ElementStraightLine_interiorState(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_interiorStates")]
  public static extern IntPtr ElementStraightLine_interiorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_length")]
  public static extern double ElementStraightLine_length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_nearNode")]
  public static extern IntPtr ElementStraightLine_nearNode(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_pointOnAxis__SWIG_0")]
  public static extern IntPtr ElementStraightLine_pointOnAxis__SWIG_0(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_pointOnAxis__SWIG_1")]
  public static extern IntPtr ElementStraightLine_pointOnAxis__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_pointsOnAxis__SWIG_0")]
  public static extern IntPtr ElementStraightLine_pointsOnAxis__SWIG_0(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_pointsOnAxis__SWIG_1")]
  public static extern IntPtr ElementStraightLine_pointsOnAxis__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_segment")]
  public static extern IntPtr ElementStraightLine_segment(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_split")]
  public static extern IntPtr ElementStraightLine_split(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_splitAtNode")]
  public static extern IntPtr ElementStraightLine_splitAtNode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_strainsOnAxis")]
  public static extern IntPtr ElementStraightLine_strainsOnAxis(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_updateCooSys")]
  public static extern void ElementStraightLine_updateCooSys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_updateInteriorStates")]
  public static extern int ElementStraightLine_updateInteriorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementStraightLine_updatePosition")]
  public static extern void ElementStraightLine_updatePosition(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_0")]
  public static extern void ElementVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_1")]
  public static extern void ElementVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_2")]
  public static extern void ElementVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_3")]
  public static extern void ElementVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_4")]
  public static extern void ElementVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ElementVisitor_visit__SWIG_5")]
  public static extern void ElementVisitor_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_SWIGUpcast")]
  public static extern IntPtr Element_Impl_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_SWIG_NII_value")]
  public static extern double Element_Impl_SWIG_NII_value(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_SWIG_localForceState")]
  public static extern IntPtr Element_Impl_SWIG_localForceState(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_SWIG_typeid")]
  public static extern int Element_Impl_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_add")]
  public static extern void Element_Impl_add(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_add_split_ind")]
  public static extern void Element_Impl_add_split_ind(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_allowIntersection__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_allowIntersection__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_allowIntersection__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_allowIntersection__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_asElementStraightLine")]
  public static extern IntPtr Element_Impl_asElementStraightLine(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_asTriShell3D")]
  public static extern IntPtr Element_Impl_asTriShell3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_axialStrain")]
  public static extern double Element_Impl_axialStrain(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_boundaryPoint")]
  public static extern IntPtr Element_Impl_boundaryPoint(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_centerPoint")]
  public static extern IntPtr Element_Impl_centerPoint(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_clone__SWIG_0")]
  public static extern IntPtr Element_Impl_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_clone__SWIG_1")]
  public static extern IntPtr Element_Impl_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_copy__SWIG_0")]
  public static extern void Element_Impl_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_copy__SWIG_1")]
  public static extern void Element_Impl_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_deflection__SWIG_0")]
  public static extern IntPtr Element_Impl_deflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_deflection__SWIG_1")]
  public static extern IntPtr Element_Impl_deflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_direction__SWIG_0")]
  public static extern IntPtr Element_Impl_direction__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_direction__SWIG_1")]
  public static extern IntPtr Element_Impl_direction__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_eccNum__SWIG_0")]
  public static extern IntPtr Element_Impl_eccNum__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_eccNum__SWIG_1")]
  public static extern IntPtr Element_Impl_eccNum__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_id_num__SWIG_0")]
  public static extern int Element_Impl_id_num__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_id_num__SWIG_1")]
  public static extern int Element_Impl_id_num__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_ind__SWIG_0")]
  public static extern int Element_Impl_ind__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_ind__SWIG_1")]
  public static extern int Element_Impl_ind__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_isActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_isActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_is_eccentric")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_is_eccentric(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_loadCase")]
  public static extern IntPtr Element_Impl_loadCase(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_loadCases")]
  public static extern IntPtr Element_Impl_loadCases(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_maxInteriorDeflection__SWIG_0")]
  public static extern double Element_Impl_maxInteriorDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_maxInteriorDeflection__SWIG_1")]
  public static extern double Element_Impl_maxInteriorDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_meanDisp__SWIG_0")]
  public static extern IntPtr Element_Impl_meanDisp__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_meanDisp__SWIG_1")]
  public static extern IntPtr Element_Impl_meanDisp__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_nII_initial__SWIG_0")]
  public static extern void Element_Impl_nII_initial__SWIG_0(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_nII_initial__SWIG_1")]
  public static extern void Element_Impl_nII_initial__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_nII_initial__SWIG_2")]
  public static extern void Element_Impl_nII_initial__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_nII_initial__SWIG_3")]
  public static extern IntPtr Element_Impl_nII_initial__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_nNodes")]
  public static extern int Element_Impl_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_node")]
  public static extern IntPtr Element_Impl_node(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_openTopology")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_openTopology(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_setActive")]
  public static extern void Element_Impl_setActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_setInactive")]
  public static extern void Element_Impl_setInactive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_setNode")]
  public static extern void Element_Impl_setNode(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_softKilled__SWIG_0")]
  public static extern void Element_Impl_softKilled__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_softKilled__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_Impl_softKilled__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_splitElemInd__SWIG_0")]
  public static extern int Element_Impl_splitElemInd__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_splitElemInd__SWIG_1")]
  public static extern int Element_Impl_splitElemInd__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_strainsOnAxis")]
  public static extern IntPtr Element_Impl_strainsOnAxis(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_updatePosition")]
  public static extern void Element_Impl_updatePosition(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_vertexSet")]
  public static extern IntPtr Element_Impl_vertexSet(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_vertexes")]
  public static extern IntPtr Element_Impl_vertexes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_weight_per_unit")]
  public static extern double Element_Impl_weight_per_unit(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_work__SWIG_0")]
  public static extern double Element_Impl_work__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_work__SWIG_1")]
  public static extern double Element_Impl_work__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_Impl_work__SWIG_2")]
  public static extern double Element_Impl_work__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_SWIGUpcast")]
  public static extern IntPtr Element_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_SWIG_NII_value")]
  public static extern double Element_SWIG_NII_value(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_SWIG_localForceState")]
  public static extern IntPtr Element_SWIG_localForceState(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_SWIG_typeid")]
  public static extern int Element_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_accept")]
  public static extern void Element_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_add")]
  public static extern void Element_add(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_addDeflection__SWIG_0")]
  public static extern void Element_addDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_addDeflection__SWIG_1")]
  public static extern void Element_addDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_add_split_ind")]
  public static extern void Element_add_split_ind(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_allowIntersection__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_allowIntersection__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_allowIntersection__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_allowIntersection__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_asElementStraightLine")]
  public static extern IntPtr Element_asElementStraightLine(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_asTriShell3D")]
  public static extern IntPtr Element_asTriShell3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_assign")]
  public static extern IntPtr Element_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_axialStrain")]
  public static extern double Element_axialStrain(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_boundaryPoint")]
  public static extern IntPtr Element_boundaryPoint(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_centerPoint")]
  public static extern IntPtr Element_centerPoint(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_characteristicLength")]
  public static extern double Element_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_clone__SWIG_0")]
  public static extern IntPtr Element_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_clone__SWIG_1")]
  public static extern IntPtr Element_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_coosys")]
  public static extern IntPtr Element_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_copy__SWIG_0")]
  public static extern void Element_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_copy__SWIG_1")]
  public static extern void Element_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_crosec__SWIG_0")]
  public static extern IntPtr Element_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_crosec__SWIG_1")]
  public static extern IntPtr Element_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_deflection__SWIG_0")]
  public static extern IntPtr Element_deflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_deflection__SWIG_1")]
  public static extern IntPtr Element_deflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_direction__SWIG_0")]
  public static extern IntPtr Element_direction__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_direction__SWIG_1")]
  public static extern IntPtr Element_direction__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_eccNum__SWIG_0")]
  public static extern IntPtr Element_eccNum__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_eccNum__SWIG_1")]
  public static extern IntPtr Element_eccNum__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_id_num__SWIG_0")]
  public static extern int Element_id_num__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_id_num__SWIG_1")]
  public static extern int Element_id_num__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_ind__SWIG_0")]
  public static extern int Element_ind__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_ind__SWIG_1")]
  public static extern int Element_ind__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_interiorSamplingPoints")]
  public static extern IntPtr Element_interiorSamplingPoints(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_interiorState")]
  public static extern IntPtr Element_interiorState(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_interiorStates")]
  public static extern IntPtr Element_interiorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_isActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_isActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_is_eccentric")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_is_eccentric(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_loadCase")]
  public static extern IntPtr Element_loadCase(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_loadCases")]
  public static extern IntPtr Element_loadCases(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_maxInteriorDeflection__SWIG_0")]
  public static extern double Element_maxInteriorDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_maxInteriorDeflection__SWIG_1")]
  public static extern double Element_maxInteriorDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_meanDisp__SWIG_0")]
  public static extern IntPtr Element_meanDisp__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_meanDisp__SWIG_1")]
  public static extern IntPtr Element_meanDisp__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nDofsPerNode")]
  public static extern int Element_nDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nII_initial__SWIG_0")]
  public static extern void Element_nII_initial__SWIG_0(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nII_initial__SWIG_1")]
  public static extern void Element_nII_initial__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nII_initial__SWIG_2")]
  public static extern void Element_nII_initial__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nII_initial__SWIG_3")]
  public static extern IntPtr Element_nII_initial__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nNodes")]
  public static extern int Element_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nResultDofs")]
  public static extern int Element_nResultDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_nTranslationalDofsPerNode")]
  public static extern int Element_nTranslationalDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_newState")]
  public static extern IntPtr Element_newState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_node")]
  public static extern IntPtr Element_node(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_openTopology")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_openTopology(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_pointOnAxis__SWIG_0")]
  public static extern IntPtr Element_pointOnAxis__SWIG_0(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_pointOnAxis__SWIG_1")]
  public static extern IntPtr Element_pointOnAxis__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_pointsOnAxis__SWIG_0")]
  public static extern IntPtr Element_pointsOnAxis__SWIG_0(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_pointsOnAxis__SWIG_1")]
  public static extern IntPtr Element_pointsOnAxis__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_pointsOnAxis__SWIG_2")]
  public static extern IntPtr Element_pointsOnAxis__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_setActive")]
  public static extern void Element_setActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_setInactive")]
  public static extern void Element_setInactive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_setNode")]
  public static extern void Element_setNode(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_softKilled__SWIG_0")]
  public static extern void Element_softKilled__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_softKilled__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Element_softKilled__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_splitAtNode__SWIG_0")]
  public static extern IntPtr Element_splitAtNode__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_splitAtNode__SWIG_1")]
  public static extern IntPtr Element_splitAtNode__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_splitElemInd__SWIG_0")]
  public static extern int Element_splitElemInd__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_splitElemInd__SWIG_1")]
  public static extern int Element_splitElemInd__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_split__SWIG_0")]
  public static extern IntPtr Element_split__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_split__SWIG_1")]
  public static extern IntPtr Element_split__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_strain__SWIG_0")]
  public static extern IntPtr Element_strain__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_strain__SWIG_1")]
  public static extern IntPtr Element_strain__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_strain__SWIG_2")]
  public static extern IntPtr Element_strain__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_strain__SWIG_3")]
  public static extern IntPtr Element_strain__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_strainsOnAxis")]
  public static extern IntPtr Element_strainsOnAxis(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_updateCooSys")]
  public static extern void Element_updateCooSys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_updateInteriorStates")]
  public static extern int Element_updateInteriorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_updatePosition")]
  public static extern void Element_updatePosition(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_vertexSet")]
  public static extern IntPtr Element_vertexSet(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_vertexes")]
  public static extern IntPtr Element_vertexes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_volume")]
  public static extern double Element_volume(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_weight")]
  public static extern double Element_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_weight_per_unit")]
  public static extern double Element_weight_per_unit(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_work__SWIG_0")]
  public static extern double Element_work__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_work__SWIG_1")]
  public static extern double Element_work__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Element_work__SWIG_2")]
  public static extern double Element_work__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_SWIGUpcast")]
  public static extern IntPtr EnergyVisitor_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_axialEnergy__SWIG_0")]
  public static extern double EnergyVisitor_axialEnergy__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_axialEnergy__SWIG_1")]
  public static extern double EnergyVisitor_axialEnergy__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_bendingEnergy__SWIG_0")]
  public static extern double EnergyVisitor_bendingEnergy__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_bendingEnergy__SWIG_1")]
  public static extern double EnergyVisitor_bendingEnergy__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_elasticEnergy__SWIG_0")]
  public static extern double EnergyVisitor_elasticEnergy__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_elasticEnergy__SWIG_1")]
  public static extern double EnergyVisitor_elasticEnergy__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_visit__SWIG_0")]
  public static extern void EnergyVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_visit__SWIG_1")]
  public static extern void EnergyVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_visit__SWIG_2")]
  public static extern void EnergyVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_visit__SWIG_3")]
  public static extern void EnergyVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_EnergyVisitor_visit__SWIG_4")]
  public static extern void EnergyVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_on_boundary_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool FlowPathPos_on_boundary_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_on_boundary_set")]
  public static extern void FlowPathPos_on_boundary_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_pos_disp_get")]
  public static extern IntPtr FlowPathPos_pos_disp_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_pos_disp_set")]
  public static extern void FlowPathPos_pos_disp_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_pos_get")]
  public static extern IntPtr FlowPathPos_pos_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FlowPathPos_pos_set")]
  public static extern void FlowPathPos_pos_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_assign")]
  public static extern IntPtr FormFinder_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_copy")]
  public static extern void FormFinder_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_findForm")]
  public static extern IntPtr FormFinder_findForm(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_maxTotDeflection")]
  public static extern double FormFinder_maxTotDeflection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_setSolver")]
  public static extern void FormFinder_setSolver(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_targetDeflection")]
  public static extern void FormFinder_targetDeflection(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_FormFinder_transformToGlobal")]
  public static extern IntPtr FormFinder_transformToGlobal(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_add")]
  public static extern void GeMapper_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_assign")]
  public static extern IntPtr GeMapper_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_clone__SWIG_0")]
  public static extern IntPtr GeMapper_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_clone__SWIG_1")]
  public static extern IntPtr GeMapper_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_copy")]
  public static extern void GeMapper_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_map")]
  public static extern void GeMapper_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapper_numberOfParameters")]
  public static extern int GeMapper_numberOfParameters(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_assign")]
  public static extern IntPtr GeMapping_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_clone__SWIG_0")]
  public static extern IntPtr GeMapping_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_clone__SWIG_1")]
  public static extern IntPtr GeMapping_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_copy")]
  public static extern void GeMapping_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_map")]
  public static extern void GeMapping_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_numberOfParameters")]
  public static extern int GeMapping_numberOfParameters(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeMapping_parametersPerConnection")]
  public static extern int GeMapping_parametersPerConnection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_SWIGUpcast")]
  public static extern IntPtr GeModel_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_assign")]
  public static extern IntPtr GeModel_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_clone__SWIG_0")]
  public static extern IntPtr GeModel_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_clone__SWIG_1")]
  public static extern IntPtr GeModel_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_copy")]
  public static extern void GeModel_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_femodel")]
  public static extern IntPtr GeModel_femodel(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeModel_handOverFEModel")]
  public static extern IntPtr GeModel_handOverFEModel(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_SWIGUpcast")]
  public static extern IntPtr GeometricImperfection_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_assign")]
  public static extern IntPtr GeometricImperfection_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_clone__SWIG_0")]
  public static extern IntPtr GeometricImperfection_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_clone__SWIG_1")]
  public static extern IntPtr GeometricImperfection_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_copy")]
  public static extern void GeometricImperfection_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_kapa0")]
  public static extern IntPtr GeometricImperfection_kapa0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_psi0")]
  public static extern IntPtr GeometricImperfection_psi0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_GeometricImperfection_update")]
  public static extern void GeometricImperfection_update(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_SWIGUpcast")]
  public static extern IntPtr IncrementedElementState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_coosys")]
  public static extern IntPtr IncrementedElementState_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_dispLoc")]
  public static extern IntPtr IncrementedElementState_dispLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_dispNat")]
  public static extern IntPtr IncrementedElementState_dispNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_fintNat")]
  public static extern IntPtr IncrementedElementState_fintNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_forceLoc")]
  public static extern IntPtr IncrementedElementState_forceLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_isIncremental")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool IncrementedElementState_isIncremental(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedElementState_shallowArchStrain")]
  public static extern double IncrementedElementState_shallowArchStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedPointState_SWIGUpcast")]
  public static extern IntPtr IncrementedPointState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedPointState_disp_loc")]
  public static extern IntPtr IncrementedPointState_disp_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IncrementedPointState_force_loc")]
  public static extern IntPtr IncrementedPointState_force_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_SWIGUpcast")]
  public static extern IntPtr InitialStrain_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_assign")]
  public static extern IntPtr InitialStrain_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_clone__SWIG_0")]
  public static extern IntPtr InitialStrain_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_clone__SWIG_1")]
  public static extern IntPtr InitialStrain_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_copy")]
  public static extern void InitialStrain_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_eps0")]
  public static extern IntPtr InitialStrain_eps0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_kapa0")]
  public static extern IntPtr InitialStrain_kapa0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InitialStrain_update")]
  public static extern void InitialStrain_update(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_SWIGUpcast")]
  public static extern IntPtr InterShape_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_add")]
  public static extern void InterShape_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_assign")]
  public static extern IntPtr InterShape_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_clone__SWIG_0")]
  public static extern IntPtr InterShape_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_clone__SWIG_1")]
  public static extern IntPtr InterShape_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_copy")]
  public static extern void InterShape_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_map")]
  public static extern void InterShape_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_numberOfParameters")]
  public static extern int InterShape_numberOfParameters(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_InterShape_parametersPerConnection")]
  public static extern int InterShape_parametersPerConnection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_assign")]
  public static extern IntPtr IntersectionAnalysis_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_clone__SWIG_0")]
  public static extern IntPtr IntersectionAnalysis_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_clone__SWIG_1")]
  public static extern IntPtr IntersectionAnalysis_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_copy")]
  public static extern void IntersectionAnalysis_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_0")]
  public static extern IntPtr IntersectionAnalysis_intersect__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_1")]
  public static extern IntPtr IntersectionAnalysis_intersect__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_2")]
  public static extern IntPtr IntersectionAnalysis_intersect__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_3")]
  public static extern IntPtr IntersectionAnalysis_intersect__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_4")]
  public static extern void IntersectionAnalysis_intersect__SWIG_4(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_5")]
  public static extern void IntersectionAnalysis_intersect__SWIG_5(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_6")]
  public static extern void IntersectionAnalysis_intersect__SWIG_6(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_7")]
  public static extern void IntersectionAnalysis_intersect__SWIG_7(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_8")]
  public static extern void IntersectionAnalysis_intersect__SWIG_8(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IntersectionAnalysis_intersect__SWIG_9")]
  public static extern void IntersectionAnalysis_intersect__SWIG_9(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_E__SWIG_0")]
  public static extern double IsoMaterial_E__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_E__SWIG_1")]
  public static extern double IsoMaterial_E__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_Gip__SWIG_0")]
  public static extern double IsoMaterial_Gip__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_Gip__SWIG_1")]
  public static extern double IsoMaterial_Gip__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_Gtr__SWIG_0")]
  public static extern double IsoMaterial_Gtr__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_Gtr__SWIG_1")]
  public static extern double IsoMaterial_Gtr__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_SWIGUpcast")]
  public static extern IntPtr IsoMaterial_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_alphaT__SWIG_0")]
  public static extern double IsoMaterial_alphaT__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_alphaT__SWIG_1")]
  public static extern double IsoMaterial_alphaT__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_assign")]
  public static extern IntPtr IsoMaterial_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_clone__SWIG_0")]
  public static extern IntPtr IsoMaterial_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_clone__SWIG_1")]
  public static extern IntPtr IsoMaterial_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_copy__SWIG_0")]
  public static extern void IsoMaterial_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_copy__SWIG_1")]
  public static extern void IsoMaterial_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_eps__SWIG_0")]
  public static extern double IsoMaterial_eps__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_eps__SWIG_1")]
  public static extern double IsoMaterial_eps__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_fc__SWIG_0")]
  public static extern double IsoMaterial_fc__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_fc__SWIG_1")]
  public static extern double IsoMaterial_fc__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_ft__SWIG_0")]
  public static extern double IsoMaterial_ft__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_ft__SWIG_1")]
  public static extern double IsoMaterial_ft__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_gamma")]
  public static extern double IsoMaterial_gamma(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_kapaCT__SWIG_0")]
  public static extern IntPtr IsoMaterial_kapaCT__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_kapaCT__SWIG_1")]
  public static extern IntPtr IsoMaterial_kapaCT__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_stiff")]
  public static extern IntPtr IsoMaterial_stiff(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IsoMaterial_stress")]
  public static extern IntPtr IsoMaterial_stress(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_SWIGUpcast")]
  public static extern IntPtr IterativeElementState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_coosys")]
  public static extern IntPtr IterativeElementState_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_dispLoc")]
  public static extern IntPtr IterativeElementState_dispLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_dispNat")]
  public static extern IntPtr IterativeElementState_dispNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_fintNat")]
  public static extern IntPtr IterativeElementState_fintNat(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_forceLoc")]
  public static extern IntPtr IterativeElementState_forceLoc(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_isIncremental")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool IterativeElementState_isIncremental(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeElementState_shallowArchStrain")]
  public static extern double IterativeElementState_shallowArchStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativePointState_SWIGUpcast")]
  public static extern IntPtr IterativePointState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativePointState_disp_loc")]
  public static extern IntPtr IterativePointState_disp_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativePointState_force_loc")]
  public static extern IntPtr IterativePointState_force_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_SWIGUpcast")]
  public static extern IntPtr IterativeSolver_RCIISS_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_clone")]
  public static extern IntPtr IterativeSolver_RCIISS_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_init")]
  public static extern void IterativeSolver_RCIISS_init(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_initialized")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool IterativeSolver_RCIISS_initialized(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_nKinematicModes")]
  public static extern int IterativeSolver_RCIISS_nKinematicModes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_nNegEigenvalues")]
  public static extern int IterativeSolver_RCIISS_nNegEigenvalues(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_solve__SWIG_0")]
  public static extern void IterativeSolver_RCIISS_solve__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_solve__SWIG_1")]
  public static extern void IterativeSolver_RCIISS_solve__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_solve__SWIG_2")]
  public static extern void IterativeSolver_RCIISS_solve__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_solve__SWIG_3")]
  public static extern void IterativeSolver_RCIISS_solve__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_IterativeSolver_RCIISS_solve__SWIG_4")]
  public static extern void IterativeSolver_RCIISS_solve__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_K_LIMIT_BJ_REAL_get")]
  public static extern double K_LIMIT_BJ_REAL_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_expiration_date_get")]
  public static extern IntPtr LicenseInfoFloating_expiration_date_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_expiration_date_set")]
  public static extern void LicenseInfoFloating_expiration_date_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_is_cloud_license_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfoFloating_is_cloud_license_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_is_cloud_license_set")]
  public static extern void LicenseInfoFloating_is_cloud_license_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_issue_date_get")]
  public static extern IntPtr LicenseInfoFloating_issue_date_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_issue_date_set")]
  public static extern void LicenseInfoFloating_issue_date_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_license_version_get")]
  public static extern int LicenseInfoFloating_license_version_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_license_version_set")]
  public static extern void LicenseInfoFloating_license_version_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_load_from_file__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfoFloating_load_from_file__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_load_from_file__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfoFloating_load_from_file__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_load_from_license_info")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfoFloating_load_from_license_info(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_product_version_get")]
  public static extern int LicenseInfoFloating_product_version_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_product_version_set")]
  public static extern void LicenseInfoFloating_product_version_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_remove_file")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfoFloating_remove_file();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_save_to_file__SWIG_0")]
  public static extern string LicenseInfoFloating_save_to_file__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_save_to_file__SWIG_1")]
  public static extern string LicenseInfoFloating_save_to_file__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_setIssueDate")]
  public static extern void LicenseInfoFloating_setIssueDate(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_summary")]
  public static extern string LicenseInfoFloating_summary(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_type_get")]
  public static extern int LicenseInfoFloating_type_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_type_set")]
  public static extern void LicenseInfoFloating_type_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_user_name_get")]
  public static extern string LicenseInfoFloating_user_name_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfoFloating_user_name_set")]
  public static extern void LicenseInfoFloating_user_name_set(HandleRef jarg1, string jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_expir_date_as_string")]
  public static extern string LicenseInfo_expir_date_as_string(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_has_expired")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfo_has_expired(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_has_issue_date")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseInfo_has_issue_date(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_issue_date_as_string")]
  public static extern string LicenseInfo_issue_date_as_string(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_license_type")]
  public static extern int LicenseInfo_license_type(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_license_type_as_string")]
  public static extern string LicenseInfo_license_type_as_string(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_user_email")]
  public static extern string LicenseInfo_user_email(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseInfo_user_name")]
  public static extern string LicenseInfo_user_name(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_error_flg")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseValidation_error_flg(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_error_msg")]
  public static extern string LicenseValidation_error_msg(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_instance")]
  public static extern IntPtr LicenseValidation_instance();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_license_info")]
  public static extern IntPtr LicenseValidation_license_info(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_save_machine_id")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseValidation_save_machine_id(HandleRef jarg1, string jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_supportHasExpired")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LicenseValidation_supportHasExpired(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_test__SWIG_0")]
  public static extern void LicenseValidation_test__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_test__SWIG_1")]
  public static extern void LicenseValidation_test__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_test_withErrorMsg")]
  public static extern string LicenseValidation_test_withErrorMsg(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_unload")]
  public static extern void LicenseValidation_unload(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LicenseValidation_validate_license")]
  public static extern void LicenseValidation_validate_license(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_clone")]
  public static extern IntPtr LinearSystemSolver_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_init")]
  public static extern void LinearSystemSolver_init(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_initialized")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool LinearSystemSolver_initialized(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_logDeterminantNumber")]
  public static extern double LinearSystemSolver_logDeterminantNumber(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_nKinematicModes")]
  public static extern int LinearSystemSolver_nKinematicModes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_nNegEigenvalues")]
  public static extern int LinearSystemSolver_nNegEigenvalues(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_setMatrixType")]
  public static extern void LinearSystemSolver_setMatrixType(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_solve__SWIG_0")]
  public static extern void LinearSystemSolver_solve__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_solve__SWIG_1")]
  public static extern void LinearSystemSolver_solve__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_solve__SWIG_2")]
  public static extern void LinearSystemSolver_solve__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_solve__SWIG_3")]
  public static extern void LinearSystemSolver_solve__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LinearSystemSolver_solve__SWIG_4")]
  public static extern void LinearSystemSolver_solve__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadCaseHistoryEntry_lc_fac_get")]
  public static extern double LoadCaseHistoryEntry_lc_fac_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadCaseHistoryEntry_lc_fac_set")]
  public static extern void LoadCaseHistoryEntry_lc_fac_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadCaseHistoryEntry_lc_ind_get")]
  public static extern int LoadCaseHistoryEntry_lc_ind_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadCaseHistoryEntry_lc_ind_set")]
  public static extern void LoadCaseHistoryEntry_lc_ind_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_L_global")]
  public static extern IntPtr LoadPoint_L_global(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_SWIGUpcast")]
  public static extern IntPtr LoadPoint_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_assign")]
  public static extern IntPtr LoadPoint_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_clone__SWIG_0")]
  public static extern IntPtr LoadPoint_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_clone__SWIG_1")]
  public static extern IntPtr LoadPoint_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_copy")]
  public static extern void LoadPoint_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_globalLoad")]
  public static extern IntPtr LoadPoint_globalLoad(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_update__SWIG_0")]
  public static extern void LoadPoint_update__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadPoint_update__SWIG_1")]
  public static extern void LoadPoint_update__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_SWIGUpcast")]
  public static extern IntPtr LoadUniformlyDistributed_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_assign")]
  public static extern IntPtr LoadUniformlyDistributed_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_clone__SWIG_0")]
  public static extern IntPtr LoadUniformlyDistributed_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_clone__SWIG_1")]
  public static extern IntPtr LoadUniformlyDistributed_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_copy")]
  public static extern void LoadUniformlyDistributed_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_q_local")]
  public static extern IntPtr LoadUniformlyDistributed_q_local(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_LoadUniformlyDistributed_update")]
  public static extern void LoadUniformlyDistributed_update(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Load_SWIGUpcast")]
  public static extern IntPtr Load_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Load_clone__SWIG_0")]
  public static extern IntPtr Load_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Load_clone__SWIG_1")]
  public static extern IntPtr Load_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Load_update")]
  public static extern void Load_update(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_activate")]
  public static extern void Logger_activate();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_deactivate")]
  public static extern void Logger_deactivate();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_incCounter")]
  public static extern void Logger_incCounter(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_listCounters")]
  public static extern void Logger_listCounters();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_log__SWIG_0")]
  public static extern void Logger_log__SWIG_0(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_log__SWIG_1")]
  public static extern void Logger_log__SWIG_1(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_log__SWIG_2")]
  public static extern void Logger_log__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_log__SWIG_4")]
  public static extern void Logger_log__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Logger_resetCounters")]
  public static extern void Logger_resetCounters();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_MAX_NUM_INTERSECTIONS_get")]
  public static extern int MAX_NUM_INTERSECTIONS_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_E__SWIG_0")]
  public static extern double Material_E__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_E__SWIG_1")]
  public static extern double Material_E__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_Gip__SWIG_0")]
  public static extern double Material_Gip__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_Gip__SWIG_1")]
  public static extern double Material_Gip__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_Gtr__SWIG_0")]
  public static extern double Material_Gtr__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_Gtr__SWIG_1")]
  public static extern double Material_Gtr__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_SWIGUpcast")]
  public static extern IntPtr Material_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_alphaT__SWIG_0")]
  public static extern double Material_alphaT__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_alphaT__SWIG_1")]
  public static extern double Material_alphaT__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_assign")]
  public static extern IntPtr Material_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_copy__SWIG_0")]
  public static extern void Material_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_copy__SWIG_1")]
  public static extern void Material_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_eps__SWIG_0")]
  public static extern double Material_eps__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_eps__SWIG_1")]
  public static extern double Material_eps__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_fc__SWIG_0")]
  public static extern double Material_fc__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_fc__SWIG_1")]
  public static extern double Material_fc__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_ft__SWIG_0")]
  public static extern double Material_ft__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_ft__SWIG_1")]
  public static extern double Material_ft__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_gamma")]
  public static extern double Material_gamma(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_ind__SWIG_0")]
  public static extern int Material_ind__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_ind__SWIG_1")]
  public static extern int Material_ind__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_kapaCT__SWIG_0")]
  public static extern IntPtr Material_kapaCT__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_kapaCT__SWIG_1")]
  public static extern IntPtr Material_kapaCT__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_stiff")]
  public static extern IntPtr Material_stiff(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_stress")]
  public static extern IntPtr Material_stress(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_utilization")]
  public static extern double Material_utilization(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Material_utilization_signed")]
  public static extern double Material_utilization_signed(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_SWIGUpcast")]
  public static extern IntPtr Mesh_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_add__SWIG_0")]
  public static extern int Mesh_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_add__SWIG_1")]
  public static extern int Mesh_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_assign")]
  public static extern IntPtr Mesh_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_clone__SWIG_0")]
  public static extern IntPtr Mesh_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_clone__SWIG_1")]
  public static extern IntPtr Mesh_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_copy__SWIG_0")]
  public static extern void Mesh_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_copy__SWIG_1")]
  public static extern void Mesh_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_face__SWIG_0")]
  public static extern IntPtr Mesh_face__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_faces")]
  public static extern IntPtr Mesh_faces(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_facesOfEdge")]
  public static extern IntPtr Mesh_facesOfEdge(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_facesOfVertex")]
  public static extern IntPtr Mesh_facesOfVertex(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_finalizeConstruction")]
  public static extern void Mesh_finalizeConstruction(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_meshInd__SWIG_0")]
  public static extern int Mesh_meshInd__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_meshInd__SWIG_1")]
  public static extern int Mesh_meshInd__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_numberOfFaces")]
  public static extern int Mesh_numberOfFaces(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_numberOfVertexes")]
  public static extern int Mesh_numberOfVertexes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_vertexIndexesOfFace")]
  public static extern IntPtr Mesh_vertexIndexesOfFace(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_vertex__SWIG_0")]
  public static extern IntPtr Mesh_vertex__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Mesh_vertexes__SWIG_0")]
  public static extern IntPtr Mesh_vertexes__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_add")]
  public static extern void ModelDesigner_add(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_crosecInd2DesignSpaceInd")]
  public static extern int ModelDesigner_crosecInd2DesignSpaceInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_elemInd2DesignSpaceInd")]
  public static extern int ModelDesigner_elemInd2DesignSpaceInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxDeformationTarget__SWIG_0")]
  public static extern double ModelDesigner_maxDeformationTarget__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxDeformationTarget__SWIG_1")]
  public static extern double ModelDesigner_maxDeformationTarget__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxSLSDesignIterations__SWIG_0")]
  public static extern int ModelDesigner_maxSLSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxSLSDesignIterations__SWIG_1")]
  public static extern int ModelDesigner_maxSLSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxULSDesignIterations__SWIG_0")]
  public static extern int ModelDesigner_maxULSDesignIterations__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_maxULSDesignIterations__SWIG_1")]
  public static extern int ModelDesigner_maxULSDesignIterations__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelDesigner_optimize")]
  public static extern int ModelDesigner_optimize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_SWIGUpcast")]
  public static extern IntPtr ModelStateCollection_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_assign")]
  public static extern IntPtr ModelStateCollection_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_clear")]
  public static extern void ModelStateCollection_clear(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_clearFintFextIteBoundaryStates")]
  public static extern void ModelStateCollection_clearFintFextIteBoundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_clearNII")]
  public static extern void ModelStateCollection_clearNII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_clone__SWIG_0")]
  public static extern IntPtr ModelStateCollection_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_clone__SWIG_1")]
  public static extern IntPtr ModelStateCollection_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_copyNII")]
  public static extern void ModelStateCollection_copyNII(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_copy__SWIG_0")]
  public static extern void ModelStateCollection_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_copy__SWIG_1")]
  public static extern void ModelStateCollection_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_deepclone")]
  public static extern IntPtr ModelStateCollection_deepclone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_init__SWIG_0")]
  public static extern int ModelStateCollection_init__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_init__SWIG_1")]
  public static extern int ModelStateCollection_init__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_modelStates")]
  public static extern IntPtr ModelStateCollection_modelStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_nodalDisplacement")]
  public static extern IntPtr ModelStateCollection_nodalDisplacement(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_numberOfElementStates")]
  public static extern int ModelStateCollection_numberOfElementStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_numberOfNodeStates")]
  public static extern int ModelStateCollection_numberOfNodeStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_push_back")]
  public static extern void ModelStateCollection_push_back(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_size")]
  public static extern int ModelStateCollection_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelStateCollection_squaredNodalDisplacement")]
  public static extern double ModelStateCollection_squaredNodalDisplacement(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_SWIGUpcast")]
  public static extern IntPtr ModelState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_addLoadCaseHistoryEntry__SWIG_0")]
  public static extern void ModelState_addLoadCaseHistoryEntry__SWIG_0(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_addLoadCaseHistoryEntry__SWIG_1")]
  public static extern void ModelState_addLoadCaseHistoryEntry__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_assign")]
  public static extern IntPtr ModelState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearElemStateIte")]
  public static extern void ModelState_clearElemStateIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearFintFextIteBoundaryStates")]
  public static extern void ModelState_clearFintFextIteBoundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearFintFextNodal")]
  public static extern void ModelState_clearFintFextNodal(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearFintFextNodeStates")]
  public static extern void ModelState_clearFintFextNodeStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearFintIteBoundaryStates")]
  public static extern void ModelState_clearFintIteBoundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearFintIteDispIteBoundaryStates")]
  public static extern void ModelState_clearFintIteDispIteBoundaryStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearLoadCaseHistory")]
  public static extern void ModelState_clearLoadCaseHistory(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clearNII")]
  public static extern void ModelState_clearNII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clear_BoundaryFextIte_DispNatIte")]
  public static extern void ModelState_clear_BoundaryFextIte_DispNatIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clone__SWIG_0")]
  public static extern IntPtr ModelState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_clone__SWIG_1")]
  public static extern IntPtr ModelState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_const_elemState")]
  public static extern IntPtr ModelState_const_elemState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_const_elemStates")]
  public static extern IntPtr ModelState_const_elemStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_const_nodeState")]
  public static extern IntPtr ModelState_const_nodeState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_const_nodeStates")]
  public static extern IntPtr ModelState_const_nodeStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_copyNII")]
  public static extern void ModelState_copyNII(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_copy__SWIG_0")]
  public static extern void ModelState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_copy__SWIG_1")]
  public static extern void ModelState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_elemState")]
  public static extern IntPtr ModelState_elemState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_incrementElementForces")]
  public static extern void ModelState_incrementElementForces(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_init")]
  public static extern void ModelState_init(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_loadCaseHistory")]
  public static extern IntPtr ModelState_loadCaseHistory(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_nodeState")]
  public static extern IntPtr ModelState_nodeState(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_numberOfElementStates")]
  public static extern int ModelState_numberOfElementStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_numberOfNodeStates")]
  public static extern int ModelState_numberOfNodeStates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ModelState_set_BoundaryFextInc_DispNatInc")]
  public static extern void ModelState_set_BoundaryFextInc_DispNatInc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_Nodes")]
  public static extern IntPtr Model_Nodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_SWIGUpcast")]
  public static extern IntPtr Model_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_acc_gravity__SWIG_0")]
  public static extern double Model_acc_gravity__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_acc_gravity__SWIG_1")]
  public static extern double Model_acc_gravity__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_0")]
  public static extern int Model_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_1")]
  public static extern int Model_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_2")]
  public static extern int Model_add__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_3")]
  public static extern int Model_add__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_4")]
  public static extern int Model_add__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_5")]
  public static extern int Model_add__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_6")]
  public static extern int Model_add__SWIG_6(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_add__SWIG_7")]
  public static extern int Model_add__SWIG_7(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_assign")]
  public static extern IntPtr Model_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_boundaryCondition")]
  public static extern IntPtr Model_boundaryCondition(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_boundaryConditions")]
  public static extern IntPtr Model_boundaryConditions(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_characteristicLength")]
  public static extern double Model_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_clone__SWIG_0")]
  public static extern IntPtr Model_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_clone__SWIG_1")]
  public static extern IntPtr Model_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_const_element")]
  public static extern IntPtr Model_const_element(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_const_node")]
  public static extern IntPtr Model_const_node(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_const_state")]
  public static extern IntPtr Model_const_state(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_const_statesCollection")]
  public static extern IntPtr Model_const_statesCollection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_constraints")]
  public static extern IntPtr Model_constraints(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_copy__SWIG_0")]
  public static extern void Model_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_copy__SWIG_1")]
  public static extern void Model_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_deepclone")]
  public static extern IntPtr Model_deepclone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_displacementsReady__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Model_displacementsReady__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_displacementsReady__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Model_displacementsReady__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_eccentricities")]
  public static extern IntPtr Model_eccentricities(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_eccentricity")]
  public static extern IntPtr Model_eccentricity(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_elemCroSec")]
  public static extern IntPtr Model_elemCroSec(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_elemCroSecs")]
  public static extern IntPtr Model_elemCroSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_element")]
  public static extern IntPtr Model_element(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_elements")]
  public static extern IntPtr Model_elements(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_gravity__SWIG_0")]
  public static extern void Model_gravity__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_gravity__SWIG_1")]
  public static extern void Model_gravity__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_gravity__SWIG_2")]
  public static extern void Model_gravity__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_gravity__SWIG_3")]
  public static extern void Model_gravity__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_initInitialState")]
  public static extern void Model_initInitialState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_initState")]
  public static extern void Model_initState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_lcNum__SWIG_0")]
  public static extern int Model_lcNum__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_lcNum__SWIG_1")]
  public static extern int Model_lcNum__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_loadCase")]
  public static extern IntPtr Model_loadCase(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_loadsActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Model_loadsActive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_loadsDeactivate")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Model_loadsDeactivate(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_material")]
  public static extern IntPtr Model_material(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_materials")]
  public static extern IntPtr Model_materials(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_memberForcesReady")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Model_memberForcesReady(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_node")]
  public static extern IntPtr Model_node(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfBoundaryConditions")]
  public static extern int Model_numberOfBoundaryConditions(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfCroSecs")]
  public static extern int Model_numberOfCroSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfEccentricities")]
  public static extern int Model_numberOfEccentricities(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfElements")]
  public static extern int Model_numberOfElements(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfMaterials")]
  public static extern int Model_numberOfMaterials(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfNodes")]
  public static extern int Model_numberOfNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfTriMeshes")]
  public static extern int Model_numberOfTriMeshes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_numberOfTriShells")]
  public static extern int Model_numberOfTriShells(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_remove_gravity")]
  public static extern void Model_remove_gravity(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_softKillFactor__SWIG_0")]
  public static extern double Model_softKillFactor__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_softKillFactor__SWIG_1")]
  public static extern double Model_softKillFactor__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_state")]
  public static extern IntPtr Model_state(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_statesCollection")]
  public static extern IntPtr Model_statesCollection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_touch")]
  public static extern void Model_touch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_triMesh")]
  public static extern IntPtr Model_triMesh(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_triMeshes")]
  public static extern IntPtr Model_triMeshes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_updatePosition__SWIG_0")]
  public static extern void Model_updatePosition__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_updatePosition__SWIG_1")]
  public static extern void Model_updatePosition__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_updateReactions")]
  public static extern void Model_updateReactions(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_weight__SWIG_0")]
  public static extern double Model_weight__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Model_weight__SWIG_1")]
  public static extern double Model_weight__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_SWIGUpcast")]
  public static extern IntPtr NIIVisitor_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_incNIINorm2")]
  public static extern double NIIVisitor_incNIINorm2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_nIINorm2")]
  public static extern double NIIVisitor_nIINorm2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_visit__SWIG_0")]
  public static extern void NIIVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_visit__SWIG_1")]
  public static extern void NIIVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_visit__SWIG_2")]
  public static extern void NIIVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_visit__SWIG_3")]
  public static extern void NIIVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NIIVisitor_visit__SWIG_4")]
  public static extern void NIIVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_SWIGUpcast")]
  public static extern IntPtr NKDTreeDupli_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_assign")]
  public static extern IntPtr NKDTreeDupli_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_clone__SWIG_0")]
  public static extern IntPtr NKDTreeDupli_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_clone__SWIG_1")]
  public static extern IntPtr NKDTreeDupli_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_copy__SWIG_0")]
  public static extern void NKDTreeDupli_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_copy__SWIG_1")]
  public static extern void NKDTreeDupli_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_initConnectionCount")]
  public static extern void NKDTreeDupli_initConnectionCount(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_order__SWIG_0")]
  public static extern void NKDTreeDupli_order__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_order__SWIG_1")]
  public static extern IntPtr NKDTreeDupli_order__SWIG_1(HandleRef jarg1, double jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_order__SWIG_2")]
  public static extern IntPtr NKDTreeDupli_order__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_snapIndex_minConnect__SWIG_0")]
  public static extern int NKDTreeDupli_snapIndex_minConnect__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTreeDupli_snapIndex_minConnect__SWIG_1")]
  public static extern int NKDTreeDupli_snapIndex_minConnect__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_SWIGUpcast")]
  public static extern IntPtr NKDTree_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_assign")]
  public static extern IntPtr NKDTree_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_clone__SWIG_0")]
  public static extern IntPtr NKDTree_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_clone__SWIG_1")]
  public static extern IntPtr NKDTree_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_containsNoElements")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool NKDTree_containsNoElements(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_copy__SWIG_0")]
  public static extern void NKDTree_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_copy__SWIG_1")]
  public static extern void NKDTree_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_insert")]
  public static extern void NKDTree_insert(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_isNear")]
  public static extern int NKDTree_isNear(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_limitDist")]
  public static extern double NKDTree_limitDist(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_nNearest")]
  public static extern IntPtr NKDTree_nNearest(HandleRef jarg1, double jarg2, double jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_nearest__SWIG_0")]
  public static extern int NKDTree_nearest__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_nearest__SWIG_1")]
  public static extern IntPtr NKDTree_nearest__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_numberOfPoints")]
  public static extern int NKDTree_numberOfPoints(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_order__SWIG_0")]
  public static extern void NKDTree_order__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_order__SWIG_1")]
  public static extern IntPtr NKDTree_order__SWIG_1(HandleRef jarg1, double jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_order__SWIG_2")]
  public static extern IntPtr NKDTree_order__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_point")]
  public static extern IntPtr NKDTree_point(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_rNearest")]
  public static extern IntPtr NKDTree_rNearest(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_snapIndex")]
  public static extern int NKDTree_snapIndex(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_snapIndex_isNear")]
  public static extern int NKDTree_snapIndex_isNear(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_snapIndex_nearest")]
  public static extern int NKDTree_snapIndex_nearest(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NKDTree_snapPoint_nearest")]
  public static extern IntPtr NKDTree_snapPoint_nearest(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NO_EXCENTRICITY_get")]
  public static extern int NO_EXCENTRICITY_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_SWIGUpcast")]
  public static extern IntPtr NaturalVibe_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_analyze")]
  public static extern int NaturalVibe_analyze(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_assign")]
  public static extern IntPtr NaturalVibe_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_clone__SWIG_0")]
  public static extern IntPtr NaturalVibe_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_clone__SWIG_1")]
  public static extern IntPtr NaturalVibe_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_copy")]
  public static extern void NaturalVibe_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_modalMass")]
  public static extern IntPtr NaturalVibe_modalMass(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_naturalFrequencies")]
  public static extern IntPtr NaturalVibe_naturalFrequencies(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_partCoeff")]
  public static extern IntPtr NaturalVibe_partCoeff(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_partCoeff_R")]
  public static extern IntPtr NaturalVibe_partCoeff_R(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NaturalVibe_set_R")]
  public static extern void NaturalVibe_set_R(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NeaerstElementDirectionStrategy_SWIGUpcast")]
  public static extern IntPtr NeaerstElementDirectionStrategy_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NeaerstElementDirectionStrategy_elementDir")]
  public static extern IntPtr NeaerstElementDirectionStrategy_elementDir(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_IncFextGlobal")]
  public static extern void NodeState_IncFextGlobal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_IncFintGlobal")]
  public static extern void NodeState_IncFintGlobal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_SWIGUpcast")]
  public static extern IntPtr NodeState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_addDispIte")]
  public static extern void NodeState_addDispIte(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_assign")]
  public static extern IntPtr NodeState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_clearDispIte")]
  public static extern void NodeState_clearDispIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_clearFint")]
  public static extern void NodeState_clearFint(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_clearFintFext")]
  public static extern void NodeState_clearFintFext(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_clone__SWIG_0")]
  public static extern IntPtr NodeState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_clone__SWIG_1")]
  public static extern IntPtr NodeState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_const_fext_global")]
  public static extern IntPtr NodeState_const_fext_global(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_const_fint_global")]
  public static extern IntPtr NodeState_const_fint_global(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_coosys")]
  public static extern IntPtr NodeState_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_copy__SWIG_0")]
  public static extern void NodeState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_copy__SWIG_1")]
  public static extern void NodeState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_rotat_global")]
  public static extern IntPtr NodeState_disp_rotat_global(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_rotat_global_ite")]
  public static extern IntPtr NodeState_disp_rotat_global_ite(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_global__SWIG_0")]
  public static extern IntPtr NodeState_disp_trans_global__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_global__SWIG_1")]
  public static extern IntPtr NodeState_disp_trans_global__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_global_inc")]
  public static extern IntPtr NodeState_disp_trans_global_inc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_global_ite")]
  public static extern IntPtr NodeState_disp_trans_global_ite(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_nodal")]
  public static extern IntPtr NodeState_disp_trans_nodal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_disp_trans_squared")]
  public static extern double NodeState_disp_trans_squared(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_fext_nodal")]
  public static extern IntPtr NodeState_fext_nodal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_fint_nodal")]
  public static extern IntPtr NodeState_fint_nodal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_incrementDisp")]
  public static extern void NodeState_incrementDisp(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_init")]
  public static extern void NodeState_init(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_NodeState_rotation")]
  public static extern IntPtr NodeState_rotation(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_SWIGUpcast")]
  public static extern IntPtr Node_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_add__SWIG_0")]
  public static extern void Node_add__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_add__SWIG_1")]
  public static extern void Node_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_assign")]
  public static extern IntPtr Node_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_clone__SWIG_0")]
  public static extern IntPtr Node_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_clone__SWIG_1")]
  public static extern IntPtr Node_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_const_nodeState")]
  public static extern IntPtr Node_const_nodeState(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_copy__SWIG_0")]
  public static extern void Node_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_copy__SWIG_1")]
  public static extern void Node_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_globalNodalLoad__SWIG_0")]
  public static extern IntPtr Node_globalNodalLoad__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_globalNodalLoad__SWIG_1")]
  public static extern IntPtr Node_globalNodalLoad__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_globalNodalLoad__SWIG_2")]
  public static extern IntPtr Node_globalNodalLoad__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_globalNodalLoad__SWIG_3")]
  public static extern IntPtr Node_globalNodalLoad__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_globalNodalLoad__SWIG_4")]
  public static extern IntPtr Node_globalNodalLoad__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_load_cases")]
  public static extern IntPtr Node_load_cases(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_mass__SWIG_0")]
  public static extern double Node_mass__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_mass__SWIG_1")]
  public static extern double Node_mass__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_newNodeState")]
  public static extern IntPtr Node_newNodeState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_nodeState")]
  public static extern IntPtr Node_nodeState(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_rotation")]
  public static extern IntPtr Node_rotation(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updateLocalForces")]
  public static extern void Node_updateLocalForces(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatePosition__SWIG_0")]
  public static extern void Node_updatePosition__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatePosition__SWIG_1")]
  public static extern void Node_updatePosition__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatePosition__SWIG_2")]
  public static extern void Node_updatePosition__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatePosition__SWIG_3")]
  public static extern void Node_updatePosition__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatedPositionInc")]
  public static extern IntPtr Node_updatedPositionInc(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatedPosition__SWIG_0")]
  public static extern IntPtr Node_updatedPosition__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Node_updatedPosition__SWIG_1")]
  public static extern IntPtr Node_updatedPosition__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_E__SWIG_0")]
  public static extern double OrthoMaterial_E__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_E__SWIG_1")]
  public static extern double OrthoMaterial_E__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_Gip__SWIG_0")]
  public static extern double OrthoMaterial_Gip__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_Gip__SWIG_1")]
  public static extern double OrthoMaterial_Gip__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_Gtr__SWIG_0")]
  public static extern double OrthoMaterial_Gtr__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_Gtr__SWIG_1")]
  public static extern double OrthoMaterial_Gtr__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_SWIGUpcast")]
  public static extern IntPtr OrthoMaterial_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_alphaT__SWIG_0")]
  public static extern double OrthoMaterial_alphaT__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_alphaT__SWIG_1")]
  public static extern double OrthoMaterial_alphaT__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_assign")]
  public static extern IntPtr OrthoMaterial_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_clone__SWIG_0")]
  public static extern IntPtr OrthoMaterial_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_clone__SWIG_1")]
  public static extern IntPtr OrthoMaterial_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_copy__SWIG_0")]
  public static extern void OrthoMaterial_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_copy__SWIG_1")]
  public static extern void OrthoMaterial_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_eps__SWIG_0")]
  public static extern double OrthoMaterial_eps__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_eps__SWIG_1")]
  public static extern double OrthoMaterial_eps__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_f12")]
  public static extern double OrthoMaterial_f12(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_fc__SWIG_0")]
  public static extern double OrthoMaterial_fc__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_fc__SWIG_1")]
  public static extern double OrthoMaterial_fc__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_ft__SWIG_0")]
  public static extern double OrthoMaterial_ft__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_ft__SWIG_1")]
  public static extern double OrthoMaterial_ft__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_gamma")]
  public static extern double OrthoMaterial_gamma(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_kapaCT__SWIG_0")]
  public static extern IntPtr OrthoMaterial_kapaCT__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_kapaCT__SWIG_1")]
  public static extern IntPtr OrthoMaterial_kapaCT__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_stiff")]
  public static extern IntPtr OrthoMaterial_stiff(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_stress")]
  public static extern IntPtr OrthoMaterial_stress(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_t12")]
  public static extern double OrthoMaterial_t12(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_OrthoMaterial_utilization")]
  public static extern double OrthoMaterial_utilization(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_SWIGUpcast")]
  public static extern IntPtr ParallelElementVisitor_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_0")]
  public static extern void ParallelElementVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_1")]
  public static extern void ParallelElementVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_2")]
  public static extern void ParallelElementVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_3")]
  public static extern void ParallelElementVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_4")]
  public static extern void ParallelElementVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelElementVisitor_visit__SWIG_5")]
  public static extern void ParallelElementVisitor_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_SWIGUpcast")]
  public static extern IntPtr ParallelPartionElementVisitor_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_0")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_1")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_2")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_3")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_4")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ParallelPartionElementVisitor_visit__SWIG_5")]
  public static extern void ParallelPartionElementVisitor_visit__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_SWIGUpcast")]
  public static extern IntPtr PardisoSolver_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_clone")]
  public static extern IntPtr PardisoSolver_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_init")]
  public static extern void PardisoSolver_init(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_initialized")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool PardisoSolver_initialized(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_logDeterminantNumber")]
  public static extern double PardisoSolver_logDeterminantNumber(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_nKinematicModes")]
  public static extern int PardisoSolver_nKinematicModes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_nNegEigenvalues")]
  public static extern int PardisoSolver_nNegEigenvalues(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_setMatrixType")]
  public static extern void PardisoSolver_setMatrixType(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_solve__SWIG_0")]
  public static extern void PardisoSolver_solve__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_solve__SWIG_1")]
  public static extern void PardisoSolver_solve__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_solve__SWIG_2")]
  public static extern void PardisoSolver_solve__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_solve__SWIG_3")]
  public static extern void PardisoSolver_solve__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PardisoSolver_solve__SWIG_4")]
  public static extern void PardisoSolver_solve__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_SWIGUpcast")]
  public static extern IntPtr PlasticCroSecState_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_SWIGUpcast")]
  public static extern IntPtr PlasticCroSecState_EC3_Simplified_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_assign")]
  public static extern IntPtr PlasticCroSecState_EC3_Simplified_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_clone__SWIG_0")]
  public static extern IntPtr PlasticCroSecState_EC3_Simplified_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_clone__SWIG_1")]
  public static extern IntPtr PlasticCroSecState_EC3_Simplified_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_copy")]
  public static extern void PlasticCroSecState_EC3_Simplified_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_Simplified_init")]
  public static extern void PlasticCroSecState_EC3_Simplified_init(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_assign")]
  public static extern IntPtr PlasticCroSecState_EC3_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_clone__SWIG_0")]
  public static extern IntPtr PlasticCroSecState_EC3_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_clone__SWIG_1")]
  public static extern IntPtr PlasticCroSecState_EC3_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_copy")]
  public static extern void PlasticCroSecState_EC3_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PlasticCroSecState_EC3_init")]
  public static extern void PlasticCroSecState_EC3_init(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_Point_v_get")]
  public static extern IntPtr PointCloud3d_Point_v_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_Point_v_set")]
  public static extern void PointCloud3d_Point_v_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_kdtree_distance")]
  public static extern double PointCloud3d_kdtree_distance(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_kdtree_get_point_count")]
  public static extern int PointCloud3d_kdtree_get_point_count(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_kdtree_get_pt")]
  public static extern double PointCloud3d_kdtree_get_pt(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_pts_get")]
  public static extern IntPtr PointCloud3d_pts_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointCloud3d_pts_set")]
  public static extern void PointCloud3d_pts_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointStateAdapter_disp_loc")]
  public static extern IntPtr PointStateAdapter_disp_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointStateAdapter_force_loc")]
  public static extern IntPtr PointStateAdapter_force_loc(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_SWIGUpcast")]
  public static extern IntPtr PointState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_add")]
  public static extern void PointState_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_assign")]
  public static extern IntPtr PointState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_clone__SWIG_0")]
  public static extern IntPtr PointState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_clone__SWIG_1")]
  public static extern IntPtr PointState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_coosys")]
  public static extern IntPtr PointState_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_copy__SWIG_0")]
  public static extern void PointState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_copy__SWIG_1")]
  public static extern void PointState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_dispGlobal")]
  public static extern IntPtr PointState_dispGlobal(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_dispRotGlobal")]
  public static extern IntPtr PointState_dispRotGlobal(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_dispRotGlobalIte")]
  public static extern IntPtr PointState_dispRotGlobalIte(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_dispTransGlobal")]
  public static extern IntPtr PointState_dispTransGlobal(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_disp_local")]
  public static extern double PointState_disp_local(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_force__SWIG_0")]
  public static extern double PointState_force__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_force__SWIG_1")]
  public static extern IntPtr PointState_force__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_pos")]
  public static extern IntPtr PointState_pos(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_resDispTrans")]
  public static extern double PointState_resDispTrans(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_scale")]
  public static extern void PointState_scale(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_scaleDisp")]
  public static extern void PointState_scaleDisp(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PointState_update")]
  public static extern void PointState_update(HandleRef jarg1, double jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_AddElem")]
  public static extern void PolyElement_AddElem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_SWIGUpcast")]
  public static extern IntPtr PolyElement_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_clone__SWIG_0")]
  public static extern IntPtr PolyElement_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_clone__SWIG_1")]
  public static extern IntPtr PolyElement_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_cooSys")]
  public static extern IntPtr PolyElement_cooSys(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_length")]
  public static extern double PolyElement_length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_minSplitLength")]
  public static extern double PolyElement_minSplitLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_node_ind_at")]
  public static extern int PolyElement_node_ind_at(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_pointAt")]
  public static extern IntPtr PolyElement_pointAt(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_PolyElement_update")]
  public static extern void PolyElement_update(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ProxyStitch_SWIGUpcast")]
  public static extern IntPtr ProxyStitch_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ProxyStitch_clone__SWIG_0")]
  public static extern IntPtr ProxyStitch_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ProxyStitch_clone__SWIG_1")]
  public static extern IntPtr ProxyStitch_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ProxyStitch_copy")]
  public static extern void ProxyStitch_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ProxyStitch_map")]
  public static extern void ProxyStitch_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_SWIGUpcast")]
  public static extern IntPtr Quaternion_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_assign")]
  public static extern IntPtr Quaternion_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_clone__SWIG_0")]
  public static extern IntPtr Quaternion_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_clone__SWIG_1")]
  public static extern IntPtr Quaternion_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_complex_part__SWIG_0")]
  public static extern IntPtr Quaternion_complex_part__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_complex_part__SWIG_1")]
  public static extern void Quaternion_complex_part__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_conjugate")]
  public static extern IntPtr Quaternion_conjugate(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_copy")]
  public static extern void Quaternion_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_euler__SWIG_0")]
  public static extern void Quaternion_euler__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_euler__SWIG_1")]
  public static extern IntPtr Quaternion_euler__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_inverse")]
  public static extern IntPtr Quaternion_inverse(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_norm")]
  public static extern double Quaternion_norm(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_product")]
  public static extern IntPtr Quaternion_product(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_real_part__SWIG_0")]
  public static extern double Quaternion_real_part__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_real_part__SWIG_1")]
  public static extern void Quaternion_real_part__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_rotatedVector")]
  public static extern IntPtr Quaternion_rotatedVector(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_rotationMatrix")]
  public static extern IntPtr Quaternion_rotationMatrix(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_scale")]
  public static extern void Quaternion_scale(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_scaledAxis")]
  public static extern void Quaternion_scaledAxis(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_theta")]
  public static extern double Quaternion_theta(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_w")]
  public static extern double Quaternion_w(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_x")]
  public static extern double Quaternion_x(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_y")]
  public static extern double Quaternion_y(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Quaternion_z")]
  public static extern double Quaternion_z(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_SWIGUpcast")]
  public static extern IntPtr RCOptiElementShell_Figueiras_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_concreteCrushed")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool RCOptiElementShell_Figueiras_concreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_initialCrossSectionIsValid")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool RCOptiElementShell_Figueiras_initialCrossSectionIsValid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_nConcreteCrushed")]
  public static extern int RCOptiElementShell_Figueiras_nConcreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_optiCroSecAsShell")]
  public static extern IntPtr RCOptiElementShell_Figueiras_optiCroSecAsShell(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Figueiras_optimize")]
  public static extern void RCOptiElementShell_Figueiras_optimize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_Marti_SWIGUpcast")]
  public static extern IntPtr RCOptiElementShell_Marti_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_SWIGUpcast")]
  public static extern IntPtr RCOptiElementShell_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_concreteCrushed")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool RCOptiElementShell_concreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_crosecHasChanged")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool RCOptiElementShell_crosecHasChanged(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_RCOptiElementShell_nConcreteCrushed")]
  public static extern int RCOptiElementShell_nConcreteCrushed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_REL_BEAM_LENGTH_LIMIT_get")]
  public static extern double REL_BEAM_LENGTH_LIMIT_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_active_ind_get")]
  public static extern int ReorderHandler_NodeInfo_active_ind_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_active_ind_set")]
  public static extern void ReorderHandler_NodeInfo_active_ind_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_bc_get")]
  public static extern IntPtr ReorderHandler_NodeInfo_bc_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_bc_set")]
  public static extern void ReorderHandler_NodeInfo_bc_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_constraint_get")]
  public static extern IntPtr ReorderHandler_NodeInfo_constraint_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_constraint_set")]
  public static extern void ReorderHandler_NodeInfo_constraint_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_is_active_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ReorderHandler_NodeInfo_is_active_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_NodeInfo_is_active_set")]
  public static extern void ReorderHandler_NodeInfo_is_active_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_activeElemInds")]
  public static extern IntPtr ReorderHandler_activeElemInds(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_activeNodeInd")]
  public static extern int ReorderHandler_activeNodeInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_adjncy")]
  public static extern IntPtr ReorderHandler_adjncy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_assign")]
  public static extern IntPtr ReorderHandler_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_clone__SWIG_0")]
  public static extern IntPtr ReorderHandler_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_clone__SWIG_1")]
  public static extern IntPtr ReorderHandler_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_connectedNodes")]
  public static extern IntPtr ReorderHandler_connectedNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_copy")]
  public static extern void ReorderHandler_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_elementPartitioning")]
  public static extern IntPtr ReorderHandler_elementPartitioning(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_nActiveElems")]
  public static extern int ReorderHandler_nActiveElems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_nActiveNodes")]
  public static extern int ReorderHandler_nActiveNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_nodeInfo")]
  public static extern IntPtr ReorderHandler_nodeInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_nodeIsActive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool ReorderHandler_nodeIsActive(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_update")]
  public static extern void ReorderHandler_update(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ReorderHandler_xadj")]
  public static extern IntPtr ReorderHandler_xadj(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_analysis")]
  public static extern IntPtr Response_analysis(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_assign")]
  public static extern IntPtr Response_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_clone__SWIG_0")]
  public static extern IntPtr Response_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_clone__SWIG_1")]
  public static extern IntPtr Response_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_copy")]
  public static extern void Response_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_deadWeight")]
  public static extern double Response_deadWeight(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_maxDisplacement__SWIG_0")]
  public static extern double Response_maxDisplacement__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_maxDisplacement__SWIG_1")]
  public static extern double Response_maxDisplacement__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_maxNodalDisplacement__SWIG_0")]
  public static extern double Response_maxNodalDisplacement__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_maxNodalDisplacement__SWIG_1")]
  public static extern double Response_maxNodalDisplacement__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_model")]
  public static extern IntPtr Response_model(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_touch")]
  public static extern void Response_touch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_updateMemberForces")]
  public static extern int Response_updateMemberForces(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Response_updateNodalDisplacements")]
  public static extern int Response_updateNodalDisplacements(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SMALL_NUM3_get")]
  public static extern double SMALL_NUM3_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SMALL_NUM_get")]
  public static extern double SMALL_NUM_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_SWIGUpcast")]
  public static extern IntPtr ShellMesh_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_add__SWIG_0")]
  public static extern int ShellMesh_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_add__SWIG_1")]
  public static extern int ShellMesh_add__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_assign")]
  public static extern IntPtr ShellMesh_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_clone__SWIG_0")]
  public static extern IntPtr ShellMesh_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_clone__SWIG_1")]
  public static extern IntPtr ShellMesh_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_copy__SWIG_0")]
  public static extern void ShellMesh_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_copy__SWIG_1")]
  public static extern void ShellMesh_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elem__SWIG_0")]
  public static extern IntPtr ShellMesh_elem__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementPrincipalResult__SWIG_0")]
  public static extern IntPtr ShellMesh_elementPrincipalResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementPrincipalResult__SWIG_1")]
  public static extern IntPtr ShellMesh_elementPrincipalResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementResultants__SWIG_0")]
  public static extern IntPtr ShellMesh_elementResultants__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementResultants__SWIG_1")]
  public static extern IntPtr ShellMesh_elementResultants__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementScalarResult__SWIG_0")]
  public static extern IntPtr ShellMesh_elementScalarResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementScalarResult__SWIG_1")]
  public static extern IntPtr ShellMesh_elementScalarResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementSigEps__SWIG_0")]
  public static extern IntPtr ShellMesh_elementSigEps__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementSigEps__SWIG_1")]
  public static extern IntPtr ShellMesh_elementSigEps__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementSigEps__SWIG_2")]
  public static extern IntPtr ShellMesh_elementSigEps__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementSigEps__SWIG_3")]
  public static extern IntPtr ShellMesh_elementSigEps__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementVectorResult__SWIG_0")]
  public static extern IntPtr ShellMesh_elementVectorResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, HandleRef jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementVectorResult__SWIG_1")]
  public static extern IntPtr ShellMesh_elementVectorResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementVectorResult__SWIG_2")]
  public static extern IntPtr ShellMesh_elementVectorResult__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elementVectorResult__SWIG_3")]
  public static extern IntPtr ShellMesh_elementVectorResult__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_elems__SWIG_0")]
  public static extern IntPtr ShellMesh_elems__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_facesOfEdge")]
  public static extern IntPtr ShellMesh_facesOfEdge(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_facesOfVertex")]
  public static extern IntPtr ShellMesh_facesOfVertex(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_finalizeConstruction")]
  public static extern void ShellMesh_finalizeConstruction(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_meshInd__SWIG_0")]
  public static extern int ShellMesh_meshInd__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_meshInd__SWIG_1")]
  public static extern int ShellMesh_meshInd__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_mesh__SWIG_0")]
  public static extern IntPtr ShellMesh_mesh__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_0")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_1")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_2")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, HandleRef jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_3")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_4")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_5")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_6")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, HandleRef jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalFlowDirResult__SWIG_7")]
  public static extern IntPtr ShellMesh_nodalFlowDirResult__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, HandleRef jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalPrincipalResult__SWIG_0")]
  public static extern IntPtr ShellMesh_nodalPrincipalResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalPrincipalResult__SWIG_1")]
  public static extern IntPtr ShellMesh_nodalPrincipalResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_0")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6, int jarg7, int jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_1")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_2")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_3")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, HandleRef jarg5, int jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_4")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_4(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, HandleRef jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalScalarResult__SWIG_5")]
  public static extern IntPtr ShellMesh_nodalScalarResult__SWIG_5(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_nodalVectorResult")]
  public static extern IntPtr ShellMesh_nodalVectorResult(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_numberOfElems")]
  public static extern int ShellMesh_numberOfElems(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_numberOfVertexes")]
  public static extern int ShellMesh_numberOfVertexes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_softKilled")]
  public static extern void ShellMesh_softKilled(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_vertexIndexesOfFace")]
  public static extern IntPtr ShellMesh_vertexIndexesOfFace(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_ShellMesh_vertex__SWIG_0")]
  public static extern IntPtr ShellMesh_vertex__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_conv_rate_get")]
  public static extern double SolutionInfo_conv_rate_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_conv_rate_set")]
  public static extern void SolutionInfo_conv_rate_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_abs_get")]
  public static extern double SolutionInfo_disp_abs_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_abs_set")]
  public static extern void SolutionInfo_disp_abs_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_err_get")]
  public static extern double SolutionInfo_disp_err_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_err_rel_get")]
  public static extern double SolutionInfo_disp_err_rel_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_err_rel_set")]
  public static extern void SolutionInfo_disp_err_rel_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_disp_err_set")]
  public static extern void SolutionInfo_disp_err_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_abs_get")]
  public static extern double SolutionInfo_force_abs_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_abs_set")]
  public static extern void SolutionInfo_force_abs_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_err_get")]
  public static extern double SolutionInfo_force_err_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_err_rel_get")]
  public static extern double SolutionInfo_force_err_rel_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_err_rel_set")]
  public static extern void SolutionInfo_force_err_rel_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_force_err_set")]
  public static extern void SolutionInfo_force_err_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_load_fac_get")]
  public static extern double SolutionInfo_load_fac_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_load_fac_set")]
  public static extern void SolutionInfo_load_fac_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_load_step_ind_get")]
  public static extern int SolutionInfo_load_step_ind_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_load_step_ind_set")]
  public static extern void SolutionInfo_load_step_ind_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_n_iter_get")]
  public static extern int SolutionInfo_n_iter_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_n_iter_set")]
  public static extern void SolutionInfo_n_iter_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_overall_err_get")]
  public static extern double SolutionInfo_overall_err_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SolutionInfo_overall_err_set")]
  public static extern void SolutionInfo_overall_err_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_SWIGUpcast")]
  public static extern IntPtr Spring3DCroSec_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_accept__SWIG_0")]
  public static extern void Spring3DCroSec_accept__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_accept__SWIG_1")]
  public static extern void Spring3DCroSec_accept__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_assign")]
  public static extern IntPtr Spring3DCroSec_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_c")]
  public static extern IntPtr Spring3DCroSec_c(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_clone__SWIG_0")]
  public static extern IntPtr Spring3DCroSec_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_clone__SWIG_1")]
  public static extern IntPtr Spring3DCroSec_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_copy__SWIG_0")]
  public static extern void Spring3DCroSec_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_copy__SWIG_1")]
  public static extern void Spring3DCroSec_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_material__SWIG_0")]
  public static extern IntPtr Spring3DCroSec_material__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DCroSec_material__SWIG_1")]
  public static extern IntPtr Spring3DCroSec_material__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_SWIGUpcast")]
  public static extern IntPtr Spring3DState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_assign")]
  public static extern IntPtr Spring3DState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_axialNormalForce")]
  public static extern double Spring3DState_axialNormalForce(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_clone__SWIG_0")]
  public static extern IntPtr Spring3DState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_clone__SWIG_1")]
  public static extern IntPtr Spring3DState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_copy__SWIG_0")]
  public static extern void Spring3DState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_copy__SWIG_1")]
  public static extern void Spring3DState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_nNodalDofs")]
  public static extern int Spring3DState_nNodalDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3DState_nNodes")]
  public static extern int Spring3DState_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_SWIGUpcast")]
  public static extern IntPtr Spring3D_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_SWIG_typeid")]
  public static extern int Spring3D_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_accept")]
  public static extern void Spring3D_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_assign")]
  public static extern IntPtr Spring3D_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_clone__SWIG_0")]
  public static extern IntPtr Spring3D_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_clone__SWIG_1")]
  public static extern IntPtr Spring3D_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_copy__SWIG_0")]
  public static extern void Spring3D_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_copy__SWIG_1")]
  public static extern void Spring3D_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_crosec__SWIG_0")]
  public static extern IntPtr Spring3D_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_crosec__SWIG_1")]
  public static extern IntPtr Spring3D_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_deflection__SWIG_0")]
  public static extern IntPtr Spring3D_deflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_deflection__SWIG_1")]
  public static extern IntPtr Spring3D_deflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_interiorState")]
  public static extern IntPtr Spring3D_interiorState(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_interiorStates")]
  public static extern IntPtr Spring3D_interiorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_maxInteriorDeflection__SWIG_0")]
  public static extern double Spring3D_maxInteriorDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_maxInteriorDeflection__SWIG_1")]
  public static extern double Spring3D_maxInteriorDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_nDofsPerNode")]
  public static extern int Spring3D_nDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_nResultDofs")]
  public static extern int Spring3D_nResultDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_nTranslationalDofsPerNode")]
  public static extern int Spring3D_nTranslationalDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_pointOnAxis__SWIG_0")]
  public static extern IntPtr Spring3D_pointOnAxis__SWIG_0(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_pointOnAxis__SWIG_1")]
  public static extern IntPtr Spring3D_pointOnAxis__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_strain__SWIG_0")]
  public static extern IntPtr Spring3D_strain__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_strain__SWIG_1")]
  public static extern IntPtr Spring3D_strain__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_strain__SWIG_2")]
  public static extern IntPtr Spring3D_strain__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_strain__SWIG_3")]
  public static extern IntPtr Spring3D_strain__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_volume")]
  public static extern double Spring3D_volume(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Spring3D_weight")]
  public static extern double Spring3D_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitchV2_SWIGUpcast")]
  public static extern IntPtr StackedStitchV2_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitchV2_clone__SWIG_0")]
  public static extern IntPtr StackedStitchV2_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitchV2_clone__SWIG_1")]
  public static extern IntPtr StackedStitchV2_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitchV2_copy")]
  public static extern void StackedStitchV2_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitchV2_map")]
  public static extern void StackedStitchV2_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitch_SWIGUpcast")]
  public static extern IntPtr StackedStitch_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitch_clone__SWIG_0")]
  public static extern IntPtr StackedStitch_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitch_clone__SWIG_1")]
  public static extern IntPtr StackedStitch_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StackedStitch_map")]
  public static extern void StackedStitch_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_SWIGUpcast")]
  public static extern IntPtr Stitch_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_addEdge")]
  public static extern void Stitch_addEdge(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_assign")]
  public static extern IntPtr Stitch_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_clone__SWIG_0")]
  public static extern IntPtr Stitch_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_clone__SWIG_1")]
  public static extern IntPtr Stitch_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_copy")]
  public static extern void Stitch_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_edgesCount")]
  public static extern int Stitch_edgesCount(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_map")]
  public static extern void Stitch_map(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_numberOfParameters")]
  public static extern int Stitch_numberOfParameters(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_parametersPerConnection")]
  public static extern int Stitch_parametersPerConnection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Stitch_updatedEdges")]
  public static extern IntPtr Stitch_updatedEdges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_assign")]
  public static extern IntPtr StressesBeam_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_copy")]
  public static extern void StressesBeam_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_sig_xx_max_get")]
  public static extern double StressesBeam_sig_xx_max_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_sig_xx_max_set")]
  public static extern void StressesBeam_sig_xx_max_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_sig_xx_min_get")]
  public static extern double StressesBeam_sig_xx_min_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_sig_xx_min_set")]
  public static extern void StressesBeam_sig_xx_min_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_tau_max_get")]
  public static extern double StressesBeam_tau_max_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_StressesBeam_tau_max_set")]
  public static extern void StressesBeam_tau_max_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_SWIGUpcast")]
  public static extern IntPtr Surface3DCroSecLayer_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_assign")]
  public static extern IntPtr Surface3DCroSecLayer_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_bending")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Surface3DCroSecLayer_bending(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_clone__SWIG_0")]
  public static extern IntPtr Surface3DCroSecLayer_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_clone__SWIG_1")]
  public static extern IntPtr Surface3DCroSecLayer_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_copy__SWIG_0")]
  public static extern void Surface3DCroSecLayer_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_copy__SWIG_1")]
  public static extern void Surface3DCroSecLayer_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_direct")]
  public static extern double Surface3DCroSecLayer_direct(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_eccent")]
  public static extern double Surface3DCroSecLayer_eccent(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_height__SWIG_0")]
  public static extern double Surface3DCroSecLayer_height__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSecLayer_material")]
  public static extern IntPtr Surface3DCroSecLayer_material(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_SWIGUpcast")]
  public static extern IntPtr Surface3DCroSec_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_accept__SWIG_0")]
  public static extern void Surface3DCroSec_accept__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_accept__SWIG_1")]
  public static extern void Surface3DCroSec_accept__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_addLayer")]
  public static extern void Surface3DCroSec_addLayer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_assign")]
  public static extern IntPtr Surface3DCroSec_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_clone__SWIG_0")]
  public static extern IntPtr Surface3DCroSec_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_clone__SWIG_1")]
  public static extern IntPtr Surface3DCroSec_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_copy__SWIG_0")]
  public static extern void Surface3DCroSec_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_copy__SWIG_1")]
  public static extern void Surface3DCroSec_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_h__SWIG_0")]
  public static extern double Surface3DCroSec_h__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_h__SWIG_1")]
  public static extern double Surface3DCroSec_h__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_layer")]
  public static extern IntPtr Surface3DCroSec_layer(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_layers")]
  public static extern IntPtr Surface3DCroSec_layers(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_material__SWIG_0")]
  public static extern IntPtr Surface3DCroSec_material__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_material__SWIG_1")]
  public static extern IntPtr Surface3DCroSec_material__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_numberOfLayers")]
  public static extern int Surface3DCroSec_numberOfLayers(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DCroSec_strongerThan")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Surface3DCroSec_strongerThan(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_M")]
  public static extern IntPtr Surface3DResultants_M(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_N")]
  public static extern IntPtr Surface3DResultants_N(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_V")]
  public static extern IntPtr Surface3DResultants_V(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_add")]
  public static extern void Surface3DResultants_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_assign")]
  public static extern IntPtr Surface3DResultants_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_clone")]
  public static extern IntPtr Surface3DResultants_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DResultants_copy")]
  public static extern void Surface3DResultants_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_add")]
  public static extern void Surface3DSigEps_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_assign")]
  public static extern IntPtr Surface3DSigEps_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_clone")]
  public static extern IntPtr Surface3DSigEps_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_copy")]
  public static extern void Surface3DSigEps_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_eps")]
  public static extern IntPtr Surface3DSigEps_eps(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_eps_princ")]
  public static extern IntPtr Surface3DSigEps_eps_princ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_scalResult")]
  public static extern double Surface3DSigEps_scalResult(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_scale")]
  public static extern void Surface3DSigEps_scale(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_sig")]
  public static extern IntPtr Surface3DSigEps_sig(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_sig_princ")]
  public static extern IntPtr Surface3DSigEps_sig_princ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_sig_vonMises")]
  public static extern double Surface3DSigEps_sig_vonMises(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_sig_vonMises_signed")]
  public static extern double Surface3DSigEps_sig_vonMises_signed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_transformSigTo")]
  public static extern IntPtr Surface3DSigEps_transformSigTo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_utilization")]
  public static extern double Surface3DSigEps_utilization(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_utilization_signed")]
  public static extern double Surface3DSigEps_utilization_signed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DSigEps_vecResult")]
  public static extern IntPtr Surface3DSigEps_vecResult(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_SWIGUpcast")]
  public static extern IntPtr Surface3DState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_addInfo")]
  public static extern void Surface3DState_addInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_assign")]
  public static extern IntPtr Surface3DState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_clone__SWIG_0")]
  public static extern IntPtr Surface3DState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_clone__SWIG_1")]
  public static extern IntPtr Surface3DState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_copy__SWIG_0")]
  public static extern void Surface3DState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_copy__SWIG_1")]
  public static extern void Surface3DState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_dispIncNatural")]
  public static extern IntPtr Surface3DState_dispIncNatural(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_nNodalDofs")]
  public static extern int Surface3DState_nNodalDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_nNodes")]
  public static extern int Surface3DState_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DState_rotatedCSForces")]
  public static extern IntPtr Surface3DState_rotatedCSForces(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DVecEvalStrategy_res")]
  public static extern IntPtr Surface3DVecEvalStrategy_res(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3DVecEvalStrategy_setLC")]
  public static extern void Surface3DVecEvalStrategy_setLC(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dFirstPrincipalKapa_SWIGUpcast")]
  public static extern IntPtr Surface3dFirstPrincipalKapa_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dFirstPrincipalKapa_res")]
  public static extern IntPtr Surface3dFirstPrincipalKapa_res(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dFirstPrincipalStress_SWIGUpcast")]
  public static extern IntPtr Surface3dFirstPrincipalStress_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dFirstPrincipalStress_res")]
  public static extern IntPtr Surface3dFirstPrincipalStress_res(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dSecondPrincipalKapa_SWIGUpcast")]
  public static extern IntPtr Surface3dSecondPrincipalKapa_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dSecondPrincipalKapa_res")]
  public static extern IntPtr Surface3dSecondPrincipalKapa_res(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dSecondPrincipalStress_SWIGUpcast")]
  public static extern IntPtr Surface3dSecondPrincipalStress_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Surface3dSecondPrincipalStress_res")]
  public static extern IntPtr Surface3dSecondPrincipalStress_res(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SystemState_disp_get")]
  public static extern IntPtr SystemState_disp_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SystemState_disp_set")]
  public static extern void SystemState_disp_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SystemState_state_get")]
  public static extern IntPtr SystemState_state_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_SystemState_state_set")]
  public static extern void SystemState_state_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TRIALVERSION_MAX_BEAMS_get")]
  public static extern int TRIALVERSION_MAX_BEAMS_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TRIALVERSION_MAX_SHELLS_get")]
  public static extern int TRIALVERSION_MAX_SHELLS_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_area_get")]
  public static extern double TriFaceInfo_area_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_area_set")]
  public static extern void TriFaceInfo_area_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeLength_get")]
  public static extern IntPtr TriFaceInfo_edgeLength_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeLength_set")]
  public static extern void TriFaceInfo_edgeLength_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeUnitVec_get")]
  public static extern IntPtr TriFaceInfo_edgeUnitVec_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeUnitVec_set")]
  public static extern void TriFaceInfo_edgeUnitVec_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeVec_get")]
  public static extern IntPtr TriFaceInfo_edgeVec_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_edgeVec_set")]
  public static extern void TriFaceInfo_edgeVec_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_localPos_get")]
  public static extern IntPtr TriFaceInfo_localPos_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFaceInfo_localPos_set")]
  public static extern void TriFaceInfo_localPos_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_SWIGUpcast")]
  public static extern IntPtr TriFace_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_addInfo")]
  public static extern void TriFace_addInfo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_alpha")]
  public static extern double TriFace_alpha(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_area")]
  public static extern double TriFace_area(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_assign")]
  public static extern IntPtr TriFace_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_characteristicLength")]
  public static extern double TriFace_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_clone__SWIG_0")]
  public static extern IntPtr TriFace_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_clone__SWIG_1")]
  public static extern IntPtr TriFace_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_coosys")]
  public static extern IntPtr TriFace_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_copy__SWIG_0")]
  public static extern void TriFace_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_copy__SWIG_1")]
  public static extern void TriFace_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_edgeCoosys")]
  public static extern IntPtr TriFace_edgeCoosys(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_flipZAxis")]
  public static extern void TriFace_flipZAxis(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_global2barycentric")]
  public static extern IntPtr TriFace_global2barycentric(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_localVertexCoordinates")]
  public static extern IntPtr TriFace_localVertexCoordinates(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriFace_updateCooSys")]
  public static extern void TriFace_updateCooSys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_add")]
  public static extern void TriShell3DCroSecSpace_add(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_croSecIter__SWIG_0")]
  public static extern IntPtr TriShell3DCroSecSpace_croSecIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_croSecIter__SWIG_1")]
  public static extern void TriShell3DCroSecSpace_croSecIter__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_croSecs")]
  public static extern IntPtr TriShell3DCroSecSpace_croSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_mapCroSecToUID")]
  public static extern void TriShell3DCroSecSpace_mapCroSecToUID(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_setBisectionSearchIterator")]
  public static extern void TriShell3DCroSecSpace_setBisectionSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3DCroSecSpace_setLinearSearchIterator")]
  public static extern void TriShell3DCroSecSpace_setLinearSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_CSFamily_SWIGUpcast")]
  public static extern IntPtr TriShell3D_CSFamily_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_CSFamily_add__SWIG_0")]
  public static extern void TriShell3D_CSFamily_add__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_CSFamily_add__SWIG_1")]
  public static extern void TriShell3D_CSFamily_add__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_SWIGUpcast")]
  public static extern IntPtr TriShell3D_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_SWIG_typeid")]
  public static extern int TriShell3D_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_accept")]
  public static extern void TriShell3D_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_addDeflection__SWIG_0")]
  public static extern void TriShell3D_addDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_addDeflection__SWIG_1")]
  public static extern void TriShell3D_addDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_area")]
  public static extern double TriShell3D_area(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_assign")]
  public static extern IntPtr TriShell3D_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_characteristicLength")]
  public static extern double TriShell3D_characteristicLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_clone__SWIG_0")]
  public static extern IntPtr TriShell3D_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_clone__SWIG_1")]
  public static extern IntPtr TriShell3D_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_coosys")]
  public static extern IntPtr TriShell3D_coosys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_coosysDisplaced")]
  public static extern IntPtr TriShell3D_coosysDisplaced(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_copy__SWIG_0")]
  public static extern void TriShell3D_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_copy__SWIG_1")]
  public static extern void TriShell3D_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_crosec__SWIG_0")]
  public static extern IntPtr TriShell3D_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_crosec__SWIG_1")]
  public static extern IntPtr TriShell3D_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_edgeLength")]
  public static extern double TriShell3D_edgeLength(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_face")]
  public static extern IntPtr TriShell3D_face(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_interiorSamplingPoints")]
  public static extern IntPtr TriShell3D_interiorSamplingPoints(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_interiorState")]
  public static extern IntPtr TriShell3D_interiorState(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_interiorStates")]
  public static extern IntPtr TriShell3D_interiorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_nDofsPerNode")]
  public static extern int TriShell3D_nDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_nResultDofs")]
  public static extern int TriShell3D_nResultDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_nTranslationalDofsPerNode")]
  public static extern int TriShell3D_nTranslationalDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_nodalInfluence")]
  public static extern double TriShell3D_nodalInfluence(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_pointOnAxis__SWIG_0")]
  public static extern IntPtr TriShell3D_pointOnAxis__SWIG_0(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_pointOnAxis__SWIG_1")]
  public static extern IntPtr TriShell3D_pointOnAxis__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_pointsOnAxis__SWIG_0")]
  public static extern IntPtr TriShell3D_pointsOnAxis__SWIG_0(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_pointsOnAxis__SWIG_1")]
  public static extern IntPtr TriShell3D_pointsOnAxis__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_pointsOnAxis__SWIG_2")]
  public static extern IntPtr TriShell3D_pointsOnAxis__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_splitAtNode__SWIG_0")]
  public static extern IntPtr TriShell3D_splitAtNode__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_splitAtNode__SWIG_1")]
  public static extern IntPtr TriShell3D_splitAtNode__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_split__SWIG_0")]
  public static extern IntPtr TriShell3D_split__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_split__SWIG_1")]
  public static extern IntPtr TriShell3D_split__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_strain__SWIG_0")]
  public static extern IntPtr TriShell3D_strain__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_strain__SWIG_1")]
  public static extern IntPtr TriShell3D_strain__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_strain__SWIG_2")]
  public static extern IntPtr TriShell3D_strain__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_strain__SWIG_3")]
  public static extern IntPtr TriShell3D_strain__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_updateCooSys")]
  public static extern void TriShell3D_updateCooSys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_updateInteriorStates")]
  public static extern int TriShell3D_updateInteriorStates(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_updatePosition")]
  public static extern void TriShell3D_updatePosition(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_volume")]
  public static extern double TriShell3D_volume(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_weight")]
  public static extern double TriShell3D_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3D_weight_per_unit")]
  public static extern double TriShell3D_weight_per_unit(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3dLoadInfo_SWIGUpcast")]
  public static extern IntPtr TriShell3dLoadInfo_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3dLoadInfo_edgeLengthInitial_get")]
  public static extern IntPtr TriShell3dLoadInfo_edgeLengthInitial_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3dLoadInfo_edgeLengthInitial_set")]
  public static extern void TriShell3dLoadInfo_edgeLengthInitial_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3dLoadInfo_kapa_ct_get")]
  public static extern IntPtr TriShell3dLoadInfo_kapa_ct_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriShell3dLoadInfo_kapa_ct_set")]
  public static extern void TriShell3dLoadInfo_kapa_ct_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_L_get")]
  public static extern IntPtr TriStreamParticle_L_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_L_set")]
  public static extern void TriStreamParticle_L_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_adjustBarycentricCoordinates")]
  public static extern void TriStreamParticle_adjustBarycentricCoordinates(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_b_get")]
  public static extern IntPtr TriStreamParticle_b_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_b_set")]
  public static extern void TriStreamParticle_b_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_dir_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamParticle_dir_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_dir_set")]
  public static extern void TriStreamParticle_dir_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_edgeNodeInd")]
  public static extern int TriStreamParticle_edgeNodeInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_edge_get")]
  public static extern int TriStreamParticle_edge_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_edge_set")]
  public static extern void TriStreamParticle_edge_set(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_inertia_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamParticle_inertia_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_inertia_set")]
  public static extern void TriStreamParticle_inertia_set(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_jumpTo")]
  public static extern void TriStreamParticle_jumpTo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_pathIsCircular__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamParticle_pathIsCircular__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_pathIsCircular__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamParticle_pathIsCircular__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_path_get")]
  public static extern IntPtr TriStreamParticle_path_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamParticle_path_set")]
  public static extern void TriStreamParticle_path_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle2ndOrder_SWIGUpcast")]
  public static extern IntPtr TriStreamTriangle2ndOrder_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_barycentric2global")]
  public static extern IntPtr TriStreamTriangle_barycentric2global(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_elemInd")]
  public static extern int TriStreamTriangle_elemInd(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_face")]
  public static extern IntPtr TriStreamTriangle_face(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_global2barycentric")]
  public static extern IntPtr TriStreamTriangle_global2barycentric(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_nodeInd")]
  public static extern int TriStreamTriangle_nodeInd(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceIsoLine")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceIsoLine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_2")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_3")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceVelocities__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceVelocities__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, [MarshalAs(UnmanagedType.U1)]bool jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceVelocities__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceVelocities__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceVelocities__SWIG_2")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceVelocities__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceVelocities__SWIG_3")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceVelocities__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStreamTriangle_traceVelocities__SWIG_4")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool TriStreamTriangle_traceVelocities__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_addElemVecs")]
  public static extern int TriStream_addElemVecs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_addNodalScals")]
  public static extern int TriStream_addNodalScals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_addNodalVecs")]
  public static extern int TriStream_addNodalVecs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_flowpath")]
  public static extern IntPtr TriStream_flowpath(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_numberOfFlowPaths")]
  public static extern int TriStream_numberOfFlowPaths(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceIsoLine__SWIG_0")]
  public static extern double TriStream_traceIsoLine__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceIsoLine__SWIG_1")]
  public static extern IntPtr TriStream_traceIsoLine__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceIsoLine__SWIG_2")]
  public static extern IntPtr TriStream_traceIsoLine__SWIG_2(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceIsoLine__SWIG_3")]
  public static extern IntPtr TriStream_traceIsoLine__SWIG_3(HandleRef jarg1, int jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceIsoLine__SWIG_4")]
  public static extern IntPtr TriStream_traceIsoLine__SWIG_4(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_0")]
  public static extern void TriStream_traceNodalDirections__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7, int jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_1")]
  public static extern void TriStream_traceNodalDirections__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_2")]
  public static extern void TriStream_traceNodalDirections__SWIG_2(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6, [MarshalAs(UnmanagedType.U1)]bool jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_3")]
  public static extern void TriStream_traceNodalDirections__SWIG_3(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_4")]
  public static extern void TriStream_traceNodalDirections__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_TriStream_traceNodalDirections__SWIG_5")]
  public static extern void TriStream_traceNodalDirections__SWIG_5(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_add")]
  public static extern void Truss3DCroSecSpace_add(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_croSecIter__SWIG_0")]
  public static extern IntPtr Truss3DCroSecSpace_croSecIter__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_croSecIter__SWIG_1")]
  public static extern void Truss3DCroSecSpace_croSecIter__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_croSecs")]
  public static extern IntPtr Truss3DCroSecSpace_croSecs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_mapCroSecToUID")]
  public static extern void Truss3DCroSecSpace_mapCroSecToUID(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_setBisectionSearchIterator")]
  public static extern void Truss3DCroSecSpace_setBisectionSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSecSpace_setLinearSearchIterator")]
  public static extern void Truss3DCroSecSpace_setLinearSearchIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_A_get")]
  public static extern double Truss3DCroSec_A_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_A_set")]
  public static extern void Truss3DCroSec_A_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_SWIGUpcast")]
  public static extern IntPtr Truss3DCroSec_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_accept__SWIG_0")]
  public static extern void Truss3DCroSec_accept__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_accept__SWIG_1")]
  public static extern void Truss3DCroSec_accept__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_assign")]
  public static extern IntPtr Truss3DCroSec_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_clone__SWIG_0")]
  public static extern IntPtr Truss3DCroSec_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_clone__SWIG_1")]
  public static extern IntPtr Truss3DCroSec_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_copy__SWIG_0")]
  public static extern void Truss3DCroSec_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_copy__SWIG_1")]
  public static extern void Truss3DCroSec_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_material__SWIG_0")]
  public static extern IntPtr Truss3DCroSec_material__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_material__SWIG_1")]
  public static extern IntPtr Truss3DCroSec_material__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_max__SWIG_0")]
  public static extern double Truss3DCroSec_sig_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_max__SWIG_1")]
  public static extern double Truss3DCroSec_sig_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_max__SWIG_2")]
  public static extern double Truss3DCroSec_sig_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_min__SWIG_0")]
  public static extern double Truss3DCroSec_sig_min__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_min__SWIG_1")]
  public static extern double Truss3DCroSec_sig_min__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_sig_min__SWIG_2")]
  public static extern double Truss3DCroSec_sig_min__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_max__SWIG_0")]
  public static extern double Truss3DCroSec_tau_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_max__SWIG_1")]
  public static extern double Truss3DCroSec_tau_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_max__SWIG_2")]
  public static extern double Truss3DCroSec_tau_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_y_max__SWIG_0")]
  public static extern double Truss3DCroSec_tau_y_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_y_max__SWIG_1")]
  public static extern double Truss3DCroSec_tau_y_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_y_max__SWIG_2")]
  public static extern double Truss3DCroSec_tau_y_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_z_max__SWIG_0")]
  public static extern double Truss3DCroSec_tau_z_max__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_z_max__SWIG_1")]
  public static extern double Truss3DCroSec_tau_z_max__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DCroSec_tau_z_max__SWIG_2")]
  public static extern double Truss3DCroSec_tau_z_max__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_SWIGUpcast")]
  public static extern IntPtr Truss3DLoadInfo_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_aj")]
  public static extern IntPtr Truss3DLoadInfo_aj(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_bjy")]
  public static extern IntPtr Truss3DLoadInfo_bjy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_bjz")]
  public static extern IntPtr Truss3DLoadInfo_bjz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_gammay")]
  public static extern double Truss3DLoadInfo_gammay(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_gammaz")]
  public static extern double Truss3DLoadInfo_gammaz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_invEIy")]
  public static extern double Truss3DLoadInfo_invEIy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_invEIz")]
  public static extern double Truss3DLoadInfo_invEIz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_invGAy")]
  public static extern double Truss3DLoadInfo_invGAy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_invGAz")]
  public static extern double Truss3DLoadInfo_invGAz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_ky")]
  public static extern double Truss3DLoadInfo_ky(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_kz")]
  public static extern double Truss3DLoadInfo_kz(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_length")]
  public static extern double Truss3DLoadInfo_length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_nII")]
  public static extern double Truss3DLoadInfo_nII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_onBoundary")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Truss3DLoadInfo_onBoundary(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_onBoundaryNodeIndex")]
  public static extern int Truss3DLoadInfo_onBoundaryNodeIndex(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_setPos")]
  public static extern void Truss3DLoadInfo_setPos(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DLoadInfo_setPosAndCheckForBoundary")]
  public static extern void Truss3DLoadInfo_setPosAndCheckForBoundary(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_SWIGUpcast")]
  public static extern IntPtr Truss3DState_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_assign")]
  public static extern IntPtr Truss3DState_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_clone__SWIG_0")]
  public static extern IntPtr Truss3DState_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_clone__SWIG_1")]
  public static extern IntPtr Truss3DState_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_copy__SWIG_0")]
  public static extern void Truss3DState_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_copy__SWIG_1")]
  public static extern void Truss3DState_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_dispItrNatural")]
  public static extern IntPtr Truss3DState_dispItrNatural(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_nNodalDofs")]
  public static extern int Truss3DState_nNodalDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3DState_nNodes")]
  public static extern int Truss3DState_nNodes(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_CSFamily_SWIGUpcast")]
  public static extern IntPtr Truss3D_CSFamily_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_CSFamily_add__SWIG_0")]
  public static extern void Truss3D_CSFamily_add__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_CSFamily_add__SWIG_1")]
  public static extern void Truss3D_CSFamily_add__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_SWIGUpcast")]
  public static extern IntPtr Truss3D_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_SWIG_typeid")]
  public static extern int Truss3D_SWIG_typeid(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_accept")]
  public static extern void Truss3D_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_assign")]
  public static extern IntPtr Truss3D_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_clone__SWIG_0")]
  public static extern IntPtr Truss3D_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_clone__SWIG_1")]
  public static extern IntPtr Truss3D_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_copy__SWIG_0")]
  public static extern void Truss3D_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_copy__SWIG_1")]
  public static extern void Truss3D_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_crosec__SWIG_0")]
  public static extern IntPtr Truss3D_crosec__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_crosec__SWIG_1")]
  public static extern IntPtr Truss3D_crosec__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_deflection__SWIG_0")]
  public static extern IntPtr Truss3D_deflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_deflection__SWIG_1")]
  public static extern IntPtr Truss3D_deflection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_maxInteriorDeflection__SWIG_0")]
  public static extern double Truss3D_maxInteriorDeflection__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_maxInteriorDeflection__SWIG_1")]
  public static extern double Truss3D_maxInteriorDeflection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_nDofsPerNode")]
  public static extern int Truss3D_nDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_nResultDofs")]
  public static extern int Truss3D_nResultDofs(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_nTranslationalDofsPerNode")]
  public static extern int Truss3D_nTranslationalDofsPerNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_strain__SWIG_0")]
  public static extern IntPtr Truss3D_strain__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_strain__SWIG_1")]
  public static extern IntPtr Truss3D_strain__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_strain__SWIG_2")]
  public static extern IntPtr Truss3D_strain__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_strain__SWIG_3")]
  public static extern IntPtr Truss3D_strain__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_volume")]
  public static extern double Truss3D_volume(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_weight")]
  public static extern double Truss3D_weight(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Truss3D_weight_per_unit")]
  public static extern double Truss3D_weight_per_unit(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_assign")]
  public static extern IntPtr UtilBendingBeam_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_copy")]
  public static extern void UtilBendingBeam_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_My_get")]
  public static extern double UtilBendingBeam_fac_My_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_My_set")]
  public static extern void UtilBendingBeam_fac_My_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_Mz_get")]
  public static extern double UtilBendingBeam_fac_Mz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_Mz_set")]
  public static extern void UtilBendingBeam_fac_Mz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_N_get")]
  public static extern double UtilBendingBeam_fac_N_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_fac_N_set")]
  public static extern void UtilBendingBeam_fac_N_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilBendingBeam_util")]
  public static extern double UtilBendingBeam_util(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerEC3_Simple_Plastic_SWIGUpcast")]
  public static extern IntPtr UtilCheckerEC3_Simple_Plastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerEC3_Simple_Plastic_accept")]
  public static extern void UtilCheckerEC3_Simple_Plastic_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_SWIGUpcast")]
  public static extern IntPtr UtilCheckerVisitor_EC3_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_calc_get")]
  public static extern IntPtr UtilCheckerVisitor_EC3_calc_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_calc_set")]
  public static extern void UtilCheckerVisitor_EC3_calc_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_util_get")]
  public static extern IntPtr UtilCheckerVisitor_EC3_util_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_util_set")]
  public static extern void UtilCheckerVisitor_EC3_util_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_visit__SWIG_0")]
  public static extern void UtilCheckerVisitor_EC3_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_visit__SWIG_1")]
  public static extern void UtilCheckerVisitor_EC3_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_visit__SWIG_2")]
  public static extern void UtilCheckerVisitor_EC3_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_EC3_visit__SWIG_3")]
  public static extern void UtilCheckerVisitor_EC3_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_visit__SWIG_0")]
  public static extern void UtilCheckerVisitor_visit__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_visit__SWIG_1")]
  public static extern void UtilCheckerVisitor_visit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_visit__SWIG_2")]
  public static extern void UtilCheckerVisitor_visit__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilCheckerVisitor_visit__SWIG_3")]
  public static extern void UtilCheckerVisitor_visit__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_SWIGUpcast")]
  public static extern IntPtr UtilChecker_EC3_Elastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_accept")]
  public static extern void UtilChecker_EC3_Elastic_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_assign")]
  public static extern IntPtr UtilChecker_EC3_Elastic_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_calculation_details")]
  public static extern IntPtr UtilChecker_EC3_Elastic_calculation_details(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_clone__SWIG_0")]
  public static extern IntPtr UtilChecker_EC3_Elastic_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_clone__SWIG_1")]
  public static extern IntPtr UtilChecker_EC3_Elastic_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_copy__SWIG_0")]
  public static extern void UtilChecker_EC3_Elastic_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_copy__SWIG_1")]
  public static extern void UtilChecker_EC3_Elastic_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Elastic_utilization_details")]
  public static extern IntPtr UtilChecker_EC3_Elastic_utilization_details(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_SWIGUpcast")]
  public static extern IntPtr UtilChecker_EC3_Plastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_assign")]
  public static extern IntPtr UtilChecker_EC3_Plastic_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_clone__SWIG_0")]
  public static extern IntPtr UtilChecker_EC3_Plastic_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_clone__SWIG_1")]
  public static extern IntPtr UtilChecker_EC3_Plastic_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_copy__SWIG_0")]
  public static extern void UtilChecker_EC3_Plastic_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Plastic_copy__SWIG_1")]
  public static extern void UtilChecker_EC3_Plastic_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_SWIGUpcast")]
  public static extern IntPtr UtilChecker_EC3_Simple_Elastic_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_accept")]
  public static extern void UtilChecker_EC3_Simple_Elastic_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_assign")]
  public static extern IntPtr UtilChecker_EC3_Simple_Elastic_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_can_buckle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool UtilChecker_EC3_Simple_Elastic_can_buckle(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_clone__SWIG_0")]
  public static extern IntPtr UtilChecker_EC3_Simple_Elastic_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_clone__SWIG_1")]
  public static extern IntPtr UtilChecker_EC3_Simple_Elastic_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_compressive")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool UtilChecker_EC3_Simple_Elastic_compressive(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_copy__SWIG_0")]
  public static extern void UtilChecker_EC3_Simple_Elastic_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_copy__SWIG_1")]
  public static extern void UtilChecker_EC3_Simple_Elastic_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_EC3_Simple_Elastic_utilization")]
  public static extern double UtilChecker_EC3_Simple_Elastic_utilization(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_SWIGUpcast")]
  public static extern IntPtr UtilChecker_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_accept")]
  public static extern void UtilChecker_accept(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_assign")]
  public static extern IntPtr UtilChecker_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_clone__SWIG_0")]
  public static extern IntPtr UtilChecker_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_clone__SWIG_1")]
  public static extern IntPtr UtilChecker_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_copy__SWIG_0")]
  public static extern void UtilChecker_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_copy__SWIG_1")]
  public static extern void UtilChecker_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_visitForUtilization__SWIG_0")]
  public static extern double UtilChecker_visitForUtilization__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilChecker_visitForUtilization__SWIG_1")]
  public static extern double UtilChecker_visitForUtilization__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_assign")]
  public static extern IntPtr UtilDetailsEC3_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_bending_Y_get")]
  public static extern IntPtr UtilDetailsEC3_bending_Y_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_bending_Y_set")]
  public static extern void UtilDetailsEC3_bending_Y_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_bending_Z_get")]
  public static extern IntPtr UtilDetailsEC3_bending_Z_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_bending_Z_set")]
  public static extern void UtilDetailsEC3_bending_Z_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_copy")]
  public static extern void UtilDetailsEC3_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_shear_get")]
  public static extern IntPtr UtilDetailsEC3_shear_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_shear_set")]
  public static extern void UtilDetailsEC3_shear_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_stresses_get")]
  public static extern IntPtr UtilDetailsEC3_stresses_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_stresses_set")]
  public static extern void UtilDetailsEC3_stresses_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilDetailsEC3_util")]
  public static extern double UtilDetailsEC3_util(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_assign")]
  public static extern IntPtr UtilShearBeam_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_copy")]
  public static extern void UtilShearBeam_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Mt_get")]
  public static extern double UtilShearBeam_fac_Mt_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Mt_set")]
  public static extern void UtilShearBeam_fac_Mt_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Vy_get")]
  public static extern double UtilShearBeam_fac_Vy_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Vy_set")]
  public static extern void UtilShearBeam_fac_Vy_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Vz_get")]
  public static extern double UtilShearBeam_fac_Vz_get(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_fac_Vz_set")]
  public static extern void UtilShearBeam_fac_Vz_set(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_UtilShearBeam_util")]
  public static extern double UtilShearBeam_util(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VERY_SMALL_NUM_get")]
  public static extern double VERY_SMALL_NUM_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_Length")]
  public static extern double Vec3d_Length(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_add")]
  public static extern void Vec3d_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_clear")]
  public static extern void Vec3d_clear(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_clone")]
  public static extern IntPtr Vec3d_clone(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_first_princ")]
  public static extern IntPtr Vec3d_first_princ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_isParallel__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Vec3d_isParallel__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_isParallel__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Vec3d_isParallel__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_isPerpendicular__SWIG_0")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Vec3d_isPerpendicular__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_isPerpendicular__SWIG_1")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool Vec3d_isPerpendicular__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_princ")]
  public static extern IntPtr Vec3d_princ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_radToTan")]
  public static extern void Vec3d_radToTan(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_scale")]
  public static extern void Vec3d_scale(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_second_princ")]
  public static extern IntPtr Vec3d_second_princ(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_squaredLength")]
  public static extern double Vec3d_squaredLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_tanToRad")]
  public static extern void Vec3d_tanToRad(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_unitize")]
  public static extern void Vec3d_unitize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_vanMises")]
  public static extern double Vec3d_vanMises(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_x__SWIG_0")]
  public static extern double Vec3d_x__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_x__SWIG_1")]
  public static extern double Vec3d_x__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_y__SWIG_0")]
  public static extern double Vec3d_y__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_y__SWIG_1")]
  public static extern double Vec3d_y__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_z__SWIG_0")]
  public static extern double Vec3d_z__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vec3d_z__SWIG_1")]
  public static extern double Vec3d_z__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectBool_Add")]
  public static extern void VectBool_Add(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectBool_Insert")]
  public static extern void VectBool_Insert(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectBool_getitem")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool VectBool_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectBool_setitem")]
  public static extern void VectBool_setitem(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectBool_size")]
  public static extern int VectBool_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectCroSec_Add")]
  public static extern void VectCroSec_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectCroSec_Insert")]
  public static extern void VectCroSec_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectCroSec_getitem")]
  public static extern IntPtr VectCroSec_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectCroSec_setitem")]
  public static extern void VectCroSec_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectCroSec_size")]
  public static extern int VectCroSec_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemState_Add")]
  public static extern void VectElemState_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemState_Insert")]
  public static extern void VectElemState_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemState_getitem")]
  public static extern IntPtr VectElemState_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemState_setitem")]
  public static extern void VectElemState_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemState_size")]
  public static extern int VectElemState_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemStraightLine_Add")]
  public static extern void VectElemStraightLine_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemStraightLine_Insert")]
  public static extern void VectElemStraightLine_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemStraightLine_getitem")]
  public static extern IntPtr VectElemStraightLine_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemStraightLine_setitem")]
  public static extern void VectElemStraightLine_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElemStraightLine_size")]
  public static extern int VectElemStraightLine_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElem_Add")]
  public static extern void VectElem_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElem_Insert")]
  public static extern void VectElem_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElem_getitem")]
  public static extern IntPtr VectElem_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElem_setitem")]
  public static extern void VectElem_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectElem_size")]
  public static extern int VectElem_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectFlowPathPos_Add")]
  public static extern void VectFlowPathPos_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectFlowPathPos_Insert")]
  public static extern void VectFlowPathPos_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectFlowPathPos_getitem")]
  public static extern IntPtr VectFlowPathPos_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectFlowPathPos_setitem")]
  public static extern void VectFlowPathPos_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectFlowPathPos_size")]
  public static extern int VectFlowPathPos_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectInt_Add")]
  public static extern void VectInt_Add(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectInt_Insert")]
  public static extern void VectInt_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectInt_getitem")]
  public static extern int VectInt_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectInt_setitem")]
  public static extern void VectInt_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectInt_size")]
  public static extern int VectInt_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectLong_Add")]
  public static extern void VectLong_Add(HandleRef jarg1, long jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectLong_Insert")]
  public static extern void VectLong_Insert(HandleRef jarg1, int jarg2, long jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectLong_getitem")]
  public static extern long VectLong_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectLong_setitem")]
  public static extern void VectLong_setitem(HandleRef jarg1, int jarg2, long jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectLong_size")]
  public static extern int VectLong_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectMaterial_Add")]
  public static extern void VectMaterial_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectMaterial_Insert")]
  public static extern void VectMaterial_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectMaterial_getitem")]
  public static extern IntPtr VectMaterial_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectMaterial_setitem")]
  public static extern void VectMaterial_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectMaterial_size")]
  public static extern int VectMaterial_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNodeState_Add")]
  public static extern void VectNodeState_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNodeState_Insert")]
  public static extern void VectNodeState_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNodeState_getitem")]
  public static extern IntPtr VectNodeState_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNodeState_setitem")]
  public static extern void VectNodeState_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNodeState_size")]
  public static extern int VectNodeState_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNode_Add")]
  public static extern void VectNode_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNode_Insert")]
  public static extern void VectNode_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNode_getitem")]
  public static extern IntPtr VectNode_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNode_setitem")]
  public static extern void VectNode_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectNode_size")]
  public static extern int VectNode_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectReal_Add")]
  public static extern void VectReal_Add(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectReal_Insert")]
  public static extern void VectReal_Insert(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectReal_getitem")]
  public static extern double VectReal_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectReal_setitem")]
  public static extern void VectReal_setitem(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectReal_size")]
  public static extern int VectReal_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSolutionInfo_Add")]
  public static extern void VectSolutionInfo_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSolutionInfo_Insert")]
  public static extern void VectSolutionInfo_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSolutionInfo_getitem")]
  public static extern IntPtr VectSolutionInfo_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSolutionInfo_setitem")]
  public static extern void VectSolutionInfo_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSolutionInfo_size")]
  public static extern int VectSolutionInfo_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectStrain_Add")]
  public static extern void VectStrain_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectStrain_Insert")]
  public static extern void VectStrain_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectStrain_getitem")]
  public static extern IntPtr VectStrain_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectStrain_setitem")]
  public static extern void VectStrain_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectStrain_size")]
  public static extern int VectStrain_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DResultants_Add")]
  public static extern void VectSurface3DResultants_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DResultants_Insert")]
  public static extern void VectSurface3DResultants_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DResultants_getitem")]
  public static extern IntPtr VectSurface3DResultants_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DResultants_setitem")]
  public static extern void VectSurface3DResultants_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DResultants_size")]
  public static extern int VectSurface3DResultants_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DSigEps_Add")]
  public static extern void VectSurface3DSigEps_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DSigEps_Insert")]
  public static extern void VectSurface3DSigEps_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DSigEps_getitem")]
  public static extern IntPtr VectSurface3DSigEps_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DSigEps_setitem")]
  public static extern void VectSurface3DSigEps_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectSurface3DSigEps_size")]
  public static extern int VectSurface3DSigEps_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectTriShell3D_Add")]
  public static extern void VectTriShell3D_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectTriShell3D_Insert")]
  public static extern void VectTriShell3D_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectTriShell3D_getitem")]
  public static extern IntPtr VectTriShell3D_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectTriShell3D_setitem")]
  public static extern void VectTriShell3D_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectTriShell3D_size")]
  public static extern int VectTriShell3D_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectVec3d_Add")]
  public static extern void VectVec3d_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectVec3d_Insert")]
  public static extern void VectVec3d_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectVec3d_getitem")]
  public static extern IntPtr VectVec3d_getitem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectVec3d_setitem")]
  public static extern void VectVec3d_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VectVec3d_size")]
  public static extern int VectVec3d_size(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_SWIGUpcast")]
  public static extern IntPtr VertexSet_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_clone__SWIG_0")]
  public static extern IntPtr VertexSet_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_clone__SWIG_1")]
  public static extern IntPtr VertexSet_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_direction__SWIG_0")]
  public static extern IntPtr VertexSet_direction__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_direction__SWIG_1")]
  public static extern IntPtr VertexSet_direction__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_openTopology")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public static extern bool VertexSet_openTopology(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_VertexSet_vertex")]
  public static extern IntPtr VertexSet_vertex(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_SWIGUpcast")]
  public static extern IntPtr Vertex_SWIGUpcast(IntPtr jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_clone__SWIG_0")]
  public static extern IntPtr Vertex_clone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_clone__SWIG_1")]
  public static extern IntPtr Vertex_clone__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_coosys")]
  public static extern void Vertex_coosys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_copy__SWIG_0")]
  public static extern void Vertex_copy__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_copy__SWIG_1")]
  public static extern void Vertex_copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_distance")]
  public static extern double Vertex_distance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_ind")]
  public static extern int Vertex_ind(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_pos__SWIG_0")]
  public static extern IntPtr Vertex_pos__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_pos__SWIG_1")]
  public static extern void Vertex_pos__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_x")]
  public static extern double Vertex_x(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_y")]
  public static extern double Vertex_y(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_Vertex_z")]
  public static extern double Vertex_z(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_all_loadcases_get")]
  public static extern int all_loadcases_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_const_CSForceIterator_assign")]
  public static extern IntPtr const_CSForceIterator_assign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_const_CSForceIterator_copy")]
  public static extern void const_CSForceIterator_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_const_CSForceIterator_lc_ind")]
  public static extern int const_CSForceIterator_lc_ind(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_date_of_compilation")]
  public static extern IntPtr date_of_compilation();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_decode_base64")]
  public static extern string decode_base64(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ActionVisitor")]
  public static extern void delete_ActionVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ArcLength")]
  public static extern void delete_ArcLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_BESODesigner")]
  public static extern void delete_BESODesigner(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_BESOElem")]
  public static extern void delete_BESOElem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_BESOGroup")]
  public static extern void delete_BESOGroup(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3D")]
  public static extern void delete_Beam3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSecSpace")]
  public static extern void delete_Beam3DCroSecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSecYZSymm")]
  public static extern void delete_Beam3DCroSecYZSymm(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSecZSymm")]
  public static extern void delete_Beam3DCroSecZSymm(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSec_CHS")]
  public static extern void delete_Beam3DCroSec_CHS(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSec_I")]
  public static extern void delete_Beam3DCroSec_I(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DCroSec_RHS")]
  public static extern void delete_Beam3DCroSec_RHS(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DLoadInfo")]
  public static extern void delete_Beam3DLoadInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3DState")]
  public static extern void delete_Beam3DState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Beam3D_CSFamily")]
  public static extern void delete_Beam3D_CSFamily(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_BoundaryCondition")]
  public static extern void delete_BoundaryCondition(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Buckling")]
  public static extern void delete_Buckling(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_BucklingLength")]
  public static extern void delete_BucklingLength(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSFamily")]
  public static extern void delete_CSFamily(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSFamilyBisectionIterator")]
  public static extern void delete_CSFamilyBisectionIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSFamilyItem")]
  public static extern void delete_CSFamilyItem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSFamilyIterator")]
  public static extern void delete_CSFamilyIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSFamilyLinearIterator")]
  public static extern void delete_CSFamilyLinearIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSForceCollection")]
  public static extern void delete_CSForceCollection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSForceIterator")]
  public static extern void delete_CSForceIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSOptiElement")]
  public static extern void delete_CSOptiElement(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSOptiElementBeam")]
  public static extern void delete_CSOptiElementBeam(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSOptiElementShell")]
  public static extern void delete_CSOptiElementShell(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSOptiElement_FamilyBased")]
  public static extern void delete_CSOptiElement_FamilyBased(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CSOptiModel")]
  public static extern void delete_CSOptiModel(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CalcDetailsEC3")]
  public static extern void delete_CalcDetailsEC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CollisionAnalysis")]
  public static extern void delete_CollisionAnalysis(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CollisionItem")]
  public static extern void delete_CollisionItem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ConflictingConstraints")]
  public static extern void delete_ConflictingConstraints(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ConstantElementDirectionStrategy")]
  public static extern void delete_ConstantElementDirectionStrategy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CooSys")]
  public static extern void delete_CooSys(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CooSysConst")]
  public static extern void delete_CooSysConst(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecDesigner")]
  public static extern void delete_CroSecDesigner(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecDesigner_ElemGrp")]
  public static extern void delete_CroSecDesigner_ElemGrp(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecFamily")]
  public static extern void delete_CroSecFamily(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecState")]
  public static extern void delete_CroSecState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateImp")]
  public static extern void delete_CroSecStateImp(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateImp_LinearElastic_Beam_EC3")]
  public static extern void delete_CroSecStateImp_LinearElastic_Beam_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateImp_LinearElastic_Shell")]
  public static extern void delete_CroSecStateImp_LinearElastic_Shell(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateImp_Plastic_Beam_EC3")]
  public static extern void delete_CroSecStateImp_Plastic_Beam_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateImp_Plastic_Shell")]
  public static extern void delete_CroSecStateImp_Plastic_Shell(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateVisitor")]
  public static extern void delete_CroSecStateVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStateVisitor_EC3")]
  public static extern void delete_CroSecStateVisitor_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecStrain")]
  public static extern void delete_CroSecStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecVisitor")]
  public static extern void delete_CroSecVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_CroSecVisitor_Element")]
  public static extern void delete_CroSecVisitor_Element(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_DeepCloneable")]
  public static extern void delete_DeepCloneable(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Deform")]
  public static extern void delete_Deform(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_DeformBisec")]
  public static extern void delete_DeformBisec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_DeformNonLin")]
  public static extern void delete_DeformNonLin(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_DeformThII")]
  public static extern void delete_DeformThII(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_DynamicRelax")]
  public static extern void delete_DynamicRelax(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ESODesigner")]
  public static extern void delete_ESODesigner(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Eccentricity")]
  public static extern void delete_Eccentricity(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Edge")]
  public static extern void delete_Edge(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Eigenform")]
  public static extern void delete_Eigenform(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElasticCroSecState_EC3")]
  public static extern void delete_ElasticCroSecState_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElasticCroSecState_EC3_Simplified")]
  public static extern void delete_ElasticCroSecState_EC3_Simplified(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElemSLDimElastic")]
  public static extern void delete_ElemSLDimElastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElemSLDimPlastic")]
  public static extern void delete_ElemSLDimPlastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Element")]
  public static extern void delete_Element(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementCroSec")]
  public static extern void delete_ElementCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementCroSecSpace")]
  public static extern void delete_ElementCroSecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementDesigner")]
  public static extern void delete_ElementDesigner(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementDesignerImp")]
  public static extern void delete_ElementDesignerImp(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementDirectionStrategy")]
  public static extern void delete_ElementDirectionStrategy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementState")]
  public static extern void delete_ElementState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementStateAdapter")]
  public static extern void delete_ElementStateAdapter(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementStraightLine")]
  public static extern void delete_ElementStraightLine(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementStraightLineLoadInfo")]
  public static extern void delete_ElementStraightLineLoadInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementStraightLineState")]
  public static extern void delete_ElementStraightLineState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ElementVisitor")]
  public static extern void delete_ElementVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Element_Impl")]
  public static extern void delete_Element_Impl(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_EnergyVisitor")]
  public static extern void delete_EnergyVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_FlowPathPos")]
  public static extern void delete_FlowPathPos(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_FormFinder")]
  public static extern void delete_FormFinder(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_GeMapper")]
  public static extern void delete_GeMapper(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_GeMapping")]
  public static extern void delete_GeMapping(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_GeModel")]
  public static extern void delete_GeModel(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_GeometricImperfection")]
  public static extern void delete_GeometricImperfection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IncrementedElementState")]
  public static extern void delete_IncrementedElementState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IncrementedPointState")]
  public static extern void delete_IncrementedPointState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_InitialStrain")]
  public static extern void delete_InitialStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_InterShape")]
  public static extern void delete_InterShape(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IntersectionAnalysis")]
  public static extern void delete_IntersectionAnalysis(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IsoMaterial")]
  public static extern void delete_IsoMaterial(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IterativeElementState")]
  public static extern void delete_IterativeElementState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IterativePointState")]
  public static extern void delete_IterativePointState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_IterativeSolver_RCIISS")]
  public static extern void delete_IterativeSolver_RCIISS(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LicenseInfo")]
  public static extern void delete_LicenseInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LicenseInfoFloating")]
  public static extern void delete_LicenseInfoFloating(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LicenseValidation")]
  public static extern void delete_LicenseValidation(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LinearSystemSolver")]
  public static extern void delete_LinearSystemSolver(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Load")]
  public static extern void delete_Load(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LoadCaseHistoryEntry")]
  public static extern void delete_LoadCaseHistoryEntry(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LoadPoint")]
  public static extern void delete_LoadPoint(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_LoadUniformlyDistributed")]
  public static extern void delete_LoadUniformlyDistributed(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Material")]
  public static extern void delete_Material(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Mesh")]
  public static extern void delete_Mesh(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Model")]
  public static extern void delete_Model(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ModelDesigner")]
  public static extern void delete_ModelDesigner(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ModelState")]
  public static extern void delete_ModelState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ModelStateCollection")]
  public static extern void delete_ModelStateCollection(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NIIVisitor")]
  public static extern void delete_NIIVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NKDTree")]
  public static extern void delete_NKDTree(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NKDTreeDupli")]
  public static extern void delete_NKDTreeDupli(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NaturalVibe")]
  public static extern void delete_NaturalVibe(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NeaerstElementDirectionStrategy")]
  public static extern void delete_NeaerstElementDirectionStrategy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Node")]
  public static extern void delete_Node(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_NodeState")]
  public static extern void delete_NodeState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_OrthoMaterial")]
  public static extern void delete_OrthoMaterial(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ParallelElementVisitor")]
  public static extern void delete_ParallelElementVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ParallelPartionElementVisitor")]
  public static extern void delete_ParallelPartionElementVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PardisoSolver")]
  public static extern void delete_PardisoSolver(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PlasticCroSecState_EC3")]
  public static extern void delete_PlasticCroSecState_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PlasticCroSecState_EC3_Simplified")]
  public static extern void delete_PlasticCroSecState_EC3_Simplified(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PointCloud3d")]
  public static extern void delete_PointCloud3d(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PointCloud3d_Point")]
  public static extern void delete_PointCloud3d_Point(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PointState")]
  public static extern void delete_PointState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PointStateAdapter")]
  public static extern void delete_PointStateAdapter(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PolyElement")]
  public static extern void delete_PolyElement(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_PropertyTypeMismatch")]
  public static extern void delete_PropertyTypeMismatch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ProxyStitch")]
  public static extern void delete_ProxyStitch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Quaternion")]
  public static extern void delete_Quaternion(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_RCOptiElementShell")]
  public static extern void delete_RCOptiElementShell(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_RCOptiElementShell_Figueiras")]
  public static extern void delete_RCOptiElementShell_Figueiras(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_RCOptiElementShell_Marti")]
  public static extern void delete_RCOptiElementShell_Marti(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ReorderHandler")]
  public static extern void delete_ReorderHandler(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ReorderHandler_NodeInfo")]
  public static extern void delete_ReorderHandler_NodeInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Response")]
  public static extern void delete_Response(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_ShellMesh")]
  public static extern void delete_ShellMesh(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_SolutionInfo")]
  public static extern void delete_SolutionInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Spring3D")]
  public static extern void delete_Spring3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Spring3DCroSec")]
  public static extern void delete_Spring3DCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Spring3DState")]
  public static extern void delete_Spring3DState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_StackedStitch")]
  public static extern void delete_StackedStitch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_StackedStitchV2")]
  public static extern void delete_StackedStitchV2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Stitch")]
  public static extern void delete_Stitch(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_StressesBeam")]
  public static extern void delete_StressesBeam(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DCroSec")]
  public static extern void delete_Surface3DCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DCroSecLayer")]
  public static extern void delete_Surface3DCroSecLayer(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DResultants")]
  public static extern void delete_Surface3DResultants(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DSigEps")]
  public static extern void delete_Surface3DSigEps(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DState")]
  public static extern void delete_Surface3DState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3DVecEvalStrategy")]
  public static extern void delete_Surface3DVecEvalStrategy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3dFirstPrincipalKapa")]
  public static extern void delete_Surface3dFirstPrincipalKapa(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3dFirstPrincipalStress")]
  public static extern void delete_Surface3dFirstPrincipalStress(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3dSecondPrincipalKapa")]
  public static extern void delete_Surface3dSecondPrincipalKapa(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Surface3dSecondPrincipalStress")]
  public static extern void delete_Surface3dSecondPrincipalStress(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_SystemState")]
  public static extern void delete_SystemState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriFace")]
  public static extern void delete_TriFace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriFaceInfo")]
  public static extern void delete_TriFaceInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriShell3D")]
  public static extern void delete_TriShell3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriShell3DCroSecSpace")]
  public static extern void delete_TriShell3DCroSecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriShell3D_CSFamily")]
  public static extern void delete_TriShell3D_CSFamily(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriShell3dLoadInfo")]
  public static extern void delete_TriShell3dLoadInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriStream")]
  public static extern void delete_TriStream(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriStreamParticle")]
  public static extern void delete_TriStreamParticle(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriStreamTriangle")]
  public static extern void delete_TriStreamTriangle(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_TriStreamTriangle2ndOrder")]
  public static extern void delete_TriStreamTriangle2ndOrder(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3D")]
  public static extern void delete_Truss3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3DCroSec")]
  public static extern void delete_Truss3DCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3DCroSecSpace")]
  public static extern void delete_Truss3DCroSecSpace(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3DLoadInfo")]
  public static extern void delete_Truss3DLoadInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3DState")]
  public static extern void delete_Truss3DState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Truss3D_CSFamily")]
  public static extern void delete_Truss3D_CSFamily(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UnknownLoadException")]
  public static extern void delete_UnknownLoadException(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilBendingBeam")]
  public static extern void delete_UtilBendingBeam(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilChecker")]
  public static extern void delete_UtilChecker(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilCheckerEC3_Simple_Plastic")]
  public static extern void delete_UtilCheckerEC3_Simple_Plastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilCheckerVisitor")]
  public static extern void delete_UtilCheckerVisitor(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilCheckerVisitor_EC3")]
  public static extern void delete_UtilCheckerVisitor_EC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilChecker_EC3_Elastic")]
  public static extern void delete_UtilChecker_EC3_Elastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilChecker_EC3_Plastic")]
  public static extern void delete_UtilChecker_EC3_Plastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilChecker_EC3_Simple_Elastic")]
  public static extern void delete_UtilChecker_EC3_Simple_Elastic(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilDetailsEC3")]
  public static extern void delete_UtilDetailsEC3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_UtilShearBeam")]
  public static extern void delete_UtilShearBeam(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Vec3d")]
  public static extern void delete_Vec3d(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectBool")]
  public static extern void delete_VectBool(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectCroSec")]
  public static extern void delete_VectCroSec(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectElem")]
  public static extern void delete_VectElem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectElemState")]
  public static extern void delete_VectElemState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectElemStraightLine")]
  public static extern void delete_VectElemStraightLine(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectFlowPathPos")]
  public static extern void delete_VectFlowPathPos(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectInt")]
  public static extern void delete_VectInt(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectLong")]
  public static extern void delete_VectLong(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectMaterial")]
  public static extern void delete_VectMaterial(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectNode")]
  public static extern void delete_VectNode(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectNodeState")]
  public static extern void delete_VectNodeState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectReal")]
  public static extern void delete_VectReal(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectSolutionInfo")]
  public static extern void delete_VectSolutionInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectStrain")]
  public static extern void delete_VectStrain(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectSurface3DResultants")]
  public static extern void delete_VectSurface3DResultants(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectSurface3DSigEps")]
  public static extern void delete_VectSurface3DSigEps(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectTriShell3D")]
  public static extern void delete_VectTriShell3D(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VectVec3d")]
  public static extern void delete_VectVec3d(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_Vertex")]
  public static extern void delete_Vertex(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_VertexSet")]
  public static extern void delete_VertexSet(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_const_CSForceIterator")]
  public static extern void delete_const_CSForceIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_delete_weightingInfo")]
  public static extern void delete_weightingInfo(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_encode_base64")]
  public static extern string encode_base64(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_from_time_t")]
  public static extern IntPtr from_time_t(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_license_mechanism_from_string")]
  public static extern int license_mechanism_from_string(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_license_mechanism_to_string")]
  public static extern string license_mechanism_to_string(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_license_type_from_string")]
  public static extern int license_type_from_string(string jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_minimum_lic_version_get")]
  public static extern double minimum_lic_version_get();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ActionVisitor__SWIG_1")]
  public static extern IntPtr new_ActionVisitor__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ActionVisitor__SWIG_2")]
  public static extern IntPtr new_ActionVisitor__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ActionVisitor__SWIG_3")]
  public static extern IntPtr new_ActionVisitor__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_1")]
  public static extern IntPtr new_ArcLength__SWIG_1(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_2")]
  public static extern IntPtr new_ArcLength__SWIG_2(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_3")]
  public static extern IntPtr new_ArcLength__SWIG_3(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_4")]
  public static extern IntPtr new_ArcLength__SWIG_4(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_5")]
  public static extern IntPtr new_ArcLength__SWIG_5(HandleRef jarg1, int jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_6")]
  public static extern IntPtr new_ArcLength__SWIG_6(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_7")]
  public static extern IntPtr new_ArcLength__SWIG_7(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_8")]
  public static extern IntPtr new_ArcLength__SWIG_8(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ArcLength__SWIG_9")]
  public static extern IntPtr new_ArcLength__SWIG_9(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BESODesigner")]
  public static extern IntPtr new_BESODesigner(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BESOElem")]
  public static extern IntPtr new_BESOElem(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BESOGroup")]
  public static extern IntPtr new_BESOGroup();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecSpace")]
  public static extern IntPtr new_Beam3DCroSecSpace();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_0")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_1")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_10")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_10(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_11")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_11(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_12")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_12(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_13")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_13(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_14")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_14(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_15")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_15(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_16")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_16(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_17")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_17(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_18")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_18(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_19")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_19(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_2")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_20")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_20(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_21")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_21(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_3")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_4")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_4(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_5")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_5(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_6")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_6(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_7")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_7(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_8")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_8(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecYZSymm__SWIG_9")]
  public static extern IntPtr new_Beam3DCroSecYZSymm__SWIG_9(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_0")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_1")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_10")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_10(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_11")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_11(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_12")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_12(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_13")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_13(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_14")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_14(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_15")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_15(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_16")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_16(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_17")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_17(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_18")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_18(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_19")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_19(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_2")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_20")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_20(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_21")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_21(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_22")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_22(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_3")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_4")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_4(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_5")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_5(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_6")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_6(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_7")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_7(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_8")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_8(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSecZSymm__SWIG_9")]
  public static extern IntPtr new_Beam3DCroSecZSymm__SWIG_9(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_0")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_1")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_10")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_10(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_11")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_11(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_12")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_12(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_13")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_13(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_14")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_14(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_15")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_15(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_16")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_16(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_17")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_17(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_18")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_18(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_19")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_19(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_2")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_20")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_20(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_3")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_4")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_4(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19, double jarg20);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_5")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_5(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18, double jarg19);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_6")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_6(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, double jarg18);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_7")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_7(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_8")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_8(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, double jarg16);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_CHS__SWIG_9")]
  public static extern IntPtr new_Beam3DCroSec_CHS__SWIG_9(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, int jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_I")]
  public static extern IntPtr new_Beam3DCroSec_I(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26, double jarg27, double jarg28, double jarg29, double jarg30);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_0")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_1")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26, double jarg27, double jarg28, double jarg29, double jarg30);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_10")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_10(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_11")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_11(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_12")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_12(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_13")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_13(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_14")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_14(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_15")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_15(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_16")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_16(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_17")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_17(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_18")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_18(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_19")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_19(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_2")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26, double jarg27, double jarg28, double jarg29);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_20")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_20(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_21")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_21(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_3")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26, double jarg27, double jarg28);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_4")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_4(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26, double jarg27);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_5")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_5(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25, double jarg26);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_6")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_6(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24, double jarg25);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_7")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_7(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23, double jarg24);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_8")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_8(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22, double jarg23);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DCroSec_RHS__SWIG_9")]
  public static extern IntPtr new_Beam3DCroSec_RHS__SWIG_9(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, double jarg15, int jarg16, double jarg17, double jarg18, double jarg19, double jarg20, double jarg21, double jarg22);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DLoadInfo")]
  public static extern IntPtr new_Beam3DLoadInfo(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DState__SWIG_1")]
  public static extern IntPtr new_Beam3DState__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DState__SWIG_2")]
  public static extern IntPtr new_Beam3DState__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3DState__SWIG_3")]
  public static extern IntPtr new_Beam3DState__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D_CSFamily")]
  public static extern IntPtr new_Beam3D_CSFamily();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_1")]
  public static extern IntPtr new_Beam3D__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_10")]
  public static extern IntPtr new_Beam3D__SWIG_10(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_11")]
  public static extern IntPtr new_Beam3D__SWIG_11(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_12")]
  public static extern IntPtr new_Beam3D__SWIG_12(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_13")]
  public static extern IntPtr new_Beam3D__SWIG_13(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_14")]
  public static extern IntPtr new_Beam3D__SWIG_14(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_15")]
  public static extern IntPtr new_Beam3D__SWIG_15(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_16")]
  public static extern IntPtr new_Beam3D__SWIG_16(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_17")]
  public static extern IntPtr new_Beam3D__SWIG_17(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_18")]
  public static extern IntPtr new_Beam3D__SWIG_18(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_2")]
  public static extern IntPtr new_Beam3D__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, double jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_3")]
  public static extern IntPtr new_Beam3D__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_4")]
  public static extern IntPtr new_Beam3D__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_5")]
  public static extern IntPtr new_Beam3D__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_6")]
  public static extern IntPtr new_Beam3D__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_7")]
  public static extern IntPtr new_Beam3D__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_8")]
  public static extern IntPtr new_Beam3D__SWIG_8(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Beam3D__SWIG_9")]
  public static extern IntPtr new_Beam3D__SWIG_9(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BoundaryCondition__SWIG_1")]
  public static extern IntPtr new_BoundaryCondition__SWIG_1(int jarg1, int jarg2, int jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BoundaryCondition__SWIG_2")]
  public static extern IntPtr new_BoundaryCondition__SWIG_2(int jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BoundaryCondition__SWIG_3")]
  public static extern IntPtr new_BoundaryCondition__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_BucklingLength__SWIG_1")]
  public static extern IntPtr new_BucklingLength__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Buckling__SWIG_1")]
  public static extern IntPtr new_Buckling__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Buckling__SWIG_2")]
  public static extern IntPtr new_Buckling__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSFamily")]
  public static extern IntPtr new_CSFamily();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSFamilyBisectionIterator")]
  public static extern IntPtr new_CSFamilyBisectionIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSFamilyItem")]
  public static extern IntPtr new_CSFamilyItem(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSFamilyIterator")]
  public static extern IntPtr new_CSFamilyIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSFamilyLinearIterator")]
  public static extern IntPtr new_CSFamilyLinearIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_0")]
  public static extern IntPtr new_CSForceCollection__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_1")]
  public static extern IntPtr new_CSForceCollection__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_2")]
  public static extern IntPtr new_CSForceCollection__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_3")]
  public static extern IntPtr new_CSForceCollection__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_4")]
  public static extern IntPtr new_CSForceCollection__SWIG_4(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_5")]
  public static extern IntPtr new_CSForceCollection__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceCollection__SWIG_6")]
  public static extern IntPtr new_CSForceCollection__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSForceIterator")]
  public static extern IntPtr new_CSForceIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiElementBeam__SWIG_0")]
  public static extern IntPtr new_CSOptiElementBeam__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiElementBeam__SWIG_1")]
  public static extern IntPtr new_CSOptiElementBeam__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiElementShell__SWIG_0")]
  public static extern IntPtr new_CSOptiElementShell__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiElementShell__SWIG_1")]
  public static extern IntPtr new_CSOptiElementShell__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiModel__SWIG_0")]
  public static extern IntPtr new_CSOptiModel__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiModel__SWIG_1")]
  public static extern IntPtr new_CSOptiModel__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiModel__SWIG_2")]
  public static extern IntPtr new_CSOptiModel__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CSOptiModel__SWIG_3")]
  public static extern IntPtr new_CSOptiModel__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CalcDetailsEC3")]
  public static extern IntPtr new_CalcDetailsEC3();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CollisionAnalysis__SWIG_0")]
  public static extern IntPtr new_CollisionAnalysis__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CollisionAnalysis__SWIG_1")]
  public static extern IntPtr new_CollisionAnalysis__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CollisionAnalysis__SWIG_2")]
  public static extern IntPtr new_CollisionAnalysis__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CollisionItem__SWIG_0")]
  public static extern IntPtr new_CollisionItem__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CollisionItem__SWIG_1")]
  public static extern IntPtr new_CollisionItem__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ConflictingConstraints")]
  public static extern IntPtr new_ConflictingConstraints();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ConstantElementDirectionStrategy")]
  public static extern IntPtr new_ConstantElementDirectionStrategy(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_0")]
  public static extern IntPtr new_CooSys__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_1")]
  public static extern IntPtr new_CooSys__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_2")]
  public static extern IntPtr new_CooSys__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_3")]
  public static extern IntPtr new_CooSys__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_4")]
  public static extern IntPtr new_CooSys__SWIG_4(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CooSys__SWIG_5")]
  public static extern IntPtr new_CooSys__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecDesigner_ElemGrp")]
  public static extern IntPtr new_CroSecDesigner_ElemGrp();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecFamily")]
  public static extern IntPtr new_CroSecFamily();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_0")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_0(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_1")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_1(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_2")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_2(double jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_3")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_3(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_4")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_4();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_LinearElastic_Shell")]
  public static extern IntPtr new_CroSecStateImp_LinearElastic_Shell();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Beam_EC3__SWIG_0")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Beam_EC3__SWIG_0(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Beam_EC3__SWIG_1")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Beam_EC3__SWIG_1(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Beam_EC3__SWIG_2")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Beam_EC3__SWIG_2(double jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Beam_EC3__SWIG_3")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Beam_EC3__SWIG_3(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Beam_EC3__SWIG_4")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Beam_EC3__SWIG_4();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateImp_Plastic_Shell")]
  public static extern IntPtr new_CroSecStateImp_Plastic_Shell();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStateVisitor_EC3")]
  public static extern IntPtr new_CroSecStateVisitor_EC3();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStrain__SWIG_0")]
  public static extern IntPtr new_CroSecStrain__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStrain__SWIG_1")]
  public static extern IntPtr new_CroSecStrain__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStrain__SWIG_2")]
  public static extern IntPtr new_CroSecStrain__SWIG_2(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_CroSecStrain__SWIG_3")]
  public static extern IntPtr new_CroSecStrain__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeepCloneable")]
  public static extern IntPtr new_DeepCloneable();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_1")]
  public static extern IntPtr new_DeformBisec__SWIG_1(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, double jarg6, int jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8, [MarshalAs(UnmanagedType.U1)]bool jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_10")]
  public static extern IntPtr new_DeformBisec__SWIG_10(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_2")]
  public static extern IntPtr new_DeformBisec__SWIG_2(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, double jarg6, int jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_3")]
  public static extern IntPtr new_DeformBisec__SWIG_3(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, double jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_4")]
  public static extern IntPtr new_DeformBisec__SWIG_4(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_5")]
  public static extern IntPtr new_DeformBisec__SWIG_5(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_6")]
  public static extern IntPtr new_DeformBisec__SWIG_6(HandleRef jarg1, int jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_7")]
  public static extern IntPtr new_DeformBisec__SWIG_7(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_8")]
  public static extern IntPtr new_DeformBisec__SWIG_8(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformBisec__SWIG_9")]
  public static extern IntPtr new_DeformBisec__SWIG_9(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformNonLin__SWIG_1")]
  public static extern IntPtr new_DeformNonLin__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformNonLin__SWIG_2")]
  public static extern IntPtr new_DeformNonLin__SWIG_2(HandleRef jarg1, double jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformNonLin__SWIG_3")]
  public static extern IntPtr new_DeformNonLin__SWIG_3(HandleRef jarg1, double jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformNonLin__SWIG_4")]
  public static extern IntPtr new_DeformNonLin__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_1")]
  public static extern IntPtr new_DeformThII__SWIG_1(HandleRef jarg1, int jarg2, double jarg3, int jarg4, [MarshalAs(UnmanagedType.U1)]bool jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_2")]
  public static extern IntPtr new_DeformThII__SWIG_2(HandleRef jarg1, int jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_3")]
  public static extern IntPtr new_DeformThII__SWIG_3(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_4")]
  public static extern IntPtr new_DeformThII__SWIG_4(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_5")]
  public static extern IntPtr new_DeformThII__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DeformThII__SWIG_6")]
  public static extern IntPtr new_DeformThII__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Deform__SWIG_1")]
  public static extern IntPtr new_Deform__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Deform__SWIG_2")]
  public static extern IntPtr new_Deform__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_1")]
  public static extern IntPtr new_DynamicRelax__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8, double jarg9, double jarg10, [MarshalAs(UnmanagedType.U1)]bool jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_10")]
  public static extern IntPtr new_DynamicRelax__SWIG_10(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_11")]
  public static extern IntPtr new_DynamicRelax__SWIG_11(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_12")]
  public static extern IntPtr new_DynamicRelax__SWIG_12(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_2")]
  public static extern IntPtr new_DynamicRelax__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_3")]
  public static extern IntPtr new_DynamicRelax__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_4")]
  public static extern IntPtr new_DynamicRelax__SWIG_4(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7, [MarshalAs(UnmanagedType.U1)]bool jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_5")]
  public static extern IntPtr new_DynamicRelax__SWIG_5(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_6")]
  public static extern IntPtr new_DynamicRelax__SWIG_6(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_7")]
  public static extern IntPtr new_DynamicRelax__SWIG_7(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_8")]
  public static extern IntPtr new_DynamicRelax__SWIG_8(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_DynamicRelax__SWIG_9")]
  public static extern IntPtr new_DynamicRelax__SWIG_9(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ESODesigner")]
  public static extern IntPtr new_ESODesigner(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_0")]
  public static extern IntPtr new_Eccentricity__SWIG_0(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_1")]
  public static extern IntPtr new_Eccentricity__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_2")]
  public static extern IntPtr new_Eccentricity__SWIG_2(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_3")]
  public static extern IntPtr new_Eccentricity__SWIG_3(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_4")]
  public static extern IntPtr new_Eccentricity__SWIG_4(double jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_5")]
  public static extern IntPtr new_Eccentricity__SWIG_5(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_6")]
  public static extern IntPtr new_Eccentricity__SWIG_6();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eccentricity__SWIG_7")]
  public static extern IntPtr new_Eccentricity__SWIG_7(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_1")]
  public static extern IntPtr new_Edge__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_2")]
  public static extern IntPtr new_Edge__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_3")]
  public static extern IntPtr new_Edge__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_4")]
  public static extern IntPtr new_Edge__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_5")]
  public static extern IntPtr new_Edge__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Edge__SWIG_6")]
  public static extern IntPtr new_Edge__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eigenform__SWIG_1")]
  public static extern IntPtr new_Eigenform__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Eigenform__SWIG_2")]
  public static extern IntPtr new_Eigenform__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_0")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_0([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_1")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_1([MarshalAs(UnmanagedType.U1)]bool jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_2")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_2();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_3")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_3(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_4")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_4(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_5")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3_Simplified__SWIG_6")]
  public static extern IntPtr new_ElasticCroSecState_EC3_Simplified__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_0")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_0([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_1")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_1([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_10")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_10(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_11")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_11(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_12")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_12(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_13")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_13(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_14")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_14(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_2")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_2([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_3")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_3([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_4")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_4([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_5")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_5([MarshalAs(UnmanagedType.U1)]bool jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_6")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_6();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_7")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_7(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_8")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_8(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElasticCroSecState_EC3__SWIG_9")]
  public static extern IntPtr new_ElasticCroSecState_EC3__SWIG_9(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimElastic__SWIG_0")]
  public static extern IntPtr new_ElemSLDimElastic__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimElastic__SWIG_1")]
  public static extern IntPtr new_ElemSLDimElastic__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimElastic__SWIG_2")]
  public static extern IntPtr new_ElemSLDimElastic__SWIG_2(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimElastic__SWIG_3")]
  public static extern IntPtr new_ElemSLDimElastic__SWIG_3(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimElastic__SWIG_4")]
  public static extern IntPtr new_ElemSLDimElastic__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimPlastic__SWIG_0")]
  public static extern IntPtr new_ElemSLDimPlastic__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimPlastic__SWIG_1")]
  public static extern IntPtr new_ElemSLDimPlastic__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimPlastic__SWIG_2")]
  public static extern IntPtr new_ElemSLDimPlastic__SWIG_2(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimPlastic__SWIG_3")]
  public static extern IntPtr new_ElemSLDimPlastic__SWIG_3(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElemSLDimPlastic__SWIG_4")]
  public static extern IntPtr new_ElemSLDimPlastic__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElementCroSecSpace")]
  public static extern IntPtr new_ElementCroSecSpace();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElementDesigner")]
  public static extern IntPtr new_ElementDesigner(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ElementDesignerImp")]
  public static extern IntPtr new_ElementDesignerImp(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_EnergyVisitor__SWIG_0")]
  public static extern IntPtr new_EnergyVisitor__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_EnergyVisitor__SWIG_1")]
  public static extern IntPtr new_EnergyVisitor__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_FlowPathPos__SWIG_0")]
  public static extern IntPtr new_FlowPathPos__SWIG_0(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_FlowPathPos__SWIG_1")]
  public static extern IntPtr new_FlowPathPos__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_FormFinder__SWIG_0")]
  public static extern IntPtr new_FormFinder__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_FormFinder__SWIG_1")]
  public static extern IntPtr new_FormFinder__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeMapper__SWIG_0")]
  public static extern IntPtr new_GeMapper__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeMapper__SWIG_1")]
  public static extern IntPtr new_GeMapper__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeModel__SWIG_1")]
  public static extern IntPtr new_GeModel__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeModel__SWIG_2")]
  public static extern IntPtr new_GeModel__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeometricImperfection__SWIG_1")]
  public static extern IntPtr new_GeometricImperfection__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeometricImperfection__SWIG_2")]
  public static extern IntPtr new_GeometricImperfection__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_GeometricImperfection__SWIG_3")]
  public static extern IntPtr new_GeometricImperfection__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IncrementedElementState")]
  public static extern IntPtr new_IncrementedElementState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IncrementedPointState")]
  public static extern IntPtr new_IncrementedPointState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InitialStrain__SWIG_1")]
  public static extern IntPtr new_InitialStrain__SWIG_1(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InitialStrain__SWIG_2")]
  public static extern IntPtr new_InitialStrain__SWIG_2(double jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InitialStrain__SWIG_3")]
  public static extern IntPtr new_InitialStrain__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InitialStrain__SWIG_4")]
  public static extern IntPtr new_InitialStrain__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InterShape__SWIG_0")]
  public static extern IntPtr new_InterShape__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_InterShape__SWIG_1")]
  public static extern IntPtr new_InterShape__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IntersectionAnalysis__SWIG_0")]
  public static extern IntPtr new_IntersectionAnalysis__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IntersectionAnalysis__SWIG_1")]
  public static extern IntPtr new_IntersectionAnalysis__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IntersectionAnalysis__SWIG_2")]
  public static extern IntPtr new_IntersectionAnalysis__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_0")]
  public static extern IntPtr new_IsoMaterial__SWIG_0(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, double jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_1")]
  public static extern IntPtr new_IsoMaterial__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_2")]
  public static extern IntPtr new_IsoMaterial__SWIG_2(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_3")]
  public static extern IntPtr new_IsoMaterial__SWIG_3(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_4")]
  public static extern IntPtr new_IsoMaterial__SWIG_4(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_5")]
  public static extern IntPtr new_IsoMaterial__SWIG_5(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_6")]
  public static extern IntPtr new_IsoMaterial__SWIG_6(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_7")]
  public static extern IntPtr new_IsoMaterial__SWIG_7(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IsoMaterial__SWIG_8")]
  public static extern IntPtr new_IsoMaterial__SWIG_8(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IterativeElementState")]
  public static extern IntPtr new_IterativeElementState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IterativePointState")]
  public static extern IntPtr new_IterativePointState(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IterativeSolver_RCIISS__SWIG_0")]
  public static extern IntPtr new_IterativeSolver_RCIISS__SWIG_0(int jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IterativeSolver_RCIISS__SWIG_1")]
  public static extern IntPtr new_IterativeSolver_RCIISS__SWIG_1(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_IterativeSolver_RCIISS__SWIG_2")]
  public static extern IntPtr new_IterativeSolver_RCIISS__SWIG_2();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LicenseInfoFloating")]
  public static extern IntPtr new_LicenseInfoFloating();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadCaseHistoryEntry")]
  public static extern IntPtr new_LoadCaseHistoryEntry(int jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadPoint__SWIG_1")]
  public static extern IntPtr new_LoadPoint__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadPoint__SWIG_2")]
  public static extern IntPtr new_LoadPoint__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadPoint__SWIG_3")]
  public static extern IntPtr new_LoadPoint__SWIG_3(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadPoint__SWIG_4")]
  public static extern IntPtr new_LoadPoint__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadPoint__SWIG_5")]
  public static extern IntPtr new_LoadPoint__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadUniformlyDistributed__SWIG_1")]
  public static extern IntPtr new_LoadUniformlyDistributed__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_LoadUniformlyDistributed__SWIG_2")]
  public static extern IntPtr new_LoadUniformlyDistributed__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Mesh__SWIG_0")]
  public static extern IntPtr new_Mesh__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Mesh__SWIG_1")]
  public static extern IntPtr new_Mesh__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Mesh__SWIG_2")]
  public static extern IntPtr new_Mesh__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelDesigner__SWIG_0")]
  public static extern IntPtr new_ModelDesigner__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelDesigner__SWIG_1")]
  public static extern IntPtr new_ModelDesigner__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelDesigner__SWIG_2")]
  public static extern IntPtr new_ModelDesigner__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelStateCollection__SWIG_0")]
  public static extern IntPtr new_ModelStateCollection__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelStateCollection__SWIG_1")]
  public static extern IntPtr new_ModelStateCollection__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelStateCollection__SWIG_2")]
  public static extern IntPtr new_ModelStateCollection__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelState__SWIG_0")]
  public static extern IntPtr new_ModelState__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelState__SWIG_1")]
  public static extern IntPtr new_ModelState__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelState__SWIG_2")]
  public static extern IntPtr new_ModelState__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ModelState__SWIG_3")]
  public static extern IntPtr new_ModelState__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_0")]
  public static extern IntPtr new_Model__SWIG_0(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_1")]
  public static extern IntPtr new_Model__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_2")]
  public static extern IntPtr new_Model__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_3")]
  public static extern IntPtr new_Model__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_4")]
  public static extern IntPtr new_Model__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Model__SWIG_5")]
  public static extern IntPtr new_Model__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_0")]
  public static extern IntPtr new_NIIVisitor__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)]bool jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_1")]
  public static extern IntPtr new_NIIVisitor__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.U1)]bool jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_2")]
  public static extern IntPtr new_NIIVisitor__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_3")]
  public static extern IntPtr new_NIIVisitor__SWIG_3(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_4")]
  public static extern IntPtr new_NIIVisitor__SWIG_4(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_5")]
  public static extern IntPtr new_NIIVisitor__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_6")]
  public static extern IntPtr new_NIIVisitor__SWIG_6(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_7")]
  public static extern IntPtr new_NIIVisitor__SWIG_7(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NIIVisitor__SWIG_8")]
  public static extern IntPtr new_NIIVisitor__SWIG_8(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTreeDupli__SWIG_0")]
  public static extern IntPtr new_NKDTreeDupli__SWIG_0(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTreeDupli__SWIG_1")]
  public static extern IntPtr new_NKDTreeDupli__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTreeDupli__SWIG_2")]
  public static extern IntPtr new_NKDTreeDupli__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTreeDupli__SWIG_3")]
  public static extern IntPtr new_NKDTreeDupli__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTree__SWIG_0")]
  public static extern IntPtr new_NKDTree__SWIG_0(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTree__SWIG_1")]
  public static extern IntPtr new_NKDTree__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTree__SWIG_2")]
  public static extern IntPtr new_NKDTree__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NKDTree__SWIG_3")]
  public static extern IntPtr new_NKDTree__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NaturalVibe__SWIG_1")]
  public static extern IntPtr new_NaturalVibe__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NaturalVibe__SWIG_2")]
  public static extern IntPtr new_NaturalVibe__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NeaerstElementDirectionStrategy")]
  public static extern IntPtr new_NeaerstElementDirectionStrategy(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NodeState__SWIG_0")]
  public static extern IntPtr new_NodeState__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NodeState__SWIG_1")]
  public static extern IntPtr new_NodeState__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_NodeState__SWIG_2")]
  public static extern IntPtr new_NodeState__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_1")]
  public static extern IntPtr new_Node__SWIG_1(double jarg1, double jarg2, double jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_2")]
  public static extern IntPtr new_Node__SWIG_2(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_3")]
  public static extern IntPtr new_Node__SWIG_3(HandleRef jarg1, int jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_4")]
  public static extern IntPtr new_Node__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_5")]
  public static extern IntPtr new_Node__SWIG_5(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Node__SWIG_6")]
  public static extern IntPtr new_Node__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_0")]
  public static extern IntPtr new_OrthoMaterial__SWIG_0(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, double jarg15, double jarg16, double jarg17, double jarg18);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_1")]
  public static extern IntPtr new_OrthoMaterial__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, double jarg15, double jarg16, double jarg17);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_10")]
  public static extern IntPtr new_OrthoMaterial__SWIG_10(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_11")]
  public static extern IntPtr new_OrthoMaterial__SWIG_11(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_12")]
  public static extern IntPtr new_OrthoMaterial__SWIG_12(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_13")]
  public static extern IntPtr new_OrthoMaterial__SWIG_13(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_14")]
  public static extern IntPtr new_OrthoMaterial__SWIG_14(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_2")]
  public static extern IntPtr new_OrthoMaterial__SWIG_2(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, double jarg15, double jarg16);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_3")]
  public static extern IntPtr new_OrthoMaterial__SWIG_3(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, double jarg15);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_4")]
  public static extern IntPtr new_OrthoMaterial__SWIG_4(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_5")]
  public static extern IntPtr new_OrthoMaterial__SWIG_5(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_6")]
  public static extern IntPtr new_OrthoMaterial__SWIG_6(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_7")]
  public static extern IntPtr new_OrthoMaterial__SWIG_7(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_8")]
  public static extern IntPtr new_OrthoMaterial__SWIG_8(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_OrthoMaterial__SWIG_9")]
  public static extern IntPtr new_OrthoMaterial__SWIG_9(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PardisoSolver")]
  public static extern IntPtr new_PardisoSolver();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_0")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_0([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_1")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_1([MarshalAs(UnmanagedType.U1)]bool jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_2")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_2();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_3")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_3(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_4")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_4(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_5")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3_Simplified__SWIG_6")]
  public static extern IntPtr new_PlasticCroSecState_EC3_Simplified__SWIG_6(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_0")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_0([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_1")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_1([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_10")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_10(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_11")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_11(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_12")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_12(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_13")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_13(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_14")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_14(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_2")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_2([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_3")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_3([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_4")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_4([MarshalAs(UnmanagedType.U1)]bool jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_5")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_5([MarshalAs(UnmanagedType.U1)]bool jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_6")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_6();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_7")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_7(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_8")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_8(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PlasticCroSecState_EC3__SWIG_9")]
  public static extern IntPtr new_PlasticCroSecState_EC3__SWIG_9(HandleRef jarg1, [MarshalAs(UnmanagedType.U1)]bool jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointCloud3d")]
  public static extern IntPtr new_PointCloud3d();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointCloud3d_Point")]
  public static extern IntPtr new_PointCloud3d_Point(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointState__SWIG_1")]
  public static extern IntPtr new_PointState__SWIG_1(double jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointState__SWIG_2")]
  public static extern IntPtr new_PointState__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointState__SWIG_3")]
  public static extern IntPtr new_PointState__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PointState__SWIG_4")]
  public static extern IntPtr new_PointState__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PolyElement__SWIG_0")]
  public static extern IntPtr new_PolyElement__SWIG_0(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PolyElement__SWIG_1")]
  public static extern IntPtr new_PolyElement__SWIG_1();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PolyElement__SWIG_2")]
  public static extern IntPtr new_PolyElement__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PolyElement__SWIG_3")]
  public static extern IntPtr new_PolyElement__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PolyElement__SWIG_4")]
  public static extern IntPtr new_PolyElement__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_PropertyTypeMismatch")]
  public static extern IntPtr new_PropertyTypeMismatch();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_1")]
  public static extern IntPtr new_ProxyStitch__SWIG_1(int jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_2")]
  public static extern IntPtr new_ProxyStitch__SWIG_2(int jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_3")]
  public static extern IntPtr new_ProxyStitch__SWIG_3(int jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_4")]
  public static extern IntPtr new_ProxyStitch__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_5")]
  public static extern IntPtr new_ProxyStitch__SWIG_5(HandleRef jarg1, int jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_6")]
  public static extern IntPtr new_ProxyStitch__SWIG_6(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ProxyStitch__SWIG_7")]
  public static extern IntPtr new_ProxyStitch__SWIG_7(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_0")]
  public static extern IntPtr new_Quaternion__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_1")]
  public static extern IntPtr new_Quaternion__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_2")]
  public static extern IntPtr new_Quaternion__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_3")]
  public static extern IntPtr new_Quaternion__SWIG_3(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_4")]
  public static extern IntPtr new_Quaternion__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Quaternion__SWIG_5")]
  public static extern IntPtr new_Quaternion__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Figueiras__SWIG_0")]
  public static extern IntPtr new_RCOptiElementShell_Figueiras__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Figueiras__SWIG_1")]
  public static extern IntPtr new_RCOptiElementShell_Figueiras__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Figueiras__SWIG_2")]
  public static extern IntPtr new_RCOptiElementShell_Figueiras__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Figueiras__SWIG_3")]
  public static extern IntPtr new_RCOptiElementShell_Figueiras__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Marti__SWIG_0")]
  public static extern IntPtr new_RCOptiElementShell_Marti__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Marti__SWIG_1")]
  public static extern IntPtr new_RCOptiElementShell_Marti__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Marti__SWIG_2")]
  public static extern IntPtr new_RCOptiElementShell_Marti__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_RCOptiElementShell_Marti__SWIG_3")]
  public static extern IntPtr new_RCOptiElementShell_Marti__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ReorderHandler_NodeInfo")]
  public static extern IntPtr new_ReorderHandler_NodeInfo();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ReorderHandler__SWIG_1")]
  public static extern IntPtr new_ReorderHandler__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ReorderHandler__SWIG_2")]
  public static extern IntPtr new_ReorderHandler__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Response__SWIG_1")]
  public static extern IntPtr new_Response__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Response__SWIG_2")]
  public static extern IntPtr new_Response__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ShellMesh__SWIG_0")]
  public static extern IntPtr new_ShellMesh__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ShellMesh__SWIG_1")]
  public static extern IntPtr new_ShellMesh__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_ShellMesh__SWIG_2")]
  public static extern IntPtr new_ShellMesh__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_SolutionInfo")]
  public static extern IntPtr new_SolutionInfo();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_0")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_1")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_2")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_2(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_3")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_3(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_4")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_4(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_5")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_5(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_6")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_6(double jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_7")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_7(double jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_8")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_8(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DCroSec__SWIG_9")]
  public static extern IntPtr new_Spring3DCroSec__SWIG_9(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DState__SWIG_1")]
  public static extern IntPtr new_Spring3DState__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DState__SWIG_2")]
  public static extern IntPtr new_Spring3DState__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3DState__SWIG_3")]
  public static extern IntPtr new_Spring3DState__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_1")]
  public static extern IntPtr new_Spring3D__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_10")]
  public static extern IntPtr new_Spring3D__SWIG_10(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_11")]
  public static extern IntPtr new_Spring3D__SWIG_11(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, HandleRef jarg9, HandleRef jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_12")]
  public static extern IntPtr new_Spring3D__SWIG_12(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, HandleRef jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_13")]
  public static extern IntPtr new_Spring3D__SWIG_13(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_14")]
  public static extern IntPtr new_Spring3D__SWIG_14(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_15")]
  public static extern IntPtr new_Spring3D__SWIG_15(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, double jarg7, double jarg8, int jarg9, HandleRef jarg10, HandleRef jarg11);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_16")]
  public static extern IntPtr new_Spring3D__SWIG_16(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, double jarg7, double jarg8, int jarg9, HandleRef jarg10);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_17")]
  public static extern IntPtr new_Spring3D__SWIG_17(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, double jarg7, double jarg8, int jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_18")]
  public static extern IntPtr new_Spring3D__SWIG_18(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_19")]
  public static extern IntPtr new_Spring3D__SWIG_19(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_2")]
  public static extern IntPtr new_Spring3D__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, HandleRef jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_20")]
  public static extern IntPtr new_Spring3D__SWIG_20(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_3")]
  public static extern IntPtr new_Spring3D__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_4")]
  public static extern IntPtr new_Spring3D__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_5")]
  public static extern IntPtr new_Spring3D__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_6")]
  public static extern IntPtr new_Spring3D__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_7")]
  public static extern IntPtr new_Spring3D__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_8")]
  public static extern IntPtr new_Spring3D__SWIG_8(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Spring3D__SWIG_9")]
  public static extern IntPtr new_Spring3D__SWIG_9(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitchV2__SWIG_1")]
  public static extern IntPtr new_StackedStitchV2__SWIG_1(int jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitchV2__SWIG_2")]
  public static extern IntPtr new_StackedStitchV2__SWIG_2(int jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitchV2__SWIG_3")]
  public static extern IntPtr new_StackedStitchV2__SWIG_3(HandleRef jarg1, int jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitchV2__SWIG_4")]
  public static extern IntPtr new_StackedStitchV2__SWIG_4(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitchV2__SWIG_5")]
  public static extern IntPtr new_StackedStitchV2__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitch__SWIG_1")]
  public static extern IntPtr new_StackedStitch__SWIG_1(int jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitch__SWIG_2")]
  public static extern IntPtr new_StackedStitch__SWIG_2(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StackedStitch__SWIG_3")]
  public static extern IntPtr new_StackedStitch__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Stitch__SWIG_1")]
  public static extern IntPtr new_Stitch__SWIG_1(int jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Stitch__SWIG_2")]
  public static extern IntPtr new_Stitch__SWIG_2(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Stitch__SWIG_3")]
  public static extern IntPtr new_Stitch__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_StressesBeam")]
  public static extern IntPtr new_StressesBeam();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_0")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_0(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_1")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_1(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_2")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_2(HandleRef jarg1, double jarg2, [MarshalAs(UnmanagedType.U1)]bool jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_3")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_3(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_4")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSecLayer__SWIG_5")]
  public static extern IntPtr new_Surface3DCroSecLayer__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_0")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_1")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, [MarshalAs(UnmanagedType.U1)]bool jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_2")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_3")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_3(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_4")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_4(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DCroSec__SWIG_5")]
  public static extern IntPtr new_Surface3DCroSec__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DResultants__SWIG_0")]
  public static extern IntPtr new_Surface3DResultants__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DResultants__SWIG_1")]
  public static extern IntPtr new_Surface3DResultants__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DSigEps__SWIG_0")]
  public static extern IntPtr new_Surface3DSigEps__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DSigEps__SWIG_1")]
  public static extern IntPtr new_Surface3DSigEps__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DState__SWIG_1")]
  public static extern IntPtr new_Surface3DState__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DState__SWIG_2")]
  public static extern IntPtr new_Surface3DState__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3DState__SWIG_3")]
  public static extern IntPtr new_Surface3DState__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3dFirstPrincipalKapa")]
  public static extern IntPtr new_Surface3dFirstPrincipalKapa(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3dFirstPrincipalStress")]
  public static extern IntPtr new_Surface3dFirstPrincipalStress(int jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3dSecondPrincipalKapa")]
  public static extern IntPtr new_Surface3dSecondPrincipalKapa(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Surface3dSecondPrincipalStress")]
  public static extern IntPtr new_Surface3dSecondPrincipalStress(int jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_SystemState")]
  public static extern IntPtr new_SystemState();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFaceInfo")]
  public static extern IntPtr new_TriFaceInfo();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFace__SWIG_1")]
  public static extern IntPtr new_TriFace__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFace__SWIG_2")]
  public static extern IntPtr new_TriFace__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFace__SWIG_3")]
  public static extern IntPtr new_TriFace__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFace__SWIG_4")]
  public static extern IntPtr new_TriFace__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriFace__SWIG_5")]
  public static extern IntPtr new_TriFace__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3DCroSecSpace")]
  public static extern IntPtr new_TriShell3DCroSecSpace();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D_CSFamily")]
  public static extern IntPtr new_TriShell3D_CSFamily();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_1")]
  public static extern IntPtr new_TriShell3D__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_2")]
  public static extern IntPtr new_TriShell3D__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_3")]
  public static extern IntPtr new_TriShell3D__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_4")]
  public static extern IntPtr new_TriShell3D__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_5")]
  public static extern IntPtr new_TriShell3D__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, HandleRef jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_6")]
  public static extern IntPtr new_TriShell3D__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_7")]
  public static extern IntPtr new_TriShell3D__SWIG_7(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3D__SWIG_8")]
  public static extern IntPtr new_TriShell3D__SWIG_8(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriShell3dLoadInfo")]
  public static extern IntPtr new_TriShell3dLoadInfo();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStreamParticle__SWIG_0")]
  public static extern IntPtr new_TriStreamParticle__SWIG_0(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStreamParticle__SWIG_1")]
  public static extern IntPtr new_TriStreamParticle__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStreamTriangle")]
  public static extern IntPtr new_TriStreamTriangle(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStreamTriangle2ndOrder")]
  public static extern IntPtr new_TriStreamTriangle2ndOrder(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStream__SWIG_0")]
  public static extern IntPtr new_TriStream__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStream__SWIG_1")]
  public static extern IntPtr new_TriStream__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStream__SWIG_2")]
  public static extern IntPtr new_TriStream__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_TriStream__SWIG_3")]
  public static extern IntPtr new_TriStream__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DCroSecSpace")]
  public static extern IntPtr new_Truss3DCroSecSpace();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DCroSec__SWIG_0")]
  public static extern IntPtr new_Truss3DCroSec__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DCroSec__SWIG_1")]
  public static extern IntPtr new_Truss3DCroSec__SWIG_1(HandleRef jarg1, double jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DCroSec__SWIG_2")]
  public static extern IntPtr new_Truss3DCroSec__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DCroSec__SWIG_3")]
  public static extern IntPtr new_Truss3DCroSec__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DLoadInfo")]
  public static extern IntPtr new_Truss3DLoadInfo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DState__SWIG_1")]
  public static extern IntPtr new_Truss3DState__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DState__SWIG_2")]
  public static extern IntPtr new_Truss3DState__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3DState__SWIG_3")]
  public static extern IntPtr new_Truss3DState__SWIG_3(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D_CSFamily")]
  public static extern IntPtr new_Truss3D_CSFamily();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_1")]
  public static extern IntPtr new_Truss3D__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_10")]
  public static extern IntPtr new_Truss3D__SWIG_10(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_11")]
  public static extern IntPtr new_Truss3D__SWIG_11(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_12")]
  public static extern IntPtr new_Truss3D__SWIG_12(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_13")]
  public static extern IntPtr new_Truss3D__SWIG_13(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_14")]
  public static extern IntPtr new_Truss3D__SWIG_14(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_2")]
  public static extern IntPtr new_Truss3D__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, double jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_3")]
  public static extern IntPtr new_Truss3D__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, double jarg6);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_4")]
  public static extern IntPtr new_Truss3D__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_5")]
  public static extern IntPtr new_Truss3D__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_6")]
  public static extern IntPtr new_Truss3D__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_7")]
  public static extern IntPtr new_Truss3D__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_8")]
  public static extern IntPtr new_Truss3D__SWIG_8(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, double jarg7, double jarg8);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Truss3D__SWIG_9")]
  public static extern IntPtr new_Truss3D__SWIG_9(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, int jarg6, double jarg7);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UnknownLoadException")]
  public static extern IntPtr new_UnknownLoadException();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilBendingBeam")]
  public static extern IntPtr new_UtilBendingBeam();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilCheckerEC3_Simple_Plastic")]
  public static extern IntPtr new_UtilCheckerEC3_Simple_Plastic(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilCheckerVisitor_EC3")]
  public static extern IntPtr new_UtilCheckerVisitor_EC3();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_0")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_1")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_2")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_3")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_4")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_4(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Elastic__SWIG_5")]
  public static extern IntPtr new_UtilChecker_EC3_Elastic__SWIG_5(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Plastic__SWIG_0")]
  public static extern IntPtr new_UtilChecker_EC3_Plastic__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Plastic__SWIG_1")]
  public static extern IntPtr new_UtilChecker_EC3_Plastic__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Plastic__SWIG_2")]
  public static extern IntPtr new_UtilChecker_EC3_Plastic__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Plastic__SWIG_3")]
  public static extern IntPtr new_UtilChecker_EC3_Plastic__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Plastic__SWIG_4")]
  public static extern IntPtr new_UtilChecker_EC3_Plastic__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Simple_Elastic__SWIG_0")]
  public static extern IntPtr new_UtilChecker_EC3_Simple_Elastic__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Simple_Elastic__SWIG_1")]
  public static extern IntPtr new_UtilChecker_EC3_Simple_Elastic__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Simple_Elastic__SWIG_2")]
  public static extern IntPtr new_UtilChecker_EC3_Simple_Elastic__SWIG_2(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Simple_Elastic__SWIG_3")]
  public static extern IntPtr new_UtilChecker_EC3_Simple_Elastic__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilChecker_EC3_Simple_Elastic__SWIG_4")]
  public static extern IntPtr new_UtilChecker_EC3_Simple_Elastic__SWIG_4(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilDetailsEC3")]
  public static extern IntPtr new_UtilDetailsEC3();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_UtilShearBeam")]
  public static extern IntPtr new_UtilShearBeam();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Vec3d__SWIG_0")]
  public static extern IntPtr new_Vec3d__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Vec3d__SWIG_1")]
  public static extern IntPtr new_Vec3d__SWIG_1(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Vec3d__SWIG_3")]
  public static extern IntPtr new_Vec3d__SWIG_3(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectBool__SWIG_0")]
  public static extern IntPtr new_VectBool__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectBool__SWIG_2")]
  public static extern IntPtr new_VectBool__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectCroSec__SWIG_0")]
  public static extern IntPtr new_VectCroSec__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectCroSec__SWIG_2")]
  public static extern IntPtr new_VectCroSec__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElemState__SWIG_0")]
  public static extern IntPtr new_VectElemState__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElemState__SWIG_2")]
  public static extern IntPtr new_VectElemState__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElemStraightLine__SWIG_0")]
  public static extern IntPtr new_VectElemStraightLine__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElemStraightLine__SWIG_2")]
  public static extern IntPtr new_VectElemStraightLine__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElem__SWIG_0")]
  public static extern IntPtr new_VectElem__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectElem__SWIG_2")]
  public static extern IntPtr new_VectElem__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectFlowPathPos__SWIG_0")]
  public static extern IntPtr new_VectFlowPathPos__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectFlowPathPos__SWIG_2")]
  public static extern IntPtr new_VectFlowPathPos__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectInt__SWIG_0")]
  public static extern IntPtr new_VectInt__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectInt__SWIG_2")]
  public static extern IntPtr new_VectInt__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectLong__SWIG_0")]
  public static extern IntPtr new_VectLong__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectLong__SWIG_2")]
  public static extern IntPtr new_VectLong__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectMaterial__SWIG_0")]
  public static extern IntPtr new_VectMaterial__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectMaterial__SWIG_2")]
  public static extern IntPtr new_VectMaterial__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectNodeState__SWIG_0")]
  public static extern IntPtr new_VectNodeState__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectNodeState__SWIG_2")]
  public static extern IntPtr new_VectNodeState__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectNode__SWIG_0")]
  public static extern IntPtr new_VectNode__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectNode__SWIG_2")]
  public static extern IntPtr new_VectNode__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectReal__SWIG_0")]
  public static extern IntPtr new_VectReal__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectReal__SWIG_2")]
  public static extern IntPtr new_VectReal__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSolutionInfo__SWIG_0")]
  public static extern IntPtr new_VectSolutionInfo__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSolutionInfo__SWIG_2")]
  public static extern IntPtr new_VectSolutionInfo__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectStrain__SWIG_0")]
  public static extern IntPtr new_VectStrain__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectStrain__SWIG_2")]
  public static extern IntPtr new_VectStrain__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSurface3DResultants__SWIG_0")]
  public static extern IntPtr new_VectSurface3DResultants__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSurface3DResultants__SWIG_2")]
  public static extern IntPtr new_VectSurface3DResultants__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSurface3DSigEps__SWIG_0")]
  public static extern IntPtr new_VectSurface3DSigEps__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectSurface3DSigEps__SWIG_2")]
  public static extern IntPtr new_VectSurface3DSigEps__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectTriShell3D__SWIG_0")]
  public static extern IntPtr new_VectTriShell3D__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectTriShell3D__SWIG_2")]
  public static extern IntPtr new_VectTriShell3D__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectVec3d__SWIG_0")]
  public static extern IntPtr new_VectVec3d__SWIG_0();

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_VectVec3d__SWIG_2")]
  public static extern IntPtr new_VectVec3d__SWIG_2(int jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_Vertex")]
  public static extern IntPtr new_Vertex(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_new_const_CSForceIterator")]
  public static extern IntPtr new_const_CSForceIterator(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_normalize")]
  public static extern IntPtr normalize(HandleRef jarg1);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_prod")]
  public static extern IntPtr prod(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_prod6")]
  public static extern IntPtr prod6(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_prod8")]
  public static extern IntPtr prod8(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_rotationMatrix")]
  public static extern IntPtr rotationMatrix(double jarg1, double jarg2, double jarg3);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_squared_distance")]
  public static extern double squared_distance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("quadaria", EntryPoint="CSharp_priletix_to_time_t")]
  public static extern IntPtr to_time_t(HandleRef jarg1);
}

}
