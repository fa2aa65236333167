// Replacement of the native FEM kernel (libquadaria): the shell element and its results.
// Textbook formulations in the element's local frame (z along the face normal):
//  - membrane: constant strain triangle (CST);
//  - plate bending: discrete Kirchhoff triangle (DKT, Batoz, Bathe and Ho 1980), integrated with
//    the three mid-side points; transverse shear forces follow from the moment gradient
//    (v_x = m_xx,x + m_xy,y, v_y = m_xy,x + m_yy,y);
//  - drilling rotations: a penalty that ties each corner's rotation about the normal to the
//    membrane rotation of the element (1/2 (v,x - u,y)), which keeps every rigid-body mode;
//  - layered sections: A, B, D matrices from the layers (plates, or smeared bars without bending
//    stiffness of their own);
//  - loads: the self weight, lumped equally onto the three corners.
// Curvatures are kapa = (-w,xx, -w,yy, -2 w,xy); the strain of a fibre at z is eps0 + z kapa, so
// that positive moments stretch the +z fibres, as for the beams.
#include "shell.h"

#include <algorithm>
#include <cmath>
#include <stdexcept>

namespace qx {

namespace {

Mat3 planeStressIso(double E, double G) {
  double nu = G > 0 ? E / (2 * G) - 1 : 0.0;
  nu = std::max(-0.99, std::min(0.499, nu));
  Mat3 Q;
  const double c = E / (1 - nu * nu);
  Q << c, c * nu, 0, c * nu, c, 0, 0, 0, G > 0 ? G : E / (2 * (1 + nu));
  return Q;
}

// Transformation of engineering strains from the local frame into a frame turned by a.
Mat3 strainRotation(double a) {
  const double c = std::cos(a), s = std::sin(a);
  Mat3 T;
  T << c * c, s * s, c * s, s * s, c * c, -c * s, -2 * c * s, 2 * c * s, c * c - s * s;
  return T;
}

Eigen::Matrix3d rowsOf(const CooSys& cs) {  // global -> local
  Eigen::Matrix3d R;
  for (int i = 0; i < 3; ++i) R.row(i) << cs.ax[i].x, cs.ax[i].y, cs.ax[i].z;
  return R;
}

Vec3d toVec(const Eigen::Vector3d& v) { return {v[0], v[1], v[2]}; }

// The three mid-side points of the triangle in area coordinates (xi, eta); weight 1/3 each.
const double kMidSide[3][2] = {{0.5, 0.0}, {0.5, 0.5}, {0.0, 0.5}};

}  // namespace

// ---------------------------------------------------------------- cross sections

Surface3DCroSecLayer::Surface3DCroSecLayer(const Surface3DCroSecLayer& o)
    : DeepCloneable(o), mat(o.mat ? o.mat->clone() : nullptr), h(o.h), eccent(o.eccent),
      direct(o.direct), bending(o.bending) {}

Mat3 Surface3DCroSecLayer::Q() const {
  Mat3 Q = Mat3::Zero();
  if (!mat) return Q;
  if (!bending) {  // bars in direction `direct`: stiffness E along them only
    const double c = std::cos(direct), s = std::sin(direct);
    Eigen::Vector3d t(c * c, s * s, c * s);
    return mat->E() * t * t.transpose();
  }
  if (auto* o = dynamic_cast<const OrthoMaterial*>(mat.get())) {
    const double nu21 = o->E1 > 0 ? o->nue * o->E2 / o->E1 : 0, d = 1 - o->nue * nu21;
    Q << o->E1 / d, o->nue * o->E2 / d, 0, o->nue * o->E2 / d, o->E2 / d, 0, 0, 0, o->Gip;
  } else {
    Q = planeStressIso(mat->E(), mat->G());
  }
  if (direct != 0) {
    const Mat3 T = strainRotation(direct);
    Q = T.transpose() * Q * T;
  }
  return Q;
}

Surface3DCroSec::Surface3DCroSec(const Surface3DCroSec& o) : ElementCroSec(o) {
  for (const auto& l : o.layers) layers.emplace_back(new Surface3DCroSecLayer(*l));
}

void Surface3DCroSec::abd(Mat3& A, Mat3& B, Mat3& D) const {
  A.setZero();
  B.setZero();
  D.setZero();
  for (const auto& l : layers) {
    if (l->h <= 0) continue;
    const Mat3 Q = l->Q();
    const double z = l->eccent + ecc.z, h = l->h;
    A += Q * h;
    B += Q * (h * z);
    D += Q * (h * z * z + (l->bending ? h * h * h / 12 : 0.0));
  }
}

double Surface3DCroSec::weightPerArea() const {
  double w = 0;
  for (const auto& l : layers)
    if (l->mat && l->h > 0) w += l->mat->gamma() * l->h;
  return w;
}

const Surface3DCroSecLayer& Surface3DCroSec::layer(int i) const {
  if (layers.empty()) throw std::invalid_argument("the shell cross section has no layers");
  if (i < 0 || i >= static_cast<int>(layers.size()))
    throw std::out_of_range("layer index " + std::to_string(i) + " out of range");
  return *layers[i];
}

double Surface3DCroSec::zOf(int layer_ind, double z_rel) const {
  const Surface3DCroSecLayer& l = layer(layer_ind);
  return l.eccent + ecc.z + z_rel * l.h / 2;
}

// ---------------------------------------------------------------- meshes

void Mesh::set(std::vector<Vertex*> vs, const std::vector<std::array<Vertex*, 3>>& fs) {
  verts = std::move(vs);
  by_ptr_.clear();
  by_ind_.clear();
  for (size_t i = 0; i < verts.size(); ++i) {
    by_ptr_[verts[i]] = static_cast<int>(i);
    by_ind_.emplace(verts[i]->ind, static_cast<int>(i));
  }
  faces.clear();
  for (const auto& f : fs) faces.emplace_back(new TriFace(f[0], f[1], f[2]));
}

int Mesh::vertexIndex(const Vertex* v) const {
  auto it = by_ptr_.find(v);
  return it == by_ptr_.end() ? -1 : it->second;
}

int Mesh::meshInd(int vertex_ind) const {
  auto it = by_ind_.find(vertex_ind);
  return it == by_ind_.end() ? -1 : it->second;
}

std::array<int, 3> Mesh::faceIndexes(int f) const {
  const TriFace& t = *faces.at(f);
  return {vertexIndex(t.v[0]), vertexIndex(t.v[1]), vertexIndex(t.v[2])};
}

// ---------------------------------------------------------------- TriShell3D

TriShell3D::TriShell3D(Vertex* a, Vertex* b, Vertex* c, Surface3DCroSec* crosec, const Vec3d* x,
                       const Vec3d* z)
    : cs(crosec) {
  if (!a || !b || !c) throw std::invalid_argument("a corner of the shell element is null");
  v[0] = a;
  v[1] = b;
  v[2] = c;
  if (x && x->norm() > 0) x_ori = *x;
  if (z && z->norm() > 0) {
    z_ori = *z;
    z_given = true;
  }
  for (Vertex* p : v)
    if (Node* n = dynamic_cast<Node*>(p)) nodes.push_back(n);
  if (nodes.size() != 3) nodes.clear();  // a free element (no model) keeps its vertices only
}

Element* TriShell3D::cloneFor(Model& target) const {
  std::unique_ptr<TriShell3D> e(new TriShell3D(*this));
  remapNodes(*e, target);
  for (int i = 0; i < 3; ++i)
    if (!e->nodes.empty()) e->v[i] = e->nodes[i];
  e->cs = cs ? static_cast<Surface3DCroSec*>(&target.crosec(cs->ind)) : nullptr;
  return e.release();
}

TriShell3D::Geometry TriShell3D::geometryAt(const Vec3d& p0, const Vec3d& p1,
                                            const Vec3d& p2) const {
  Geometry g;
  Vec3d n = (p1 - p0).cross(p2 - p0);
  const double n2 = n.norm();
  if (n2 <= 1e-300) return g;  // degenerate: no area, identity frame
  n = n * (1 / n2);
  if (z_given && n.dot(z_ori) < 0) n = -n;
  const Vec3d cands[3] = {x_ori, {1, 0, 0}, {0, 1, 0}};
  Vec3d x;
  for (const Vec3d& c : cands) {
    const Vec3d xp = c - n * n.dot(c);
    if (xp.norm() > 1e-3 * c.norm()) {
      x = xp.normalized();
      break;
    }
  }
  g.cs.ax[0] = x;
  g.cs.ax[1] = n.cross(x);
  g.cs.ax[2] = n;
  const Vec3d p[3] = {p0, p1, p2};
  for (int i = 0; i < 3; ++i) {
    g.x[i] = (p[i] - p0).dot(g.cs.ax[0]);
    g.y[i] = (p[i] - p0).dot(g.cs.ax[1]);
  }
  const double a2 = (g.x[1] - g.x[0]) * (g.y[2] - g.y[0]) - (g.x[2] - g.x[0]) * (g.y[1] - g.y[0]);
  if (a2 < 0) {
    g.order[1] = 2;
    g.order[2] = 1;
  }
  g.area = std::fabs(a2) / 2;
  return g;
}

const CooSys& TriShell3D::coosys() {
  cs_ = geometry().cs;
  return cs_;
}

double TriShell3D::characteristicLength() {
  return ((v[1]->p - v[0]->p).norm() + (v[2]->p - v[1]->p).norm() + (v[0]->p - v[2]->p).norm()) /
         3;
}

double TriShell3D::stiffnessFactor(const Model& m) const {
  return soft_killed ? m.soft_kill_factor : 1.0;
}

void TriShell3D::cornerCoordinates(const Geometry& g, int i, double& xi, double& eta) {
  xi = eta = 0;
  if (i == g.order[1]) xi = 1;
  if (i == g.order[2]) eta = 1;
}

namespace {

// Coordinates of the corners in counterclockwise order.
struct Tri {
  double x[3], y[3], area2;
};
Tri ordered(const TriShell3D::Geometry& g) {
  Tri t;
  for (int k = 0; k < 3; ++k) {
    t.x[k] = g.x[g.order[k]];
    t.y[k] = g.y[g.order[k]];
  }
  t.area2 = 2 * g.area;
  return t;
}

// CST: eps = Bm (u1 v1 u2 v2 u3 v3), corners in counterclockwise order.
Eigen::Matrix<double, 3, 6> cstB(const Tri& t) {
  Eigen::Matrix<double, 3, 6> B = Eigen::Matrix<double, 3, 6>::Zero();
  for (int k = 0; k < 3; ++k) {
    const int i = (k + 1) % 3, j = (k + 2) % 3;
    const double b = t.y[i] - t.y[j], c = t.x[j] - t.x[i];
    B(0, 2 * k) = b;
    B(1, 2 * k + 1) = c;
    B(2, 2 * k) = c;
    B(2, 2 * k + 1) = b;
  }
  return B / t.area2;
}

// DKT: kapa = Bb (w1 rx1 ry1 w2 rx2 ry2 w3 rx3 ry3) at area coordinates (xi, eta).
Eigen::Matrix<double, 3, 9> dktB(const Tri& t, double xi, double eta) {
  // side k = 4, 5, 6 between corners (2,3), (3,1), (1,2)
  double a[7], b[7], c[7], d[7], e[7];
  const int si[3] = {1, 2, 0}, sj[3] = {2, 0, 1};
  for (int k = 0; k < 3; ++k) {
    const double xij = t.x[si[k]] - t.x[sj[k]], yij = t.y[si[k]] - t.y[sj[k]];
    const double l2 = xij * xij + yij * yij;
    a[4 + k] = -xij / l2;
    b[4 + k] = 0.75 * xij * yij / l2;
    c[4 + k] = (0.25 * xij * xij - 0.5 * yij * yij) / l2;
    d[4 + k] = -yij / l2;
    e[4 + k] = (0.25 * yij * yij - 0.5 * xij * xij) / l2;
  }
  // derivatives of the quadratic shape functions N1..N6 with respect to xi and eta
  const double z = 1 - xi - eta;
  const double dNx[7] = {0, -(3 - 4 * xi - 4 * eta), 4 * xi - 1, 0, 4 * eta, -4 * eta,
                         4 * (z - xi)};
  const double dNe[7] = {0, -(3 - 4 * xi - 4 * eta), 0, 4 * eta - 1, 4 * xi, 4 * (z - eta),
                         -4 * xi};
  auto Hx = [&](const double* N, double* h) {
    h[0] = 1.5 * (a[6] * N[6] - a[5] * N[5]);
    h[1] = b[5] * N[5] + b[6] * N[6];
    h[2] = N[1] - c[5] * N[5] - c[6] * N[6];
    h[3] = 1.5 * (a[4] * N[4] - a[6] * N[6]);
    h[4] = b[6] * N[6] + b[4] * N[4];
    h[5] = N[2] - c[6] * N[6] - c[4] * N[4];
    h[6] = 1.5 * (a[5] * N[5] - a[4] * N[4]);
    h[7] = b[4] * N[4] + b[5] * N[5];
    h[8] = N[3] - c[4] * N[4] - c[5] * N[5];
  };
  auto Hy = [&](const double* N, double* h) {
    h[0] = 1.5 * (d[6] * N[6] - d[5] * N[5]);
    h[1] = -N[1] + e[5] * N[5] + e[6] * N[6];
    h[2] = -b[5] * N[5] - b[6] * N[6];
    h[3] = 1.5 * (d[4] * N[4] - d[6] * N[6]);
    h[4] = -N[2] + e[6] * N[6] + e[4] * N[4];
    h[5] = -b[6] * N[6] - b[4] * N[4];
    h[6] = 1.5 * (d[5] * N[5] - d[4] * N[4]);
    h[7] = -N[3] + e[4] * N[4] + e[5] * N[5];
    h[8] = -b[4] * N[4] - b[5] * N[5];
  };
  double hxx[9], hxe[9], hyx[9], hye[9];
  Hx(dNx, hxx);
  Hx(dNe, hxe);
  Hy(dNx, hyx);
  Hy(dNe, hye);
  const double x31 = t.x[2] - t.x[0], x12 = t.x[0] - t.x[1];
  const double y31 = t.y[2] - t.y[0], y12 = t.y[0] - t.y[1];
  Eigen::Matrix<double, 3, 9> B;
  for (int i = 0; i < 9; ++i) {
    B(0, i) = y31 * hxx[i] + y12 * hxe[i];
    B(1, i) = -x31 * hyx[i] - x12 * hye[i];
    B(2, i) = -x31 * hxx[i] - x12 * hxe[i] + y31 * hyx[i] + y12 * hye[i];
  }
  return B / t.area2;
}

// Positions of the DOFs of the formulation (corner k in counterclockwise order) in the element's
// 18 DOFs (corner order of the element, 6 DOFs per corner).
void dofMaps(const TriShell3D::Geometry& g, int mem[6], int bend[9], int drill[3]) {
  for (int k = 0; k < 3; ++k) {
    const int n = g.order[k];
    mem[2 * k] = 6 * n;
    mem[2 * k + 1] = 6 * n + 1;
    bend[3 * k] = 6 * n + 2;
    bend[3 * k + 1] = 6 * n + 3;
    bend[3 * k + 2] = 6 * n + 4;
    drill[k] = 6 * n + 5;
  }
}

}  // namespace

void TriShell3D::localStiffness(const Geometry& g, Mat18& K) const {
  K.setZero();
  if (g.area <= 0 || !cs) return;
  Mat3 A, B, D;
  cs->abd(A, B, D);
  const Tri t = ordered(g);
  int mem[6], bend[9], drill[3];
  dofMaps(g, mem, bend, drill);
  const Eigen::Matrix<double, 3, 6> Bm = cstB(t);
  const Eigen::Matrix<double, 6, 6> Km = g.area * Bm.transpose() * A * Bm;
  Eigen::Matrix<double, 9, 9> Kb = Eigen::Matrix<double, 9, 9>::Zero();
  Eigen::Matrix<double, 6, 9> Kmb = Eigen::Matrix<double, 6, 9>::Zero();
  for (const auto& gp : kMidSide) {
    const Eigen::Matrix<double, 3, 9> Bb = dktB(t, gp[0], gp[1]);
    Kb += (g.area / 3) * Bb.transpose() * D * Bb;
    Kmb += (g.area / 3) * Bm.transpose() * B * Bb;
  }
  for (int r = 0; r < 6; ++r)
    for (int c = 0; c < 6; ++c) K(mem[r], mem[c]) += Km(r, c);
  for (int r = 0; r < 9; ++r)
    for (int c = 0; c < 9; ++c) K(bend[r], bend[c]) += Kb(r, c);
  for (int r = 0; r < 6; ++r)
    for (int c = 0; c < 9; ++c) {
      K(mem[r], bend[c]) += Kmb(r, c);
      K(bend[c], mem[r]) += Kmb(r, c);
    }
  // drilling penalty: k sum_i (rz_i - omega)^2, omega = (v,x - u,y) / 2 of the membrane field
  const double kd = 1e-3 * g.area * std::max(A(2, 2), 1e-6 * A.diagonal().maxCoeff());
  Eigen::Matrix<double, 1, 6> om;
  // row 2 of Bm holds the parts of u,y (u-DOFs) and of v,x (v-DOFs)
  for (int k = 0; k < 6; ++k) om(k) = (k % 2 == 0 ? -0.5 : 0.5) * Bm(2, k);
  for (int k = 0; k < 3; ++k) {
    Eigen::Matrix<double, 1, 9> r = Eigen::Matrix<double, 1, 9>::Zero();
    r(k) = 1;
    r.tail<6>() = -om;
    const int idx[9] = {drill[0], drill[1], drill[2], mem[0], mem[1], mem[2], mem[3], mem[4], mem[5]};
    const Eigen::Matrix<double, 9, 9> Kd = kd * r.transpose() * r;
    for (int a = 0; a < 9; ++a)
      for (int b = 0; b < 9; ++b) K(idx[a], idx[b]) += Kd(a, b);
  }
}

Mat18 TriShell3D::transformation(const Geometry& g, bool nodal) const {
  Mat18 T = Mat18::Zero();
  const Eigen::Matrix3d R = rowsOf(g.cs);
  for (int i = 0; i < 3; ++i) {
    Eigen::Matrix3d N = Eigen::Matrix3d::Identity();
    if (nodal && v[i]->cs)
      for (int j = 0; j < 3; ++j) N.col(j) << v[i]->cs->ax[j].x, v[i]->cs->ax[j].y, v[i]->cs->ax[j].z;
    T.block<3, 3>(6 * i, 6 * i) = R * N;
    T.block<3, 3>(6 * i + 3, 6 * i + 3) = R * N;
  }
  return T;
}

void TriShell3D::nodalStiffness(const Model& m, Eigen::MatrixXd& K) const {
  const Geometry g = geometry();
  Mat18 Kl;
  localStiffness(g, Kl);
  const Mat18 T = transformation(g, true);
  K = T.transpose() * (stiffnessFactor(m) * Kl) * T;
}

void TriShell3D::nodalLoads(const Model& m, int lc, Eigen::VectorXd& f) const {
  f = Eigen::VectorXd::Zero(18);
  if (soft_killed || !active || lc < 0) return;
  const Geometry g = geometry();
  if (g.area <= 0) return;
  if (!cs || lc >= static_cast<int>(m.gravity.size())) return;
  // mesh loads reach the shells as point loads at the nodes; what is left is the self weight
  const Vec3d fc = m.gravity[lc] * (cs->weightPerArea() * g.area / 3);
  for (int i = 0; i < 3; ++i) {
    const Vec3d fn = v[i]->cs ? v[i]->cs->toLocal(fc) : fc;
    for (int j = 0; j < 3; ++j) f[6 * i + j] = fn[j];
  }
}

double TriShell3D::weight(const Model&) const {
  return cs ? cs->weightPerArea() * geometry().area : 0.0;
}

Vec18 TriShell3D::localDisplacements(const Model& m, const std::vector<double>& lc_fac,
                                     const Geometry& g) const {
  Vec18 ug = Vec18::Zero();
  if (nodes.size() != 3) return ug;
  for (int lc = 0; lc < m.nlc && lc < static_cast<int>(lc_fac.size()); ++lc) {
    if (lc_fac[lc] == 0) continue;
    const ModelState& st = m.state(lc);
    for (int i = 0; i < 3; ++i) {
      const NodeState& ns = *st.nodes.at(nodes[i]->ind);
      for (int j = 0; j < 6; ++j) ug[6 * i + j] += lc_fac[lc] * ns.u[j];
    }
  }
  return transformation(g, false) * ug;
}

Eigen::Vector3d TriShell3D::membraneStrain(const Geometry& g, const Vec18& u) const {
  if (g.area <= 0) return Eigen::Vector3d::Zero();
  int mem[6], bend[9], drill[3];
  dofMaps(g, mem, bend, drill);
  Eigen::Matrix<double, 6, 1> um;
  for (int k = 0; k < 6; ++k) um[k] = u[mem[k]];
  return cstB(ordered(g)) * um;
}

Eigen::Vector3d TriShell3D::curvature(const Geometry& g, const Vec18& u, double xi,
                                      double eta) const {
  if (g.area <= 0) return Eigen::Vector3d::Zero();
  int mem[6], bend[9], drill[3];
  dofMaps(g, mem, bend, drill);
  Eigen::Matrix<double, 9, 1> ub;
  for (int k = 0; k < 9; ++k) ub[k] = u[bend[k]];
  return dktB(ordered(g), xi, eta) * ub;
}

void TriShell3D::surfaceEnergy(const Model& m, int lc, double& membrane, double& bending) const {
  membrane = bending = 0;
  if (!active || !cs || nodes.size() != 3 || lc < 0 || lc >= m.nlc) return;
  const Geometry g = geometry();
  if (g.area <= 0) return;
  std::vector<double> fac(lc + 1, 0.0);
  fac[lc] = 1;
  const Vec18 u = localDisplacements(m, fac, g);
  Mat3 A, B, D;
  cs->abd(A, B, D);
  const double k = stiffnessFactor(m);
  const Eigen::Vector3d e = membraneStrain(g, u);
  membrane = 0.5 * k * g.area * e.dot(A * e);
  for (const auto& gp : kMidSide) {
    const Eigen::Vector3d kap = curvature(g, u, gp[0], gp[1]);
    bending += 0.5 * k * (g.area / 3) * (kap.dot(D * kap) + 2 * e.dot(B * kap));
  }
}

// ---------------------------------------------------------------- results

Vec3d principal(const Vec3d& t) {
  const double m = (t.x + t.y) / 2, r = std::sqrt(0.25 * (t.x - t.y) * (t.x - t.y) + t.z * t.z);
  const double a = 0.5 * std::atan2(2 * t.z, t.x - t.y);
  return {m + r, m - r, a};
}

double Surface3DSigEps::vonMises() const {
  return std::sqrt(std::max(0.0, sig.x * sig.x + sig.y * sig.y - sig.x * sig.y +
                                     3 * sig.z * sig.z));
}

double Surface3DSigEps::signOf() const {
  const Vec3d p = principal(sig);
  return std::fabs(p.x) >= std::fabs(p.y) ? (p.x >= 0 ? 1.0 : -1.0) : (p.y >= 0 ? 1.0 : -1.0);
}

double Surface3DSigEps::utilization() const {
  const double f = signOf() > 0 ? ft : std::fabs(fc);
  return f > 0 ? vonMises() / f : 0.0;
}

namespace {

struct ElemResult {
  Eigen::Vector3d eps0, kap, n, m;
};

ElemResult resultsAt(const TriShell3D& e, const TriShell3D::Geometry& g, const Vec18& u,
                     double xi, double eta) {
  ElemResult r;
  r.eps0 = e.membraneStrain(g, u);
  r.kap = e.curvature(g, u, xi, eta);
  Mat3 A, B, D;
  if (e.cs) {
    e.cs->abd(A, B, D);
  } else {
    A.setZero();
    B.setZero();
    D.setZero();
  }
  r.n = A * r.eps0 + B * r.kap;
  r.m = B * r.eps0 + D * r.kap;
  return r;
}

// Transverse shear forces from the gradient of the (linear) moment field.
Vec3d shearForces(const TriShell3D& e, const TriShell3D::Geometry& g, const Vec18& u) {
  if (g.area <= 0 || !e.cs) return {};
  Mat3 A, B, D;
  e.cs->abd(A, B, D);
  const Eigen::Vector3d k0 = e.curvature(g, u, 0, 0), k1 = e.curvature(g, u, 1, 0),
                        k2 = e.curvature(g, u, 0, 1);
  const Eigen::Vector3d dm_dxi = D * (k1 - k0), dm_deta = D * (k2 - k0);
  const Tri t = ordered(g);
  const double x21 = t.x[1] - t.x[0], x31 = t.x[2] - t.x[0], y21 = t.y[1] - t.y[0],
               y31 = t.y[2] - t.y[0];
  // d/dx = (y31 d/dxi - y21 d/deta) / 2A, d/dy = (-x31 d/dxi + x21 d/deta) / 2A
  const Eigen::Vector3d dm_dx = (y31 * dm_dxi - y21 * dm_deta) / t.area2;
  const Eigen::Vector3d dm_dy = (-x31 * dm_dxi + x21 * dm_deta) / t.area2;
  return {dm_dx[0] + dm_dy[2], dm_dx[2] + dm_dy[1], 0};
}

Surface3DSigEps sigEpsAt(const TriShell3D& e, const TriShell3D::Geometry& g, const Vec18& u,
                         double z_rel, int layer, double xi, double eta) {
  Surface3DSigEps s;
  if (!e.cs) return s;
  const Surface3DCroSecLayer& l = e.cs->layer(layer);
  const double z = e.cs->zOf(layer, z_rel);
  const Eigen::Vector3d eps = e.membraneStrain(g, u) + z * e.curvature(g, u, xi, eta);
  const Eigen::Vector3d sig = l.Q() * eps;
  s.sig = toVec(sig);
  s.eps = Vec3d(eps[0], eps[1], eps[2] / 2);
  if (auto* iso = dynamic_cast<const IsoMaterial*>(l.mat.get())) {
    s.ft = iso->ft_;
    s.fc = iso->fc_;
  } else if (auto* o = dynamic_cast<const OrthoMaterial*>(l.mat.get())) {
    s.ft = o->ft1;
    s.fc = o->fc1;
  }
  return s;
}

double largerAbs(const Vec3d& p) { return std::fabs(p.x) >= std::fabs(p.y) ? p.x : p.y; }

// Plane tensor (xx, yy, xy) of an element as a 3D tensor in global coordinates.
Eigen::Matrix3d toGlobalTensor(const CooSys& cs, const Vec3d& t) {
  Eigen::Matrix3d L = Eigen::Matrix3d::Zero();
  L(0, 0) = t.x;
  L(1, 1) = t.y;
  L(0, 1) = L(1, 0) = t.z;
  const Eigen::Matrix3d R = rowsOf(cs);
  return R.transpose() * L * R;
}

}  // namespace

double shellScalarAt(const Model& m, const TriShell3D& e, const TriShell3D::Geometry& g,
                     const Vec18& u, int tag, double z_rel, int layer, double xi, double eta,
                     const std::vector<double>& lc_fac) {
  switch (tag) {
    case TagThickness:
      return e.cs ? e.cs->h() : 0.0;
    case TagDisplacedPosition: {  // resultant displacement at the point
      const double w[3] = {1 - xi - eta, xi, eta};
      Vec3d d;
      for (int k = 0; k < 3; ++k) {
        const int i = g.order[k];
        d += g.cs.toGlobal({u[6 * i], u[6 * i + 1], u[6 * i + 2]}) * w[k];
      }
      return d.norm();
    }
    case TagNRes:
    case TagMRes: {
      const ElemResult r = resultsAt(e, g, u, xi, eta);
      return largerAbs(principal(toVec(tag == TagNRes ? r.n : r.m)));
    }
    case TagVRes:
      return shearForces(e, g, u).norm();
    default:
      break;
  }
  const Surface3DSigEps s = sigEpsAt(e, g, u, z_rel, layer, xi, eta);
  switch (tag) {
    case TagSig1: return principal(s.sig).x;
    case TagSig2: return principal(s.sig).y;
    case TagSigPrinc: return largerAbs(principal(s.sig));
    case TagSigVSigned: return s.signOf() * s.vonMises();
    case TagEpsPrinc: return largerAbs(principal(s.eps));
    case TagUtil: return s.utilization();
    case TagUtilSigned: return s.signOf() * s.utilization();
    default:
      throw std::invalid_argument("unknown shell result tag " + std::to_string(tag));
  }
}

// ---------------------------------------------------------------- ShellMesh

int ShellMesh::add(TriShell3D* e) {
  if (!e) throw std::invalid_argument("shell element is null");
  elems.push_back(e);
  dirty_ = true;
  return static_cast<int>(elems.size()) - 1;
}

int ShellMesh::add(const ShellMesh& other) {
  for (TriShell3D* e : other.elems) elems.push_back(e);
  dirty_ = true;
  return static_cast<int>(elems.size());
}

void ShellMesh::finalize() {
  std::vector<Vertex*> vs;
  std::unordered_map<const Vertex*, bool> seen;
  std::vector<std::array<Vertex*, 3>> fs;
  for (TriShell3D* e : elems) {
    fs.push_back({e->v[0], e->v[1], e->v[2]});
    for (Vertex* p : e->v)
      if (!seen[p]) {
        seen[p] = true;
        vs.push_back(p);
      }
  }
  std::stable_sort(vs.begin(), vs.end(), [](const Vertex* a, const Vertex* b) {
    return a->ind >= 0 && (b->ind < 0 || a->ind < b->ind);
  });
  mesh_.set(vs, fs);
  dirty_ = false;
}

Mesh& ShellMesh::mesh() {
  if (dirty_) finalize();
  return mesh_;
}

void ShellMesh::softKilled(bool k) {
  for (TriShell3D* e : elems) e->soft_killed = k;
}

ShellMesh* ShellMesh::cloneFor(Model& target) const {
  std::unique_ptr<ShellMesh> s(new ShellMesh);
  for (const TriShell3D* e : elems) {
    auto* t = dynamic_cast<TriShell3D*>(&target.element(e->ind));
    if (!t) throw std::logic_error("the copy of a shell mesh lost its elements");
    s->elems.push_back(t);
  }
  s->finalize();
  return s.release();
}

std::vector<double> ShellMesh::factors(const Model& m, int lc, double fac) const {
  if (lc < 0 || lc >= m.nlc)
    throw std::out_of_range("load case index " + std::to_string(lc) + " out of range");
  std::vector<double> f(m.nlc, 0.0);
  f[lc] = fac;
  return f;
}

// The shear forces come from the gradient of the moments averaged at the vertices (a recovery
// that is far more accurate than the gradient within one element); a triangle whose corners
// have no neighbours falls back on its own moment gradient.
std::vector<Surface3DResultants> ShellMesh::elementResultants(const Model& m,
                                                              const std::vector<double>& lc_fac) {
  const Mesh& me = mesh();
  std::vector<Surface3DResultants> res;
  std::vector<Eigen::Matrix3d> mv(me.verts.size(), Eigen::Matrix3d::Zero());  // global tensors
  std::vector<double> wv(me.verts.size(), 0.0);
  std::vector<TriShell3D::Geometry> geo;
  for (const TriShell3D* e : elems) {
    geo.push_back(e->geometry());
    const TriShell3D::Geometry& g = geo.back();
    const Vec18 u = e->localDisplacements(m, lc_fac, g);
    const ElemResult r = resultsAt(*e, g, u, 1.0 / 3, 1.0 / 3);
    res.push_back({toVec(r.n), toVec(r.m), shearForces(*e, g, u)});
    for (int i = 0; i < 3; ++i) {
      double xi, eta;
      TriShell3D::cornerCoordinates(g, i, xi, eta);
      const int k = me.vertexIndex(e->v[i]);
      mv[k] += toGlobalTensor(g.cs, toVec(resultsAt(*e, g, u, xi, eta).m)) * g.area;
      wv[k] += g.area;
    }
  }
  for (size_t j = 0; j < elems.size(); ++j) {
    const TriShell3D::Geometry& g = geo[j];
    if (g.area <= 0) continue;
    Eigen::Vector3d mc[3];  // recovered moments at the corners, in counterclockwise order
    for (int k = 0; k < 3; ++k) {
      const int v = me.vertexIndex(elems[j]->v[g.order[k]]);
      const Eigen::Matrix3d R = rowsOf(g.cs), L = R * mv[v] * R.transpose() / wv[v];
      mc[k] = Eigen::Vector3d(L(0, 0), L(1, 1), L(0, 1));
    }
    const Tri t = ordered(g);
    const double x21 = t.x[1] - t.x[0], x31 = t.x[2] - t.x[0], y21 = t.y[1] - t.y[0],
                 y31 = t.y[2] - t.y[0];
    const Eigen::Vector3d dxi = mc[1] - mc[0], deta = mc[2] - mc[0];
    const Eigen::Vector3d dx = (y31 * dxi - y21 * deta) / t.area2;
    const Eigen::Vector3d dy = (-x31 * dxi + x21 * deta) / t.area2;
    res[j].V = Vec3d(dx[0] + dy[2], dx[2] + dy[1], 0);
  }
  return res;
}

std::vector<Surface3DSigEps> ShellMesh::elementSigEps(const Model& m, double z_rel,
                                                      const std::vector<double>& lc_fac,
                                                      int layer) {
  std::vector<Surface3DSigEps> res;
  for (const TriShell3D* e : elems) {
    const TriShell3D::Geometry g = e->geometry();
    res.push_back(sigEpsAt(*e, g, e->localDisplacements(m, lc_fac, g), z_rel, layer, 1.0 / 3,
                           1.0 / 3));
  }
  return res;
}

std::vector<double> ShellMesh::elementScalar(const Model& m, int tag, double z_rel,
                                             const std::vector<double>& lc_fac, int layer) {
  std::vector<double> res;
  for (const TriShell3D* e : elems) {
    const TriShell3D::Geometry g = e->geometry();
    const Vec18 u = e->localDisplacements(m, lc_fac, g);
    res.push_back(shellScalarAt(m, *e, g, u, tag, z_rel, layer, 1.0 / 3, 1.0 / 3, lc_fac));
  }
  return res;
}

std::vector<double> ShellMesh::nodalScalar(const Model& m, int tag, double z_rel,
                                           const std::vector<double>& lc_fac, int layer,
                                           int dist) {
  const Mesh& me = mesh();
  const size_t nv = me.verts.size();
  std::vector<double> val(nv, 0.0);
  std::vector<int> cnt(nv, 0);
  for (const TriShell3D* e : elems) {
    const TriShell3D::Geometry g = e->geometry();
    const Vec18 u = e->localDisplacements(m, lc_fac, g);
    for (int i = 0; i < 3; ++i) {
      double xi, eta;
      TriShell3D::cornerCoordinates(g, i, xi, eta);
      const double x = shellScalarAt(m, *e, g, u, tag, z_rel, layer, xi, eta, lc_fac);
      const int k = me.vertexIndex(e->v[i]);
      double& r = val[k];
      if (cnt[k]++ == 0) {
        r = x;
      } else if (dist == DistMax) {
        r = std::max(r, x);
      } else if (dist == DistMin) {
        r = std::min(r, x);
      } else if (dist == DistMaxAbs) {
        if (std::fabs(x) > std::fabs(r)) r = x;
      } else {
        r += x;
      }
    }
  }
  if (dist == DistAverage)
    for (size_t k = 0; k < nv; ++k)
      if (cnt[k] > 0) val[k] /= cnt[k];
  return val;
}

std::vector<Vec3d> ShellMesh::nodalDisplacedPositions(const Model& m,
                                                      const std::vector<double>& lc_fac) {
  const Mesh& me = mesh();
  std::vector<Vec3d> pos;
  for (const Vertex* p : me.verts) {
    Vec3d x = p->p;
    if (p->ind >= 0 && m.displacements_ready)
      for (int lc = 0; lc < m.nlc && lc < static_cast<int>(lc_fac.size()); ++lc)
        if (lc_fac[lc] != 0) x += m.state(lc).nodes.at(p->ind)->trans() * lc_fac[lc];
    pos.push_back(x);
  }
  return pos;
}

namespace {
// Tangent frame at a vertex from the mean normal of the elements around it.
void tangentFrame(const Vec3d& n, Vec3d& t1, Vec3d& t2) {
  const Vec3d c = std::fabs(n.x) < 0.9 ? Vec3d(1, 0, 0) : Vec3d(0, 1, 0);
  t1 = (c - n * n.dot(c)).normalized();
  t2 = n.cross(t1);
}
}  // namespace

std::vector<Vec3d> ShellMesh::nodalPrincipal(const Model& m, const Surface3DVecEvalStrategy& s,
                                             const std::vector<double>& lc_fac) {
  const Mesh& me = mesh();
  const size_t nv = me.verts.size();
  std::vector<Eigen::Matrix3d> T(nv, Eigen::Matrix3d::Zero());
  std::vector<Vec3d> nrm(nv);
  const bool stress = s.kind == Surface3DVecEvalStrategy::FirstStress ||
                      s.kind == Surface3DVecEvalStrategy::SecondStress;
  for (const TriShell3D* e : elems) {
    const TriShell3D::Geometry g = e->geometry();
    const Vec18 u = e->localDisplacements(m, lc_fac, g);
    for (int i = 0; i < 3; ++i) {
      double xi, eta;
      TriShell3D::cornerCoordinates(g, i, xi, eta);
      Vec3d t;
      if (stress) {
        t = sigEpsAt(*e, g, u, s.z, 0, xi, eta).sig;
      } else {
        const Eigen::Vector3d k = e->curvature(g, u, xi, eta);
        t = Vec3d(k[0], k[1], k[2] / 2);
      }
      const int k = me.vertexIndex(e->v[i]);
      T[k] += toGlobalTensor(g.cs, t) * g.area;
      nrm[k] += g.cs.ax[2] * g.area;
    }
  }
  std::vector<Vec3d> res(nv);
  const bool first = s.kind == Surface3DVecEvalStrategy::FirstStress ||
                     s.kind == Surface3DVecEvalStrategy::FirstKapa;
  for (size_t k = 0; k < nv; ++k) {
    if (nrm[k].norm() <= 0) continue;
    Vec3d t1, t2;
    tangentFrame(nrm[k].normalized(), t1, t2);
    const Eigen::Vector3d a(t1.x, t1.y, t1.z), b(t2.x, t2.y, t2.z);
    const Vec3d p = principal({a.dot(T[k] * a), b.dot(T[k] * b), a.dot(T[k] * b)});
    if (p.x - p.y <= 1e-12 * (std::fabs(p.x) + std::fabs(p.y))) continue;  // isotropic point
    const double ang = first ? p.z : p.z + 2 * std::atan(1.0);
    res[k] = t1 * std::cos(ang) + t2 * std::sin(ang);
  }
  return res;
}

std::vector<Vec3d> ShellMesh::nodalFlowDirections(const Model& m, const std::vector<Vec3d>& dirs,
                                                  const std::vector<Vec3d>& dir_pos,
                                                  double z_rel, const std::vector<double>& lc_fac,
                                                  double theta) {
  if (dirs.empty()) throw std::invalid_argument("no force direction given");
  const Mesh& me = mesh();
  const size_t nv = me.verts.size();
  std::vector<Vec3d> res(nv);
  std::vector<double> wsum(nv, 0.0);
  for (const TriShell3D* e : elems) {
    const TriShell3D::Geometry g = e->geometry();
    const Vec18 u = e->localDisplacements(m, lc_fac, g);
    // the direction given nearest to the element centre
    size_t best = 0;
    double dbest = 1e300;
    for (size_t j = 0; j < dir_pos.size(); ++j) {
      const double d = (dir_pos[j] - e->centroid()).norm();
      if (d < dbest) {
        dbest = d;
        best = std::min(j, dirs.size() - 1);
      }
    }
    const Vec3d dl = g.cs.toLocal(dirs[best]);
    for (int i = 0; i < 3; ++i) {
      double xi, eta;
      TriShell3D::cornerCoordinates(g, i, xi, eta);
      const Vec3d s = sigEpsAt(*e, g, u, z_rel, 0, xi, eta).sig;
      // traction on the sections normal to d: the flux of the force component along d
      double fx = s.x * dl.x + s.z * dl.y, fy = s.z * dl.x + s.y * dl.y;
      const double c = std::cos(theta), sn = std::sin(theta);
      const double rx = c * fx - sn * fy, ry = sn * fx + c * fy;
      const int k = me.vertexIndex(e->v[i]);
      res[k] += g.cs.toGlobal({rx, ry, 0}) * g.area;
      wsum[k] += g.area;
    }
  }
  for (size_t k = 0; k < nv; ++k)
    if (wsum[k] > 0) res[k] = res[k] * (1 / wsum[k]);
  return res;
}

}  // namespace qx
