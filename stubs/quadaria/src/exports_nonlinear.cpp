// Part of the replacement of the native FEM kernel (libquadaria): entry points of the nonlinear
// solvers (DeformNonLin, DeformBisec, DynamicRelax, ArcLength), SolutionInfo, VectSolutionInfo and
// FormFinder.
#include "nonlinear.h"
#include "swig_glue.h"

using namespace qx;

namespace {
Model* model(void* p) { return &ref<Model>(p, "model"); }
}  // namespace

QX_UPCAST(DeformNonLin, Deform)
QX_DELETE(DeformNonLin)
QX_FN(bool, DeformNonLin_converged)(void* self) { return ref<DeformNonLin>(self).converged(); }
QX_FN(double, DeformNonLin_equiError)(void* self) { return ref<DeformNonLin>(self).equiError(); }
QX_FN(int, DeformNonLin_nNegEigenvalues)(void* self) {
  return ref<DeformNonLin>(self).nNegEigenvalues();
}

QX_UPCAST(DeformBisec, DeformNonLin)
QX_DELETE(DeformBisec)
QX_FN(void*, new_DeformBisec__SWIG_3)(void* m, int n_load_steps, double equi_tol,
                                      int max_equi_iter, int max_load_inc, double limit_tol,
                                      int max_limit_iter) {
  QX_TRY return new DeformBisec(model(m), n_load_steps, equi_tol, max_equi_iter, max_load_inc,
                                limit_tol, max_limit_iter);
  QX_CATCH(nullptr)
}
QX_FN(void*, DeformBisec_solutionInfo)(void* self) {
  return const_cast<std::vector<SolutionInfo>*>(&ref<DeformBisec>(self).solutionInfo());
}

QX_UPCAST(DynamicRelax, DeformBisec)
QX_DELETE(DynamicRelax)
QX_FN(void*, new_DynamicRelax__SWIG_1)(void* m, int n_load_steps, int n_load_inc,
                                       int max_equi_iter, double equi_tol, int max_limit_iter,
                                       double limit_tol, bool with_ThII, double alpha, double beta,
                                       bool use_stiffness_scaling) {
  QX_TRY return new DynamicRelax(model(m), n_load_steps, n_load_inc, max_equi_iter, equi_tol,
                                 max_limit_iter, limit_tol, with_ThII, alpha, beta,
                                 use_stiffness_scaling);
  QX_CATCH(nullptr)
}

QX_UPCAST(ArcLength, DeformNonLin)
QX_DELETE(ArcLength)
QX_FN(void*, new_ArcLength__SWIG_1)(void* m, int n_load_steps, double equi_tol, int max_equi_iter,
                                    int target_equi_iter, int max_load_inc, double init_load_fac,
                                    bool with_ThII) {
  QX_TRY return new ArcLength(model(m), n_load_steps, equi_tol, max_equi_iter, target_equi_iter,
                              max_load_inc, init_load_fac, with_ThII);
  QX_CATCH(nullptr)
}
QX_FN(void*, ArcLength_solutionInfo)(void* self) {
  return const_cast<std::vector<SolutionInfo>*>(&ref<ArcLength>(self).solutionInfo());
}

// ---------------------------------------------------------------- SolutionInfo

QX_DELETE(SolutionInfo)
#define QX_INFO_GET(T, field) \
  QX_FN(T, SolutionInfo_##field##_get)(void* self) { return ref<SolutionInfo>(self).field; }
QX_INFO_GET(double, load_fac)
QX_INFO_GET(int, load_step_ind)
QX_INFO_GET(int, n_iter)
QX_INFO_GET(double, disp_err_rel)
QX_INFO_GET(double, force_err_rel)
QX_INFO_GET(double, overall_err)

// The solvers hand out their own vector; getitem gives the caller a copy that it owns.
QX_FN(void, delete_VectSolutionInfo)(void* p) { delete static_cast<std::vector<SolutionInfo>*>(p); }
QX_FN(int, VectSolutionInfo_size)(void* self) {
  return static_cast<int>(ref<std::vector<SolutionInfo>>(self).size());
}
QX_FN(void*, VectSolutionInfo_getitem)(void* self, int i) {
  QX_TRY return new SolutionInfo(ref<std::vector<SolutionInfo>>(self).at(i)); QX_CATCH(nullptr)
}

QX_UPCAST(DeformThII, DeformNonLin)
QX_DELETE(DeformThII)
QX_FN(void*, new_DeformThII__SWIG_1)(void* m, int lc, double equi_tol, int max_equi_iter,
                                     bool nii_lt0) {
  QX_TRY return new DeformThII(model(m), lc, equi_tol, max_equi_iter, nii_lt0); QX_CATCH(nullptr)
}
QX_FN(void*, new_DeformThII__SWIG_5)(void* m) {
  QX_TRY return new DeformThII(model(m)); QX_CATCH(nullptr)
}

// ---------------------------------------------------------------- FormFinder

QX_DELETE(FormFinder)
QX_FN(void*, new_FormFinder__SWIG_0)(void* m, int n_load_inc) {
  QX_TRY return new FormFinder(model(m), n_load_inc); QX_CATCH(nullptr)
}
QX_FN(void, FormFinder_targetDeflection)(void* self, double max_def) {
  ref<FormFinder>(self).target = max_def;
}
// The deformed model is handed over: the caller's proxy keeps it as its model's FE model.
QX_FN(void*, FormFinder_findForm)(void* self) {
  QX_TRY return ref<FormFinder>(self).findForm(); QX_CATCH(nullptr)
}
QX_FN(double, FormFinder_maxTotDeflection)(void* self) {
  return ref<FormFinder>(self).maxTotDeflection();
}
QX_FN(void*, FormFinder_transformToGlobal)(void* self, void* m, int node, double x, double y,
                                           double z) {
  QX_TRY return new Vec3d(ref<FormFinder>(self).transformToGlobal(ref<Model>(m, "model"), node,
                                                                  {x, y, z}));
  QX_CATCH(nullptr)
}
