// Replacement of the native FEM kernel (libquadaria): entry points for building a model —
// Model, Node, materials, cross sections, loads, supports, eccentricities and bar elements.
// Objects handed to the model with add() (or to a node or element) are owned by it from then on.
#include "model.h"
#include "shell.h"
#include "swig_glue.h"

using namespace qx;

namespace {
Model& M(void* p) { return ref<Model>(p, "model"); }
Element& E(void* p) { return ref<Element>(p, "element"); }
ElementStraightLine& bar(void* p) {
  ElementStraightLine* b = E(p).asStraightLine();
  if (!b) throw std::invalid_argument("element is not a straight line element");
  return *b;
}
Vec3d V(void* p, const char* what) { return ref<Vec3d>(p, what); }
}  // namespace

// ---------------------------------------------------------------- Model

QX_UPCAST(Model, DeepCloneable)
QX_DELETE(Model)
QX_FN(void*, new_Model__SWIG_0)(int lc_num) { QX_TRY return new Model(lc_num); QX_CATCH(nullptr) }
QX_FN(void*, Model_deepclone)(void* self) {
  QX_TRY return static_cast<DeepCloneable*>(M(self).deepclone()); QX_CATCH(nullptr)
}
QX_FN(int, Model_lcNum__SWIG_0)(void* self) { return M(self).lcNum(); }
QX_FN(int, Model_lcNum__SWIG_1)(void* self, int n) {
  QX_TRY M(self).lcNum(n); return M(self).lcNum(); QX_CATCH(0)
}
QX_FN(void, Model_touch)(void* self) { QX_TRY M(self).touch(); QX_CATCH() }
QX_FN(bool, Model_displacementsReady__SWIG_1)(void* self) { return M(self).displacements_ready; }
QX_FN(bool, Model_memberForcesReady)(void* self) { return M(self).forces_ready; }
QX_FN(int, Model_add__SWIG_0)(void* self, void* n) {
  QX_TRY return M(self).add(static_cast<Node*>(n)); QX_CATCH(-1)
}
QX_FN(int, Model_add__SWIG_1)(void* self, void* e) {
  QX_TRY return M(self).add(static_cast<Element*>(e)); QX_CATCH(-1)
}
QX_FN(int, Model_add__SWIG_4)(void* self, void* c) {
  QX_TRY return M(self).add(static_cast<ElementCroSec*>(c)); QX_CATCH(-1)
}
QX_FN(int, Model_add__SWIG_5)(void* self, void* m) {
  QX_TRY return M(self).add(static_cast<Material*>(m)); QX_CATCH(-1)
}
QX_FN(int, Model_add__SWIG_6)(void* self, void* bc) {
  QX_TRY return M(self).add(static_cast<BoundaryCondition*>(bc)); QX_CATCH(-1)
}
QX_FN(int, Model_add__SWIG_7)(void* self, void* e) {
  QX_TRY return M(self).add(static_cast<Eccentricity*>(e)); QX_CATCH(-1)
}
QX_FN(int, Model_numberOfNodes)(void* self) { return static_cast<int>(M(self).nodes.size()); }
QX_FN(int, Model_numberOfElements)(void* self) { return static_cast<int>(M(self).elements.size()); }
QX_FN(int, Model_numberOfCroSecs)(void* self) { return static_cast<int>(M(self).crosecs.size()); }
QX_FN(int, Model_numberOfTriMeshes)(void* self) { return static_cast<int>(M(self).shell_meshes.size()); }
QX_FN(void*, Model_node)(void* self, int i) { QX_TRY return &M(self).node(i); QX_CATCH(nullptr) }
QX_FN(void*, Model_Nodes)(void* self) { return &M(self).nodes; }
QX_FN(void*, Model_element)(void* self, int i) { QX_TRY return &M(self).element(i); QX_CATCH(nullptr) }
QX_FN(void*, Model_elements)(void* self) { return &M(self).elements; }
QX_FN(void*, Model_elemCroSec)(void* self, int i) { QX_TRY return &M(self).crosec(i); QX_CATCH(nullptr) }
QX_FN(void*, Model_material)(void* self, int i) { QX_TRY return &M(self).material(i); QX_CATCH(nullptr) }
QX_FN(void*, Model_eccentricity)(void* self, int i) {
  QX_TRY return &M(self).eccentricity(i); QX_CATCH(nullptr)
}
QX_FN(void*, Model_boundaryCondition)(void* self, int i) {
  QX_TRY return &M(self).bc(i); QX_CATCH(nullptr)
}
QX_FN(void*, Model_state)(void* self, int lc) { QX_TRY return &M(self).state(lc); QX_CATCH(nullptr) }
QX_FN(void, Model_initState)(void* self) { QX_TRY M(self).initState(); QX_CATCH() }
QX_FN(void, Model_gravity__SWIG_2)(void* self, double x, double y, double z, int lc) {
  QX_TRY Model& m = M(self);
  if (lc < 0 || lc >= m.nlc) throw std::out_of_range("load case index out of range");
  m.gravity[lc] = Vec3d(x, y, z);
  m.touch();
  QX_CATCH()
}
QX_FN(double, Model_acc_gravity__SWIG_1)(void* self, double v) { return M(self).acc_gravity = v; }
QX_FN(double, Model_softKillFactor__SWIG_1)(void* self, double v) {
  M(self).touch();
  return M(self).soft_kill_factor = v;
}
QX_FN(void, Model_updatePosition__SWIG_0)(void* self, void* other, double factor, int lc) {
  QX_TRY M(self).updatePosition(M(other), factor, lc); QX_CATCH()
}

