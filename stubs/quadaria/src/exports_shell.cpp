// Replacement of the native FEM kernel (libquadaria): entry points of the shells — Surface3DCroSec
// and its layers, Mesh, TriFace, TriShell3D, ShellMesh and its results (Surface3DResultants,
// Surface3DSigEps, the principal-direction strategies), and the few helpers the shell results
// and displays call: Vec3d.princ, CooSys.rotated, Node.rotation with Quaternion, the squared
// nodal displacement of a state collection and the mean displacement of an element.
// Objects handed to a model or a cross section with add() are owned by it from then on.
#include <cmath>
#include <cstdint>

#include "shell.h"
#include "swig_glue.h"

using namespace qx;

namespace {
Model& M(void* p) { return ref<Model>(p, "model"); }
ShellMesh& SM(void* p) { return ref<ShellMesh>(p, "shell mesh"); }
const std::vector<double>& VR(void* p, const char* what) {
  return ref<std::vector<double>>(p, what);
}
const std::vector<Vec3d>& VV(void* p, const char* what) {
  return ref<std::vector<Vec3d>>(p, what);
}
const Vec3d* optVec(void* p) { return static_cast<const Vec3d*>(p); }
Surface3DCroSec* shellCroSec(Model& m, int i) {
  auto* c = dynamic_cast<Surface3DCroSec*>(&m.crosec(i));
  if (!c) throw std::invalid_argument("cross section " + std::to_string(i) + " is no shell section");
  return c;
}
Surface3DCroSecLayer* newLayer(void* mat, double h, bool bending, double eccent, double direct) {
  std::unique_ptr<Surface3DCroSecLayer> l(new Surface3DCroSecLayer);
  l->mat.reset(ref<Material>(mat, "material").clone());
  l->h = h;
  l->bending = bending;
  l->eccent = eccent;
  l->direct = direct;
  return l.release();
}
TriShell3D* newShell(void* model, void* v0, void* v1, void* v2, int crosec_ind, void* x,
                     void* z) {
  Model& m = M(model);
  std::unique_ptr<TriShell3D> e(new TriShell3D(&ref<Vertex>(v0, "node_1"),
                                               &ref<Vertex>(v1, "node_2"),
                                               &ref<Vertex>(v2, "node_3"),
                                               shellCroSec(m, crosec_ind), optVec(x), optVec(z)));
  if (e->nodes.size() != 3) throw std::invalid_argument("the corners of a shell must be nodes");
  e->loads.resize(m.nlc);
  return e.release();
}
}  // namespace

// ---------------------------------------------------------------- cross sections

QX_UPCAST(Surface3DCroSecLayer, DeepCloneable)
QX_DELETE(Surface3DCroSecLayer)
QX_FN(void*, new_Surface3DCroSecLayer__SWIG_0)(void* mat, double h, bool bending, double eccent,
                                               double direct) {
  QX_TRY return newLayer(mat, h, bending, eccent, direct); QX_CATCH(nullptr)
}
QX_FN(double, Surface3DCroSecLayer_height__SWIG_0)(void* self) {
  return static_cast<Surface3DCroSecLayer*>(self)->h;
}
QX_FN(void*, Surface3DCroSecLayer_material)(void* self) {
  return static_cast<Surface3DCroSecLayer*>(self)->mat.get();
}

QX_UPCAST(Surface3DCroSec, ElementCroSec)
QX_DELETE(Surface3DCroSec)
QX_FN(void*, new_Surface3DCroSec__SWIG_0)() { return new Surface3DCroSec; }
QX_FN(void, Surface3DCroSec_addLayer)(void* self, void* layer) {
  QX_TRY ref<Surface3DCroSec>(self).layers.emplace_back(
      &ref<Surface3DCroSecLayer>(layer, "layer"));
  QX_CATCH()
}
QX_FN(int, Surface3DCroSec_numberOfLayers)(void* self) {
  return static_cast<int>(static_cast<Surface3DCroSec*>(self)->layers.size());
}
QX_FN(void*, Surface3DCroSec_layer)(void* self, int i) {
  QX_TRY return const_cast<Surface3DCroSecLayer*>(&ref<Surface3DCroSec>(self).layer(i));
  QX_CATCH(nullptr)
}
QX_FN(double, Surface3DCroSec_h__SWIG_1)(void* self) { return static_cast<Surface3DCroSec*>(self)->h(); }
QX_FN(void*, Surface3DCroSec_material__SWIG_0)(void* self) {
  return static_cast<Surface3DCroSec*>(self)->material();
}

