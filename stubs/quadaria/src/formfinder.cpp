// Part of the replacement of the native FEM kernel (libquadaria): large deformations by
// incremental geometry updates (priletix.FormFinder).
#include <Eigen/Geometry>
#include <algorithm>
#include <memory>

#include "nonlinear.h"

namespace qx {

Model* FormFinder::findForm() {
  std::unique_ptr<Model> m(model->deepclone());
  const int nn = static_cast<int>(m->nodes.size()), n_inc = std::max(1, n_load_inc);
  rot_.assign(nn, Eigen::Matrix3d::Identity());
  Deform deform(m.get());
  for (int inc = 0; inc < n_inc; ++inc) {
    if (deform.solveDisplacements() != NO_ERROR) return nullptr;
    const ModelState& s = m->state(0);
    double fac = 1.0 / n_inc;
    if (target >= 0) {
      double d = 0;
      for (const auto& ns : s.nodes) d = std::max(d, ns->trans().norm());
      fac = d > 0 ? target / n_inc / d : 0;
    }
    for (int k = 0; k < nn; ++k) {
      const Vec3d r = s.nodes[k]->rot() * fac;
      if (r.norm() > 0)
        rot_[k] = Eigen::AngleAxisd(r.norm(), Eigen::Vector3d(r.x, r.y, r.z) / r.norm()) * rot_[k];
    }
    m->updatePosition(*m, fac, 0);
  }
  m->touch();  // the states hold the last increment only
  max_tot = 0;
  for (int k = 0; k < nn; ++k)
    max_tot = std::max(max_tot, (m->nodes[k]->p - model->nodes[k]->p).norm());
  return m.release();
}

Vec3d FormFinder::transformToGlobal(const Model& m, int node, const Vec3d& v) const {
  const Eigen::Vector3d g =
      rot_.at(node) * nodalBasis(m.node(node)) * Eigen::Vector3d(v.x, v.y, v.z);
  return {g.x(), g.y(), g.z()};
}

}  // namespace qx