// ---------------------------------------------------------------- Node

QX_UPCAST(Node, Vertex)
QX_DELETE(Node)
QX_FN(void*, new_Node__SWIG_1)(double x, double y, double z, int lc_num) {
  return new Node(Vec3d(x, y, z), lc_num);
}
QX_FN(void, Node_add__SWIG_0)(void* self, void* load, int lc) {
  QX_TRY ref<Node>(self).addLoad(lc, &ref<LoadPoint>(load, "load")); QX_CATCH()
}
QX_FN(void*, Node_clone__SWIG_1)(void* self) {
  QX_TRY return static_cast<DeepCloneable*>(ref<Node>(self).clone()); QX_CATCH(nullptr)
}
QX_FN(double, Node_mass__SWIG_1)(void* self, double m) { return ref<Node>(self).mass = m; }

// ---------------------------------------------------------------- materials

QX_UPCAST(Material, DeepCloneable)
QX_DELETE(Material)
QX_FN(double, Material_alphaT__SWIG_1)(void* self) { return static_cast<Material*>(self)->alphaT(); }
QX_FN(double, Material_gamma)(void* self) { return static_cast<Material*>(self)->gamma(); }

QX_UPCAST(IsoMaterial, Material)
QX_DELETE(IsoMaterial)
QX_FN(void*, new_IsoMaterial__SWIG_0)(double E, double Gip, double Gtr, double gamma, double ft,
                                      double fc, int yield, double eps, double alphaT) {
  return new IsoMaterial(E, Gip, Gtr, gamma, ft, fc, yield, eps, alphaT);
}
QX_FN(double, IsoMaterial_alphaT__SWIG_1)(void* self) { return static_cast<IsoMaterial*>(self)->alphaT(); }
QX_FN(double, IsoMaterial_gamma)(void* self) { return static_cast<IsoMaterial*>(self)->gamma(); }

QX_UPCAST(OrthoMaterial, Material)
QX_DELETE(OrthoMaterial)
QX_FN(void*, new_OrthoMaterial__SWIG_0)(double E1, double E2, double Gip, double nue, double Gtr1,
                                        double Gtr2, double gamma, double ft1, double ft2,
                                        double fc1, double fc2, double t12, double f12, int yield,
                                        double eps1, double eps2, double alphaT1, double alphaT2) {
  OrthoMaterial* m = new OrthoMaterial;
  *m = OrthoMaterial{};
  m->E1 = E1; m->E2 = E2; m->Gip = Gip; m->nue = nue; m->Gtr1 = Gtr1; m->Gtr2 = Gtr2;
  m->gamma_ = gamma; m->ft1 = ft1; m->ft2 = ft2; m->fc1 = fc1; m->fc2 = fc2; m->t12 = t12;
  m->f12 = f12; m->yield_ = yield; m->eps1 = eps1; m->eps2 = eps2; m->alphaT1 = alphaT1;
  m->alphaT2 = alphaT2;
  return m;
}
QX_FN(double, OrthoMaterial_alphaT__SWIG_1)(void* self) { return static_cast<OrthoMaterial*>(self)->alphaT(); }
QX_FN(double, OrthoMaterial_gamma)(void* self) { return static_cast<OrthoMaterial*>(self)->gamma(); }