// ---------------------------------------------------------------- faces and meshes

QX_UPCAST(TriFace, VertexSet)
QX_DELETE(TriFace)
QX_UPCAST(Mesh, DeepCloneable)
QX_DELETE(Mesh)
QX_FN(int, Mesh_numberOfFaces)(void* self) {
  return static_cast<int>(static_cast<Mesh*>(self)->faces.size());
}
QX_FN(int, Mesh_numberOfVertexes)(void* self) {
  return static_cast<int>(static_cast<Mesh*>(self)->verts.size());
}
QX_FN(void*, Mesh_face__SWIG_0)(void* self, int i) {
  QX_TRY return static_cast<VertexSet*>(ref<Mesh>(self).faces.at(i).get()); QX_CATCH(nullptr)
}
QX_FN(void*, Mesh_vertex__SWIG_0)(void* self, int i) {
  QX_TRY return ref<Mesh>(self).verts.at(i); QX_CATCH(nullptr)
}
QX_FN(int, Mesh_meshInd__SWIG_1)(void* self, int vert_id) {
  return static_cast<Mesh*>(self)->meshInd(vert_id);
}

// ---------------------------------------------------------------- TriShell3D

QX_UPCAST(TriShell3D, Element_Impl)
QX_DELETE(TriShell3D)
QX_FN(void*, new_TriShell3D__SWIG_1)(void* v0, void* v1, void* v2, void* crosec, void* x,
                                     void* z) {
  QX_TRY return new TriShell3D(&ref<Vertex>(v0, "node_1"), &ref<Vertex>(v1, "node_2"),
                               &ref<Vertex>(v2, "node_3"), static_cast<Surface3DCroSec*>(crosec),
                               optVec(x), optVec(z));
  QX_CATCH(nullptr)
}
QX_FN(void*, new_TriShell3D__SWIG_4)(void* model, void* v0, void* v1, void* v2, int crosec_ind,
                                     void* x, void* z) {
  QX_TRY return newShell(model, v0, v1, v2, crosec_ind, x, z); QX_CATCH(nullptr)
}
QX_FN(void*, TriShell3D_coosys)(void* self) {
  QX_TRY return const_cast<CooSys*>(&ref<TriShell3D>(self).coosys()); QX_CATCH(nullptr)
}
QX_FN(void*, TriShell3D_coosysDisplaced)(void* self, void* p1, void* p2, void* p3) {
  QX_TRY return new CooSys(ref<TriShell3D>(self)
                               .geometryAt(ref<Vec3d>(p1, "pos1"), ref<Vec3d>(p2, "pos2"),
                                           ref<Vec3d>(p3, "pos3"))
                               .cs);
  QX_CATCH(nullptr)
}
QX_FN(void*, TriShell3D_crosec__SWIG_0)(void* self) { return static_cast<TriShell3D*>(self)->cs; }
QX_FN(double, TriShell3D_characteristicLength)(void* self) {
  return static_cast<TriShell3D*>(self)->characteristicLength();
}
QX_FN(void*, TriShell3D_pointOnAxis__SWIG_1)(void* self, double pos) {
  return new Vec3d(static_cast<TriShell3D*>(self)->centroid());
}

