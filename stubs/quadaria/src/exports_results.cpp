// Replacement of the native FEM kernel (libquadaria): entry points of the analysis (Deform,
// Response), the result states (ModelState, NodeState, ElementState, PointState, CroSecStrain),
// EnergyVisitor and ReorderHandler.
#include "analysis.h"
#include "swig_glue.h"

using namespace qx;

// ---------------------------------------------------------------- analysis

QX_DELETE(Deform)
QX_FN(void*, new_Deform__SWIG_1)(void* model) {
  QX_TRY return new Deform(&ref<Model>(model, "model")); QX_CATCH(nullptr)
}
QX_FN(double, Deform_deadWeight)(void* self, int lc) {
  QX_TRY return ref<Deform>(self).deadWeight(lc); QX_CATCH(0.0)
}
QX_FN(int, Deform_nKinematicModes)(void* self) { return ref<Deform>(self).n_kinematic_modes; }
QX_FN(int, Deform_stiffness_numequ)(void* self) { return ref<Deform>(self).numequ; }

QX_DELETE(Response)
QX_FN(void*, new_Response__SWIG_1)(void* deform) {
  QX_TRY return new Response(&ref<Deform>(deform, "analysis")); QX_CATCH(nullptr)
}
// The wrappers of these two do not check for a pending exception; running out of memory is
// reported with the error code that Utils.handleError explains.
QX_FN(int, Response_updateNodalDisplacements)(void* self) {
  QX_TRY return ref<Response>(self).updateNodalDisplacements();
  } catch (const std::bad_alloc&) { return STIFF_EQNR_LIMIT;
  QX_CATCH(-1)
}
QX_FN(int, Response_updateMemberForces)(void* self) {
  QX_TRY return ref<Response>(self).updateMemberForces();
  } catch (const std::bad_alloc&) { return STIFF_EQNR_LIMIT;
  QX_CATCH(-1)
}
QX_FN(double, Response_maxDisplacement__SWIG_0)(void* self) {
  QX_TRY return ref<Response>(self).maxDisplacement(); QX_CATCH(0.0)
}
QX_FN(double, Response_maxDisplacement__SWIG_1)(void* self, int lc) {
  QX_TRY return ref<Response>(self).maxDisplacement(lc); QX_CATCH(0.0)
}

// ---------------------------------------------------------------- states

QX_UPCAST(ModelState, DeepCloneable)
QX_DELETE(ModelState)
QX_FN(void*, ModelState_nodeState)(void* self, int i) {
  QX_TRY return &ref<ModelState>(self).node(i); QX_CATCH(nullptr)
}
QX_FN(void*, ModelState_elemState)(void* self, int i) {
  QX_TRY return &ref<ModelState>(self).elem(i); QX_CATCH(nullptr)
}

QX_UPCAST(NodeState, DeepCloneable)
QX_DELETE(NodeState)
QX_FN(void*, NodeState_disp_trans_global__SWIG_0)(void* self) {
  return new Vec3d(static_cast<NodeState*>(self)->trans());
}
QX_FN(void*, NodeState_disp_rotat_global)(void* self) {
  return new Vec3d(static_cast<NodeState*>(self)->rot());
}

QX_UPCAST(ElementState, DeepCloneable)
QX_DELETE(ElementState)
QX_FN(void*, ElementState_coosys)(void* self) {
  return static_cast<DeepCloneable*>(new CooSys(static_cast<ElementState*>(self)->cs));
}
QX_FN(double, ElementState_axialNormalForce)(void* self) {
  return static_cast<ElementState*>(self)->axialNormalForce();
}

QX_UPCAST(PointState, DeepCloneable)
QX_DELETE(PointState)
QX_FN(void, PointState_scale)(void* self, double f) { static_cast<PointState*>(self)->scale(f); }
QX_FN(void, PointState_scaleDisp)(void* self, double f) { static_cast<PointState*>(self)->scaleDisp(f); }
QX_FN(void, PointState_add)(void* self, void* other) {
  QX_TRY ref<PointState>(self).add(ref<PointState>(other, "other")); QX_CATCH()
}
QX_FN(void*, PointState_pos)(void* self) { return new Vec3d(static_cast<PointState*>(self)->pos()); }
QX_FN(void*, PointState_dispTransGlobal)(void* self) { return new Vec3d(static_cast<PointState*>(self)->ut); }
QX_FN(void*, PointState_dispRotGlobal)(void* self) { return new Vec3d(static_cast<PointState*>(self)->ur); }
QX_FN(double, PointState_resDispTrans)(void* self) { return static_cast<PointState*>(self)->ut.norm(); }
QX_FN(void*, PointState_coosys)(void* self) {
  return static_cast<DeepCloneable*>(new CooSys(static_cast<PointState*>(self)->cs));
}
QX_FN(double, PointState_force__SWIG_0)(void* self, int i) {
  return i >= 0 && i < 6 ? static_cast<PointState*>(self)->f[i] : 0.0;
}

