// Replacement of the native FEM kernel (libquadaria): linear static analysis with Eigen.
#include "analysis.h"

#include <Eigen/Sparse>
#include <Eigen/SparseCholesky>
#include <algorithm>
#include <cmath>
#include <numeric>
#include <stdexcept>

namespace qx {

namespace {
enum DofStatus { Free, Fixed, Void, Kinematic };
}  // namespace

Eigen::Matrix3d nodalBasis(const Node& n) {
  Eigen::Matrix3d R = Eigen::Matrix3d::Identity();
  if (n.cs)
    for (int j = 0; j < 3; ++j) R.col(j) << n.cs->ax[j].x, n.cs->ax[j].y, n.cs->ax[j].z;
  return R;
}

void scatter(const Element& e, const Eigen::MatrixXd& Ke, std::vector<Eigen::Triplet<double>>& trip) {
  for (int r = 0; r < Ke.rows(); ++r)
    for (int c = 0; c < Ke.cols(); ++c)
      if (Ke(r, c) != 0)
        trip.emplace_back(6 * e.nodes[r / 6]->ind + r % 6, 6 * e.nodes[c / 6]->ind + c % 6, Ke(r, c));
}

int Deform::solveDisplacements() {
  Model& m = *model;
  const int nn = static_cast<int>(m.nodes.size()), n = 6 * nn, nlc = m.nlc;
  n_kinematic_modes = 0;
  numequ = 0;
  for (int lc = 0; lc < nlc; ++lc) m.state(lc);  // size the states

  bool any_active = false;
  for (const Element* e : m.elements) any_active |= e->active && !e->soft_killed;
  if (!any_active) return NO_ACTIVE_ELEM;

  // ---- assembly, in the nodes' own frames
  std::vector<Eigen::Triplet<double>> trip;
  Eigen::MatrixXd F = Eigen::MatrixXd::Zero(n, nlc);
  for (Element* e : m.elements) {
    ElementStraightLine* bar = e->asStraightLine();
    if (!bar && e->active) {  // shells: stiffness and loads come in the nodes' frames
      const int nd = 6 * static_cast<int>(e->nodes.size());
      Eigen::MatrixXd Ke = Eigen::MatrixXd::Zero(nd, nd);
      e->nodalStiffness(m, Ke);
      scatter(*e, Ke, trip);
      for (int lc = 0; lc < nlc; ++lc) {
        Eigen::VectorXd fe = Eigen::VectorXd::Zero(nd);
        e->nodalLoads(m, lc, fe);
        for (int r = 0; r < nd; ++r) F(6 * e->nodes[r / 6]->ind + r % 6, lc) += fe[r];
      }
    }
    if (!bar || !e->active) continue;
    const auto g = bar->geometry();
    Mat12 K;
    bar->localStiffness(g, K);
    const Mat12 T = bar->transformation(g, true);
    const Mat12 Kn = T.transpose() * (bar->stiffnessFactor(m) * K) * T;
    int dof[12];
    for (int a = 0; a < 2; ++a)
      for (int j = 0; j < 6; ++j) dof[6 * a + j] = 6 * e->nodes[a]->ind + j;
    for (int r = 0; r < 12; ++r)
      for (int c = 0; c < 12; ++c)
        if (Kn(r, c) != 0) trip.emplace_back(dof[r], dof[c], Kn(r, c));
    for (int lc = 0; lc < nlc; ++lc) {
      Vec12 f;
      bar->equivalentLoads(g, bar->localLoads(m, lc, g), f);
      if (f.isZero(0)) continue;
      const Vec12 fn = T.transpose() * f;
      for (int r = 0; r < 12; ++r) F(dof[r], lc) += fn[r];
    }
  }
  for (const Node* nd : m.nodes) {
    for (int lc = 0; lc < nlc && lc < static_cast<int>(nd->loads.size()); ++lc)
      for (const auto& l : nd->loads[lc]) {
        Vec3d f = l->f, mo = l->m;
        if (l->orient != LoadLocal && nd->cs) {  // global load, node with its own frame
          f = nd->cs->toLocal(f);
          mo = nd->cs->toLocal(mo);
        }
        for (int j = 0; j < 3; ++j) {
          F(6 * nd->ind + j, lc) += f[j];
          F(6 * nd->ind + 3 + j, lc) += mo[j];
        }
      }
  }
  Eigen::SparseMatrix<double> K(n, n);
  K.setFromTriplets(trip.begin(), trip.end());
  trip.clear();

  // ---- supports and DOFs without stiffness
  std::vector<int> status(n, Free);
  Eigen::MatrixXd U = Eigen::MatrixXd::Zero(n, nlc);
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
  const Eigen::VectorXd diag = K.diagonal();
  for (int i = 0; i < n; ++i)
    if (status[i] == Free && diag[i] == 0) status[i] = Void;

  // ---- factorise; DOFs with vanishing pivots are rigid-body modes and are held at zero
  Eigen::SimplicialLDLT<Eigen::SparseMatrix<double>> ldlt;
  std::vector<int> free_dofs, pos(n, -1);
  for (int iter = 0;; ++iter) {
    free_dofs.clear();
    std::fill(pos.begin(), pos.end(), -1);
    for (int i = 0; i < n; ++i)
      if (status[i] == Free) {
        pos[i] = static_cast<int>(free_dofs.size());
        free_dofs.push_back(i);
      }
    const int nf = static_cast<int>(free_dofs.size());
    if (nf == 0) break;
    std::vector<Eigen::Triplet<double>> tf;
    for (int c = 0; c < K.outerSize(); ++c)
      for (Eigen::SparseMatrix<double>::InnerIterator it(K, c); it; ++it)
        if (pos[it.row()] >= 0 && pos[it.col()] >= 0)
          tf.emplace_back(pos[it.row()], pos[it.col()], it.value());
    Eigen::SparseMatrix<double> Kff(nf, nf);
    Kff.setFromTriplets(tf.begin(), tf.end());
    ldlt.compute(Kff);
    const bool complete = ldlt.info() == Eigen::Success;
    const Eigen::VectorXd D = ldlt.vectorD();
    const auto& P = ldlt.permutationP().indices();
    // after a zero pivot the factorisation stops: only D up to that pivot is valid
    int valid = nf;
    if (!complete)
      for (int j = 0; j < nf; ++j)
        if (D[j] == 0) { valid = j + 1; break; }
    int flagged = 0;
    for (int f = 0; f < nf; ++f) {
      const int j = P[f];
      if (j < valid && D[j] <= kPivotTolerance * diag[free_dofs[f]]) {
        status[free_dofs[f]] = Kinematic;
        ++flagged;
      }
    }
    n_kinematic_modes += flagged;
    if (complete && flagged == 0) break;
    if (flagged == 0) throw std::runtime_error("the stiffness matrix could not be factorised");
  }
  numequ = static_cast<int>(free_dofs.size());

  // ---- solve, reactions
  if (!free_dofs.empty()) {
    const Eigen::MatrixXd R0 = F - K * U;
    Eigen::MatrixXd rhs(free_dofs.size(), nlc);
    for (size_t f = 0; f < free_dofs.size(); ++f) rhs.row(f) = R0.row(free_dofs[f]);
    const Eigen::MatrixXd uf = ldlt.solve(rhs);
    for (size_t f = 0; f < free_dofs.size(); ++f) U.row(free_dofs[f]) = uf.row(f);
  }
  const Eigen::MatrixXd KU = K * U;
  const Eigen::MatrixXd Res = KU - F;  // forces of the supports on the structure
  const double scale = std::max({1e-300, F.cwiseAbs().maxCoeff(), KU.cwiseAbs().maxCoeff()});
  bool loaded_mechanism = false;
  for (int i = 0; i < n; ++i) {
    if (status[i] != Void && status[i] != Kinematic) continue;
    const bool loaded = Res.row(i).cwiseAbs().maxCoeff() > 1e-9 * scale;
    loaded_mechanism |= loaded;
    if (status[i] == Void && loaded) ++n_kinematic_modes;
  }

  for (int lc = 0; lc < nlc; ++lc) {
    ModelState& st = m.state(lc);
    for (int k = 0; k < nn; ++k) {
      const Eigen::Matrix3d Rn = nodalBasis(*m.nodes[k]);
      const Eigen::Vector3d t = Rn * U.block<3, 1>(6 * k, lc), r = Rn * U.block<3, 1>(6 * k + 3, lc);
      NodeState& ns = st.node(k);
      for (int j = 0; j < 3; ++j) { ns.u[j] = t[j]; ns.u[3 + j] = r[j]; }
    }
  }
  for (BoundaryCondition* bc : m.bcs) {
    bc->reactions.assign(nlc, 0.0);
    if (!bc->active || bc->type != BoundaryCondition::Disp) continue;
    for (int lc = 0; lc < nlc; ++lc) bc->reactions[lc] = Res(6 * bc->node + bc->dof, lc);
  }
  m.displacements_ready = true;
  m.forces_ready = false;
  return loaded_mechanism ? RIGID_MODE : NO_ERROR;
}

int Deform::updateMemberForces() {
  Model& m = *model;
  if (!m.displacements_ready) {
    const int err = solveDisplacements();
    if (err != NO_ERROR) return err;
  }
  for (int lc = 0; lc < m.nlc; ++lc) {
    ModelState& st = m.state(lc);
    for (size_t i = 0; i < m.elements.size(); ++i) {
      ElementState& es = st.elem(static_cast<int>(i));
      ElementStraightLine* bar = m.elements[i]->asStraightLine();
      if (!bar) continue;
      const auto g = bar->geometry();
      es.cs = g.cs;
      es.s = m.elements[i]->active ? bar->endForces(m, lc, g, bar->localDisplacements(m, lc, g))
                                   : Vec12::Zero();
    }
  }
  m.forces_ready = true;
  return NO_ERROR;
}

double Deform::deadWeight(int lc) const {
  const Model& m = *model;
  if (lc < 0 || lc >= static_cast<int>(m.gravity.size())) return 0;
  double w = 0;
  for (Element* e : m.elements) {
    ElementStraightLine* bar = e->asStraightLine();
    if (bar && e->active && !e->soft_killed) w += bar->weightPerLength() * bar->geometry().L;
    if (!bar && e->active && !e->soft_killed) w += e->weight(m);
  }
  return w * m.gravity[lc].norm();
}

int Response::updateMemberForces() { return deform->updateMemberForces(); }

double Response::maxDisplacement(int lc) const {
  const Model& m = *deform->model;
  if (!m.displacements_ready) return 0;
  double d = 0;
  for (const auto& ns : m.state(lc).nodes) d = std::max(d, ns->trans().norm());
  for (Element* e : m.elements) {  // and at the mid-points of the bars, with their loads
    ElementStraightLine* bar = e->asStraightLine();
    if (!bar || !e->active) continue;
    const auto g = bar->geometry();
    double u[6];
    bar->displacementAt(g, bar->localLoads(m, lc, g), bar->localDisplacements(m, lc, g), 0.5, u);
    d = std::max(d, Vec3d(u[0], u[1], u[2]).norm());
  }
  return d;
}

double Response::maxDisplacement() const {
  double d = 0;
  for (int lc = 0; lc < deform->model->nlc; ++lc) d = std::max(d, maxDisplacement(lc));
  return d;
}

void EnergyVisitor::visit(Model& m) {
  model = &m;
  const size_t ne = m.elements.size();
  axial_.assign(ne, 0);
  bending_.assign(ne, 0);
  total_.assign(ne, 0);
  if (!m.displacements_ready) return;
  for (size_t i = 0; i < ne; ++i) {
    ElementStraightLine* bar = m.elements[i]->asStraightLine();
    if (!bar) {  // shells: membrane energy counts as axial, plate energy as bending
      m.elements[i]->surfaceEnergy(m, lc, axial_[i], bending_[i]);
      total_[i] = axial_[i] + bending_[i];
      continue;
    }
    double a, b, t;
    bar->energy(m, lc, a, b, t);
    axial_[i] = a;
    bending_[i] = b;
    total_[i] = a + b + t;
  }
}

double EnergyVisitor::elastic() const {
  return std::accumulate(total_.begin(), total_.end(), 0.0);
}

BucklingLength::BucklingLength(const Model& m) {
  const size_t ne = m.elements.size();
  y.assign(ne, 0);
  z.assign(ne, 0);
  lt.assign(ne, 0);
  run.assign(ne, {});
  // bars at each node, and nodes held by supports
  std::vector<std::vector<int>> at_node(m.nodes.size());
  std::vector<bool> supported(m.nodes.size(), false);
  for (size_t i = 0; i < ne; ++i) {
    const Element* e = m.elements[i];
    if (!e->active || e->soft_killed) continue;
    for (const Node* n : e->nodes) at_node[n->ind].push_back(static_cast<int>(i));
  }
  for (const BoundaryCondition* bc : m.bcs)
    if (bc->active && bc->type == BoundaryCondition::Disp && bc->node >= 0 &&
        bc->node < static_cast<int>(supported.size()))
      supported[bc->node] = true;
  const double lim = CooSysConst::instance().limit_parallel;
  auto axis = [&](int i) {
    const Element* e = m.elements[i];
    return (e->nodes[1]->p - e->nodes[0]->p).normalized();
  };
  for (size_t i = 0; i < ne; ++i) {
    ElementStraightLine* bar = m.elements[i]->asStraightLine();
    if (!bar || dynamic_cast<Spring3D*>(bar)) continue;
    double len = bar->geometry().L;
    const Vec3d dir = axis(static_cast<int>(i));
    run[i] = {static_cast<int>(i)};
    for (int end = 0; end < 2; ++end) {  // walk along collinear bars through unbraced nodes
      int cur = static_cast<int>(i), node = bar->nodes[end]->ind;
      for (size_t steps = 0; steps < ne; ++steps) {
        const auto& bars = at_node[node];
        if (supported[node] || bars.size() != 2) break;
        const int next = bars[0] == cur ? bars[1] : bars[0];
        ElementStraightLine* nb = m.elements[next]->asStraightLine();
        if (!nb || next == static_cast<int>(i) || std::fabs(axis(next).dot(dir)) < lim) break;
        len += nb->geometry().L;
        run[i].push_back(next);
        cur = next;
        node = nb->nodes[0]->ind == node ? nb->nodes[1]->ind : nb->nodes[0]->ind;
      }
      if (end == 0) std::reverse(run[i].begin(), run[i].end());  // the bars before it first
    }
    y[i] = z[i] = lt[i] = len;
    if (auto* b = dynamic_cast<Beam3D*>(bar)) {  // values given for the element win
      if (b->bkl_y >= 0) y[i] = b->bkl_y;
      if (b->bkl_z >= 0) z[i] = b->bkl_z;
      if (b->bkl_lt >= 0) lt[i] = b->bkl_lt;
    } else if (auto* t = dynamic_cast<Truss3D*>(bar)) {
      if (t->bkl_y >= 0) y[i] = t->bkl_y;
      if (t->bkl_z >= 0) z[i] = t->bkl_z;
      if (t->bkl_lt >= 0) lt[i] = t->bkl_lt;
    }
  }
}

void BucklingLength::zeroElement(int i) {
  if (i < 0 || i >= static_cast<int>(y.size())) throw std::out_of_range("element index out of range");
  y[i] = z[i] = lt[i] = 0;
}

std::vector<long long> ReorderHandler::connectedNodes() const {
  const Model& m = *model;
  const int nn = static_cast<int>(m.nodes.size());
  std::vector<int> parent(nn);
  std::iota(parent.begin(), parent.end(), 0);
  auto find = [&](int i) {
    while (parent[i] != i) i = parent[i] = parent[parent[i]];
    return i;
  };
  for (const Element* e : m.elements) {
    if (!e->active || e->soft_killed || e->nodes.empty()) continue;
    for (size_t j = 1; j < e->nodes.size(); ++j) {
      const int a = find(e->nodes[0]->ind), b = find(e->nodes[j]->ind);
      if (a != b) parent[std::max(a, b)] = std::min(a, b);
    }
  }
  std::vector<long long> part(nn, -1), root_part(nn, -1);
  long long next = 0;
  for (int i = 0; i < nn; ++i) {
    const int r = find(i);
    if (root_part[r] < 0) root_part[r] = next++;
    part[i] = root_part[r];
  }
  return part;
}

}  // namespace qx