namespace {
Vec3d meanDisp(void* self, const Model& m, const std::vector<double>& fac) {
  const Element& e = ref<Element>(self, "element");
  Vec3d d;
  if (!m.displacements_ready || e.nodes.empty()) return d;
  for (const Node* n : e.nodes)
    for (int lc = 0; lc < m.nlc && lc < static_cast<int>(fac.size()); ++lc)
      d += m.state(lc).nodes.at(n->ind)->trans() * fac[lc];
  return d * (1.0 / e.nodes.size());
}
}  // namespace
QX_FN(void*, Element_Impl_meanDisp__SWIG_1)(void* self, void* model) {  // all load cases
  QX_TRY const Model& m = M(model);
  return new Vec3d(meanDisp(self, m, std::vector<double>(m.nlc, 1.0)));
  QX_CATCH(nullptr)
}

// ---------------------------------------------------------------- ShellMesh

QX_UPCAST(ShellMesh, DeepCloneable)
QX_DELETE(ShellMesh)
QX_FN(void*, new_ShellMesh__SWIG_0)() { return new ShellMesh; }
QX_FN(int, ShellMesh_add__SWIG_0)(void* self, void* e) {
  QX_TRY return SM(self).add(&ref<TriShell3D>(e, "element")); QX_CATCH(-1)
}
QX_FN(int, ShellMesh_add__SWIG_1)(void* self, void* other) {
  QX_TRY return SM(self).add(SM(other)); QX_CATCH(-1)
}
QX_FN(void, ShellMesh_finalizeConstruction)(void* self) { QX_TRY SM(self).finalize(); QX_CATCH() }
QX_FN(void*, ShellMesh_mesh__SWIG_0)(void* self) { QX_TRY return &SM(self).mesh(); QX_CATCH(nullptr) }
QX_FN(int, ShellMesh_numberOfElems)(void* self) {
  return static_cast<int>(static_cast<ShellMesh*>(self)->elems.size());
}
QX_FN(void*, ShellMesh_elem__SWIG_0)(void* self, int i) {
  QX_TRY return SM(self).elems.at(i); QX_CATCH(nullptr)
}
QX_FN(int, ShellMesh_numberOfVertexes)(void* self) {
  QX_TRY return SM(self).numberOfVertexes(); QX_CATCH(0)
}
QX_FN(void*, ShellMesh_vertex__SWIG_0)(void* self, int i) {
  QX_TRY return SM(self).mesh().verts.at(i); QX_CATCH(nullptr)
}
QX_FN(int, ShellMesh_meshInd__SWIG_1)(void* self, int vert_id) {
  QX_TRY return SM(self).mesh().meshInd(vert_id); QX_CATCH(-1)
}
QX_FN(void, ShellMesh_softKilled)(void* self, bool k) { QX_TRY SM(self).softKilled(k); QX_CATCH() }

QX_FN(void*, ShellMesh_elementResultants__SWIG_1)(void* self, void* model, void* lc_fac) {
  QX_TRY return new std::vector<Surface3DResultants>(
      SM(self).elementResultants(M(model), VR(lc_fac, "lc_fac")));
  QX_CATCH(nullptr)
}
QX_FN(void*, ShellMesh_elementSigEps__SWIG_2)(void* self, void* model, double z_rel, void* lc_fac,
                                              int layer) {
  QX_TRY return new std::vector<Surface3DSigEps>(
      SM(self).elementSigEps(M(model), z_rel, VR(lc_fac, "lc_fac"), layer));
  QX_CATCH(nullptr)
}

QX_FN(void*, ShellMesh_elementScalarResult__SWIG_1)(void* self, void* model, int tag, double z,
                                                    int lc, double fac) {
  QX_TRY ShellMesh& s = SM(self);
  return new std::vector<double>(s.elementScalar(M(model), tag, z, s.factors(M(model), lc, fac), 0));
  QX_CATCH(nullptr)
}

