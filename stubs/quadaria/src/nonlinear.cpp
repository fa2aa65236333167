// Part of the replacement of the native FEM kernel (libquadaria): geometrically nonlinear analysis
// of bar models — corotational beams and trusses, Newton-Raphson with bisection of the load
// increments, dynamic relaxation with kinetic damping and the cylindrical arc-length method.
#include "nonlinear.h"

#include <Eigen/Geometry>
#include <Eigen/SparseCholesky>
#include <algorithm>
#include <cmath>
#include <stdexcept>

namespace qx {

namespace {
using SpMat = Eigen::SparseMatrix<double>;
using Vec = Eigen::VectorXd;
using M3 = Eigen::Matrix3d;
using V3 = Eigen::Vector3d;

enum DofStatus { Free = 0, Fixed = 1, Void = 2 };

V3 v3(const Vec3d& v) { return {v.x, v.y, v.z}; }
M3 skew(const V3& e) {
  M3 S;
  S << 0, -e.z(), e.y(), e.z(), 0, -e.x(), -e.y(), e.x(), 0;
  return S;
}
M3 expSpin(const V3& w) {
  const double a = w.norm();
  return a > 0 ? Eigen::AngleAxisd(a, w / a).toRotationMatrix() : M3::Identity();
}
V3 logRot(const M3& R) {
  const Eigen::AngleAxisd aa(R);
  return aa.angle() * aa.axis();
}
}  // namespace

// ---------------------------------------------------------------- geometric stiffness

void beamGeometricStiffness(double N, double L, Mat12& KG) {
  KG.setZero();
  if (L <= 1e-12) return;
  const double c = N / (30 * L);
  const double kz[4][4] = {{36, 3 * L, -36, 3 * L},
                           {3 * L, 4 * L * L, -3 * L, -L * L},
                           {-36, -3 * L, 36, -3 * L},
                           {3 * L, -L * L, -3 * L, 4 * L * L}};
  const double ky[4][4] = {{36, -3 * L, -36, -3 * L},
                           {-3 * L, 4 * L * L, 3 * L, -L * L},
                           {-36, 3 * L, 36, 3 * L},
                           {-3 * L, -L * L, 3 * L, 4 * L * L}};
  const int iz[4] = {1, 5, 7, 11}, iy[4] = {2, 4, 8, 10};
  for (int a = 0; a < 4; ++a)
    for (int b = 0; b < 4; ++b) {
      KG(iz[a], iz[b]) += c * kz[a][b];
      KG(iy[a], iy[b]) += c * ky[a][b];
    }
}

// ---------------------------------------------------------------- the nonlinear system

struct NlState {
  Vec u;                 // global translations, 3 per node
  std::vector<M3> R;     // node rotations
};

struct BarData {
  ElementStraightLine* bar = nullptr;
  bool spring = false;
  int a = 0, b = 0;            // node indices
  V3 Xa, Xb;                   // node positions
  V3 off_a, off_b;             // offsets of the axis ends from the nodes (undeformed, global)
  M3 E0;                       // undeformed local axes (columns)
  double L0 = 0;
  Mat12 Kl, T0;                // local stiffness (with soft-kill factor); global DOFs -> local
  std::vector<Vec12> fq, fs;   // per load case: equivalent forces of loads / of initial strains
};

// Other elements (shells) stay linear: stiffness and loads in the nodes' frames.
struct LinearElem {
  std::vector<int> dof;
  Eigen::MatrixXd K;
  std::vector<Vec> f;  // per load case
};

struct Snapshot {
  NlState st;
  Vec c;
};

// Solution of K x = r on the free DOFs; DOFs without stiffness (vanishing pivots) are held.
class FreeSolver {
 public:
  bool compute(const SpMat& K, const std::vector<int>& status);
  Vec solve(const Vec& rhs) const;
  std::vector<int> held;
  int n_neg = 0;

 private:
  Eigen::SimplicialLDLT<SpMat> ldlt_;
  std::vector<int> free_, pos_;
};

bool FreeSolver::compute(const SpMat& K, const std::vector<int>& status) {
  const int n = static_cast<int>(K.rows());
  std::vector<char> hold(n, 0);
  held.clear();
  n_neg = 0;
  for (int pass = 0; pass < 100; ++pass) {
    free_.clear();
    pos_.assign(n, -1);
    for (int i = 0; i < n; ++i)
      if (status[i] == Free && !hold[i]) {
        pos_[i] = static_cast<int>(free_.size());
        free_.push_back(i);
      }
    const int nf = static_cast<int>(free_.size());
    if (nf == 0) return true;
    std::vector<Eigen::Triplet<double>> trip;
    std::vector<double> diag(nf, 0), rowmax(nf, 0);
    for (int c = 0; c < K.outerSize(); ++c)
      for (SpMat::InnerIterator it(K, c); it; ++it) {
        const int r = pos_[it.row()], cc = pos_[it.col()];
        if (r < 0 || cc < 0 || it.value() == 0) continue;
        trip.emplace_back(r, cc, it.value());
        rowmax[r] = std::max(rowmax[r], std::fabs(it.value()));
        if (r == cc) diag[r] += it.value();
      }
    bool empty_row = false;
    for (int f = 0; f < nf; ++f)
      if (rowmax[f] == 0) {
        hold[free_[f]] = 1;
        held.push_back(free_[f]);
        empty_row = true;
      }
    if (empty_row) continue;
    SpMat Kff(nf, nf);
    Kff.setFromTriplets(trip.begin(), trip.end());
    ldlt_.compute(Kff);
    const bool complete = ldlt_.info() == Eigen::Success;
    const Vec D = ldlt_.vectorD();
    const auto& P = ldlt_.permutationP().indices();
    int valid = nf;  // after a zero pivot only the pivots before it are valid
    if (!complete)
      for (int j = 0; j < nf; ++j)
        if (D[j] == 0) { valid = j + 1; break; }
    int flagged = 0;
    for (int f = 0; f < nf; ++f) {
      const int j = P[f];
      const double ref = diag[f] != 0 ? std::fabs(diag[f]) : rowmax[f];
      if (j < valid && std::fabs(D[j]) <= kPivotTolerance * ref) {
        hold[free_[f]] = 1;
        held.push_back(free_[f]);
        ++flagged;
      }
    }
    if (complete && flagged == 0) {
      for (int j = 0; j < nf; ++j) n_neg += D[j] < 0;
      return true;
    }
    if (flagged == 0) return false;
  }
  return false;
}

Vec FreeSolver::solve(const Vec& rhs) const {
  Vec x = Vec::Zero(rhs.size());
  if (free_.empty()) return x;
  Vec r(free_.size());
  for (size_t f = 0; f < free_.size(); ++f) r[f] = rhs[free_[f]];
  const Vec y = ldlt_.solve(r);
  for (size_t f = 0; f < free_.size(); ++f) x[free_[f]] = y[f];
  return x;
}

// Nodal state, external loads and prescribed values per load case, and the assembly of internal
// forces and tangent. Vectors and matrices are in the nodes' own frames (as in the linear
// analysis), 6 DOFs per node: translations, then rotations.
class NlSystem {
 public:
  explicit NlSystem(Model& model);
  void internal(const Vec& c, bool geo, Vec& f, SpMat* K) const;
  void barForces(const BarData& b, const Vec& c, bool geo, Vec12& fg, Mat12* Kg, Vec12* s,
                 M3* frame) const;
  Vec nodalDisp() const;
  void apply(const Vec& d);
  double norm(const Vec& v, bool free_only) const;
  double dot(const Vec& a, const Vec& b) const;  // over free DOFs
  Vec lumpedMass(const SpMat& K, double beta) const;
  int loadedVoid() const;
  void writeStates(const std::vector<Snapshot>& snaps, int nii_lc);

