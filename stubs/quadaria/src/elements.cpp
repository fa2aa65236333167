// Replacement of the native FEM kernel (libquadaria): the bar elements.
// Textbook formulations in the element's local frame (x along the axis):
//  - Beam3D: 3D Euler-Bernoulli beam (axial, St. Venant torsion, bending about y and z; no shear
//    deformation), rigid end offsets for eccentricities, uniform loads with their fixed-end
//    forces and the exact interior deflection, initial strains and curvatures;
//  - Truss3D: axial bar, transverse loads lumped onto the nodes;
//  - Spring3D: six uncoupled springs between two nodes.
// End forces s are the forces the nodes exert on the element: s = k u - f_equivalent.
#include <algorithm>
#include <stdexcept>

#include "model.h"

namespace qx {

namespace {
Eigen::Matrix3d skew(const Vec3d& e) {
  Eigen::Matrix3d S;
  S << 0, -e.z, e.y, e.z, 0, -e.x, -e.y, e.x, 0;
  return S;
}
Eigen::Matrix3d rows(const CooSys& cs) {  // global -> local
  Eigen::Matrix3d R;
  for (int i = 0; i < 3; ++i) R.row(i) << cs.ax[i].x, cs.ax[i].y, cs.ax[i].z;
  return R;
}
double clamp01(double v) { return std::min(1.0, std::max(0.0, v)); }
const double kGauss[3][2] = {{0.1127016653792583, 5.0 / 18}, {0.5, 8.0 / 18},
                             {0.8872983346207417, 5.0 / 18}};  // points on [0,1] and weights
}  // namespace

// ---------------------------------------------------------------- common bar code

ElementStraightLine::Geometry ElementStraightLine::geometry() const {
  Geometry g;
  g.a = nodes.at(0)->p;
  g.b = nodes.at(1)->p;
  g.L = (g.b - g.a).norm();
  g.cs = lineCooSys(g.b - g.a, theta);
  return g;
}

Vec3d ElementStraightLine::pointOnAxis(double pos) {
  Geometry g = geometry();
  const double xi = axisCoordinate(g, pos);
  return g.a + (g.b - g.a) * xi;
}

double ElementStraightLine::axisCoordinate(const Geometry& g, double pos) const {
  return g.L > 0 ? clamp01(pos / g.L) : 0.0;
}

Mat12 ElementStraightLine::transformation(const Geometry& g, bool nodal) const {
  Mat12 T = Mat12::Zero();
  const Eigen::Matrix3d R = rows(g.cs);
  for (int e = 0; e < 2; ++e) {
    const Node* n = nodes.at(e);
    Eigen::Matrix3d N = Eigen::Matrix3d::Identity();
    if (nodal && n->cs)
      for (int j = 0; j < 3; ++j) N.col(j) << n->cs->ax[j].x, n->cs->ax[j].y, n->cs->ax[j].z;
    const Eigen::Matrix3d S = skew(e == 0 ? g.ei : g.ek);
    T.block<3, 3>(6 * e, 6 * e) = R * N;
    T.block<3, 3>(6 * e, 6 * e + 3) = -R * S * N;  // u_end = u_node + rot x offset
    T.block<3, 3>(6 * e + 3, 6 * e + 3) = R * N;
  }
  return T;
}

double ElementStraightLine::stiffnessFactor(const Model& m) const {
  return soft_killed ? m.soft_kill_factor : 1.0;
}

LocalLoads ElementStraightLine::localLoads(const Model& m, int lc, const Geometry& g) const {
  LocalLoads l;
  if (soft_killed || !active || lc < 0) return l;
  if (lc < static_cast<int>(loads.size())) {
    for (const auto& load : loads[lc]) {
      if (auto* q = dynamic_cast<const LoadUniformlyDistributed*>(load.get())) {
        if (q->orient == LoadLocal) {
          l.q += q->q;
        } else if (q->orient == LoadProjected) {
          // load per length of the axis projected onto the plane normal to the load
          const double qn = q->q.norm();
          if (qn > 0) {
            const double c = g.cs.ax[0].dot(q->q) / qn;
            l.q += g.cs.toLocal(q->q * std::sqrt(std::max(0.0, 1 - c * c)));
          }
        } else {
          l.q += g.cs.toLocal(q->q);
        }
      } else if (auto* s = dynamic_cast<const InitialStrain*>(load.get())) {
        l.eps0 += s->eps0;
        l.kapa0 += s->kapa0;
      }
    }
  }
  const double w = weightPerLength();
  if (w != 0 && lc < static_cast<int>(m.gravity.size())) l.q += g.cs.toLocal(m.gravity[lc] * w);
  return l;
}

Vec12 ElementStraightLine::localDisplacements(const Model& m, int lc, const Geometry& g) const {
  const ModelState& st = m.state(lc);
  Vec12 ug;
  for (int e = 0; e < 2; ++e) {
    const NodeState& ns = *st.nodes.at(nodes.at(e)->ind);
    for (int j = 0; j < 6; ++j) ug[6 * e + j] = ns.u[j];
  }
  return transformation(g, false) * ug;
}

Vec12 ElementStraightLine::endForces(const Model& m, int lc, const Geometry& g,
                                     const Vec12& u) const {
  const ModelState& st = m.state(lc);
  if (ind >= 0 && ind < static_cast<int>(st.elems.size()) && st.elems[ind]->given &&
      st.elems[ind]->u_given == u)
    return st.elems[ind]->s;
  Mat12 K;
  localStiffness(g, K);
  Vec12 f;
  equivalentLoads(g, localLoads(m, lc, g), f);
  return stiffnessFactor(m) * (K * u) - f;
}

void ElementStraightLine::displacementAt(const Geometry&, const LocalLoads&, const Vec12& u,
                                         double xi, double out[6]) const {
  for (int j = 0; j < 6; ++j) out[j] = (1 - xi) * u[j] + xi * u[6 + j];
}

PointState* ElementStraightLine::interiorState(const Model& m, int lc, double pos) const {
  const Geometry g = geometry();
  const double xi = axisCoordinate(g, pos);
  const Vec12 u = localDisplacements(m, lc, g);
  const LocalLoads l = localLoads(m, lc, g);
  const Vec12 s = endForces(m, lc, g, u);
  std::unique_ptr<PointState> ps(new PointState);
  ps->p0 = g.a + (g.b - g.a) * xi;
  double d[6];
  displacementAt(g, l, u, xi, d);
  ps->ut = g.cs.toGlobal({d[0], d[1], d[2]});
  ps->ur = g.cs.toGlobal({d[3], d[4], d[5]});
  sectionForces(g, l, u, s, xi, ps->f);
  ps->cs = g.cs;
  return ps.release();
}

std::vector<CroSecStrain> ElementStraightLine::strainsOnAxis(const Model& m, int n,
                                                             int lc) const {
  const Geometry g = geometry();
  const Vec12 u = localDisplacements(m, lc, g);
  const LocalLoads l = localLoads(m, lc, g);
  const Vec12 s = endForces(m, lc, g, u);
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  const double k = stiffnessFactor(m);
  n = std::max(n, 2);
  std::vector<CroSecStrain> res;
  for (int i = 0; i < n; ++i) {
    double f[6];
    sectionForces(g, l, u, s, double(i) / (n - 1), f);
    CroSecStrain c;
    c.eps_x = EA > 0 ? f[0] / (k * EA) + l.eps0.x : 0;
    c.kapa_y = EIy > 0 ? f[4] / (k * EIy) + l.kapa0.y : 0;
    c.kapa_z = EIz > 0 ? f[5] / (k * EIz) + l.kapa0.z : 0;
    res.push_back(c);
  }
  return res;
}

void ElementStraightLine::energy(const Model& m, int lc, double& axial, double& bending,
                                 double& torsion) const {
  axial = bending = torsion = 0;
  if (!active) return;
  const Geometry g = geometry();
  const Vec12 u = localDisplacements(m, lc, g);
  const LocalLoads l = localLoads(m, lc, g);
  const Vec12 s = endForces(m, lc, g, u);
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  const double k = stiffnessFactor(m);
  auto part = [&](double force, double stiff) { return stiff > 0 ? force * force / (k * stiff) : 0; };
  for (const auto& gp : kGauss) {
    double f[6];
    sectionForces(g, l, u, s, gp[0], f);
    const double w = 0.5 * gp[1] * g.L;
    axial += w * part(f[0], EA);
    torsion += w * part(f[3], GIt);
    bending += w * (part(f[4], EIy) + part(f[5], EIz));
  }
}

// ---------------------------------------------------------------- Beam3D

ElementStraightLine::Geometry Beam3D::geometry() const {
  Geometry g;
  const Vec3d pi = nodes.at(0)->p, pk = nodes.at(1)->p;
  const CooSys c0 = lineCooSys(pk - pi, theta);
  Vec3d li = cs ? cs->ecc : Vec3d(), lk = li;
  if (ecc_i) { li += ecc_i->loc; g.ei = ecc_i->glo; }
  if (ecc_k) { lk += ecc_k->loc; g.ek = ecc_k->glo; }
  g.ei += c0.toGlobal(li);
  g.ek += c0.toGlobal(lk);
  g.a = pi + g.ei;
  g.b = pk + g.ek;
  g.L = (g.b - g.a).norm();
  g.cs = g.L > 0 ? lineCooSys(g.b - g.a, theta) : c0;
  return g;
}

void Beam3D::sectionStiffness(double& EA, double& GIt, double& EIy, double& EIz) const {
  EA = GIt = EIy = EIz = 0;
  if (!cs || !cs->mat) return;
  const double E = cs->mat->E(), G = cs->mat->G();
  EA = E * cs->A;
  GIt = G * cs->Ipp;
  EIy = E * cs->Iyy;
  EIz = E * cs->Izz;
}

double Beam3D::weightPerLength() const { return cs && cs->mat ? cs->mat->gamma() * cs->A : 0; }

void Beam3D::localStiffness(const Geometry& g, Mat12& K) const {
  K.setZero();
  const double L = g.L;
  if (L <= 1e-12) return;
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  auto pair = [&](int a, int b, double k) {
    K(a, a) += k; K(b, b) += k; K(a, b) -= k; K(b, a) -= k;
  };
  pair(0, 6, EA / L);
  pair(3, 9, GIt / L);
  // bending in the x-y plane: v1, rz1, v2, rz2
  const int iz[4] = {1, 5, 7, 11};
  const double kz[4][4] = {{12, 6 * L, -12, 6 * L},
                           {6 * L, 4 * L * L, -6 * L, 2 * L * L},
                           {-12, -6 * L, 12, -6 * L},
                           {6 * L, 2 * L * L, -6 * L, 4 * L * L}};
  // bending in the x-z plane: w1, ry1, w2, ry2 (ry = -w')
  const int iy[4] = {2, 4, 8, 10};
  const double ky[4][4] = {{12, -6 * L, -12, -6 * L},
                           {-6 * L, 4 * L * L, 6 * L, 2 * L * L},
                           {-12, 6 * L, 12, 6 * L},
                           {-6 * L, 2 * L * L, 6 * L, 4 * L * L}};
  const double cz = EIz / (L * L * L), cy = EIy / (L * L * L);
  for (int a = 0; a < 4; ++a)
    for (int b = 0; b < 4; ++b) {
      K(iz[a], iz[b]) += cz * kz[a][b];
      K(iy[a], iy[b]) += cy * ky[a][b];
    }
}

void Beam3D::equivalentLoads(const Geometry& g, const LocalLoads& l, Vec12& f) const {
  f.setZero();
  const double L = g.L;
  if (L <= 1e-12) return;
  const Vec3d& q = l.q;
  // uniform load: work-equivalent nodal forces (fixed-end forces with opposite sign)
  f[0] = f[6] = q.x * L / 2;
  f[1] = f[7] = q.y * L / 2;
  f[2] = f[8] = q.z * L / 2;
  f[5] = q.y * L * L / 12;
  f[11] = -q.y * L * L / 12;
  f[4] = -q.z * L * L / 12;
  f[10] = q.z * L * L / 12;
  // initial strain and curvatures: self-equilibrated end forces
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  const double n0 = EA * l.eps0.x, t0 = GIt * l.kapa0.x, my0 = EIy * l.kapa0.y,
               mz0 = EIz * l.kapa0.z;
  f[0] -= n0; f[6] += n0;
  f[3] -= t0; f[9] += t0;
  f[4] -= my0; f[10] += my0;
  f[5] -= mz0; f[11] += mz0;
}

void Beam3D::sectionForces(const Geometry& g, const LocalLoads& l, const Vec12&, const Vec12& s,
                           double xi, double out[6]) const {
  // equilibrium of the part [0, x]: end forces at i, load on [0, x], section forces at x
  const double x = xi * g.L;
  const Vec3d& q = l.q;
  out[0] = -s[0] - q.x * x;
  out[1] = -s[1] - q.y * x;
  out[2] = -s[2] - q.z * x;
  out[3] = -s[3];
  out[4] = -s[4] - x * s[2] - q.z * x * x / 2;
  out[5] = -s[5] + x * s[1] + q.y * x * x / 2;
}

void Beam3D::displacementAt(const Geometry& g, const LocalLoads& l, const Vec12& u, double xi,
                            double out[6]) const {
  const double L = g.L;
  if (L <= 1e-12) return ElementStraightLine::displacementAt(g, l, u, xi, out);
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  const double x = xi * L, x2 = xi * xi, x3 = x2 * xi;
  // cubic Hermite shape functions and their derivatives d/dx
  const double H1 = 1 - 3 * x2 + 2 * x3, H2 = L * (xi - 2 * x2 + x3), H3 = 3 * x2 - 2 * x3,
               H4 = L * (x3 - x2);
  const double D1 = (-6 * xi + 6 * x2) / L, D2 = 1 - 4 * xi + 3 * x2, D3 = (6 * xi - 6 * x2) / L,
               D4 = 3 * x2 - 2 * xi;
  // particular solutions of the clamped bar under the uniform load (exact interior deflection)
  const double bub = x * x * (L - x) * (L - x) / 24, dbub = x * (L - x) * (L - 2 * x) / 12;
  const double py = EIz > 0 ? l.q.y / EIz : 0, pz = EIy > 0 ? l.q.z / EIy : 0;
  const double px = EA > 0 ? l.q.x / EA : 0;
  out[0] = (1 - xi) * u[0] + xi * u[6] + px * x * (L - x) / 2;
  out[1] = H1 * u[1] + H2 * u[5] + H3 * u[7] + H4 * u[11] + py * bub;
  out[2] = H1 * u[2] - H2 * u[4] + H3 * u[8] - H4 * u[10] + pz * bub;
  out[3] = (1 - xi) * u[3] + xi * u[9];
  out[4] = -(D1 * u[2] - D2 * u[4] + D3 * u[8] - D4 * u[10] + pz * dbub);
  out[5] = D1 * u[1] + D2 * u[5] + D3 * u[7] + D4 * u[11] + py * dbub;
}

Element* Beam3D::cloneFor(Model& target) const {
  std::unique_ptr<Beam3D> e(new Beam3D(*this));
  remapNodes(*e, target);
  e->cs = cs ? static_cast<Beam3DCroSecYZSymm*>(&target.crosec(cs->ind)) : nullptr;
  e->ecc_i = ecc_i ? &target.eccentricity(ecc_i->ind) : nullptr;
  e->ecc_k = ecc_k ? &target.eccentricity(ecc_k->ind) : nullptr;
  return e.release();
}

// ---------------------------------------------------------------- Truss3D

void Truss3D::sectionStiffness(double& EA, double& GIt, double& EIy, double& EIz) const {
  GIt = EIy = EIz = 0;
  EA = cs && cs->mat ? cs->mat->E() * cs->A : 0;
}

double Truss3D::weightPerLength() const { return cs && cs->mat ? cs->mat->gamma() * cs->A : 0; }

void Truss3D::localStiffness(const Geometry& g, Mat12& K) const {
  K.setZero();
  if (g.L <= 1e-12) return;
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  const double k = EA / g.L;
  K(0, 0) = K(6, 6) = k;
  K(0, 6) = K(6, 0) = -k;
}

void Truss3D::equivalentLoads(const Geometry& g, const LocalLoads& l, Vec12& f) const {
  f.setZero();
  if (g.L <= 1e-12) return;
  for (int j = 0; j < 3; ++j) f[j] = f[6 + j] = l.q[j] * g.L / 2;  // lumped onto the nodes
  double EA, GIt, EIy, EIz;
  sectionStiffness(EA, GIt, EIy, EIz);
  f[0] -= EA * l.eps0.x;
  f[6] += EA * l.eps0.x;
}

void Truss3D::sectionForces(const Geometry& g, const LocalLoads& l, const Vec12&, const Vec12& s,
                            double xi, double out[6]) const {
  for (int j = 0; j < 6; ++j) out[j] = 0;
  out[0] = -s[0] - l.q.x * xi * g.L;  // a truss carries the normal force only
}

Element* Truss3D::cloneFor(Model& target) const {
  std::unique_ptr<Truss3D> e(new Truss3D(*this));
  remapNodes(*e, target);
  e->cs = cs ? static_cast<Truss3DCroSec*>(&target.crosec(cs->ind)) : nullptr;
  return e.release();
}

// ---------------------------------------------------------------- Spring3D

ElementStraightLine::Geometry Spring3D::geometry() const {
  Geometry g;
  g.a = nodes.at(0)->p;
  g.b = nodes.at(1)->p;
  g.L = (g.b - g.a).norm();
  g.cs = lineCooSys(dir, theta);
  return g;
}

double Spring3D::axisCoordinate(const Geometry&, double pos) const { return clamp01(pos); }

void Spring3D::localStiffness(const Geometry&, Mat12& K) const {
  K.setZero();
  if (!cs) return;
  for (int j = 0; j < 6; ++j) {
    const double c = cs->c[j];
    K(j, j) = K(6 + j, 6 + j) = c;
    K(j, 6 + j) = K(6 + j, j) = -c;
  }
}

void Spring3D::sectionForces(const Geometry&, const LocalLoads&, const Vec12&, const Vec12& s,
                             double, double out[6]) const {
  for (int j = 0; j < 6; ++j) out[j] = s[6 + j];  // c * (u_k - u_i)
}

void Spring3D::energy(const Model& m, int lc, double& axial, double& bending,
                      double& torsion) const {
  axial = bending = torsion = 0;
  if (!active || !cs) return;
  const Geometry g = geometry();
  const Vec12 u = localDisplacements(m, lc, g);
  const double k = stiffnessFactor(m);
  for (int j = 0; j < 6; ++j) {
    const double d = u[6 + j] - u[j];
    (j < 3 ? axial : bending) += 0.5 * k * cs->c[j] * d * d;
  }
}

Element* Spring3D::cloneFor(Model& target) const {
  std::unique_ptr<Spring3D> e(new Spring3D(*this));
  remapNodes(*e, target);
  e->cs = cs ? static_cast<Spring3DCroSec*>(&target.crosec(cs->ind)) : nullptr;
  return e.release();
}

}  // namespace qx
