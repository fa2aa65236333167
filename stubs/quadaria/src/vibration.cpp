// Replacement of the native FEM kernel (libquadaria): eigenforms, natural vibrations and buckling
// by subspace iteration (see vibration.h).
#include "vibration.h"

#include <Eigen/Eigenvalues>
#include <Eigen/SparseCholesky>
#include <algorithm>
#include <cmath>
#include <limits>
#include <stdexcept>

namespace qx {

namespace {
using Triplets = std::vector<Eigen::Triplet<double>>;
const double kPi = 3.14159265358979323846;

// Stiffness in the nodes' frames, as the static analysis assembles it, times ke, plus the
// geometric stiffness of the bars' normal forces NII times kg.
Eigen::SparseMatrix<double> stiffness(const Model& m, double ke, double kg) {
  const int n = 6 * static_cast<int>(m.nodes.size());
  Triplets trip;
  for (Element* e : m.elements) {
    if (!e->active) continue;
    ElementStraightLine* bar = e->asStraightLine();
    if (!bar) {
      Eigen::MatrixXd Ke = Eigen::MatrixXd::Zero(6 * e->nodes.size(), 6 * e->nodes.size());
      e->nodalStiffness(m, Ke);
      scatter(*e, ke * Ke, trip);
      continue;
    }
    const auto g = bar->geometry();
    Mat12 K;
    bar->localStiffness(g, K);
    K *= ke * bar->stiffnessFactor(m);
    if (kg != 0 && e->nII != 0 && !dynamic_cast<Spring3D*>(bar)) {  // geometric stiffness of NII (tension > 0)
      Mat12 KG = Mat12::Zero();
      if (dynamic_cast<Beam3D*>(bar)) {
        beamGeometricStiffness(e->nII, g.L, KG);
      } else if (g.L > 0) {
        for (int d = 1; d < 3; ++d) {
          KG(d, d) = KG(6 + d, 6 + d) = e->nII / g.L;
          KG(d, 6 + d) = KG(6 + d, d) = -e->nII / g.L;
        }
      }
      K += kg * KG;
    }
    const Mat12 T = bar->transformation(g, true);
    scatter(*e, T.transpose() * K * T, trip);
  }
  Eigen::SparseMatrix<double> K(n, n);
  K.setFromTriplets(trip.begin(), trip.end());
  return K;
}

// Consistent mass of a straight bar in its local frame: linear shapes for the axial motion and
// the twist (polar inertia of the section), cubic ones for bending (beams) or linear ones for
// the transverse motion (trusses).
Mat12 barMass(const ElementStraightLine& bar, double L, double rhoA, double rhoIp, bool bending) {
  Mat12 M = Mat12::Zero();
  auto pair = [&](int a, int b, double k) {
    M(a, a) += 2 * k; M(b, b) += 2 * k; M(a, b) += k; M(b, a) += k;
  };
  pair(0, 6, rhoA * L / 6);
  if (!bending) {
    pair(1, 7, rhoA * L / 6);
    pair(2, 8, rhoA * L / 6);
    return M;
  }
  pair(3, 9, rhoIp * L / 6);
  const double c = rhoA * L / 420;
  const int iz[4] = {1, 5, 7, 11}, iy[4] = {2, 4, 8, 10};
  const double mz[4][4] = {{156, 22 * L, 54, -13 * L},
                           {22 * L, 4 * L * L, 13 * L, -3 * L * L},
                           {54, 13 * L, 156, -22 * L},
                           {-13 * L, -3 * L * L, -22 * L, 4 * L * L}};
  const double my[4][4] = {{156, -22 * L, 54, 13 * L},
                           {-22 * L, 4 * L * L, -13 * L, -3 * L * L},
                           {54, -13 * L, 156, 22 * L},
                           {13 * L, -3 * L * L, 22 * L, 4 * L * L}};
  for (int a = 0; a < 4; ++a)
    for (int b = 0; b < 4; ++b) {
      M(iz[a], iz[b]) += c * mz[a][b];
      M(iy[a], iy[b]) += c * my[a][b];
    }
  return M;
}
}  // namespace

Eigenform::Eigenform(Model* m, int from_, int to_, int max_iter_, double eps_)
    : DeformThII(m), from(from_), to(to_), max_iter(max_iter_), eps(eps_) {
  if (from < 1) throw std::invalid_argument("the first mode has the index 1");
}

Eigenform::SpMat Eigenform::stiffnessMatrix(const Model& m) const { return stiffness(m, 1, 1); }
Eigenform::SpMat Buckling::stiffnessMatrix(const Model& m) const { return stiffness(m, 1, 0); }
Eigenform::SpMat Buckling::rightHandMatrix(const Model& m) const { return stiffness(m, 0, -1); }

Eigenform::SpMat Eigenform::rightHandMatrix(const Model& m) const {
  const int n = 6 * static_cast<int>(m.nodes.size());
  SpMat B(n, n);
  B.setIdentity();
  return B;
}

Eigenform::SpMat NaturalVibe::rightHandMatrix(const Model& m) const {
  const int n = 6 * static_cast<int>(m.nodes.size());
  const double g = m.acc_gravity > 0 ? m.acc_gravity : 10.0;
  Triplets trip;
  for (Element* e : m.elements) {
    if (!e->active) continue;
    ElementStraightLine* bar = e->asStraightLine();
    if (!bar) {  // shells: a third of the mass at each corner
      const double mass = e->weight(m) / g / e->nodes.size();
      for (const Node* nd : e->nodes)
        for (int j = 0; j < 3; ++j) trip.emplace_back(6 * nd->ind + j, 6 * nd->ind + j, mass);
      continue;
    }
    const double rhoA = bar->weightPerLength() / g;
    if (rhoA <= 0) continue;
    const auto geo = bar->geometry();
    double rhoIp = 0;
    bool bending = false;
    if (auto* b = dynamic_cast<Beam3D*>(bar)) {
      bending = true;
      if (b->cs && b->cs->A > 0) rhoIp = rhoA * (b->cs->Iyy + b->cs->Izz) / b->cs->A;
    }
    const Mat12 Me = barMass(*bar, geo.L, rhoA, rhoIp, bending);
    const Mat12 T = bar->transformation(geo, true);
    scatter(*e, T.transpose() * Me * T, trip);
  }
  for (const Node* nd : m.nodes)
    if (nd->mass > 0)
      for (int j = 0; j < 3; ++j) trip.emplace_back(6 * nd->ind + j, 6 * nd->ind + j, nd->mass);
  SpMat M(n, n);
  M.setFromTriplets(trip.begin(), trip.end());
  return M;
}

int Eigenform::analyze() {
  Model& m = *model;
  const int nn = static_cast<int>(m.nodes.size()), n = 6 * nn;
  n_kinematic_modes = 0;
  values.clear();
  n_iter = 0;
  if (to < from) throw std::invalid_argument("the last mode comes before the first");

  bool any_active = false;
  for (const Element* e : m.elements) any_active |= e->active && !e->soft_killed;
  if (!any_active) return NO_ACTIVE_ELEM;

  const SpMat K = stiffnessMatrix(m), B = rightHandMatrix(m);

  // free DOFs: not held by a support, and with stiffness or mass; B = I of the special problem is
  // no mass, so there DOFs without stiffness are held, as in the linear analysis
  std::vector<int> pos(n, -1), free_dofs;
  std::vector<bool> fixed(n, false);
  for (const BoundaryCondition* bc : m.bcs)
    if (bc->active && bc->type == BoundaryCondition::Disp && bc->node >= 0 && bc->node < nn &&
        bc->dof >= 0 && bc->dof < 6)
      fixed[6 * bc->node + bc->dof] = true;
  const Eigen::VectorXd dK = K.diagonal(), dB = B.diagonal();
  for (int i = 0; i < n; ++i)
    if (!fixed[i] && (dK[i] != 0 || (dB[i] != 0 && !keepsRigidModes()))) {
      pos[i] = static_cast<int>(free_dofs.size());
      free_dofs.push_back(i);
    }
  const int nf = static_cast<int>(free_dofs.size());
  auto restrict = [&](const SpMat& A) {
    Triplets t;
    for (int c = 0; c < A.outerSize(); ++c)
      for (SpMat::InnerIterator it(A, c); it; ++it)
        if (pos[it.row()] >= 0 && pos[it.col()] >= 0) t.emplace_back(pos[it.row()], pos[it.col()], it.value());
    SpMat R(nf, nf);
    R.setFromTriplets(t.begin(), t.end());
    return R;
  };
  const SpMat Kf = restrict(K), Bf = restrict(B);

  const int wanted = std::min(to, nf);
  Eigen::MatrixXd X;
  if (nf > 0 && wanted >= from) {
    Eigen::SimplicialLDLT<SpMat> ldlt(Kf);
    double shift = 0;
    bool ok = ldlt.info() == Eigen::Success;
    if (ok) {
      const Eigen::VectorXd D = ldlt.vectorD();
      const auto& P = ldlt.permutationP().indices();
      for (int f = 0; f < nf; ++f)
        if (D[P[f]] <= kPivotTolerance * Kf.coeff(f, f)) ++n_kinematic_modes;
      ok = n_kinematic_modes == 0;
    }
    if (!ok && keepsRigidModes()) {  // K + shift B has the same modes, eigenvalues raised by shift
      shift = 1e-6 * Kf.diagonal().cwiseAbs().mean();
      ldlt.compute(SpMat(Kf + shift * Bf));
      ok = ldlt.info() == Eigen::Success;
    }
    if (!ok) {
      if (n_kinematic_modes == 0) n_kinematic_modes = 1;
      return RIGID_MODE;
    }

    // ---- subspace iteration
    const int q = std::min(nf, std::max(2 * wanted, wanted + 8));
    X = Eigen::MatrixXd::Zero(nf, q);
    {
      const Eigen::VectorXd bd = Bf.diagonal(), kd = Kf.diagonal();
      X.col(0) = bd.cwiseMax(1e-30 * (bd.maxCoeff() > 0 ? bd.maxCoeff() : 1));
      std::vector<int> order(nf);
      for (int i = 0; i < nf; ++i) order[i] = i;
      std::sort(order.begin(), order.end(), [&](int a, int b) {
        return bd[a] / kd[a] > bd[b] / kd[b];  // DOFs most likely to take part in low modes
      });
      for (int j = 1; j < q; ++j) X(order[(j - 1) % nf], j) = 1;
      unsigned s = 12345;
      for (int i = 0; i < nf; ++i) {  // a little noise, so that no start vector lies in a subspace
        s = s * 1103515245u + 12345u;
        X(i, q - 1) += ((s >> 8) % 1000) / 1000.0;
      }
    }
    Eigen::VectorXd lambda = Eigen::VectorXd::Constant(q, 0), last;
    const int iters = std::max(1, max_iter);
    for (int it = 0; it < iters; ++it) {
      ++n_iter;
      const Eigen::MatrixXd Y = Bf * X;
      const Eigen::MatrixXd Xb = ldlt.solve(Y);
      const Eigen::MatrixXd Kr = Xb.transpose() * Y, Br = Xb.transpose() * (Bf * Xb);
      // Br z = mu Kr z with Kr positive semi-definite: z = P w on the range of Kr (P^T Kr P = I,
      // null columns elsewhere), mu = 1/lambda, largest first
      Eigen::SelfAdjointEigenSolver<Eigen::MatrixXd> ek(0.5 * (Kr + Kr.transpose()));
      Eigen::MatrixXd P = Eigen::MatrixXd::Zero(q, q);
      for (int j = 0; j < q; ++j)
        if (ek.eigenvalues()[j] > 1e-12 * ek.eigenvalues()[q - 1])
          P.col(j) = ek.eigenvectors().col(j) / std::sqrt(ek.eigenvalues()[j]);
      const Eigen::MatrixXd Bp = P.transpose() * Br * P;
      Eigen::SelfAdjointEigenSolver<Eigen::MatrixXd> es(0.5 * (Bp + Bp.transpose()));
      if (ek.info() != Eigen::Success || es.info() != Eigen::Success)
        throw std::runtime_error("eigen solution failed");
      Eigen::MatrixXd Q(q, q);
      for (int j = 0; j < q; ++j) {
        const double mu = es.eigenvalues()[q - 1 - j];
        lambda[j] = mu > 0 ? 1 / mu : std::numeric_limits<double>::infinity();
        Q.col(j) = P * es.eigenvectors().col(q - 1 - j);
      }
      X = Xb * Q;
      bool conv = last.size() == q;
      for (int j = 0; conv && j < wanted; ++j)
        conv = std::fabs(lambda[j] - last[j]) <= eps * std::fabs(lambda[j]);
      last = lambda;
      if (conv) break;
    }
    for (int j = from - 1; j < wanted; ++j) values.push_back(lambda[j] - shift);
  }

  // ---- the modes become the load cases, scaled to a largest nodal translation of 1
  const int nm = static_cast<int>(values.size());
  for (Node* nd : m.nodes)
    for (auto& l : nd->loads) l.clear();
  for (Element* e : m.elements)
    for (auto& l : e->loads) l.clear();
  m.lcNum(std::max(1, nm));
  for (auto& g : m.gravity) g = Vec3d();
  m.initState();
  Eigen::MatrixXd modes = Eigen::MatrixXd::Zero(n, nm);
  for (int k = 0; k < nm; ++k) {
    for (int f = 0; f < nf; ++f) modes(free_dofs[f], k) = X(f, from - 1 + k);
    double dmax = 0, vmax = 0;
    for (int i = 0; i < nn; ++i) {
      const double d = modes.block<3, 1>(6 * i, k).norm();
      if (d > dmax) dmax = d;
      for (int j = 0; j < 6; ++j)
        if (std::fabs(modes(6 * i + j, k)) > std::fabs(vmax)) vmax = modes(6 * i + j, k);
    }
    const double s = (dmax > 0 ? 1 / dmax : (vmax != 0 ? 1 / std::fabs(vmax) : 1)) * (vmax < 0 ? -1 : 1);
    if (scaling == 0) modes.col(k) *= s;
    ModelState& st = m.state(k);
    for (int i = 0; i < nn; ++i) {
      const Eigen::Matrix3d Rn = nodalBasis(*m.nodes[i]);
      const Eigen::Vector3d t = Rn * modes.block<3, 1>(6 * i, k), r = Rn * modes.block<3, 1>(6 * i + 3, k);
      for (int j = 0; j < 3; ++j) { st.node(i).u[j] = t[j]; st.node(i).u[3 + j] = r[j]; }
    }
  }
  const Eigen::MatrixXd reactions = K * modes;
  for (BoundaryCondition* bc : m.bcs) {
    bc->reactions.assign(m.nlc, 0.0);
    if (!bc->active || bc->type != BoundaryCondition::Disp || bc->node < 0 || bc->node >= nn) continue;
    for (int k = 0; k < nm; ++k) bc->reactions[k] = reactions(6 * bc->node + bc->dof, k);
  }
  numequ = nf;
  m.displacements_ready = true;
  m.forces_ready = false;
  modesFound(B, modes);
  return NO_ERROR;
}

void NaturalVibe::modesFound(const SpMat& M, const Eigen::MatrixXd& modes) {
  const Model& m = *model;
  const int nn = static_cast<int>(m.nodes.size()), n = 6 * nn, nm = static_cast<int>(modes.cols());
  frequencies.clear();
  modal_mass.clear();
  part.clear();
  part_R.clear();
  for (double l : values) frequencies.push_back(std::sqrt(std::max(0.0, l)) / (2 * kPi));
  // unit translations in the global directions, and R, in the nodes' frames
  Eigen::MatrixXd r = Eigen::MatrixXd::Zero(n, 4);
  const bool with_R = !R.empty();
  if (with_R && static_cast<int>(R.size()) != n)
    throw std::invalid_argument("the displacement vector needs 6 values per node");
  for (int i = 0; i < nn; ++i) {
    const Eigen::Matrix3d Rt = nodalBasis(*m.nodes[i]).transpose();
    r.block<3, 3>(6 * i, 0) = Rt;
    if (with_R) {
      r.block<3, 1>(6 * i, 3) = Rt * Eigen::Vector3d(R[6 * i], R[6 * i + 1], R[6 * i + 2]);
      r.block<3, 1>(6 * i + 3, 3) = Rt * Eigen::Vector3d(R[6 * i + 3], R[6 * i + 4], R[6 * i + 5]);
    }
  }
  for (int k = 0; k < nm; ++k) {
    const Eigen::VectorXd Mphi = M * modes.col(k);
    const double mk = modes.col(k).dot(Mphi);
    modal_mass.push_back(mk);
    const double s = mk > 0 ? 1 / std::sqrt(mk) : 0;  // square root of the effective mass
    const Eigen::Vector4d L = r.transpose() * Mphi * s;
    part.emplace_back(L[0], L[1], L[2]);
    if (with_R) part_R.push_back(L[3]);
  }
}

}  // namespace qx
