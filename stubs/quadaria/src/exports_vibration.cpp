// Replacement of the native FEM kernel (libquadaria): entry points of the eigen modes, natural
// vibrations and buckling modes (priletix.Eigenform, NaturalVibe and Buckling).
#include "swig_glue.h"
#include "vibration.h"

using namespace qx;

// sign and q (which end of the spectrum, and a factor of the start vectors in the original) do
// not change the result here: modes are always counted from the lowest eigenvalue.
QX_UPCAST(Eigenform, DeformThII)
QX_DELETE(Eigenform)
QX_FN(void*, new_Eigenform__SWIG_1)(void* model, int from, int to, int max_iter, double eps,
                                    int sign, double q) {
  QX_TRY return new Eigenform(&ref<Model>(model, "model"), from, to, max_iter, eps);
  QX_CATCH(nullptr)
}
QX_FN(void, Eigenform_setResultScaling)(void* self, int scaling) { ref<Eigenform>(self).scaling = scaling; }
QX_FN(void*, Eigenform_eigenvalues)(void* self) {
  return new std::vector<double>(ref<Eigenform>(self).values);
}

QX_UPCAST(Buckling, Eigenform)
QX_DELETE(Buckling)
QX_FN(void*, new_Buckling__SWIG_1)(void* model, int from, int to, int max_iter, double eps,
                                   int sign, double q) {
  QX_TRY return new Buckling(&ref<Model>(model, "model"), from, to, max_iter, eps);
  QX_CATCH(nullptr)
}
QX_FN(void*, Buckling_loadFactors)(void* self) {
  return new std::vector<double>(ref<Buckling>(self).values);
}

QX_UPCAST(NaturalVibe, Eigenform)
QX_DELETE(NaturalVibe)
QX_FN(void*, new_NaturalVibe__SWIG_1)(void* model, int from, int to, int max_iter, double eps,
                                      int sign, double q) {
  QX_TRY return new NaturalVibe(&ref<Model>(model, "model"), from, to, max_iter, eps);
  QX_CATCH(nullptr)
}
QX_FN(void, NaturalVibe_set_R)(void* self, void* r) {
  QX_TRY ref<NaturalVibe>(self).R = ref<std::vector<double>>(r, "displacements"); QX_CATCH()
}
QX_FN(void*, NaturalVibe_naturalFrequencies)(void* self) {
  return new std::vector<double>(ref<NaturalVibe>(self).frequencies);
}
QX_FN(void*, NaturalVibe_modalMass)(void* self) { return &ref<NaturalVibe>(self).modal_mass; }
QX_FN(void*, NaturalVibe_partCoeff)(void* self) { return &ref<NaturalVibe>(self).part; }
QX_FN(void*, NaturalVibe_partCoeff_R)(void* self) { return &ref<NaturalVibe>(self).part_R; }
