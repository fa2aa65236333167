// Replacement of the native FEM kernel (libquadaria): entry points of TriStream, FlowPathPos and
// VectFlowPathPos (iso-lines and stream lines on shell meshes, see stream.h).
#include "stream.h"
#include "swig_glue.h"

using namespace qx;

namespace {
TriStream& TS(void* p) { return ref<TriStream>(p, "stream"); }
TriStream* newStream(void* mesh, void* disp, int maxits, double Ltol, double dLtol) {
  return new TriStream(ref<Mesh>(mesh, "mesh"), ref<std::vector<Vec3d>>(disp, "nodal_disp_pos"),
                       maxits, Ltol, dLtol);
}
const Vec3d& P(void* p, const char* what) { return ref<Vec3d>(p, what); }
}  // namespace

QX_DELETE(TriStream)
QX_FN(void*, new_TriStream__SWIG_0)(void* mesh, void* disp, int maxits, double Ltol, double dLtol) {
  QX_TRY return newStream(mesh, disp, maxits, Ltol, dLtol); QX_CATCH(nullptr)
}
QX_FN(void*, new_TriStream__SWIG_2)(void* mesh, void* disp, int maxits) {
  QX_TRY return newStream(mesh, disp, maxits, 0, 0); QX_CATCH(nullptr)
}
QX_FN(void*, new_TriStream__SWIG_3)(void* mesh, void* disp) {
  QX_TRY return newStream(mesh, disp, 0, 0, 0); QX_CATCH(nullptr)
}
QX_FN(int, TriStream_addNodalScals)(void* self, void* s) {
  QX_TRY return TS(self).addNodalScals(ref<std::vector<double>>(s, "nscals")); QX_CATCH(-1)
}
QX_FN(int, TriStream_addNodalVecs)(void* self, void* v) {
  QX_TRY return TS(self).addNodalVecs(ref<std::vector<Vec3d>>(v, "nvecs")); QX_CATCH(-1)
}
QX_FN(void*, TriStream_traceIsoLine__SWIG_2)(void* self, int res, void* p1, void* p2) {
  QX_TRY return new std::vector<double>(TS(self).traceIsoLine(res, P(p1, "p1"), P(p2, "p2")));
  QX_CATCH(nullptr)
}
// The wrapper does not check for a pending exception: errors give no lines.
QX_FN(void*, TriStream_traceIsoLine__SWIG_4)(void* self, int res, double val) {
  try {
    return new std::vector<double>(TS(self).traceIsoLine(res, val));
  } catch (...) {
    return new std::vector<double>();
  }
}
QX_FN(void, TriStream_traceNodalDirections__SWIG_2)(void* self, int res, void* p1, void* p2,
                                                    double sec_length, int max_iter, bool inertia) {
  QX_TRY TS(self).traceNodalDirections(res, P(p1, "p1"), P(p2, "p2"), sec_length, max_iter, inertia);
  QX_CATCH()
}
QX_FN(int, TriStream_numberOfFlowPaths)(void* self) {
  return static_cast<int>(static_cast<TriStream*>(self)->paths.size());
}
QX_FN(void*, TriStream_flowpath)(void* self, int i) {
  try {
    return &TS(self).paths.at(i);
  } catch (...) {
    return nullptr;
  }
}

QX_DELETE(FlowPathPos)
QX_FN(void*, FlowPathPos_pos_disp_get)(void* self) { return &static_cast<FlowPathPos*>(self)->pos_disp; }

QX_FN(void, delete_VectFlowPathPos)(void* p) { delete static_cast<std::vector<FlowPathPos>*>(p); }
QX_FN(int, VectFlowPathPos_size)(void* self) {
  return static_cast<int>(static_cast<std::vector<FlowPathPos>*>(self)->size());
}
QX_FN(void*, VectFlowPathPos_getitem)(void* self, int i) {
  QX_TRY return new FlowPathPos(ref<std::vector<FlowPathPos>>(self).at(i)); QX_CATCH(nullptr)
}