// ---------------------------------------------------------------- cross sections

QX_UPCAST(ElementCroSec, DeepCloneable)
QX_DELETE(ElementCroSec)
QX_FN(void*, ElementCroSec_material)(void* self) { return ref<ElementCroSec>(self).material(); }
QX_FN(void*, ElementCroSec_eccentricity__SWIG_1)(void* self, void* ecc) {
  QX_TRY ElementCroSec& c = ref<ElementCroSec>(self);
  c.ecc = V(ecc, "eccentricity");
  return new Vec3d(c.ecc);
  QX_CATCH(nullptr)
}
QX_FN(void, ElementCroSec_family_set)(void* self, int f) { ref<ElementCroSec>(self).family = f; }
QX_FN(int, ElementCroSec_ind__SWIG_0)(void* self, int i) { return ref<ElementCroSec>(self).ind = i; }
QX_FN(void*, ElementCroSec_asSurface3DCroSec)(void* self) {
  return dynamic_cast<Surface3DCroSec*>(static_cast<ElementCroSec*>(self));
}

QX_UPCAST(Truss3DCroSec, ElementCroSec)
QX_DELETE(Truss3DCroSec)
QX_FN(void*, Truss3DCroSec_material__SWIG_0)(void* self) {
  return static_cast<Truss3DCroSec*>(self)->material();
}
QX_UPCAST(Beam3DCroSecYZSymm, Truss3DCroSec)
QX_DELETE(Beam3DCroSecYZSymm)
QX_UPCAST(Beam3DCroSecZSymm, Beam3DCroSecYZSymm)
QX_DELETE(Beam3DCroSecZSymm)
QX_UPCAST(Beam3DCroSec_I, Beam3DCroSecZSymm)
QX_DELETE(Beam3DCroSec_I)
QX_UPCAST(Beam3DCroSec_RHS, Beam3DCroSec_I)
QX_DELETE(Beam3DCroSec_RHS)
QX_UPCAST(Beam3DCroSec_CHS, Beam3DCroSecYZSymm)
QX_DELETE(Beam3DCroSec_CHS)

namespace {
// Section values common to the beam sections, in the order of the wrappers' constructors.
void setBeamValues(Beam3DCroSecYZSymm& c, void* mat, double A, double Iyy, double Izz, double Ipp,
                   double ky, double kz, int group, double Wely_min, double Wely_max, double iy,
                   double Welz, double iz, double alpha_y, double alpha_z, double Wply,
                   double Wplz, double Wt, double Ay, double Az, double Cw, double alpha_LT) {
  c.mat = &ref<Material>(mat, "material");
  c.A = A; c.Iyy = Iyy; c.Izz = Izz; c.Ipp = Ipp; c.ky = ky; c.kz = kz; c.family = group;
  c.Wely_min = Wely_min; c.Wely_max = Wely_max; c.iy = iy; c.Welz = Welz; c.iz = iz;
  c.alpha_y = alpha_y; c.alpha_z = alpha_z; c.Wply = Wply; c.Wplz = Wplz; c.Wt = Wt;
  c.Ay = Ay; c.Az = Az; c.Cw = Cw; c.alpha_LT = alpha_LT;
}

template <class T>
T* newIShaped(void* mat, double h, double w_thick, double u_width, double u_thick, double l_width,
              double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp,
              double ky, double kz, int group, double Wely_min, double Wely_max, double iy,
              double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz,
              double Wt, double Ay, double Az, double Cw, double alpha_LT) {
  std::unique_ptr<T> c(new T);
  setBeamValues(*c, mat, A, Iyy, Izz, Ipp, ky, kz, group, Wely_min, Wely_max, iy, Welz, iz,
                alpha_y, alpha_z, Wply, Wplz, Wt, Ay, Az, Cw, alpha_LT);
  c->h = h; c->w_thick = w_thick; c->u_width = u_width; c->u_thick = u_thick;
  c->l_width = l_width; c->l_thick = l_thick; c->zs = zs; c->r = r;
  return c.release();
}
}  // namespace

