// Replacement of the native FEM kernel (libquadaria): entry points of NKDTree and NKDTreeDupli.
#include "spatial.h"
#include "swig_glue.h"

using namespace qx;

namespace {
NKDTree& tree(void* p) { return ref<NKDTree>(p, "tree"); }
NKDTreeDupli& dupli(void* p) { return ref<NKDTreeDupli>(p, "tree"); }
void* newVectInt(const std::vector<int>& v) { return new std::vector<int>(v); }
}  // namespace

QX_UPCAST(NKDTree, DeepCloneable)
QX_DELETE(NKDTree)
QX_FN(void*, new_NKDTree__SWIG_0)(int n) { return new NKDTree(n); }
QX_FN(void*, new_NKDTree__SWIG_1)() { return new NKDTree(); }
QX_FN(void, NKDTree_insert)(void* self, double x, double y, double z) {
  QX_TRY tree(self).insert({x, y, z}); QX_CATCH()
}
QX_FN(int, NKDTree_numberOfPoints)(void* self) { return static_cast<NKDTree*>(self)->numberOfPoints(); }
QX_FN(double, NKDTree_limitDist)(void* self) { return static_cast<NKDTree*>(self)->limitDist(); }
QX_FN(void*, NKDTree_point)(void* self, int i) {
  QX_TRY return new Vec3d(tree(self).point(i)); QX_CATCH(nullptr)
}
QX_FN(void, NKDTree_order__SWIG_0)(void* self) { QX_TRY tree(self).order(); QX_CATCH() }
QX_FN(void*, NKDTree_order__SWIG_1)(void* self, double limit, int first_n) {
  QX_TRY return newVectInt(tree(self).order(limit, first_n)); QX_CATCH(nullptr)
}
QX_FN(void*, NKDTree_order__SWIG_2)(void* self, double limit) {
  QX_TRY return newVectInt(tree(self).order(limit, 0)); QX_CATCH(nullptr)
}
QX_FN(int, NKDTree_snapIndex)(void* self, int i) { QX_TRY return tree(self).snapIndex(i); QX_CATCH(-1) }
QX_FN(void*, NKDTree_nearest__SWIG_1)(void* self, double x, double y, double z, double limit) {
  QX_TRY return newVectInt(tree(self).nearest({x, y, z}, limit)); QX_CATCH(nullptr)
}
QX_FN(void*, NKDTree_rNearest)(void* self, double x, double y, double z, double r) {
  QX_TRY return newVectInt(tree(self).within({x, y, z}, r)); QX_CATCH(nullptr)
}
QX_FN(void*, NKDTree_nNearest)(void* self, double x, double y, double z, int n) {
  QX_TRY return newVectInt(tree(self).nNearest({x, y, z}, n)); QX_CATCH(nullptr)
}
QX_FN(int, NKDTree_isNear)(void* self, double x, double y, double z, double square_limit) {
  QX_TRY return tree(self).isNear({x, y, z}, square_limit); QX_CATCH(-1)
}
QX_FN(int, NKDTree_snapIndex_isNear)(void* self, double x, double y, double z, double square_limit) {
  QX_TRY const int i = tree(self).isNear({x, y, z}, square_limit);
  return i < 0 ? -1 : tree(self).snapIndex(i);
  QX_CATCH(-1)
}
QX_FN(int, NKDTree_snapIndex_nearest)(void* self, double x, double y, double z) {
  QX_TRY const int i = tree(self).nearestPoint({x, y, z});
  return i < 0 ? -1 : tree(self).snapIndex(i);
  QX_CATCH(-1)
}

QX_UPCAST(NKDTreeDupli, NKDTree)
QX_DELETE(NKDTreeDupli)
QX_FN(void*, new_NKDTreeDupli__SWIG_0)(int n) { return new NKDTreeDupli(n); }
QX_FN(void, NKDTreeDupli_order__SWIG_0)(void* self) { QX_TRY dupli(self).order(); QX_CATCH() }
QX_FN(void*, NKDTreeDupli_order__SWIG_1)(void* self, double limit, int first_n) {
  QX_TRY return newVectInt(dupli(self).order(limit, first_n)); QX_CATCH(nullptr)
}
QX_FN(void*, NKDTreeDupli_order__SWIG_2)(void* self, double limit) {
  QX_TRY return newVectInt(dupli(self).order(limit, 0)); QX_CATCH(nullptr)
}
QX_FN(void, NKDTreeDupli_initConnectionCount)(void* self) {
  QX_TRY dupli(self).initConnectionCount(); QX_CATCH()
}
QX_FN(int, NKDTreeDupli_snapIndex_minConnect__SWIG_0)(void* self, double x, double y, double z,
                                                      double limit) {
  QX_TRY return dupli(self).snapIndex_minConnect({x, y, z}, limit); QX_CATCH(-1)
}
QX_FN(int, NKDTreeDupli_snapIndex_minConnect__SWIG_1)(void* self, double x, double y, double z) {
  QX_TRY NKDTreeDupli& t = dupli(self);
  return t.snapIndex_minConnect({x, y, z}, t.limitDist());
  QX_CATCH(-1)
}
