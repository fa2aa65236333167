// Replacement of the native FEM kernel (libquadaria): bi-directional evolutionary structural
// optimisation of bar structures (priletix.BESODesigner, BESOGroup, BESOElem) and its entry points.
// Groups of bars are switched off by soft kill and back on. In every iteration the model is
// analysed, each group gets a weight from the member forces of the chosen load cases (tension,
// compression, shear and moment, each with its factor; a soft-killed bar carries forces only where
// the bars left on no longer carry the load), and the groups are kept in the order of their weight
// as long as their mass fits into the mass allowed for the iteration, which falls evenly to the
// target within the first mass_iter iterations. Bars taken out of the model (inactive) stay off.
// The designer owns the groups it is given, a group its elements.
#include <algorithm>
#include <cmath>
#include <memory>
#include <vector>

#include "analysis.h"
#include "swig_glue.h"

namespace qx {

class BESOElem {
 public:
  explicit BESOElem(Element* e) : elem(e) {}
  Element* elem;
};

class BESOGroup {
 public:
  std::vector<std::unique_ptr<BESOElem>> members;
  double weight = 0;
  bool on() const {
    return std::any_of(members.begin(), members.end(),
                       [](const auto& b) { return b->elem->active && !b->elem->soft_killed; });
  }
  void on(bool v) {
    for (auto& b : members) b->elem->soft_killed = !(v && b->elem->active);
  }
  double mass() const {
    double m = 0;
    for (const auto& b : members)
      if (ElementStraightLine* bar = b->elem->asStraightLine())
        m += b->elem->active ? bar->weightPerLength() * bar->geometry().L : 0;
    return m;
  }
};

class BESODesigner {
 public:
  BESODesigner(Response* r, std::vector<int> lc, double t, double c, double s, double m, double ratio,
               int mass_it, int max_it)
      : response(r), lcs(std::move(lc)), fac{t, c, s, m}, target(ratio), mass_iter(mass_it),
        max_iter(max_it) {}
  int optimize();
  std::vector<double> weights() const;

  Response* response;
  std::vector<int> lcs;
  double fac[4];  // tension, compression, shear, moment
  double target, pilgrim = 0, min_dist = 0, min_weight_ratio = 0;
  int mass_iter, max_iter;
  std::vector<std::unique_ptr<BESOGroup>> groups;
  std::vector<std::vector<bool>> history;  // per iteration: element on or off, for all elements

 private:
  int analyse();
  double weight(Element& e) const;
  int step(double mass);
  std::vector<bool> state() const;
};

// Largest factored member force of the bar over the load cases.
double BESODesigner::weight(Element& e) const {
  ElementStraightLine* bar = e.asStraightLine();
  if (!bar || !e.active) return 0;
  const Model& m = *response->deform->model;
  const auto g = bar->geometry();
  double w = 0;
  for (int lc : lcs) {
    const Vec12 s = bar->endForces(m, lc, g, bar->localDisplacements(m, lc, g));
    const double N = -s[0];
    const double V = std::max(std::hypot(s[1], s[2]), std::hypot(s[7], s[8]));
    const double M = std::max(s.segment<3>(3).norm(), s.segment<3>(9).norm());
    w = std::max(w, fac[0] * std::max(N, 0.0) + fac[1] * std::max(-N, 0.0) + fac[2] * V + fac[3] * M);
  }
  return w;
}

// Analyses the model and weighs every group by the mean weight of its bars.
int BESODesigner::analyse() {
  response->deform->model->touch();
  const int err = response->updateMemberForces();
  if (err != NO_ERROR) return err;
  for (auto& grp : groups) {
    double w = 0;
    for (auto& b : grp->members) w += weight(*b->elem);
    grp->weight = grp->members.empty() ? 0 : w / grp->members.size();
  }
  return NO_ERROR;
}

// Keeps the heaviest-weighted groups that fit into the mass; a group near (closer than min_dist)
// a bar already switched in this step keeps its state.
int BESODesigner::step(double mass) {
  const int err = analyse();
  if (err != NO_ERROR) return err;
  std::vector<BESOGroup*> order;
  for (auto& grp : groups) order.push_back(grp.get());
  std::stable_sort(order.begin(), order.end(), [](BESOGroup* a, BESOGroup* b) { return a->weight > b->weight; });
  std::vector<Vec3d> switched;
  double sum = 0;
  for (BESOGroup* grp : order) {
    const double m = grp->mass();
    bool keep = sum + m <= mass * (1 + 1e-12);
    if (keep != grp->on())
      for (auto& b : grp->members)
        for (const Vec3d& p : switched)
          if ((b->elem->pointOnAxis(0.5) - p).norm() < min_dist) keep = grp->on();
    if (keep != grp->on()) {
      grp->on(keep);
      for (auto& b : grp->members) switched.push_back(b->elem->pointOnAxis(0.5));
    }
    if (keep) sum += m;
  }
  return NO_ERROR;
}

std::vector<bool> BESODesigner::state() const {
  std::vector<bool> on;
  for (const Element* e : response->deform->model->elements) on.push_back(e->active && !e->soft_killed);
  return on;
}

int BESODesigner::optimize() {
  double m0 = 0;
  for (auto& grp : groups) {
    grp->on(grp->on());  // bars taken out of the model start off
    m0 += grp->on() ? grp->mass() : 0;
  }
  for (int it = 1; it <= max_iter; ++it) {
    double now = 0;
    for (auto& grp : groups) now += grp->on() ? grp->mass() : 0;
    const double mass = m0 * (1 - (1 - target) * std::min(1.0, double(it) / std::max(mass_iter, 1)));
    const std::vector<bool> before = state();
    // pilgrim step: first past the mass of the iteration by pilgrim times the change, then back
    int err = pilgrim > 0 ? step(mass - pilgrim * (now - mass)) : NO_ERROR;
    if (err == NO_ERROR) err = step(mass);
    if (err != NO_ERROR) return err;
    history.push_back(state());
    if (it >= mass_iter && history.back() == before) break;
  }
  // after the last step: groups weighing less than min_weight_ratio times the mean go off
  int err = analyse();
  if (err != NO_ERROR) return err;
  const std::vector<double> w = weights();
  double mean = 0;
  for (double x : w) mean += x / w.size();
  bool cut = false;
  for (auto& grp : groups)
    if (grp->on() && grp->weight < min_weight_ratio * mean) {
      grp->on(false);
      cut = true;
    }
  if (!cut) return NO_ERROR;
  history.push_back(state());
  return analyse();
}

// Weights of the groups that are on, in descending order.
std::vector<double> BESODesigner::weights() const {
  std::vector<double> w;
  for (auto& grp : groups)
    if (grp->on()) w.push_back(grp->weight);
  std::sort(w.rbegin(), w.rend());
  return w;
}

}  // namespace qx