QX_FN(void*, new_Beam3DCroSecZSymm__SWIG_1)(void* mat, double A, double Iyy, double Izz,
                                            double Ipp, double ky, double kz, int group,
                                            double Wely_min, double Wely_max, double iy,
                                            double Welz, double iz, double alpha_y, double alpha_z,
                                            double Wply, double Wplz, double Wt, double Ay,
                                            double Az, double Cw, double alpha_LT, double zg) {
  QX_TRY std::unique_ptr<Beam3DCroSecZSymm> c(new Beam3DCroSecZSymm);
  setBeamValues(*c, mat, A, Iyy, Izz, Ipp, ky, kz, group, Wely_min, Wely_max, iy, Welz, iz,
                alpha_y, alpha_z, Wply, Wplz, Wt, Ay, Az, Cw, alpha_LT);
  c->zg = zg;
  return c.release();
  QX_CATCH(nullptr)
}

#define QX_I_SHAPED_CTOR(name, T)                                                              \
  QX_FN(void*, name)(void* mat, double h, double w_thick, double u_width, double u_thick,       \
                     double l_width, double l_thick, double zs, double r, double A, double Iyy, \
                     double Izz, double Ipp, double ky, double kz, int group, double Wely_min,  \
                     double Wely_max, double iy, double Welz, double iz, double alpha_y,        \
                     double alpha_z, double Wply, double Wplz, double Wt, double Ay, double Az, \
                     double Cw, double alpha_LT) {                                              \
    QX_TRY return newIShaped<T>(mat, h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, \
                                Iyy, Izz, Ipp, ky, kz, group, Wely_min, Wely_max, iy, Welz, iz, \
                                alpha_y, alpha_z, Wply, Wplz, Wt, Ay, Az, Cw, alpha_LT);       \
    QX_CATCH(nullptr)                                                                          \
  }
QX_I_SHAPED_CTOR(new_Beam3DCroSec_I, Beam3DCroSec_I)
QX_I_SHAPED_CTOR(new_Beam3DCroSec_RHS__SWIG_1, Beam3DCroSec_RHS)

QX_FN(void*, new_Beam3DCroSec_CHS__SWIG_1)(void* mat, double d, double t, double A, double Iyy,
                                           double Izz, double Ipp, double ky, double kz, int group,
                                           double Wely, double iy, double Welz, double iz,
                                           double alpha_y, double alpha_z, double Wply,
                                           double Wplz, double Wt, double Ay, double Az, double Cw,
                                           double alpha_LT) {
  QX_TRY std::unique_ptr<Beam3DCroSec_CHS> c(new Beam3DCroSec_CHS);
  setBeamValues(*c, mat, A, Iyy, Izz, Ipp, ky, kz, group, Wely, Wely, iy, Welz, iz, alpha_y,
                alpha_z, Wply, Wplz, Wt, Ay, Az, Cw, alpha_LT);
  c->d = d;
  c->t = t;
  return c.release();
  QX_CATCH(nullptr)
}

QX_UPCAST(Spring3DCroSec, ElementCroSec)
QX_DELETE(Spring3DCroSec)
QX_FN(void*, new_Spring3DCroSec__SWIG_2)(double ctx, double cty, double ctz, double crx,
                                         double cry, double crz) {
  Spring3DCroSec* c = new Spring3DCroSec;
  const double v[6] = {ctx, cty, ctz, crx, cry, crz};
  for (int i = 0; i < 6; ++i) c->c[i] = v[i];
  return c;
}
QX_FN(void*, Spring3DCroSec_material__SWIG_0)(void* self) { return nullptr; }

// ---------------------------------------------------------------- loads, supports, offsets