QX_DELETE(CroSecStrain)
QX_FN(void*, new_CroSecStrain__SWIG_2)(double kapa_y, double kapa_z, double eps_x) {
  CroSecStrain* c = new CroSecStrain;
  c->kapa_y = kapa_y;
  c->kapa_z = kapa_z;
  c->eps_x = eps_x;
  return c;
}
QX_FN(void*, new_CroSecStrain__SWIG_3)(void* state, double invEA, double invEIyy, double invEIzz) {
  QX_TRY const PointState& s = ref<PointState>(state, "state");
  CroSecStrain* c = new CroSecStrain;
  c->eps_x = s.f[0] * invEA;
  c->kapa_y = s.f[4] * invEIyy;
  c->kapa_z = s.f[5] * invEIzz;
  return c;
  QX_CATCH(nullptr)
}
QX_FN(double, CroSecStrain_eps_x)(void* self) { return static_cast<CroSecStrain*>(self)->eps_x; }
QX_FN(double, CroSecStrain_kapa_y)(void* self) { return static_cast<CroSecStrain*>(self)->kapa_y; }
QX_FN(double, CroSecStrain_kapa_z)(void* self) { return static_cast<CroSecStrain*>(self)->kapa_z; }
QX_FN(double, CroSecStrain_strainAt__SWIG_0)(void* self, double y, double z) {
  return static_cast<CroSecStrain*>(self)->strainAt(y, z);
}

// ---------------------------------------------------------------- visitors

QX_DELETE(ElementVisitor)
QX_UPCAST(ParallelElementVisitor, ElementVisitor)
QX_DELETE(ParallelElementVisitor)
QX_UPCAST(EnergyVisitor, ParallelElementVisitor)
QX_DELETE(EnergyVisitor)
QX_FN(void*, new_EnergyVisitor__SWIG_1)(void* model, void* state, int lc) {
  QX_TRY return new EnergyVisitor(&ref<Model>(model, "model"), lc); QX_CATCH(nullptr)
}
QX_FN(void, EnergyVisitor_visit__SWIG_0)(void* self, void* model) {
  QX_TRY ref<EnergyVisitor>(self).visit(ref<Model>(model, "model")); QX_CATCH()
}
QX_FN(double, EnergyVisitor_axialEnergy__SWIG_0)(void* self, int i) {
  return static_cast<EnergyVisitor*>(self)->axial(i);
}
QX_FN(double, EnergyVisitor_bendingEnergy__SWIG_0)(void* self, int i) {
  return static_cast<EnergyVisitor*>(self)->bending(i);
}
QX_FN(double, EnergyVisitor_elasticEnergy__SWIG_0)(void* self, int i) {
  return static_cast<EnergyVisitor*>(self)->elastic(i);
}
QX_FN(double, EnergyVisitor_elasticEnergy__SWIG_1)(void* self) {
  return static_cast<EnergyVisitor*>(self)->elastic();
}

// ---------------------------------------------------------------- connectivity

QX_DELETE(ReorderHandler)
QX_FN(void*, new_ReorderHandler__SWIG_1)(void* model) {
  QX_TRY return new ReorderHandler(&ref<Model>(model, "model")); QX_CATCH(nullptr)
}
QX_FN(void*, ReorderHandler_connectedNodes)(void* self) {
  QX_TRY const auto parts = ref<ReorderHandler>(self).connectedNodes();
  return new std::vector<int64_t>(parts.begin(), parts.end());
  QX_CATCH(nullptr)
}

// ---------------------------------------------------------------- buckling lengths

QX_DELETE(BucklingLength)
QX_FN(void*, new_BucklingLength__SWIG_1)(void* model) {
  QX_TRY return new BucklingLength(ref<Model>(model, "model")); QX_CATCH(nullptr)
}
#define QX_BKL(Name, member)                                                                   \
  QX_FN(double, BucklingLength_##Name##__SWIG_1)(void* self, int i) {                         \
    QX_TRY return ref<BucklingLength>(self).member.at(i); QX_CATCH(0.0)                        \
  }
QX_BKL(bklLengthY, y)
QX_BKL(bklLengthZ, z)
QX_BKL(bklLengthLT, lt)
QX_FN(void, BucklingLength_zeroElementBucklingLength)(void* self, int i) {
  QX_TRY ref<BucklingLength>(self).zeroElement(i); QX_CATCH()
}