QX_FN(void*, ShellMesh_nodalScalarResult__SWIG_3)(void* self, void* model, int tag, double z_rel,
                                                  void* lc_fac, int layer, int dist) {
  QX_TRY return new std::vector<double>(
      SM(self).nodalScalar(M(model), tag, z_rel, VR(lc_fac, "lc_fac"), layer, dist));
  QX_CATCH(nullptr)
}

QX_FN(void*, ShellMesh_nodalVectorResult)(void* self, void* model, int tag, void* lc_fac) {
  QX_TRY if (tag != TagDisplacedPosition)
    throw std::invalid_argument("nodal vector results exist for the displaced position only");
  return new std::vector<Vec3d>(SM(self).nodalDisplacedPositions(M(model), VR(lc_fac, "lc_fac")));
  QX_CATCH(nullptr)
}
QX_FN(void*, ShellMesh_nodalPrincipalResult__SWIG_1)(void* self, void* model, void* strat,
                                                     void* lc_fac) {
  QX_TRY return new std::vector<Vec3d>(SM(self).nodalPrincipal(
      M(model), ref<Surface3DVecEvalStrategy>(strat, "strategy"), VR(lc_fac, "lc_fac")));
  QX_CATCH(nullptr)
}
QX_FN(void*, ShellMesh_nodalFlowDirResult__SWIG_6)(void* self, void* model, void* dirs,
                                                   void* dir_pos, double z_rel, void* lc_fac,
                                                   double theta) {
  QX_TRY return new std::vector<Vec3d>(SM(self).nodalFlowDirections(
      M(model), VV(dirs, "flow_dirs"), VV(dir_pos, "flow_dirs_pos"), z_rel,
      VR(lc_fac, "lc_fac"), theta));
  QX_CATCH(nullptr)
}

// ---------------------------------------------------------------- the model's shell meshes

QX_FN(int, Model_add__SWIG_2)(void* self, void* mesh) {
  QX_TRY Model& m = M(self);
  ShellMesh& s = SM(mesh);
  s.finalize();
  m.shell_meshes.push_back(&s);
  return static_cast<int>(m.shell_meshes.size()) - 1;
  QX_CATCH(-1)
}
QX_FN(void*, Model_triMesh)(void* self, int i) {
  QX_TRY return M(self).shell_meshes.at(i); QX_CATCH(nullptr)
}

// ---------------------------------------------------------------- results

QX_DELETE(Surface3DResultants)
QX_FN(void*, Surface3DResultants_N)(void* self) { return new Vec3d(static_cast<Surface3DResultants*>(self)->N); }
QX_FN(void*, Surface3DResultants_M)(void* self) { return new Vec3d(static_cast<Surface3DResultants*>(self)->M); }
QX_FN(void*, Surface3DResultants_V)(void* self) { return new Vec3d(static_cast<Surface3DResultants*>(self)->V); }

QX_DELETE(Surface3DSigEps)
QX_FN(void*, Surface3DSigEps_sig_princ)(void* self) {
  return new Vec3d(principal(static_cast<Surface3DSigEps*>(self)->sig));
}
QX_FN(void*, Surface3DSigEps_eps_princ)(void* self) {
  return new Vec3d(principal(static_cast<Surface3DSigEps*>(self)->eps));
}