QX_UPCAST(Load, DeepCloneable)
QX_DELETE(Load)
QX_UPCAST(LoadPoint, Load)
QX_DELETE(LoadPoint)
QX_FN(void*, new_LoadPoint__SWIG_1)(void* f, void* m, int orient) {
  QX_TRY std::unique_ptr<LoadPoint> l(new LoadPoint);
  l->f = V(f, "force");
  l->m = V(m, "moment");
  l->orient = orient;
  return l.release();
  QX_CATCH(nullptr)
}
QX_UPCAST(LoadUniformlyDistributed, Load)
QX_DELETE(LoadUniformlyDistributed)
QX_FN(void*, new_LoadUniformlyDistributed__SWIG_1)(void* q, int orient) {
  QX_TRY std::unique_ptr<LoadUniformlyDistributed> l(new LoadUniformlyDistributed);
  l->q = V(q, "load");
  l->orient = orient;
  return l.release();
  QX_CATCH(nullptr)
}
QX_UPCAST(InitialStrain, Load)
QX_DELETE(InitialStrain)
QX_FN(void*, new_InitialStrain__SWIG_2)(double eps0, void* kapa0) {
  QX_TRY std::unique_ptr<InitialStrain> l(new InitialStrain);
  l->eps0 = Vec3d(eps0, 0, 0);
  l->kapa0 = V(kapa0, "kapa0");
  return l.release();
  QX_CATCH(nullptr)
}
QX_FN(void*, new_InitialStrain__SWIG_3)(void* eps0, void* kapa0) {
  QX_TRY std::unique_ptr<InitialStrain> l(new InitialStrain);
  l->eps0 = V(eps0, "eps0");
  l->kapa0 = V(kapa0, "kapa0");
  return l.release();
  QX_CATCH(nullptr)
}
QX_UPCAST(GeometricImperfection, Load)
QX_DELETE(GeometricImperfection)
QX_FN(void*, new_GeometricImperfection__SWIG_2)(void* psi0, void* kapa0) {
  QX_TRY std::unique_ptr<GeometricImperfection> l(new GeometricImperfection);
  l->psi0 = V(psi0, "psi0");
  l->kapa0 = V(kapa0, "kapa0");
  return l.release();
  QX_CATCH(nullptr)
}

QX_UPCAST(BoundaryCondition, DeepCloneable)
QX_DELETE(BoundaryCondition)
QX_FN(void*, new_BoundaryCondition__SWIG_1)(int node, int dof, int type, double val, int lc) {
  BoundaryCondition* bc = new BoundaryCondition;
  bc->node = node;
  bc->dof = dof;
  bc->type = type;
  bc->val = val;
  bc->lc = lc;
  return bc;
}
QX_FN(bool, BoundaryCondition_isActive)(void* self) { return ref<BoundaryCondition>(self).active; }
QX_FN(double, BoundaryCondition_reaction__SWIG_0)(void* self, int lc) {
  QX_TRY const auto& r = ref<BoundaryCondition>(self).reactions;
  return lc >= 0 && lc < static_cast<int>(r.size()) ? r[lc] : 0.0;
  QX_CATCH(0.0)
}

QX_UPCAST(Eccentricity, DeepCloneable)
QX_DELETE(Eccentricity)
QX_FN(void*, new_Eccentricity__SWIG_0)(double xg, double yg, double zg, double xl, double yl,
                                       double zl) {
  Eccentricity* e = new Eccentricity;
  e->glo = Vec3d(xg, yg, zg);
  e->loc = Vec3d(xl, yl, zl);
  return e;
}

// ---------------------------------------------------------------- elements

QX_UPCAST(Element, DeepCloneable)
QX_DELETE(Element)
QX_UPCAST(Element_Impl, Element)
QX_DELETE(Element_Impl)
QX_UPCAST(ElementStraightLine, Element_Impl)
QX_DELETE(ElementStraightLine)
QX_UPCAST(Beam3D, ElementStraightLine)
QX_DELETE(Beam3D)
QX_UPCAST(Truss3D, ElementStraightLine)
QX_DELETE(Truss3D)
QX_UPCAST(Spring3D, ElementStraightLine)
QX_DELETE(Spring3D)

namespace {
template <class T>
T* crosecOf(Model& m, int i) {
  T* c = dynamic_cast<T*>(&m.crosec(i));
  if (!c) throw std::invalid_argument("cross section " + std::to_string(i) + " does not fit the element");
  return c;
}
Node* nodeOf(void* vertex, const char* what) {
  Node* n = dynamic_cast<Node*>(&ref<Vertex>(vertex, what));
  if (!n) throw std::invalid_argument(std::string(what) + " is not a node");
  return n;
}
void initBar(ElementStraightLine& e, void* ni, void* nk, double theta, int lc_num) {
  e.nodes = {nodeOf(ni, "node_i"), nodeOf(nk, "node_k")};
  e.theta = theta;
  e.loads.resize(lc_num > 0 ? lc_num : 1);
}
}  // namespace

