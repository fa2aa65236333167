// Part of the replacement of the native FEM kernel (libquadaria): entry points of the mappings
// (GeModel, GeMapper, GeMapping, Stitch, ProxyStitch, StackedStitch, InterShape, PolyElement) and
// of IntersectionAnalysis. Mappings handed to a GeMapper, edges handed to a stitch and prototype
// bars handed to a stitch or an intersection analysis are owned by the receiver.
#include "mapping.h"
#include "swig_glue.h"

using namespace qx;

namespace {
ElementStraightLine* proto(void* p) { return static_cast<ElementStraightLine*>(p); }
}  // namespace

QX_UPCAST(PolyElement, DeepCloneable)
QX_DELETE(PolyElement)
QX_FN(void*, new_PolyElement__SWIG_0)(double min_split_length) {
  return new PolyElement(min_split_length);
}
QX_FN(void, PolyElement_AddElem)(void* self, int elem_ind) {
  QX_TRY ref<PolyElement>(self).elems.push_back(elem_ind); QX_CATCH()
}

QX_UPCAST(GeModel, DeepCloneable)
QX_DELETE(GeModel)
QX_FN(void*, new_GeModel__SWIG_1)(void* model) {
  QX_TRY return new GeModel(ref<Model>(model, "model")); QX_CATCH(nullptr)
}
QX_FN(void*, GeModel_handOverFEModel)(void* self) {
  QX_TRY return ref<GeModel>(self).handOver(); QX_CATCH(nullptr)
}

QX_DELETE(GeMapping)
QX_DELETE(GeMapper)
QX_FN(void*, new_GeMapper__SWIG_0)() { return new GeMapper(); }
QX_FN(void, GeMapper_add)(void* self, void* mapping) {
  QX_TRY ref<GeMapper>(self).add(static_cast<GeMapping*>(mapping)); QX_CATCH()
}
QX_FN(void, GeMapper_map)(void* self, void* gemodel, void* params) {
  QX_TRY ref<GeMapper>(self).map(ref<GeModel>(gemodel, "gemodel"),
                                 ref<std::vector<double>>(params, "params"));
  QX_CATCH()
}

QX_UPCAST(InterShape, GeMapping)
QX_DELETE(InterShape)
QX_FN(void*, new_InterShape__SWIG_0)() { return new InterShape(); }
QX_FN(void, InterShape_add)(void* self, void* model) {
  QX_TRY ref<InterShape>(self).add(ref<Model>(model, "model")); QX_CATCH()
}

QX_UPCAST(Stitch, GeMapping)
QX_DELETE(Stitch)
QX_FN(void*, new_Stitch__SWIG_1)(int n, void* elem) { return new Stitch(n, proto(elem)); }
QX_FN(void, Stitch_addEdge)(void* self, void* edge) {
  QX_TRY ref<Stitch>(self).addEdge(static_cast<PolyElement*>(edge)); QX_CATCH()
}
QX_UPCAST(StackedStitch, Stitch)
QX_DELETE(StackedStitch)
QX_FN(void*, new_StackedStitch__SWIG_1)(int n, void* elem) {
  return new StackedStitch(n, proto(elem));
}
QX_UPCAST(ProxyStitch, Stitch)
QX_DELETE(ProxyStitch)
QX_FN(void*, new_ProxyStitch__SWIG_1)(int n, void* elem, double min_offset, double max_offset) {
  return new ProxyStitch(n, proto(elem), min_offset, max_offset);
}

QX_DELETE(IntersectionAnalysis)
QX_FN(void*, new_IntersectionAnalysis__SWIG_0)() { return new IntersectionAnalysis(); }
QX_FN(void*, new_IntersectionAnalysis__SWIG_1)(void* elem) {
  return new IntersectionAnalysis(proto(elem));
}
QX_FN(void, IntersectionAnalysis_intersect__SWIG_4)(void* self, void* model, int start_ind,
                                                     double lim_dist, double lim_length,
                                                     int n_intersects, double max_length) {
  QX_TRY ref<IntersectionAnalysis>(self).intersect(ref<Model>(model, "model"), start_ind, lim_dist,
                                                   lim_length, n_intersects, max_length);
  QX_CATCH()
}