#define QX_RESULT_VECTOR(Name, T)                                                              \
  QX_FN(void, delete_##Name)(void* p) { delete static_cast<std::vector<T>*>(p); }             \
  QX_FN(int, Name##_size)(void* self) {                                                        \
    return static_cast<int>(static_cast<std::vector<T>*>(self)->size());                       \
  }                                                                                            \
  QX_FN(void*, Name##_getitem)(void* self, int i) {                                           \
    QX_TRY return new T(ref<std::vector<T>>(self).at(i)); QX_CATCH(nullptr)                    \
  }
QX_RESULT_VECTOR(VectSurface3DResultants, Surface3DResultants)
QX_RESULT_VECTOR(VectSurface3DSigEps, Surface3DSigEps)

QX_DELETE(Surface3DVecEvalStrategy)
#define QX_STRATEGY(T, ARGS, CALL)                                                             \
  QX_UPCAST(T, Surface3DVecEvalStrategy)                                                       \
  QX_DELETE(T)                                                                                 \
  QX_FN(void*, new_##T) ARGS { return new T CALL; }
QX_STRATEGY(Surface3dFirstPrincipalKapa, (int lc), (lc))
QX_STRATEGY(Surface3dSecondPrincipalKapa, (int lc), (lc))
QX_STRATEGY(Surface3dFirstPrincipalStress, (int lc, double z), (lc, z))
QX_STRATEGY(Surface3dSecondPrincipalStress, (int lc, double z), (lc, z))

// Principal values (first >= second) and angle of the first direction of a plane tensor.
QX_FN(void*, Vec3d_princ)(void* self) { return new Vec3d(principal(*static_cast<Vec3d*>(self))); }

// ---------------------------------------------------------------- rotations of the displays

namespace {
// Rotation by the rotation vector r (axis r, angle |r|), as a unit quaternion.
struct Quaternion : DeepCloneable {
  double w = 1, x = 0, y = 0, z = 0;
  explicit Quaternion(const Vec3d& r) {
    const double a = r.norm();
    if (a <= 0) return;
    const double s = std::sin(a / 2) / a;
    w = std::cos(a / 2);
    x = r.x * s;
    y = r.y * s;
    z = r.z * s;
  }
  Vec3d rotate(const Vec3d& v) const {  // v + 2 q x (q x v + w v)
    const Vec3d q(x, y, z), t = q.cross(v) * 2;
    return v + t * w + q.cross(t);
  }
};
}  // namespace

QX_UPCAST(Quaternion, DeepCloneable)
QX_DELETE(Quaternion)
QX_FN(void*, Quaternion_rotatedVector)(void* self, void* v) {
  QX_TRY return new Vec3d(ref<Quaternion>(self).rotate(ref<Vec3d>(v, "vector"))); QX_CATCH(nullptr)
}
// Rotation of a node as the superposition of the load cases' rotations with the given factors.
QX_FN(void*, Node_rotation)(void* self, void* model, void* facs) {
  QX_TRY const Model& m = M(model);
  const Node& n = ref<Node>(self, "node");
  const std::vector<double>& f = VR(facs, "facs");
  Vec3d r;
  if (m.displacements_ready)
    for (int lc = 0; lc < m.nlc && lc < static_cast<int>(f.size()); ++lc)
      r += m.state(lc).nodes.at(n.ind)->rot() * f[lc];
  return static_cast<DeepCloneable*>(new Quaternion(r));
  QX_CATCH(nullptr)
}
// The frame turned by a rotation vector given in the frame's own axes.
QX_FN(void*, CooSys_rotated__SWIG_1)(void* self, void* rot_local) {
  QX_TRY const CooSys& c = ref<CooSys>(self);
  const Quaternion q(c.toGlobal(ref<Vec3d>(rot_local, "rotation")));
  CooSys* r = new CooSys;
  for (int i = 0; i < 3; ++i) r->ax[i] = q.rotate(c.ax[i]);
  return static_cast<DeepCloneable*>(r);
  QX_CATCH(nullptr)
}

QX_UPCAST(ModelStateCollection, DeepCloneable)
QX_DELETE(ModelStateCollection)
QX_FN(void*, Model_statesCollection)(void* self) { return &M(self).states; }
// Square of the displacement of a node in the superposition of the load cases.
QX_FN(double, ModelStateCollection_squaredNodalDisplacement)(void* self, int node, void* lc_fac) {
  QX_TRY const auto& states = ref<ModelStateCollection>(self).lc;
  const std::vector<double>& f = VR(lc_fac, "lc_fac");
  Vec3d d;
  for (size_t lc = 0; lc < states.size() && lc < f.size(); ++lc)
    d += states[lc]->nodes.at(node)->trans() * f[lc];
  return d.dot(d);
  QX_CATCH(0.0)
}