QX_FN(void*, new_Beam3D__SWIG_9)(void* model, void* ni, void* nk, int crosec_ind, double theta,
                                 int lc_num, void* ecc_i, void* ecc_k, double bkl_y, double bkl_z,
                                 double bkl_lt) {
  QX_TRY std::unique_ptr<Beam3D> e(new Beam3D);
  initBar(*e, ni, nk, theta, lc_num);
  e->cs = crosecOf<Beam3DCroSecYZSymm>(M(model), crosec_ind);
  e->ecc_i = static_cast<Eccentricity*>(ecc_i);
  e->ecc_k = static_cast<Eccentricity*>(ecc_k);
  e->bkl_y = bkl_y;
  e->bkl_z = bkl_z;
  e->bkl_lt = bkl_lt;
  return e.release();
  QX_CATCH(nullptr)
}
QX_FN(void*, new_Truss3D__SWIG_7)(void* model, void* ni, void* nk, int crosec_ind, double theta,
                                  int lc_num, double bkl_y, double bkl_z, double bkl_lt) {
  QX_TRY std::unique_ptr<Truss3D> e(new Truss3D);
  initBar(*e, ni, nk, theta, lc_num);
  e->cs = crosecOf<Truss3DCroSec>(M(model), crosec_ind);
  e->bkl_y = bkl_y;
  e->bkl_z = bkl_z;
  e->bkl_lt = bkl_lt;
  return e.release();
  QX_CATCH(nullptr)
}
QX_FN(void*, new_Spring3D__SWIG_14)(void* ni, void* nk, void* props, double dx, double dy,
                                    double dz, double theta) {
  QX_TRY std::unique_ptr<Spring3D> e(new Spring3D);
  initBar(*e, ni, nk, theta, 1);
  e->cs = &ref<Spring3DCroSec>(props, "props");
  e->dir = Vec3d(dx, dy, dz);
  return e.release();
  QX_CATCH(nullptr)
}
QX_FN(void*, new_Spring3D__SWIG_18)(void* model, void* ni, void* nk, int props_ind, double dx,
                                    double dy, double dz, double theta) {
  QX_TRY std::unique_ptr<Spring3D> e(new Spring3D);
  initBar(*e, ni, nk, theta, M(model).nlc);
  e->cs = crosecOf<Spring3DCroSec>(M(model), props_ind);
  e->dir = Vec3d(dx, dy, dz);
  return e.release();
  QX_CATCH(nullptr)
}

QX_FN(void*, Beam3D_crosec__SWIG_0)(void* self) {
  return static_cast<Beam3DCroSecYZSymm*>(ref<Beam3D>(self).cs);
}
QX_FN(void*, Truss3D_crosec__SWIG_0)(void* self) {
  return static_cast<Truss3DCroSec*>(ref<Truss3D>(self).cs);
}
QX_FN(void*, Spring3D_crosec__SWIG_0)(void* self) {
  return static_cast<Spring3DCroSec*>(ref<Spring3D>(self).cs);
}

