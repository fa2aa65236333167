// Replacement of the native FEM kernel (libquadaria): entry points of the std::vector proxies
// (VectReal, VectInt, VectBool, VectLong, VectVec3d, VectStrain, VectNode, VectElem) and of Vec3d, CooSys,
// CooSysConst, DeepCloneable, Vertex, VertexSet and Edge.
#include <cstdint>

#include "model.h"
#include "swig_glue.h"

using namespace qx;

// ---------------------------------------------------------------- std::vector proxies

QX_VECTOR(VectReal, std::vector<double>)
QX_VECTOR_GET(VectReal, std::vector<double>, double, )
QX_VECTOR_ADD(VectReal, std::vector<double>, double, )
QX_VECTOR_RESERVE(VectReal, std::vector<double>)
QX_FN(void, VectReal_setitem)(void* self, int i, double x) {
  QX_TRY ref<std::vector<double>>(self).at(i) = x; QX_CATCH()
}
QX_VECTOR(VectInt, std::vector<int>)
QX_VECTOR_GET(VectInt, std::vector<int>, int, )
QX_VECTOR_ADD(VectInt, std::vector<int>, int, )
QX_FN(void, VectInt_Insert)(void* self, int i, int x) {
  QX_TRY auto& v = ref<std::vector<int>>(self);
  if (i < 0 || i > static_cast<int>(v.size())) throw std::out_of_range("index out of range");
  v.insert(v.begin() + i, x);
  QX_CATCH()
}
QX_VECTOR(VectBool, std::vector<bool>)
QX_VECTOR_GET(VectBool, std::vector<bool>, bool, )
QX_VECTOR(VectLong, std::vector<int64_t>)
QX_VECTOR_GET(VectLong, std::vector<int64_t>, int64_t, )
QX_VECTOR(VectVec3d, std::vector<Vec3d>)
QX_VECTOR_GET(VectVec3d, std::vector<Vec3d>, void*, new Vec3d)
QX_VECTOR_ADD(VectVec3d, std::vector<Vec3d>, void*, ref<Vec3d>)
QX_VECTOR_RESERVE(VectVec3d, std::vector<Vec3d>)
QX_VECTOR(VectStrain, std::vector<CroSecStrain>)
QX_VECTOR_GET(VectStrain, std::vector<CroSecStrain>, void*, new CroSecStrain)
QX_VECTOR(VectNode, std::vector<Node*>)
QX_VECTOR_GET(VectNode, std::vector<Node*>, void*, )
QX_VECTOR(VectElem, std::vector<Element*>)
QX_VECTOR_GET(VectElem, std::vector<Element*>, void*, )
QX_VECTOR_ADD(VectElem, std::vector<Element*>, void*, static_cast<Element*>)

// ---------------------------------------------------------------- Vec3d

QX_FN(void*, new_Vec3d__SWIG_3)(double x, double y, double z) { return new Vec3d(x, y, z); }
QX_DELETE(Vec3d)
QX_FN(double, Vec3d_x__SWIG_0)(void* self) { return static_cast<Vec3d*>(self)->x; }
QX_FN(double, Vec3d_y__SWIG_0)(void* self) { return static_cast<Vec3d*>(self)->y; }
QX_FN(double, Vec3d_z__SWIG_0)(void* self) { return static_cast<Vec3d*>(self)->z; }
QX_FN(void, Vec3d_scale)(void* self, double s) {
  Vec3d& v = *static_cast<Vec3d*>(self);
  v = v * s;
}

// ---------------------------------------------------------------- coordinate systems

QX_DELETE(DeepCloneable)
QX_UPCAST(CooSys, DeepCloneable)
QX_DELETE(CooSys)
QX_FN(void*, new_CooSys__SWIG_2)(void* v0, void* v1) {
  QX_TRY return new CooSys(ref<Vec3d>(v0, "v0"), ref<Vec3d>(v1, "v1")); QX_CATCH(nullptr)
}
QX_FN(void*, CooSys_axis)(void* self, int i) {
  QX_TRY if (i < 0 || i > 2) throw std::out_of_range("axis index out of range");
  return new Vec3d(ref<CooSys>(self).ax[i]);
  QX_CATCH(nullptr)
}

QX_FN(void*, CooSysConst_getInstance)() { return &CooSysConst::instance(); }
QX_FN(void, CooSysConst_limit_parallel_set)(void* self, double v) {
  static_cast<CooSysConst*>(self)->limit_parallel = v;
}
QX_FN(void, delete_CooSysConst)(void* p) {  // the singleton is never deleted
  if (p != &CooSysConst::instance()) delete static_cast<CooSysConst*>(p);
}

// ---------------------------------------------------------------- Vertex, VertexSet, Edge

QX_UPCAST(Vertex, DeepCloneable)
QX_DELETE(Vertex)
QX_FN(void*, new_Vertex)(double x, double y, double z) { return new Vertex(Vec3d(x, y, z)); }
QX_FN(double, Vertex_x)(void* self) { return static_cast<Vertex*>(self)->p.x; }
QX_FN(double, Vertex_y)(void* self) { return static_cast<Vertex*>(self)->p.y; }
QX_FN(double, Vertex_z)(void* self) { return static_cast<Vertex*>(self)->p.z; }
QX_FN(void*, Vertex_pos__SWIG_0)(void* self) { return new Vec3d(static_cast<Vertex*>(self)->p); }
QX_FN(void, Vertex_pos__SWIG_1)(void* self, void* p) {
  QX_TRY ref<Vertex>(self).p = ref<Vec3d>(p, "position"); QX_CATCH()
}
QX_FN(int, Vertex_ind)(void* self) { return static_cast<Vertex*>(self)->ind; }
QX_FN(double, Vertex_distance)(void* self, void* other) {
  QX_TRY return (ref<Vertex>(self).p - ref<Vertex>(other, "other").p).norm(); QX_CATCH(0.0)
}
QX_FN(void, Vertex_coosys)(void* self, void* cs) {  // the vertex takes over the frame
  QX_TRY ref<Vertex>(self).cs.reset(static_cast<CooSys*>(cs)); QX_CATCH()
}
QX_FN(void*, Vertex_clone__SWIG_1)(void* self) {
  QX_TRY return static_cast<DeepCloneable*>(ref<Vertex>(self).clone()); QX_CATCH(nullptr)
}

QX_UPCAST(VertexSet, DeepCloneable)
QX_DELETE(VertexSet)
QX_FN(void*, VertexSet_vertex)(void* self, int i) {
  QX_TRY return ref<VertexSet>(self).v.at(i); QX_CATCH(nullptr)
}
QX_FN(void*, VertexSet_clone__SWIG_1)(void* self) {
  QX_TRY return static_cast<DeepCloneable*>(ref<VertexSet>(self).clone()); QX_CATCH(nullptr)
}

QX_UPCAST(Edge, VertexSet)
QX_DELETE(Edge)
QX_FN(void*, new_Edge__SWIG_1)(void* v0, void* v1, double theta) {
  QX_TRY return new Edge(&ref<Vertex>(v0, "v0"), &ref<Vertex>(v1, "v1"), theta);
  QX_CATCH(nullptr)
}
QX_FN(void, Edge_updateCooSys__SWIG_0)(void* self) {
  QX_TRY ref<Edge>(self).updateCooSys(); QX_CATCH()
}
QX_FN(void*, Edge_coosys)(void* self) { return &static_cast<Edge*>(self)->cs; }
