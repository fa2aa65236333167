// Replacement of the native FEM kernel (libquadaria): the shell parts of the cross-section design.
// A shell element's forces are its resultants (n, m, v) at the corners and the centre, from the
// analysed state and its own section. A section is checked against them by the strains that the
// resultants cause in that section (its ABD stiffness inverted): the von Mises stress at the top
// and bottom of every layer over the strength of the layer's material, as the shell results do.
#include <Eigen/Dense>
#include <cmath>
#include <stdexcept>

#include "design.h"
#include "shell.h"

namespace qx {

namespace {
const double kSamples[4][2] = {{0, 0}, {1, 0}, {0, 1}, {1.0 / 3, 1.0 / 3}};

Eigen::Matrix<double, 6, 6> abd(const Surface3DCroSec& cs) {
  Mat3 A, B, D;
  cs.abd(A, B, D);
  Eigen::Matrix<double, 6, 6> S;
  S << A, B, B, D;
  return S;
}
}  // namespace

void shellResultants(const Model& m, const Element& e, int lc, std::vector<ForceSample>& out) {
  out.clear();
  auto* t = dynamic_cast<const TriShell3D*>(&e);
  if (!t || !t->cs || t->nodes.size() != 3) return;
  const TriShell3D::Geometry g = t->geometry();
  if (g.area <= 0) return;
  std::vector<double> fac(lc + 1, 0.0);
  fac[lc] = 1;
  const Vec18 u = t->localDisplacements(m, fac, g);
  Mat3 A, B, D;
  t->cs->abd(A, B, D);
  const double k = t->stiffnessFactor(m);
  const Eigen::Vector3d eps0 = t->membraneStrain(g, u);
  Eigen::Vector3d mc[3];  // moments at the corners (area coordinates 0,0 / 1,0 / 0,1)
  for (int c = 0; c < 3; ++c) mc[c] = k * (B * eps0 + D * t->curvature(g, u, kSamples[c][0], kSamples[c][1]));
  // transverse shear from the gradient of the linear moment field
  double x[3], y[3];
  for (int c = 0; c < 3; ++c) {
    x[c] = g.x[g.order[c]];
    y[c] = g.y[g.order[c]];
  }
  const double x21 = x[1] - x[0], x31 = x[2] - x[0], y21 = y[1] - y[0], y31 = y[2] - y[0];
  const double a2 = x21 * y31 - x31 * y21;
  const Eigen::Vector3d dxi = mc[1] - mc[0], deta = mc[2] - mc[0];
  const Eigen::Vector3d dmdx = (y31 * dxi - y21 * deta) / a2, dmdy = (-x31 * dxi + x21 * deta) / a2;
  const double vx = dmdx[0] + dmdy[2], vy = dmdx[2] + dmdy[1];
  for (const auto& p : kSamples) {
    const Eigen::Vector3d kap = t->curvature(g, u, p[0], p[1]);
    const Eigen::Vector3d n = k * (A * eps0 + B * kap), mm = k * (B * eps0 + D * kap);
    ForceSample s;
    s.xi = p[0];
    for (int j = 0; j < 3; ++j) {
      s.f[j] = n[j];
      s.f[3 + j] = mm[j];
    }
    s.f[6] = vx;
    s.f[7] = vy;
    out.push_back(s);
  }
}

double shellCheck(const Element& e, const ElementCroSec& cs,
                  const std::vector<std::vector<ForceSample>>& per_lc, CheckOutcome& out) {
  if (!dynamic_cast<const TriShell3D*>(&e)) return 0;  // neither bar nor shell
  auto* sc = dynamic_cast<const Surface3DCroSec*>(&cs);
  if (!sc) throw std::invalid_argument("a shell element needs a shell cross section");
  const Eigen::CompleteOrthogonalDecomposition<Eigen::Matrix<double, 6, 6>> inv(abd(*sc));
  double best = 0;
  for (const auto& smp : per_lc)
    for (const ForceSample& s : smp) {
      Eigen::Matrix<double, 6, 1> f;
      for (int j = 0; j < 6; ++j) f[j] = s.f[j];
      const Eigen::Matrix<double, 6, 1> strain = inv.solve(f);
      for (size_t i = 0; i < sc->layers.size(); ++i) {
        const Surface3DCroSecLayer& l = *sc->layers[i];
        if (l.h <= 0 || !l.mat) continue;
        for (double z_rel : {-1.0, 1.0}) {
          const double z = sc->zOf(static_cast<int>(i), z_rel);
          const Eigen::Vector3d eps = strain.head<3>() + z * strain.tail<3>();
          const Eigen::Vector3d sig = l.Q() * eps;
          Surface3DSigEps se;
          se.sig = Vec3d(sig[0], sig[1], sig[2]);
          if (auto* iso = dynamic_cast<const IsoMaterial*>(l.mat.get())) {
            se.ft = iso->ft_;
            se.fc = iso->fc_;
          } else if (auto* o = dynamic_cast<const OrthoMaterial*>(l.mat.get())) {
            se.ft = o->ft1;
            se.fc = o->fc1;
          }
          const double u = se.utilization();
          if (u > best) {
            best = u;
            const Vec3d p = principal(se.sig);
            out.details.stresses.sig_xx_max = p.x;
            out.details.stresses.sig_xx_min = p.y;
            out.details.stresses.tau_max = (p.x - p.y) / 2;
          }
        }
      }
    }
  return best;
}

bool shellSectionData(const ElementCroSec& cs, double& weight, double& thickness,
                      std::vector<double>& key) {
  auto* sc = dynamic_cast<const Surface3DCroSec*>(&cs);
  if (!sc) return false;
  weight = sc->weightPerArea();
  thickness = 0;
  key = {sc->ecc.z};
  for (const auto& l : sc->layers) {
    if (l->bending && l->h > 0) thickness += l->h;
    key.insert(key.end(), {l->h, l->eccent, l->direct, l->bending ? 1.0 : 0.0,
                           l->mat ? l->mat->E() : 0.0, l->mat ? l->mat->gamma() : 0.0});
  }
  return true;
}

bool setShellCroSec(Element& e, ElementCroSec& cs) {
  auto* t = dynamic_cast<TriShell3D*>(&e);
  if (!t) return false;
  auto* sc = dynamic_cast<Surface3DCroSec*>(&cs);
  if (!sc) throw std::invalid_argument("a shell element needs a shell cross section");
  t->cs = sc;
  return true;
}

}  // namespace qx
