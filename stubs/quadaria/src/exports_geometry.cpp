// Replacement of the native FEM kernel (libquadaria): entry points of the std::vector proxies
// (VectReal, VectInt, VectLong, VectVec3d, VectStrain, VectNode, VectElem) and of Vec3d, CooSys,
// CooSysConst, DeepCloneable, Vertex, VertexSet and Edge.
#include <cstdint>

#include "model.h"
#include "swig_glue.h"

using namespace qx;

// ---------------------------------------------------------------- std::vector proxies

#define QX_VECTOR_COMMON(Name, V)                                                              \
  QX_FN(void*, new_##Name##__SWIG_0)() { return new V(); }                                    \
  QX_FN(void*, new_##Name##__SWIG_2)(int capacity) {                                          \
    QX_TRY if (capacity < 0) throw std::out_of_range("negative capacity");                    \
    V* v = new V();                                                                            \
    v->reserve(capacity);                                                                      \
    return v;                                                                                  \
    QX_CATCH(nullptr)                                                                          \
  }                                                                                            \
  QX_FN(void, delete_##Name)(void* p) { delete static_cast<V*>(p); }                          \
  QX_FN(int, Name##_size)(void* self) { return static_cast<int>(static_cast<V*>(self)->size()); }

namespace {
template <class V>
void checkInsert(const V& v, int i) {
  if (i < 0 || i > static_cast<int>(v.size())) throw std::out_of_range("index out of range");
}
}  // namespace

// Vectors of numbers: elements passed and returned by value.
#define QX_NUMBER_VECTOR(Name, T)                                                              \
  QX_VECTOR_COMMON(Name, std::vector<T>)                                                       \
  QX_FN(void, Name##_Add)(void* self, T x) {                                                  \
    QX_TRY ref<std::vector<T>>(self).push_back(x); QX_CATCH()                                  \
  }                                                                                            \
  QX_FN(T, Name##_getitem)(void* self, int i) {                                               \
    QX_TRY return ref<std::vector<T>>(self).at(i); QX_CATCH(T())                               \
  }                                                                                            \
  QX_FN(void, Name##_setitem)(void* self, int i, T x) {                                       \
    QX_TRY ref<std::vector<T>>(self).at(i) = x; QX_CATCH()                                     \
  }                                                                                            \
  QX_FN(void, Name##_Insert)(void* self, int i, T x) {                                        \
    QX_TRY auto& v = ref<std::vector<T>>(self);                                                \
    checkInsert(v, i);                                                                         \
    v.insert(v.begin() + i, x);                                                                \
    QX_CATCH()                                                                                 \
  }

// Vectors of value classes: elements are copied in; getitem hands out a new copy.
#define QX_VALUE_VECTOR(Name, T)                                                               \
  QX_VECTOR_COMMON(Name, std::vector<T>)                                                       \
  QX_FN(void, Name##_Add)(void* self, void* x) {                                              \
    QX_TRY ref<std::vector<T>>(self).push_back(ref<T>(x)); QX_CATCH()                          \
  }                                                                                            \
  QX_FN(void*, Name##_getitem)(void* self, int i) {                                           \
    QX_TRY return new T(ref<std::vector<T>>(self).at(i)); QX_CATCH(nullptr)                    \
  }                                                                                            \
  QX_FN(void, Name##_setitem)(void* self, int i, void* x) {                                   \
    QX_TRY ref<std::vector<T>>(self).at(i) = ref<T>(x); QX_CATCH()                             \
  }                                                                                            \
  QX_FN(void, Name##_Insert)(void* self, int i, void* x) {                                    \
    QX_TRY auto& v = ref<std::vector<T>>(self);                                                \
    checkInsert(v, i);                                                                         \
    v.insert(v.begin() + i, ref<T>(x));                                                        \
    QX_CATCH()                                                                                 \
  }

// Vectors of object pointers: the pointers are stored, getitem does not hand out ownership.
#define QX_POINTER_VECTOR(Name, T)                                                             \
  QX_VECTOR_COMMON(Name, std::vector<T*>)                                                      \
  QX_FN(void, Name##_Add)(void* self, void* x) {                                              \
    QX_TRY ref<std::vector<T*>>(self).push_back(static_cast<T*>(x)); QX_CATCH()                \
  }                                                                                            \
  QX_FN(void*, Name##_getitem)(void* self, int i) {                                           \
    QX_TRY return ref<std::vector<T*>>(self).at(i); QX_CATCH(nullptr)                          \
  }                                                                                            \
  QX_FN(void, Name##_setitem)(void* self, int i, void* x) {                                   \
    QX_TRY ref<std::vector<T*>>(self).at(i) = static_cast<T*>(x); QX_CATCH()                   \
  }                                                                                            \
  QX_FN(void, Name##_Insert)(void* self, int i, void* x) {                                    \
    QX_TRY auto& v = ref<std::vector<T*>>(self);                                               \
    checkInsert(v, i);                                                                         \
    v.insert(v.begin() + i, static_cast<T*>(x));                                               \
    QX_CATCH()                                                                                 \
  }

QX_NUMBER_VECTOR(VectReal, double)
QX_NUMBER_VECTOR(VectInt, int)
QX_NUMBER_VECTOR(VectLong, int64_t)
QX_VALUE_VECTOR(VectVec3d, Vec3d)
QX_VALUE_VECTOR(VectStrain, CroSecStrain)
QX_POINTER_VECTOR(VectNode, Node)
QX_POINTER_VECTOR(VectElem, Element)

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
QX_FN(double, CooSysConst_limit_parallel_get)(void* self) {
  return static_cast<CooSysConst*>(self)->limit_parallel;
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
QX_FN(void, Vertex_copy__SWIG_1)(void* self, void* orig) {
  QX_TRY ref<Vertex>(self).copy(ref<Vertex>(orig, "orig")); QX_CATCH()
}

QX_UPCAST(VertexSet, DeepCloneable)
QX_DELETE(VertexSet)
QX_FN(void*, VertexSet_vertex)(void* self, int i) {
  QX_TRY return ref<VertexSet>(self).v.at(i); QX_CATCH(nullptr)
}
QX_FN(void*, VertexSet_direction__SWIG_0)(void* self, int i) {
  QX_TRY return new Vec3d(ref<VertexSet>(self).direction(i)); QX_CATCH(nullptr)
}
QX_FN(void*, VertexSet_direction__SWIG_1)(void* self) {
  QX_TRY return new Vec3d(ref<VertexSet>(self).direction()); QX_CATCH(nullptr)
}
QX_FN(bool, VertexSet_openTopology)(void* self) {
  return static_cast<VertexSet*>(self)->openTopology();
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
