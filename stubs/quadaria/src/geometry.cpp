// Replacement of the native FEM kernel (libquadaria): coordinate systems and vertices.
#include "geometry.h"

namespace qx {

CooSys::CooSys(const Vec3d& v0, const Vec3d& v1) {
  Vec3d x = v0.normalized();
  Vec3d y = v1 - x * x.dot(v1);
  if (y.norm() < 1e-14 * (v1.norm() + 1e-300)) y = lineCooSys(x, 0).ax[1];
  y = y.normalized();
  ax[0] = x;
  ax[1] = y;
  ax[2] = x.cross(y);
}

CooSysConst& CooSysConst::instance() {
  static CooSysConst inst;
  return inst;
}

CooSys lineCooSys(Vec3d x, double theta) {
  if (x.norm() <= 1e-300) x = {1, 0, 0};
  x = x.normalized();
  const Vec3d Z{0, 0, 1};
  Vec3d y = std::fabs(x.dot(Z)) >= CooSysConst::instance().limit_parallel
                ? Vec3d{0, 1, 0}
                : Z.cross(x).normalized();
  if (std::fabs(x.dot(y)) > 1e-12) y = (y - x * x.dot(y)).normalized();
  Vec3d z = x.cross(y);
  CooSys cs;
  const double c = std::cos(theta), s = std::sin(theta);
  cs.ax[0] = x;
  cs.ax[1] = y * c + z * s;
  cs.ax[2] = z * c - y * s;
  return cs;
}

Vertex::Vertex(const Vertex& o) : DeepCloneable(o), p(o.p), ind(o.ind) {
  if (o.cs) cs.reset(new CooSys(*o.cs));
}

}  // namespace qx
