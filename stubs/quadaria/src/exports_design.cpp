// Replacement of the native FEM kernel (libquadaria): entry points of the cross-section design
// (CSForceCollection, ActionVisitor, UtilChecker and CroSecState with their EC3 variants and
// visitors, the detail records) and of the optimisation (CSFamily, CSOptiElement, CSOptiModel).
// Design records handed out by the visitors stay owned by them.
#include "design.h"
#include "shell.h"
#include "swig_glue.h"

using namespace qx;

namespace {
const ForceTable* forcesOf(void* cfc) { return cfc ? &static_cast<CSForceCollection*>(cfc)->table : nullptr; }
std::vector<int> ints(void* v) { return ref<std::vector<int>>(v, "load cases"); }
}  // namespace

// ---------------------------------------------------------------- sampled forces

QX_DELETE(CSForceCollection)
QX_FN(void*, new_CSForceCollection__SWIG_4)(void* model, void* lcs, int n_samples) {
  QX_TRY return new CSForceCollection(&ref<Model>(model, "model"), ints(lcs), n_samples);
  QX_CATCH(nullptr)
}
QX_FN(void, CSForceCollection_update)(void* self) {
  QX_TRY ref<CSForceCollection>(self).table.update(); QX_CATCH()
}

QX_UPCAST(ActionVisitor, ParallelElementVisitor)
QX_DELETE(ActionVisitor)
QX_FN(void*, new_ActionVisitor__SWIG_2)(void* model, void* lcs, int n_samples) {
  QX_TRY return new ActionVisitor(&ref<Model>(model, "model"), ints(lcs), n_samples);
  QX_CATCH(nullptr)
}
QX_FN(void, ActionVisitor_visit__SWIG_1)(void* self, void* elems) {
  QX_TRY ref<ActionVisitor>(self).visit(ref<std::vector<Element*>>(elems, "elements")); QX_CATCH()
}

// ---------------------------------------------------------------- detail records