using namespace qx;

QX_FN(void*, new_BESODesigner)(void* response, void* lcs, double ten, double com, double she,
                              double mom, double ratio, int mass_iter, int max_iter) {
  QX_TRY return new BESODesigner(&ref<Response>(response, "response"), ref<std::vector<int>>(lcs, "load cases"),
                                 ten, com, she, mom, ratio, mass_iter, max_iter);
  QX_CATCH(nullptr)
}
QX_DELETE(BESODesigner)
// the designer takes over the group
QX_FN(void, BESODesigner_add)(void* self, void* grp) {
  ref<BESODesigner>(self).groups.emplace_back(static_cast<BESOGroup*>(grp));
}
// The wrapper does not check for a pending exception: a failure returns a code that FBERR does not
// name, which the caller reports.
QX_FN(int, BESODesigner_optimize)(void* self) {
  try {
    return ref<BESODesigner>(self).optimize();
  } catch (...) {
    return -1;
  }
}
QX_FN(int, BESODesigner_numberOfHistories)(void* self) {
  return static_cast<int>(ref<BESODesigner>(self).history.size());
}
QX_FN(void*, BESODesigner_history)(void* self, int step) {
  QX_TRY return new std::vector<bool>(ref<BESODesigner>(self).history.at(step)); QX_CATCH(nullptr)
}
QX_FN(void*, BESODesigner_weightsDitribution)(void* self) {
  return new std::vector<double>(ref<BESODesigner>(self).weights());
}
QX_FN(double, BESODesigner_maxDisplacement)(void* self) {
  return ref<BESODesigner>(self).response->maxDisplacement();
}
QX_FN(double, BESODesigner_pilgrimStepFactor)(void* self, double f) { return ref<BESODesigner>(self).pilgrim = f; }
QX_FN(double, BESODesigner_minElemDistance)(void* self, double d) { return ref<BESODesigner>(self).min_dist = d; }
QX_FN(double, BESODesigner_minElemWeightRatio)(void* self, double r) {
  return ref<BESODesigner>(self).min_weight_ratio = r;
}

QX_FN(void*, new_BESOGroup)() { return new BESOGroup; }
QX_DELETE(BESOGroup)
// the group takes over the element
QX_FN(void, BESOGroup_add)(void* self, void* elem) {
  ref<BESOGroup>(self).members.emplace_back(static_cast<BESOElem*>(elem));
}

QX_FN(void*, new_BESOElem)(void* elem) { return new BESOElem(static_cast<Element*>(elem)); }
QX_DELETE(BESOElem)
