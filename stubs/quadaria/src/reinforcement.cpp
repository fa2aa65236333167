// Replacement of the native FEM kernel (libquadaria): reinforcement design of concrete shells with
// the sandwich model and the orthogonal reinforcement of membranes (see RCOptiElementShell in
// design.h). Units of the model: kN, m; reinforcement as area per width (m2/m).
#include <algorithm>
#include <cmath>
#include <stdexcept>

#include "design.h"
#include "shell.h"

namespace qx {

namespace {
const double kPi = 3.14159265358979323846;

// Angle difference modulo pi, in [0, pi/2].
double angleOff(double a, double b) {
  double d = std::fmod(std::fabs(a - b), kPi);
  return std::min(d, kPi - d);
}

double strength(const Material* m, bool compression) {
  if (auto* iso = dynamic_cast<const IsoMaterial*>(m)) return std::fabs(compression ? iso->fc_ : iso->ft_);
  if (auto* o = dynamic_cast<const OrthoMaterial*>(m)) return std::fabs(compression ? o->fc1 : o->ft1);
  return 0;
}

// Layout of a reinforced section: mid-plane and height of the concrete, positions of the
// reinforcement layers 1..4 (x top, y top, y bottom, x bottom) and the direction of x.
struct Layout {
  double zc = 0, h = 0, z[5] = {0, 0, 0, 0, 0}, theta = 0;
};

bool layoutOf(const ElementCroSec* cs, Layout& lay) {
  auto* sc = dynamic_cast<const Surface3DCroSec*>(cs);
  if (!sc || sc->layers.size() < 5) return false;
  const auto& L = sc->layers;
  if (!L[0]->bending || L[0]->h <= 0 || !L[0]->mat) return false;
  for (int i = 1; i <= 4; ++i)
    if (L[i]->bending || !L[i]->mat) return false;
  lay.zc = sc->zOf(0, 0);
  lay.h = L[0]->h;
  lay.theta = L[1]->direct;
  for (int i = 1; i <= 4; ++i) lay.z[i] = sc->zOf(i, 0);
  const double tol = 1e-6;
  return angleOff(L[4]->direct, lay.theta) < tol && angleOff(L[2]->direct, lay.theta + kPi / 2) < tol &&
         angleOff(L[3]->direct, lay.theta + kPi / 2) < tol && lay.z[1] > lay.zc && lay.z[2] > lay.zc &&
         lay.z[3] < lay.zc && lay.z[4] < lay.zc;
}

// Plane tensor (xx, yy, xy) turned to axes at the angle t from the current x-axis.
Eigen::Vector3d rotated(const Eigen::Vector3d& a, double t) {
  const double c = std::cos(t), s = std::sin(t);
  return {a[0] * c * c + a[1] * s * s + 2 * a[2] * c * s, a[0] * s * s + a[1] * c * c - 2 * a[2] * c * s,
          (a[1] - a[0]) * c * s + a[2] * (c * c - s * s)};
}

// Orthogonal reinforcement of a membrane (tension positive): forces per width in the x and y
// reinforcement and the compression of the concrete strut (EN 1992-1-1, F.1).
void membraneDesign(const Eigen::Vector3d& n, double& Fx, double& Fy, double& Fc) {
  const double nx = n[0], ny = n[1], t = std::fabs(n[2]);
  if (nx >= -t && ny >= -t) {
    Fx = nx + t;
    Fy = ny + t;
    Fc = 2 * t;
    return;
  }
  const bool x_compressed = nx < ny;  // the more compressed direction needs no reinforcement
  const double nc = x_compressed ? nx : ny, no = x_compressed ? ny : nx;
  const double f = no - t * t / nc;  // nc < 0
  if (f > 0) {
    (x_compressed ? Fy : Fx) = f;
    (x_compressed ? Fx : Fy) = 0;
    Fc = -nc + t * t / -nc;
  } else {  // compression in both directions
    Fx = Fy = 0;
    const double m = (nx + ny) / 2, r = std::sqrt(0.25 * (nx - ny) * (nx - ny) + t * t);
    Fc = -(m - r);
  }
}
}  // namespace

RCOptiElementShell::RCOptiElementShell(std::vector<Element*> es, double t, double gc, double gs)
    : target(t > 0 ? t : 1), gamma_c(gc > 0 ? gc : 1), gamma_s(gs > 0 ? gs : 1) {
  elems = std::move(es);
  elems.erase(std::remove(elems.begin(), elems.end(), nullptr), elems.end());
  valid = !elems.empty();
  for (const Element* e : elems) {
    Layout lay;
    valid = valid && dynamic_cast<const TriShell3D*>(e) && layoutOf(e->crosec(), lay);
  }
  if (valid) initial = elems.front()->crosec();
}

bool RCOptiElementShell::optimize(Model& m, const ForceTable& forces) {
  if (!valid) return false;
  double As[5] = {0, 0, 0, 0, 0};
  n_crushed = 0;
  fits = true;
  for (const Element* e : elems) {
    auto* sc = static_cast<const Surface3DCroSec*>(e->crosec());
    Layout lay;
    layoutOf(sc, lay);
    const double fck = strength(sc->layers[0]->mat.get(), true), fcd = fck / gamma_c;
    const double nu = std::max(0.0, 0.6 * (1 - fck / 250000));  // fck in kN/m2
    double fyd[5];
    for (int i = 1; i <= 4; ++i) fyd[i] = strength(sc->layers[i]->mat.get(), false) / gamma_s;
    const double bottom = lay.zc - lay.h / 2, top = lay.zc + lay.h / 2;
    const double zx = leverArm(lay.z[1] - bottom, top - lay.z[4], lay.z[1] - lay.z[4]);
    const double zy = leverArm(lay.z[2] - bottom, top - lay.z[3], lay.z[2] - lay.z[3]);
    const double zxy = (zx + zy) / 2, tc = std::max(lay.h - std::max(zx, zy), 1e-3 * lay.h);
    // minimum shear resistance of the core without shear reinforcement (EN 1992-1-1, 6.2.2)
    const double d = (lay.z[1] - bottom + top - lay.z[4]) / 2;
    const double k = std::min(2.0, 1 + std::sqrt(0.2 / std::max(d, 1e-6)));
    const double vRdc = 0.035 * std::pow(k, 1.5) * std::sqrt(fck / 1000) * 1000 * d;
    bool crushed = false;
    for (const auto& lc : forces.forces(*e))
      for (const ForceSample& s : lc) {
        const Eigen::Vector3d n = rotated({s.f[0], s.f[1], s.f[2]}, lay.theta);
        const Eigen::Vector3d mm = rotated({s.f[3], s.f[4], s.f[5]}, lay.theta);
        const double c = std::cos(lay.theta), sn = std::sin(lay.theta);
        const double vx = s.f[6] * c + s.f[7] * sn, vy = -s.f[6] * sn + s.f[7] * c;
        const double v0 = std::sqrt(vx * vx + vy * vy);
        Eigen::Vector3d cv = Eigen::Vector3d::Zero();
        if (v0 > vRdc) cv = Eigen::Vector3d(vx * vx, vy * vy, vx * vy) / (2 * v0);  // cracked core
        const Eigen::Vector3d mz(mm[0] / zx, mm[1] / zy, mm[2] / zxy);
        for (int side = 0; side < 2; ++side) {  // 0: top, 1: bottom
          const Eigen::Vector3d nc = n / 2 + (side == 0 ? mz : Eigen::Vector3d(-mz)) + cv;
          double Fx, Fy, Fc;
          membraneDesign(nc, Fx, Fy, Fc);
          const int ix = side == 0 ? 1 : 4, iy = side == 0 ? 2 : 3;
          if (Fx > 0) {
            if (fyd[ix] > 0) As[ix] = std::max(As[ix], Fx / (fyd[ix] * target));
            else fits = false;
          }
          if (Fy > 0) {
            if (fyd[iy] > 0) As[iy] = std::max(As[iy], Fy / (fyd[iy] * target));
            else fits = false;
          }
          crushed |= Fc > nu * fcd * tc * target;
        }
      }
    if (crushed) ++n_crushed;
  }
  std::unique_ptr<ElementCroSec> res(initial->clone());
  auto* sc = static_cast<Surface3DCroSec*>(res.get());
  for (int i = 1; i <= 4; ++i) sc->layers[i]->h = As[i];
  bool changed = !result;
  for (int i = 1; i <= 4 && !changed; ++i)
    changed = std::fabs(static_cast<Surface3DCroSec*>(result.get())->layers[i]->h - As[i]) >
              1e-12 * std::max(1.0, As[i]);
  if (!changed) return false;
  result = std::move(res);
  chosen = result.get();
  assign(m, *result);
  return changed;
}

}  // namespace qx