#define QX_GET(C, field, T) \
  QX_FN(T, C##_##field##_get)(void* self) { return static_cast<C*>(self)->field; }

QX_DELETE(StressesBeam)
QX_GET(StressesBeam, sig_xx_max, double)
QX_GET(StressesBeam, sig_xx_min, double)
QX_GET(StressesBeam, tau_max, double)

QX_DELETE(UtilBendingBeam)
QX_GET(UtilBendingBeam, fac_N, double)
QX_GET(UtilBendingBeam, fac_My, double)
QX_GET(UtilBendingBeam, fac_Mz, double)
QX_FN(double, UtilBendingBeam_util)(void* self) { return static_cast<UtilBendingBeam*>(self)->util(); }

QX_DELETE(UtilShearBeam)
QX_GET(UtilShearBeam, fac_Vy, double)
QX_GET(UtilShearBeam, fac_Vz, double)
QX_GET(UtilShearBeam, fac_Mt, double)

QX_DELETE(UtilDetailsEC3)
QX_FN(void*, UtilDetailsEC3_bending_Y_get)(void* self) { return &static_cast<UtilDetailsEC3*>(self)->bending_Y; }
QX_FN(void*, UtilDetailsEC3_bending_Z_get)(void* self) { return &static_cast<UtilDetailsEC3*>(self)->bending_Z; }
QX_FN(void*, UtilDetailsEC3_shear_get)(void* self) { return &static_cast<UtilDetailsEC3*>(self)->shear; }
QX_FN(void*, UtilDetailsEC3_stresses_get)(void* self) { return &static_cast<UtilDetailsEC3*>(self)->stresses; }
QX_FN(double, UtilDetailsEC3_util)(void* self) { return static_cast<UtilDetailsEC3*>(self)->util(); }

QX_DELETE(CalcDetailsEC3)
QX_GET(CalcDetailsEC3, crosec_class, int)
QX_GET(CalcDetailsEC3, sample_point_ind, int)
QX_GET(CalcDetailsEC3, N_Rd, double)
QX_GET(CalcDetailsEC3, Vy_Rd, double)
QX_GET(CalcDetailsEC3, Vz_Rd, double)
QX_GET(CalcDetailsEC3, Mt_Rd, double)
QX_GET(CalcDetailsEC3, My_Rd, double)
QX_GET(CalcDetailsEC3, Mz_Rd, double)
QX_GET(CalcDetailsEC3, Mcr, double)
QX_GET(CalcDetailsEC3, Ncr_y, double)
QX_GET(CalcDetailsEC3, Ncr_z, double)
QX_GET(CalcDetailsEC3, psi_y, double)
QX_GET(CalcDetailsEC3, Cmy, double)
QX_GET(CalcDetailsEC3, Cmz, double)
QX_GET(CalcDetailsEC3, CmLT, double)
QX_GET(CalcDetailsEC3, chi_y, double)
QX_GET(CalcDetailsEC3, chi_z, double)
QX_GET(CalcDetailsEC3, chi_LT_mod, double)
QX_GET(CalcDetailsEC3, kyy, double)
QX_GET(CalcDetailsEC3, kzz, double)
QX_GET(CalcDetailsEC3, kyz, double)
QX_GET(CalcDetailsEC3, kzy, double)

// ---------------------------------------------------------------- utilisation checkers

QX_DELETE(CroSecVisitor_Element)
QX_UPCAST(UtilChecker, CroSecVisitor_Element)
QX_DELETE(UtilChecker)
QX_UPCAST(UtilChecker_EC3_Simple_Elastic, UtilChecker)
QX_DELETE(UtilChecker_EC3_Simple_Elastic)
QX_UPCAST(UtilChecker_EC3_Elastic, UtilChecker_EC3_Simple_Elastic)
QX_DELETE(UtilChecker_EC3_Elastic)
QX_UPCAST(UtilChecker_EC3_Plastic, UtilChecker_EC3_Elastic)
QX_DELETE(UtilChecker_EC3_Plastic)

QX_FN(void*, new_UtilChecker_EC3_Simple_Elastic__SWIG_1)(void* cfc, void* bkl) {
  QX_TRY return new UtilChecker_EC3_Simple_Elastic(forcesOf(cfc), static_cast<BucklingLength*>(bkl));
  QX_CATCH(nullptr)
}
QX_FN(void*, new_UtilChecker_EC3_Simple_Elastic__SWIG_2)(void* cfc) {
  QX_TRY return new UtilChecker_EC3_Simple_Elastic(forcesOf(cfc), nullptr); QX_CATCH(nullptr)
}
QX_FN(void*, new_UtilChecker_EC3_Elastic__SWIG_1)(void* cfc, void* bkl, double g0, double g1) {
  QX_TRY return new UtilChecker_EC3_Elastic(forcesOf(cfc), static_cast<BucklingLength*>(bkl), g0, g1);
  QX_CATCH(nullptr)
}
QX_FN(void*, new_UtilChecker_EC3_Plastic__SWIG_0)(void* cfc, void* bkl, double g0, double g1) {
  QX_TRY return new UtilChecker_EC3_Plastic(forcesOf(cfc), static_cast<BucklingLength*>(bkl), g0, g1);
  QX_CATCH(nullptr)
}
QX_FN(double, UtilChecker_visitForUtilization__SWIG_0)(void* self, void* elem, void* crosec) {
  QX_TRY return ref<UtilChecker>(self).visitForUtilization(ref<Element>(elem, "element"),
                                                          ref<ElementCroSec>(crosec, "cross section"));
  QX_CATCH(0.0)
}
#define QX_CHECKER_ACCEPT(C)                                                                   \
  QX_FN(void, C##_accept)(void* self, void* visitor) {                                        \
    QX_TRY ref<C>(self).accept(ref<UtilCheckerVisitor>(visitor, "visitor")); QX_CATCH()        \
  }
QX_CHECKER_ACCEPT(UtilChecker)
QX_CHECKER_ACCEPT(UtilChecker_EC3_Simple_Elastic)
QX_CHECKER_ACCEPT(UtilChecker_EC3_Elastic)

QX_DELETE(UtilCheckerVisitor)
QX_UPCAST(UtilCheckerVisitor_EC3, UtilCheckerVisitor)
QX_DELETE(UtilCheckerVisitor_EC3)
QX_FN(void*, new_UtilCheckerVisitor_EC3)() { return new UtilCheckerVisitor_EC3; }
QX_FN(void*, UtilCheckerVisitor_EC3_util_get)(void* self) { return &static_cast<UtilCheckerVisitor_EC3*>(self)->util; }
QX_FN(void*, UtilCheckerVisitor_EC3_calc_get)(void* self) { return &static_cast<UtilCheckerVisitor_EC3*>(self)->calc; }

// ---------------------------------------------------------------- cross-section states

QX_DELETE(CroSecState)
QX_UPCAST(ElasticCroSecState_EC3, CroSecState)
QX_DELETE(ElasticCroSecState_EC3)
QX_UPCAST(PlasticCroSecState_EC3, ElasticCroSecState_EC3)
QX_DELETE(PlasticCroSecState_EC3)

namespace {
std::vector<Element*> elemsOf(void* v) { return ref<std::vector<Element*>>(v, "elements"); }
}  // namespace

// eps (sqrt(235 MPa / fy)) follows from the material of the checked section.
QX_FN(void*, new_ElasticCroSecState_EC3__SWIG_7)(void* elems, bool can_buckle, double target,
                                                 double g0, double g1, double zg, double eps) {
  QX_TRY return new ElasticCroSecState_EC3(elemsOf(elems), can_buckle, target, g0, g1, zg);
  QX_CATCH(nullptr)
}
QX_FN(void*, new_ElasticCroSecState_EC3__SWIG_12)(void* elems, bool can_buckle) {
  QX_TRY return new ElasticCroSecState_EC3(elemsOf(elems), can_buckle, 1, 1, 1, 0); QX_CATCH(nullptr)
}
QX_FN(void*, new_PlasticCroSecState_EC3__SWIG_7)(void* elems, bool can_buckle, double target,
                                                 double g0, double g1, double zg, double eps) {
  QX_TRY return new PlasticCroSecState_EC3(elemsOf(elems), can_buckle, target, g0, g1, zg);
  QX_CATCH(nullptr)
}
QX_FN(double, CroSecState_utilization)(void* self, void* action, void* bkl, void* crosec) {
  QX_TRY return ref<CroSecState>(self).utilization(ref<ActionVisitor>(action, "action"),
                                                  static_cast<BucklingLength*>(bkl),
                                                  ref<ElementCroSec>(crosec, "cross section"));
  QX_CATCH(0.0)
}
QX_FN(void, CroSecState_accept)(void* self, void* visitor) {
  QX_TRY ref<CroSecState>(self).accept(ref<CroSecStateVisitor>(visitor, "visitor")); QX_CATCH()
}

QX_DELETE(CroSecStateVisitor)
QX_UPCAST(CroSecStateVisitor_EC3, CroSecStateVisitor)
QX_DELETE(CroSecStateVisitor_EC3)
QX_FN(void*, new_CroSecStateVisitor_EC3)() { return new CroSecStateVisitor_EC3; }
QX_FN(void*, CroSecStateVisitor_EC3_util_get)(void* self) { return &static_cast<CroSecStateVisitor_EC3*>(self)->util; }
QX_FN(void*, CroSecStateVisitor_EC3_calc_get)(void* self) { return &static_cast<CroSecStateVisitor_EC3*>(self)->calc; }

// ---------------------------------------------------------------- families

QX_DELETE(CSFamily)
QX_UPCAST(Beam3D_CSFamily, CSFamily)
QX_DELETE(Beam3D_CSFamily)
QX_UPCAST(TriShell3D_CSFamily, CSFamily)
QX_DELETE(TriShell3D_CSFamily)
QX_FN(void*, new_Beam3D_CSFamily)() { return new Beam3D_CSFamily; }
QX_FN(void*, new_TriShell3D_CSFamily)() { return new TriShell3D_CSFamily; }
QX_FN(void, CSFamily_add__SWIG_0)(void* self, void* crosec, int uid) {
  QX_TRY ref<CSFamily>(self).add(ref<ElementCroSec>(crosec, "cross section"), uid); QX_CATCH()
}
QX_FN(void, CSFamily_setBisectionSearchIterator)(void* self) { ref<CSFamily>(self).bisection = true; }

// ---------------------------------------------------------------- element vectors

QX_VECTOR(VectElemStraightLine, std::vector<ElementStraightLine*>)
QX_VECTOR_ADD(VectElemStraightLine, std::vector<ElementStraightLine*>, void*, static_cast<ElementStraightLine*>)
QX_VECTOR(VectTriShell3D, std::vector<TriShell3D*>)
QX_VECTOR_ADD(VectTriShell3D, std::vector<TriShell3D*>, void*, static_cast<TriShell3D*>)
QX_VECTOR_RESERVE(VectTriShell3D, std::vector<TriShell3D*>)

// ---------------------------------------------------------------- optimisation

namespace {
template <class T>
std::vector<Element*> asElements(void* v) {
  std::vector<Element*> es;
  for (T* e : ref<std::vector<T*>>(v, "elements")) es.push_back(e);
  return es;
}
CSOptiElement& unit(void* p) { return ref<CSOptiElement>(p, "optimisation element"); }
}  // namespace

QX_DELETE(CSOptiElement)
QX_UPCAST(CSOptiElement_FamilyBased, CSOptiElement)
QX_DELETE(CSOptiElement_FamilyBased)
QX_UPCAST(CSOptiElementBeam, CSOptiElement_FamilyBased)
QX_DELETE(CSOptiElementBeam)
QX_UPCAST(CSOptiElementShell, CSOptiElement_FamilyBased)
QX_DELETE(CSOptiElementShell)

QX_FN(void*, new_CSOptiElementBeam__SWIG_0)(void* elems, void* family, void* checker, double target) {
  QX_TRY return new CSOptiElementBeam(asElements<ElementStraightLine>(elems),
                                      ref<CSFamily>(family, "family"),
                                      ref<UtilChecker>(checker, "checker"), target);
  QX_CATCH(nullptr)
}
QX_FN(void*, new_CSOptiElementShell__SWIG_0)(void* elems, void* family, void* checker, double target) {
  QX_TRY return new CSOptiElementShell(asElements<TriShell3D>(elems), ref<CSFamily>(family, "family"),
                                       ref<UtilChecker>(checker, "checker"), target);
  QX_CATCH(nullptr)
}
QX_FN(bool, CSOptiElement_crosecHasChanged)(void* self) {
  QX_TRY return unit(self).crosecHasChanged(); QX_CATCH(false)
}
QX_FN(int, CSOptiElement_optiUid)(void* self) { return unit(self).uid; }
QX_FN(void*, CSOptiElement_optiCrosec)(void* self) {
  return const_cast<ElementCroSec*>(unit(self).chosen);
}
QX_FN(int, CSOptiElement_nConcreteCrushed)(void* self) { return unit(self).nConcreteCrushed(); }

QX_UPCAST(RCOptiElementShell, CSOptiElement)
QX_DELETE(RCOptiElementShell)
QX_UPCAST(RCOptiElementShell_Figueiras, RCOptiElementShell)
QX_DELETE(RCOptiElementShell_Figueiras)
QX_UPCAST(RCOptiElementShell_Marti, RCOptiElementShell_Figueiras)
QX_DELETE(RCOptiElementShell_Marti)
QX_FN(void*, new_RCOptiElementShell_Marti__SWIG_0)(void* elems, double target, double gamma_c,
                                                   double gamma_s) {
  QX_TRY return new RCOptiElementShell_Marti(asElements<TriShell3D>(elems), target, gamma_c, gamma_s);
  QX_CATCH(nullptr)
}
QX_FN(bool, RCOptiElementShell_Figueiras_initialCrossSectionIsValid)(void* self) {
  return ref<RCOptiElementShell>(self).valid;
}
QX_FN(int, RCOptiElementShell_Figueiras_nConcreteCrushed)(void* self) { return unit(self).nConcreteCrushed(); }
QX_FN(int, RCOptiElementShell_nConcreteCrushed)(void* self) { return unit(self).nConcreteCrushed(); }
QX_FN(bool, RCOptiElementShell_crosecHasChanged)(void* self) {
  QX_TRY return unit(self).crosecHasChanged(); QX_CATCH(false)
}

QX_DELETE(CSOptiModel)
QX_FN(void*, new_CSOptiModel__SWIG_0)(void* response, void* cfc, int uls, int sls, double max_deform) {
  QX_TRY return new CSOptiModel(&ref<Response>(response, "response"),
                                &ref<CSForceCollection>(cfc, "force collection").table, uls, sls,
                                max_deform);
  QX_CATCH(nullptr)
}
QX_FN(void*, new_CSOptiModel__SWIG_1)(void* response, void* cfc, int uls, int sls) {
  QX_TRY return new CSOptiModel(&ref<Response>(response, "response"),
                                &ref<CSForceCollection>(cfc, "force collection").table, uls, sls, -1);
  QX_CATCH(nullptr)
}
QX_FN(void, CSOptiModel_add)(void* self, void* elem) {
  QX_TRY ref<CSOptiModel>(self).elems.push_back(&unit(elem)); QX_CATCH()
}
// The wrapper does not check for a pending exception: failures are returned as negative codes
// (an unknown one for errors that FBERR does not name), which the caller reports.
QX_FN(int, CSOptiModel_optimize)(void* self) {
  try {
    return ref<CSOptiModel>(self).optimize();
  } catch (const std::bad_alloc&) {
    return -STIFF_EQNR_LIMIT;
  } catch (...) {
    return -100;
  }
}