  Model& m;
  int nn, n, nlc;
  std::vector<BarData> bars;
  std::vector<LinearElem> linear;
  std::vector<M3> frame;
  std::vector<bool> has_frame;
  Eigen::MatrixXd F, U;
  std::vector<int> status;
  NlState st;
};

NlSystem::NlSystem(Model& model) : m(model) {
  nn = static_cast<int>(m.nodes.size());
  n = 6 * nn;
  nlc = m.nlc;
  frame.assign(nn, M3::Identity());
  has_frame.assign(nn, false);
  for (int k = 0; k < nn; ++k)
    if (const CooSys* cs = m.nodes[k]->cs.get()) {
      for (int j = 0; j < 3; ++j) frame[k].col(j) = v3(cs->ax[j]);
      has_frame[k] = true;
    }
  st.u = Vec::Zero(3 * nn);
  st.R.assign(nn, M3::Identity());
  F = Eigen::MatrixXd::Zero(n, nlc);
  U = Eigen::MatrixXd::Zero(n, nlc);

  for (Element* e : m.elements) {
    ElementStraightLine* bar = e->asStraightLine();
    if (!bar && e->active) {
      LinearElem le;
      const int nd = 6 * static_cast<int>(e->nodes.size());
      for (int r = 0; r < nd; ++r) le.dof.push_back(6 * e->nodes[r / 6]->ind + r % 6);
      le.K = Eigen::MatrixXd::Zero(nd, nd);
      e->nodalStiffness(m, le.K);
      for (int lc = 0; lc < nlc; ++lc) {
        le.f.push_back(Vec::Zero(nd));
        e->nodalLoads(m, lc, le.f.back());
        for (int r = 0; r < nd; ++r) F(le.dof[r], lc) += le.f.back()[r];
      }
      linear.push_back(le);
    }
    if (!bar || !e->active || e->nodes.size() < 2) continue;
    BarData b;
    b.bar = bar;
    b.spring = dynamic_cast<Spring3D*>(bar) != nullptr;
    b.a = e->nodes[0]->ind;
    b.b = e->nodes[1]->ind;
    b.Xa = v3(e->nodes[0]->p);
    b.Xb = v3(e->nodes[1]->p);
    const auto g = bar->geometry();
    if (!b.spring && g.L <= 1e-12) continue;
    b.L0 = g.L;
    for (int j = 0; j < 3; ++j) b.E0.col(j) = v3(g.cs.ax[j]);
    b.off_a = v3(g.ei);
    b.off_b = v3(g.ek);
    Mat12 K;
    bar->localStiffness(g, K);
    b.Kl = bar->stiffnessFactor(m) * K;
    b.T0 = bar->transformation(g, false);
    b.fq.resize(nlc);
    b.fs.resize(nlc);
    for (int lc = 0; lc < nlc; ++lc) {
      const LocalLoads l = bar->localLoads(m, lc, g);
      LocalLoads lq, ls;
      lq.q = l.q;
      ls.eps0 = l.eps0;
      ls.kapa0 = l.kapa0;
      bar->equivalentLoads(g, lq, b.fq[lc]);
      bar->equivalentLoads(g, ls, b.fs[lc]);
      const Vec12 fg = b.T0.transpose() * b.fq[lc];
      const int node[2] = {b.a, b.b};
      for (int s = 0; s < 2; ++s)
        for (int h = 0; h < 2; ++h)
          F.block<3, 1>(6 * node[s] + 3 * h, lc) +=
              frame[node[s]].transpose() * fg.segment<3>(6 * s + 3 * h);
    }
    bars.push_back(b);
  }
  for (const Node* nd : m.nodes)
    for (int lc = 0; lc < nlc && lc < static_cast<int>(nd->loads.size()); ++lc)
      for (const auto& l : nd->loads[lc]) {
        Vec3d f = l->f, mo = l->m;
        if (l->orient != LoadLocal && nd->cs) {
          f = nd->cs->toLocal(f);
          mo = nd->cs->toLocal(mo);
        }
        for (int j = 0; j < 3; ++j) {
          F(6 * nd->ind + j, lc) += f[j];
          F(6 * nd->ind + 3 + j, lc) += mo[j];
        }
      }
  status.assign(n, Free);
  for (const BoundaryCondition* bc : m.bcs) {
    if (!bc->active) continue;
    if (bc->node < 0 || bc->node >= nn || bc->dof < 0 || bc->dof > 5)
      throw std::out_of_range("boundary condition at node " + std::to_string(bc->node) +
                              ", dof " + std::to_string(bc->dof) + " is out of range");
    const int i = 6 * bc->node + bc->dof;
    if (bc->type == BoundaryCondition::Force) {
      for (int lc = 0; lc < nlc; ++lc) F(i, lc) += bc->value(lc);
      continue;
    }
    status[i] = Fixed;
    for (int lc = 0; lc < nlc; ++lc) U(i, lc) = bc->value(lc);
  }
  // DOFs that no element acts on: all translations (or all rotations) of a node without stiffness
  Vec f0;
  SpMat K0;
  internal(Vec::Zero(nlc), false, f0, &K0);
  const Vec diag = K0.diagonal();
  for (int k = 0; k < nn; ++k)
    for (int h = 0; h < 2; ++h) {
      const int i0 = 6 * k + 3 * h;
      if (diag.segment<3>(i0).cwiseAbs().maxCoeff() > 0) continue;
      for (int j = 0; j < 3; ++j)
        if (status[i0 + j] == Free) status[i0 + j] = Void;
    }
}

void NlSystem::barForces(const BarData& b, const Vec& c, bool geo, Vec12& fg, Mat12* Kg,
                         Vec12* s, M3* frame_out) const {
  const M3& Ra = st.R[b.a];
  const M3& Rb = st.R[b.b];
  Vec12 fl;
  if (b.spring) {
    Vec12 ug;
    ug << st.u.segment<3>(3 * b.a), logRot(Ra), st.u.segment<3>(3 * b.b), logRot(Rb);
    fl = b.Kl * (b.T0 * ug);
    fg = b.T0.transpose() * fl;
    if (Kg) *Kg = b.T0.transpose() * b.Kl * b.T0;
    if (frame_out) *frame_out = b.E0;
  } else {
    const V3 ea = Ra * b.off_a, eb = Rb * b.off_b;
    // chord = undeformed chord + change; the elongation without cancellation of l - L0
    const V3 d0 = b.Xb + b.off_b - (b.Xa + b.off_a);
    const V3 dd = st.u.segment<3>(3 * b.b) - st.u.segment<3>(3 * b.a) + (eb - b.off_b) -
                  (ea - b.off_a);
    const V3 d = d0 + dd;
    const double l = d.norm();
    if (l <= 1e-12 * std::max(1.0, b.L0))
      throw std::runtime_error("a bar has collapsed to zero length");
    const V3 r1 = d / l;
    // the frame follows the chord and the mean twist of the end nodes
    V3 r3 = r1.cross(0.5 * (Ra * b.E0.col(1) + Rb * b.E0.col(1)));
    V3 r2;
    if (r3.norm() < 1e-9) {
      r2 = (0.5 * (Ra * b.E0.col(2) + Rb * b.E0.col(2))).cross(r1).normalized();
      r3 = r1.cross(r2);
    } else {
      r3.normalize();
      r2 = r3.cross(r1);
    }
    M3 Rr;
    Rr << r1, r2, r3;
    Vec12 dl = Vec12::Zero();
    dl.segment<3>(3) = logRot(Rr.transpose() * Ra * b.E0);
    dl[6] = (2 * d0.dot(dd) + dd.dot(dd)) / (l + d0.norm());
    dl.segment<3>(9) = logRot(Rr.transpose() * Rb * b.E0);
    fl = b.Kl * dl;
    for (int j = 0; j < nlc; ++j)
      if (c[j] != 0) fl -= c[j] * b.fs[j];
    // shear forces from the moment equilibrium of the chord
    fl[7] = -(fl[5] + fl[11]) / l;
    fl[8] = (fl[4] + fl[10]) / l;
    fl[1] = -fl[7];
    fl[2] = -fl[8];
    Vec12 fe;
    for (int i = 0; i < 4; ++i) fe.segment<3>(3 * i) = Rr * fl.segment<3>(3 * i);
    Mat12 To = Mat12::Identity();
    To.block<3, 3>(0, 3) = -skew(ea);
    To.block<3, 3>(6, 9) = -skew(eb);
    fg = To.transpose() * fe;
    if (Kg) {
      Mat12 Rl = Mat12::Zero();
      for (int i = 0; i < 4; ++i) Rl.block<3, 3>(3 * i, 3 * i) = Rr.transpose();
      Mat12 Ke = Rl.transpose() * b.Kl * Rl;
      if (geo) {  // end forces turning with the frame: d(Rr f)/du = -skew(Rr f) * spin(du)
        Eigen::Matrix<double, 3, 12> W = Eigen::Matrix<double, 3, 12>::Zero();
        W.block<1, 3>(0, 3) = 0.5 * r1.transpose();
        W.block<1, 3>(0, 9) = 0.5 * r1.transpose();
        W.block<1, 3>(1, 0) = r3.transpose() / l;
        W.block<1, 3>(1, 6) = -r3.transpose() / l;
        W.block<1, 3>(2, 0) = -r2.transpose() / l;
        W.block<1, 3>(2, 6) = r2.transpose() / l;
        const Eigen::Matrix<double, 3, 12> G = Rr * W;
        for (int i = 0; i < 4; ++i) Ke.block<3, 12>(3 * i, 0) -= skew(fe.segment<3>(3 * i)) * G;
      }
      const Mat12 K = To.transpose() * Ke * To;
      *Kg = 0.5 * (K + K.transpose());
    }
    if (frame_out) *frame_out = Rr;
  }
  if (s) {
    *s = fl;
    for (int j = 0; j < nlc; ++j)
      if (c[j] != 0) *s -= c[j] * b.fq[j];
  }
}

void NlSystem::internal(const Vec& c, bool geo, Vec& f, SpMat* K) const {
  f = Vec::Zero(n);
  std::vector<Eigen::Triplet<double>> trip;
  if (K) trip.reserve(144 * bars.size());
  for (const BarData& b : bars) {
    Vec12 fg;
    Mat12 Kg;
    barForces(b, c, geo, fg, K ? &Kg : nullptr, nullptr, nullptr);
    if (has_frame[b.a] || has_frame[b.b]) {  // to the nodes' frames
      Mat12 Tn = Mat12::Zero();
      for (int h = 0; h < 2; ++h) {
        Tn.block<3, 3>(3 * h, 3 * h) = frame[b.a];
        Tn.block<3, 3>(6 + 3 * h, 6 + 3 * h) = frame[b.b];
      }
      fg = Tn.transpose() * fg;
      if (K) Kg = Tn.transpose() * Kg * Tn;
    }
    int dof[12];
    for (int j = 0; j < 6; ++j) {
      dof[j] = 6 * b.a + j;
      dof[6 + j] = 6 * b.b + j;
    }
    for (int r = 0; r < 12; ++r) {
      f[dof[r]] += fg[r];
      if (K)
        for (int cc = 0; cc < 12; ++cc)
          if (Kg(r, cc) != 0) trip.emplace_back(dof[r], dof[cc], Kg(r, cc));
    }
  }
  if (!linear.empty()) {
    const Vec un = nodalDisp();
    for (const LinearElem& le : linear) {
      const int nd = static_cast<int>(le.dof.size());
      Vec ue(nd);
      for (int r = 0; r < nd; ++r) ue[r] = un[le.dof[r]];
      const Vec fe = le.K * ue;
      for (int r = 0; r < nd; ++r) {
        f[le.dof[r]] += fe[r];
        if (K)
          for (int cc = 0; cc < nd; ++cc)
            if (le.K(r, cc) != 0) trip.emplace_back(le.dof[r], le.dof[cc], le.K(r, cc));
      }
    }
  }
  if (K) {
    K->resize(n, n);
    K->setFromTriplets(trip.begin(), trip.end());
  }
}

Vec NlSystem::nodalDisp() const {
  Vec d(n);
  for (int k = 0; k < nn; ++k) {
    d.segment<3>(6 * k) = frame[k].transpose() * st.u.segment<3>(3 * k);
    d.segment<3>(6 * k + 3) = frame[k].transpose() * logRot(st.R[k]);
  }
  return d;
}

void NlSystem::apply(const Vec& d) {
  for (int k = 0; k < nn; ++k) {
    st.u.segment<3>(3 * k) += frame[k] * d.segment<3>(6 * k);
    const V3 w = frame[k] * d.segment<3>(6 * k + 3);
    if (w.squaredNorm() > 0) st.R[k] = expSpin(w) * st.R[k];
  }
}

double NlSystem::norm(const Vec& v, bool free_only) const {
  double s = 0;
  for (int i = 0; i < n; ++i)
    if (free_only ? status[i] == Free : status[i] != Void) s += v[i] * v[i];
  return std::sqrt(s);
}

double NlSystem::dot(const Vec& a, const Vec& b) const {
  double s = 0;
  for (int i = 0; i < n; ++i)
    if (status[i] == Free) s += a[i] * b[i];
  return s;
}

// Fictitious masses for dynamic relaxation: the row sum of |K| over 4 beta per DOF, so that the
// explicit steps of size 1 are stable for beta < 1 (Gershgorin). A DOF without stiffness yet (a
// slack cable) gets a thousandth of the largest row of its node and kind (translation, rotation).
Vec NlSystem::lumpedMass(const SpMat& K, double beta) const {
  Vec rows = Vec::Zero(n), mass = Vec::Zero(n);
  for (int c = 0; c < K.outerSize(); ++c)
    for (SpMat::InnerIterator it(K, c); it; ++it) rows[it.row()] += std::fabs(it.value());
  for (int k = 0; k < nn; ++k)
    for (int h = 0; h < 2; ++h) {
      const int i0 = 6 * k + 3 * h;
      const double floor = 1e-3 * rows.segment<3>(i0).maxCoeff();
      for (int j = 0; j < 3; ++j)
        if (status[i0 + j] == Free) mass[i0 + j] = std::max(rows[i0 + j], floor) / (4 * beta);
    }
  return mass;
}

int NlSystem::loadedVoid() const {
  int count = 0;
  for (int i = 0; i < n; ++i)
    if (status[i] == Void && F.row(i).cwiseAbs().maxCoeff() > 0) ++count;
  return count;
}

void NlSystem::writeStates(const std::vector<Snapshot>& snaps, int nii_lc) {
  for (BoundaryCondition* bc : m.bcs) bc->reactions.assign(nlc, 0.0);
  for (int lc = 0; lc < nlc; ++lc) {
    st = snaps[lc].st;
    const Vec& c = snaps[lc].c;
    ModelState& ms = m.state(lc);
    for (int k = 0; k < nn; ++k) {
      NodeState& ns = ms.node(k);
      const V3 r = logRot(st.R[k]);
      for (int j = 0; j < 3; ++j) {
        ns.u[j] = st.u[3 * k + j];
        ns.u[3 + j] = r[j];
      }
    }
    Vec fi;
    internal(c, false, fi, nullptr);
    const Vec res = fi - F * c;  // forces of the supports on the structure
    for (BoundaryCondition* bc : m.bcs)
      if (bc->active && bc->type == BoundaryCondition::Disp)
        bc->reactions[lc] = res[6 * bc->node + bc->dof];
    for (const BarData& b : bars) {
      Vec12 fg, s;
      M3 fr;
      barForces(b, c, false, fg, nullptr, &s, &fr);
      ElementState& es = ms.elem(b.bar->ind);
      es.s = s;
      for (int j = 0; j < 3; ++j) es.cs.ax[j] = Vec3d(fr(0, j), fr(1, j), fr(2, j));
      es.u_given = b.bar->localDisplacements(m, lc, b.bar->geometry());
      es.given = true;
      if (lc == nii_lc) b.bar->nII = -s[0];
    }
  }
}

// ---------------------------------------------------------------- DeformNonLin

DeformNonLin::DeformNonLin(Model* m, double tol, int max_iter, int max_inc)
    : Deform(m), equi_tol(tol), max_equi_iter(max_iter), max_load_inc(max_inc) {
  m->touch();  // the analysis always runs, also on a model that holds results
}

DeformNonLin::~DeformNonLin() = default;

int DeformNonLin::analyze() { return runLoadSteps(); }

int DeformNonLin::runLoadSteps() {
  Model& m = *model;
  n_kinematic_modes = 0;
  numequ = 0;
  infos_.clear();
  load_factors_.clear();
  converged_ = false;
  mechanism_ = false;
  n_neg_ = 0;
  equi_err_ = 0;
  for (int lc = 0; lc < m.nlc; ++lc) m.state(lc);
  bool any_active = false;
  for (const Element* e : m.elements) any_active |= e->active && !e->soft_killed;
  if (!any_active) return NO_ACTIVE_ELEM;

  sys_.reset(new NlSystem(m));
  NlSystem& S = *sys_;
  numequ = static_cast<int>(std::count(S.status.begin(), S.status.end(), Free));
  const int loaded_void = S.loadedVoid();
  if (loaded_void > 0) {
    n_kinematic_modes = loaded_void;
    return RIGID_MODE;
  }
  const int nlc = S.nlc;
  const int nsteps = std::max(0, std::min(n_load_steps, nlc));
  std::vector<Snapshot> snaps(nlc);
  Combo base = Combo::Zero(nlc);
  bool ok = true;
  for (int k = 0; k < nsteps && ok; ++k) {
    const Combo dc = Combo::Unit(nlc, k);
    double lambda = 0;
    ok = path(base, dc, k, lambda);
    snaps[k] = {S.st, base + lambda * dc};
    if (!ok)
      for (int j = k + 1; j < nlc; ++j) snaps[j] = snaps[k];
    base += dc;
  }
  if (ok) {
    const NlState after_steps = S.st;
    for (int j = nsteps; j < nlc; ++j) {
      S.st = after_steps;
      const Combo dc = Combo::Unit(nlc, j);
      double lambda = 0;
      ok = path(base, dc, j, lambda) && ok;
      snaps[j] = {S.st, base + lambda * dc};
    }
  }
  converged_ = ok;
  S.writeStates(snaps, nsteps - 1);
  m.displacements_ready = true;
  m.forces_ready = false;
  if (!ok && mechanism_ && load_factors_.empty()) return RIGID_MODE;
  return NO_ERROR;
}

bool DeformNonLin::path(const Combo& c0, const Combo& dc, int step, double& lambda) {
  const int n_inc = std::max(1, max_load_inc);
  lambda = 0;
  for (int k = 1; k <= n_inc; ++k) {
    SolutionInfo info;
    info.load_step_ind = step;
    info.load_fac = double(k) / n_inc;
    const bool ok = equilibrium(c0 + info.load_fac * dc, info);
    infos_.push_back(info);
    if (!ok) return false;
    lambda = info.load_fac;
    load_factors_.push_back(lambda);
  }
  return true;
}

bool DeformNonLin::equilibrium(const Combo& c, SolutionInfo& info) {
  return newton(c, info, true);
}

// Records iteration it of an equilibrium search at the external forces Fe (internal fi, residual r)
// in info: relative force error over the larger of |Fe| and |fi|, the relative displacement error
// of the last correction and the convergence rate against prev_ferr, which becomes this force error.
namespace {
double recordIteration(const NlSystem& S, int it, const Vec& Fe, const Vec& fi, const Vec& r,
                       double disp_err, double& prev_ferr, SolutionInfo& info) {
  const double rn = S.norm(r, true);
  const double scale = std::max(S.norm(Fe, true), S.norm(fi, false));
  const double ferr = scale > 0 ? rn / scale : 0;
  info.n_iter = it;
  info.force_abs = scale;
  info.force_err = rn;
  info.force_err_rel = ferr;
  info.disp_abs = S.norm(S.nodalDisp(), false);
  info.disp_err = disp_err * info.disp_abs;
  info.disp_err_rel = disp_err;
  info.overall_err = std::max(ferr, disp_err);
  info.conv_rate = prev_ferr > 0 ? ferr / prev_ferr : 0;
  prev_ferr = ferr;
  return ferr;
}
}  // namespace

bool DeformNonLin::newton(const Combo& c, SolutionInfo& info, bool keep_stable) {
  NlSystem& S = *sys_;
  const Vec Fe = S.F * c, Ut = S.U * c;
  FreeSolver solver;
  double disp_err = 0, prev_ferr = 0;
  int neg0 = -1;
  try {  // a bar that collapses ends the iterations
    for (int it = 0;; ++it) {
      Vec fi;
      SpMat K;
      S.internal(c, with_ThII, fi, &K);
      const Vec r = Fe - fi;
      const Vec un = S.nodalDisp();
      Vec dc = Vec::Zero(S.n);
      for (int i = 0; i < S.n; ++i)
        if (S.status[i] == Fixed) dc[i] = Ut[i] - un[i];
      const double ferr = recordIteration(S, it, Fe, fi, r, disp_err, prev_ferr, info);
      equi_err_ = info.overall_err;
      const bool prescribed = dc.norm() <= 1e-12 * (1 + Ut.norm());
      if (prescribed && ferr < equi_tol && disp_err < equi_tol) {
        if (solver.compute(K, S.status)) n_neg_ = solver.n_neg;
        return true;
      }
      if (it >= max_equi_iter) return false;
      if (!solver.compute(K, S.status)) return false;
      if (neg0 < 0) neg0 = solver.n_neg;
      else if (keep_stable && solver.n_neg > neg0) return false;  // left the stable region
      int loaded = 0;
      for (int i : solver.held)
        if (std::fabs(r[i]) > equi_tol * std::max(info.force_abs, 1e-300)) ++loaded;
      if (loaded > 0) {  // a load on a DOF without stiffness: no equilibrium nearby
        mechanism_ = true;
        n_kinematic_modes = loaded;
        return false;
      }
      Vec d = solver.solve(r - K * dc);
      for (int i = 0; i < S.n; ++i)
        if (S.status[i] == Fixed) d[i] = dc[i];
      S.apply(d);
      disp_err = S.norm(d, false) / std::max(S.norm(S.nodalDisp(), false), 1e-300);
    }
  } catch (const std::runtime_error&) {
    return false;
  }
}

// ---------------------------------------------------------------- DeformBisec

DeformBisec::DeformBisec(Model* m, int steps, double tol, int max_iter, int max_inc,
                         double limit_tol_, int max_limit_iter_)
    : DeformNonLin(m, tol, max_iter, max_inc), limit_tol(limit_tol_),
      max_limit_iter(max_limit_iter_) {
  n_load_steps = steps;
}

bool DeformBisec::path(const Combo& c0, const Combo& dc, int step, double& lambda) {
  NlSystem& S = *sys_;
  const double nominal = 1.0 / std::max(1, max_load_inc);
  double dl = nominal;
  int halvings = 0, successes = 0;
  lambda = 0;
  while (lambda < 1 - 1e-12) {
    const double d = std::min(dl, 1 - lambda);
    const NlState saved = S.st;
    SolutionInfo info;
    info.load_step_ind = step;
    info.load_fac = lambda + d;
    const bool ok = equilibrium(c0 + (lambda + d) * dc, info);
    infos_.push_back(info);
    if (ok) {
      lambda += d;
      if (1 - lambda < 1e-12) lambda = 1;
      load_factors_.push_back(lambda);
      if (++successes >= 2 && dl < nominal) {  // the increment grows back after the limit search
        dl = std::min(nominal, 2 * dl);
        successes = 0;
      }
      continue;
    }
    S.st = saved;
    successes = 0;
    if (++halvings > max_limit_iter || 0.5 * d < limit_tol) return false;  // limit load found
    dl = 0.5 * d;
  }
  return true;
}

// ---------------------------------------------------------------- DynamicRelax

DynamicRelax::DynamicRelax(Model* m, int steps, int n_inc, int max_iter, double tol,
                           int max_limit_iter_, double limit_tol_, bool thII, double alpha_,
                           double beta_, bool scaling)
    : DeformBisec(m, steps, tol, max_iter, n_inc, limit_tol_, max_limit_iter_), alpha(alpha_),
      beta(beta_), use_stiffness_scaling(scaling) {
  with_ThII = thII;
}

bool DynamicRelax::equilibrium(const Combo& c, SolutionInfo& info) {
  NlSystem& S = *sys_;
  const Vec Fe = S.F * c, Ut = S.U * c;
  {  // prescribed displacements are imposed at once
    const Vec un = S.nodalDisp();
    Vec d = Vec::Zero(S.n);
    for (int i = 0; i < S.n; ++i)
      if (S.status[i] == Fixed) d[i] = Ut[i] - un[i];
    if (d.squaredNorm() > 0) S.apply(d);
  }
  const double b = beta > 0 && beta < 1 ? beta : 0.2;
  const double back = std::max(0.0, std::min(1.0, alpha));
  Vec v = Vec::Zero(S.n), mass;
  bool have_mass = false;
  double ke_prev = 0, disp_err = 0, prev_ferr = 0;
  try {  // a bar that collapses ends the iterations
    for (int it = 0;; ++it) {
      Vec fi;
      SpMat K;
      S.internal(c, with_ThII, fi, have_mass ? nullptr : &K);
      const Vec r = Fe - fi;
      const double ferr = recordIteration(S, it, Fe, fi, r, disp_err, prev_ferr, info);
      equi_err_ = info.overall_err;
      if (ferr < equi_tol && (it == 0 || disp_err < equi_tol)) return true;
      if (it >= max_equi_iter) return false;
      if (!have_mass) {
        mass = S.lumpedMass(K, b);
        have_mass = true;
      }
      Vec vn = Vec::Zero(S.n);
      double ke = 0;
      for (int i = 0; i < S.n; ++i)
        if (mass[i] > 0) {
          vn[i] = v[i] + r[i] / mass[i];
          ke += 0.5 * mass[i] * vn[i] * vn[i];
        }
      if (use_stiffness_scaling) have_mass = false;
      if (ke < ke_prev) {  // kinetic energy peak passed: step back and restart at rest
        const Vec d = -back * v;
        S.apply(d);
        v.setZero();
        ke_prev = 0;
        disp_err = S.norm(d, false) / std::max(S.norm(S.nodalDisp(), false), 1e-300);
        continue;
      }
      v = vn;
      ke_prev = ke;
      S.apply(v);
      disp_err = S.norm(v, false) / std::max(S.norm(S.nodalDisp(), false), 1e-300);
    }
  } catch (const std::runtime_error&) {
    return false;
  }
}

// ---------------------------------------------------------------- ArcLength

ArcLength::ArcLength(Model* m, int steps, double tol, int max_iter, int target_iter, int max_inc,
                     double init_fac, bool thII)
    : DeformNonLin(m, tol, max_iter, max_inc), target_equi_iter(target_iter),
      init_load_fac(init_fac) {
  n_load_steps = steps;
  with_ThII = thII;
}

bool ArcLength::path(const Combo& c0, const Combo& dc, int step, double& lambda) {
  NlSystem& S = *sys_;
  lambda = 0;
  const Vec Fref = S.F * dc, Uref = S.U * dc;
  // load vector per unit load factor, including the pseudo load of initial strains
  auto refLoad = [&](const Combo& c) {
    Vec f0, f1;
    S.internal(c, false, f0, nullptr);
    S.internal(c + dc, false, f1, nullptr);
    return Vec(Fref + f0 - f1);
  };
  // solution for the reference load; prescribed DOFs move with the load factor
  auto refSolve = [&](const FreeSolver& solver, const SpMat& K, const Vec& q) {
    Vec ufix = Vec::Zero(S.n);
    for (int i = 0; i < S.n; ++i)
      if (S.status[i] == Fixed) ufix[i] = Uref[i];
    Vec x = solver.solve(q - K * ufix);
    return Vec(x + ufix);
  };
  FreeSolver solver;
  Vec fi;
  SpMat K;
  S.internal(c0, with_ThII, fi, &K);
  if (!solver.compute(K, S.status)) return false;
  Vec uF = refSolve(solver, K, refLoad(c0));
  const double n0 = S.norm(uF, false);
  if (n0 <= 0) return DeformNonLin::path(c0, dc, step, lambda);  // nothing moves: plain increments
  double arc = (init_load_fac > 0 ? init_load_fac : 0.2) * n0;
  Vec du_prev = uF;
  int cuts = 0;
  for (int inc = 0; inc < std::max(1, max_load_inc);) {
    const NlState saved = S.st;
    SolutionInfo info;
    info.load_step_ind = step;
    bool ok = false;
    double lam = lambda;
    Vec Du = Vec::Zero(S.n);
    try {  // a bar that collapses ends the iterations
      S.internal(c0 + lambda * dc, with_ThII, fi, &K);
      if (solver.compute(K, S.status)) {
        uF = refSolve(solver, K, refLoad(c0 + lambda * dc));
        const double nF = S.norm(uF, false);
        if (nF > 0) {  // predictor along the tangent, in the direction of the last increment
          const double dlam = (S.dot(uF, du_prev) < 0 ? -1 : 1) * arc / nF;
          Du = dlam * uF;
          S.apply(Du);
          lam += dlam;
          double disp_err = 0, prev_ferr = 0;
          for (int it = 1;; ++it) {  // corrector on the cylinder |Du| = arc
            const Combo c = c0 + lam * dc;
            S.internal(c, with_ThII, fi, &K);
            const Vec Fe = S.F * c, r = Fe - fi;
            const double ferr = recordIteration(S, it, Fe, fi, r, disp_err, prev_ferr, info);
            equi_err_ = info.overall_err;
            if (ferr < equi_tol && disp_err < equi_tol) { ok = true; break; }
            if (it > max_equi_iter || !solver.compute(K, S.status)) break;
            const Vec dR = solver.solve(r);
            const Vec dF = refSolve(solver, K, refLoad(c));
            const Vec w = Du + dR;
            const double qa = S.dot(dF, dF), qb = 2 * S.dot(dF, w),
                         qc = S.dot(w, w) - arc * arc;
            double x;
            const double disc = qb * qb - 4 * qa * qc;
            if (qa <= 0) break;
            if (disc < 0) {
              x = -qb / (2 * qa);  // closest point to the cylinder
            } else {
              const double x1 = (-qb + std::sqrt(disc)) / (2 * qa),
                           x2 = (-qb - std::sqrt(disc)) / (2 * qa);
              x = S.dot(w + x1 * dF, Du) >= S.dot(w + x2 * dF, Du) ? x1 : x2;
            }
            const Vec d = dR + x * dF;
            S.apply(d);
            Du += d;
            lam += x;
            disp_err = S.norm(d, false) / std::max(S.norm(S.nodalDisp(), false), 1e-300);
          }
        }
      }
    } catch (const std::runtime_error&) {
      ok = false;
    }
    info.load_fac = lam;
    infos_.push_back(info);
    if (ok && lambda < 1 && lam >= 1) {  // passing the full load: finish at exactly 1
      SolutionInfo last;
      last.load_step_ind = step;
      last.load_fac = 1;
      ok = newton(c0 + dc, last, false);
      infos_.push_back(last);
      if (ok) {
        lambda = 1;
        load_factors_.push_back(1);
        return true;
      }
    }
    if (!ok) {
      S.st = saved;
      arc *= 0.5;
      if (++cuts > 10) return false;
      continue;
    }
    cuts = 0;
    ++inc;
    lambda = lam;
    load_factors_.push_back(lam);
    du_prev = Du;
    const double ratio =
        std::sqrt(double(std::max(1, target_equi_iter)) / std::max(1, info.n_iter));
    arc *= std::max(0.5, std::min(2.0, ratio));
  }
  return false;  // the increments are spent before the full load is reached
}

// ---------------------------------------------------------------- DeformThII

DeformThII::DeformThII(Model* m, int lc_, double tol, int max_iter, bool lt0)
    : DeformNonLin(m, tol, max_iter, 1), lc(lc_), nii_lt0(lt0) {}

int DeformThII::analyze() {
  Model& m = *model;
  n_kinematic_modes = 0;
  numequ = 0;
  converged_ = false;
  n_neg_ = 0;
  equi_err_ = 0;
  for (int l = 0; l < m.nlc; ++l) m.state(l);
  bool any_active = false;
  for (const Element* e : m.elements) any_active |= e->active && !e->soft_killed;
  if (!any_active) return NO_ACTIVE_ELEM;
  if (lc >= m.nlc)
    throw std::out_of_range("load case index " + std::to_string(lc) + " out of range");

  sys_.reset(new NlSystem(m));
  NlSystem& S = *sys_;
  const int nlc = S.nlc, n = S.n;
  numequ = static_cast<int>(std::count(S.status.begin(), S.status.end(), Free));
  const int loaded_void = S.loadedVoid();
  if (loaded_void > 0) {
    n_kinematic_modes = loaded_void;
    return RIGID_MODE;
  }
  // load vectors with the equivalent forces of initial strains (internal forces at rest)
  Eigen::MatrixXd R(n, nlc);
  for (int l = 0; l < nlc; ++l) {
    Vec f;
    S.internal(Vec::Unit(nlc, l), false, f, nullptr);
    R.col(l) = S.F.col(l) - f;
  }
  Vec f0;
  SpMat K0;
  S.internal(Vec::Zero(nlc), false, f0, &K0);
  std::vector<double> nii(S.bars.size());
  for (size_t b = 0; b < S.bars.size(); ++b) nii[b] = S.bars[b].bar->nII;
  // geometric stiffness of a bar in global DOFs (node frames applied below)
  auto geometric = [&](const BarData& b, double N) {
    Mat12 KG = Mat12::Zero();
    if (b.spring || N == 0) return KG;
    if (dynamic_cast<Beam3D*>(b.bar)) {
      beamGeometricStiffness(N, b.L0, KG);
    } else {
      for (int d = 1; d < 3; ++d) {
        KG(d, d) = KG(6 + d, 6 + d) = N / b.L0;
        KG(d, 6 + d) = KG(6 + d, d) = -N / b.L0;
      }
    }
    return Mat12(b.T0.transpose() * KG * b.T0);
  };
  Eigen::MatrixXd Ug(n, nlc), Uprev;
  SpMat K;
  bool loaded = false;
  std::vector<std::vector<Vec12>> s_end(nlc, std::vector<Vec12>(S.bars.size()));
  const int iters = std::max(1, max_equi_iter);
  for (int it = 1; it <= iters; ++it) {
    std::vector<Eigen::Triplet<double>> trip;
    for (size_t b = 0; b < S.bars.size(); ++b) {
      const BarData& bd = S.bars[b];
      Mat12 KG = geometric(bd, nii[b]);
      if (KG.isZero(0)) continue;
      Mat12 Tn = Mat12::Zero();
      for (int h = 0; h < 2; ++h) {
        Tn.block<3, 3>(3 * h, 3 * h) = S.frame[bd.a];
        Tn.block<3, 3>(6 + 3 * h, 6 + 3 * h) = S.frame[bd.b];
      }
      KG = Tn.transpose() * KG * Tn;
      for (int r = 0; r < 12; ++r)
        for (int c = 0; c < 12; ++c)
          if (KG(r, c) != 0)
            trip.emplace_back(6 * (r < 6 ? bd.a : bd.b) + r % 6, 6 * (c < 6 ? bd.a : bd.b) + c % 6,
                              KG(r, c));
    }
    SpMat KGs(n, n);
    KGs.setFromTriplets(trip.begin(), trip.end());
    K = K0 + KGs;
    FreeSolver solver;
    if (!solver.compute(K, S.status))
      throw std::runtime_error("the stiffness matrix could not be factorised");
    n_neg_ = solver.n_neg;
    n_kinematic_modes = static_cast<int>(solver.held.size());
    loaded = false;
    for (int l = 0; l < nlc; ++l) {
      Vec ufix = Vec::Zero(n);
      for (int i = 0; i < n; ++i)
        if (S.status[i] == Fixed) ufix[i] = S.U(i, l);
      const Vec r = R.col(l) - K * ufix;
      Ug.col(l) = solver.solve(r) + ufix;
      for (int i : solver.held)
        loaded |= std::fabs(r[i]) > 1e-9 * std::max(1e-300, R.col(l).cwiseAbs().maxCoeff());
    }
    // normal forces of this solution
    std::vector<double> next(S.bars.size(), 0);
    for (size_t b = 0; b < S.bars.size(); ++b) {
      const BarData& bd = S.bars[b];
      for (int l = 0; l < nlc; ++l) {
        Vec12 ug;
        for (int j = 0; j < 6; ++j) {
          ug[j] = Ug(6 * bd.a + j, l);
          ug[6 + j] = Ug(6 * bd.b + j, l);
        }
        Mat12 Tn = Mat12::Zero();  // nodal -> global
        for (int h = 0; h < 2; ++h) {
          Tn.block<3, 3>(3 * h, 3 * h) = S.frame[bd.a];
          Tn.block<3, 3>(6 + 3 * h, 6 + 3 * h) = S.frame[bd.b];
        }
        ug = Tn * ug;
        const Mat12 KG = geometric(bd, nii[b]);
        s_end[l][b] = bd.Kl * (bd.T0 * ug) - bd.fq[l] - bd.fs[l] + bd.T0 * (KG * ug);
        const double N = -s_end[l][b][0];
        if (l == lc || (lc < 0 && (l == 0 || N < next[b]))) next[b] = N;
      }
      if (nii_lt0) next[b] = std::min(0.0, next[b]);
    }
    equi_err_ = it > 1 ? (Ug - Uprev).norm() : 0;
    Uprev = Ug;
    const bool same_nii = std::equal(nii.begin(), nii.end(), next.begin(), [](double a, double b) {
      return std::fabs(a - b) <= 1e-12 * std::max(1.0, std::fabs(a));
    });
    nii = next;
    if ((it > 1 && equi_err_ < equi_tol) || same_nii) {
      converged_ = true;
      break;
    }
  }
  // results: small displacements, end forces with the geometric stiffness
  for (int l = 0; l < nlc; ++l) {
    ModelState& ms = m.state(l);
    for (int k = 0; k < S.nn; ++k) {
      const V3 t = S.frame[k] * Ug.block<3, 1>(6 * k, l),
               r = S.frame[k] * Ug.block<3, 1>(6 * k + 3, l);
      NodeState& ns = ms.node(k);
      for (int j = 0; j < 3; ++j) {
        ns.u[j] = t[j];
        ns.u[3 + j] = r[j];
      }
    }
    const Vec res = K * Ug.col(l) - R.col(l);  // forces of the supports on the structure
    for (BoundaryCondition* bc : m.bcs) {
      if (static_cast<int>(bc->reactions.size()) != nlc) bc->reactions.assign(nlc, 0.0);
      if (bc->active && bc->type == BoundaryCondition::Disp)
        bc->reactions[l] = res[6 * bc->node + bc->dof];
    }
    for (size_t b = 0; b < S.bars.size(); ++b) {
      ElementStraightLine* bar = S.bars[b].bar;
      ElementState& es = ms.elem(bar->ind);
      es.s = s_end[l][b];
      es.u_given = bar->localDisplacements(m, l, bar->geometry());
      es.given = true;
    }
  }
  for (size_t b = 0; b < S.bars.size(); ++b) S.bars[b].bar->nII = nii[b];
  m.displacements_ready = true;
  m.forces_ready = false;
  return loaded ? RIGID_MODE : NO_ERROR;
}

}  // namespace qx