// The methods of Element, Element_Impl and ElementStraightLine (and the overrides that the
// wrappers of Beam3D, Truss3D and Spring3D call) all dispatch to the same C++ members. The
// pointer is always the address of the element, whatever proxy class passes it.
#define QX_ELEMENT_METHODS(C)                                                                  \
  QX_FN(int, C##_nNodes)(void* self) { return static_cast<int>(E(self).nodes.size()); }        \
  QX_FN(void*, C##_node)(void* self, int i) { QX_TRY return E(self).nodes.at(i); QX_CATCH(nullptr) } \
  QX_FN(void, C##_add)(void* self, int lc, void* load) {                                      \
    QX_TRY E(self).addLoad(lc, &ref<Load>(load, "load")); QX_CATCH()                           \
  }                                                                                            \
  QX_FN(int, C##_id_num__SWIG_0)(void* self, int id) { return E(self).id_num = id; }          \
  QX_FN(int, C##_id_num__SWIG_1)(void* self) { return E(self).id_num; }                       \
  QX_FN(int, C##_ind__SWIG_1)(void* self) { return E(self).ind; }                             \
  QX_FN(bool, C##_isActive)(void* self) { return E(self).active; }                            \
  QX_FN(void, C##_setActive)(void* self) { E(self).active = true; }                           \
  QX_FN(void, C##_setInactive)(void* self) { E(self).active = false; }                        \
  QX_FN(void, C##_softKilled__SWIG_0)(void* self, bool k) { E(self).soft_killed = k; }        \
  QX_FN(bool, C##_softKilled__SWIG_1)(void* self) { return E(self).soft_killed; }             \
  QX_FN(int, C##_splitElemInd__SWIG_0)(void* self) { return E(self).split_next; }             \
  QX_FN(double, C##_SWIG_NII_value)(void* self) { return E(self).nII; }                       \
  QX_FN(void*, C##_asElementStraightLine)(void* self) { return E(self).asStraightLine(); }     \
  QX_FN(void*, C##_asTriShell3D)(void* self) { return dynamic_cast<TriShell3D*>(&E(self)); }

QX_ELEMENT_METHODS(Element)
QX_ELEMENT_METHODS(Element_Impl)

QX_FN(void*, Element_crosec__SWIG_0)(void* self) { return E(self).crosec(); }
QX_FN(void, Element_Impl_nII_initial__SWIG_0)(void* self, double n) { E(self).nII = n; }
QX_FN(void, Element_Impl_nII_initial__SWIG_1)(void* self, void* v) {
  QX_TRY const auto& n = ref<std::vector<double>>(v, "nII");
  E(self).nII = n.empty() ? 0.0 : n[0];
  QX_CATCH()
}

#define QX_BAR_METHODS(C)                                                                      \
  QX_FN(void*, C##_coosys)(void* self) { QX_TRY return const_cast<CooSys*>(&E(self).coosys()); QX_CATCH(nullptr) } \
  QX_FN(double, C##_characteristicLength)(void* self) {                                       \
    QX_TRY return E(self).characteristicLength(); QX_CATCH(0.0)                                \
  }                                                                                            \
  QX_FN(void*, C##_pointOnAxis__SWIG_1)(void* self, double pos) {                             \
    QX_TRY return new Vec3d(E(self).pointOnAxis(pos)); QX_CATCH(nullptr)                       \
  }                                                                                            \
  QX_FN(void*, C##_interiorState)(void* self, void* model, int lc, double pos) {              \
    QX_TRY return static_cast<DeepCloneable*>(bar(self).interiorState(M(model), lc, pos));    \
    QX_CATCH(nullptr)                                                                          \
  }

QX_BAR_METHODS(Element)
QX_BAR_METHODS(ElementStraightLine)
QX_FN(void*, Spring3D_interiorState)(void* self, void* model, int lc, double pos) {
  QX_TRY return static_cast<DeepCloneable*>(bar(self).interiorState(M(model), lc, pos));
  QX_CATCH(nullptr)
}
QX_FN(void*, Spring3D_pointOnAxis__SWIG_1)(void* self, double pos) {
  QX_TRY return new Vec3d(E(self).pointOnAxis(pos)); QX_CATCH(nullptr)
}

#define QX_STRAINS(C)                                                                          \
  QX_FN(void*, C##_strainsOnAxis)(void* self, void* model, int n, int lc) {                   \
    QX_TRY return new std::vector<CroSecStrain>(bar(self).strainsOnAxis(M(model), n, lc));     \
    QX_CATCH(nullptr)                                                                          \
  }
QX_STRAINS(Element)
QX_STRAINS(Element_Impl)
QX_STRAINS(ElementStraightLine)

// Local end forces (N, Vy, Vz, Mt, My, Mz) that node node_ind (0 or 1) exerts on the element.
#define QX_LOCAL_FORCES(C)                                                                     \
  QX_FN(void*, C##_SWIG_localForceState)(void* self, void* model, int lc, int node_ind) {      \
    QX_TRY if (node_ind < 0 || node_ind > 1) throw std::out_of_range("node index out of range"); \
    ElementStraightLine& b = bar(self);                                                        \
    const auto g = b.geometry();                                                               \
    const Vec12 s = b.endForces(M(model), lc, g, b.localDisplacements(M(model), lc, g));       \
    return new std::vector<double>(s.data() + 6 * node_ind, s.data() + 6 * node_ind + 6);      \
    QX_CATCH(nullptr)                                                                          \
  }
QX_LOCAL_FORCES(Element)
QX_LOCAL_FORCES(Element_Impl)
