// Replacement of the native FEM kernel (libquadaria): optimisation of cross sections. Every unit
// (a group of elements) takes the lightest section of its family that holds under the current
// forces (ULS rounds, with a new analysis before each round); then, while the largest displacement
// exceeds the target, the units take stiffer sections (SLS rounds).
#include <algorithm>
#include <cmath>
#include <stdexcept>

#include "design.h"

namespace qx {

namespace {
// Weight per length (bars) or area (shells) and the values that tell two sections apart.
double sectionWeight(const ElementCroSec& cs, std::vector<double>* key = nullptr) {
  double w = 0, h = 0;
  std::vector<double> k;
  if (auto* t = dynamic_cast<const Truss3DCroSec*>(&cs)) {
    const Material* m = t->material();
    w = t->A * (m ? m->gamma() : 0);
    k = {t->A};
    if (auto* b = dynamic_cast<const Beam3DCroSecYZSymm*>(&cs))
      k.insert(k.end(), {b->Iyy, b->Izz, b->Ipp, b->Wely_min, b->Wely_max, b->Welz, b->Wply,
                         b->Wplz, b->Wt, b->Ay, b->Az});
    if (m) k.insert(k.end(), {m->E(), m->gamma()});
  } else if (!shellSectionData(cs, w, h, k)) {
    throw std::invalid_argument("cross section can not be optimised");
  }
  if (key) *key = k;
  return w;
}

bool sameSection(const ElementCroSec& a, const ElementCroSec& b) {
  if (&a == &b) return true;
  std::vector<double> ka, kb;
  sectionWeight(a, &ka);
  sectionWeight(b, &kb);
  if (ka.size() != kb.size()) return false;
  for (size_t i = 0; i < ka.size(); ++i)
    if (std::fabs(ka[i] - kb[i]) > 1e-9 * std::max(std::fabs(ka[i]), std::fabs(kb[i]))) return false;
  return true;
}

// Stiffness of a section in the respect that governs the deflection of the unit.
enum StiffnessKind { Axial, BendingY, BendingZ, Plate };
double stiffness(const ElementCroSec& cs, StiffnessKind k) {
  if (k == Plate) {
    double w, h;
    std::vector<double> key;
    return shellSectionData(cs, w, h, key) ? h * h * h : 0;
  }
  auto* t = dynamic_cast<const Truss3DCroSec*>(&cs);
  auto* b = dynamic_cast<const Beam3DCroSecYZSymm*>(&cs);
  const double E = t && t->material() ? t->material()->E() : 0;
  if (k == Axial || !b) return t ? E * t->A : 0;
  return E * (k == BendingY ? b->Iyy : b->Izz);
}
}  // namespace

// ---------------------------------------------------------------- families

void CSFamily::add(const ElementCroSec& cs, int uid) {
  Item it{std::shared_ptr<ElementCroSec>(cs.clone()), uid, sectionWeight(cs)};
  auto pos = std::upper_bound(items.begin(), items.end(), it.weight,
                              [](double w, const Item& i) { return w < i.weight; });
  items.insert(pos, std::move(it));
}

int CSFamily::lightest(const std::function<bool(const ElementCroSec&)>& ok) const {
  const int n = static_cast<int>(items.size());
  if (n == 0) return -1;
  if (!bisection) {
    for (int i = 0; i < n; ++i)
      if (ok(*items[i].cs)) return i;
    return -1;
  }
  if (!ok(*items[n - 1].cs)) return -1;
  int lo = 0, hi = n - 1;  // the heaviest holds: find the first that does
  while (lo < hi) {
    const int mid = (lo + hi) / 2;
    if (ok(*items[mid].cs)) hi = mid;
    else lo = mid + 1;
  }
  return lo;
}

// ---------------------------------------------------------------- units

bool CSOptiElement::crosecHasChanged() const {
  return chosen && initial && !sameSection(*chosen, *initial);
}

void CSOptiElement::assign(Model& m, const ElementCroSec& cs) {
  ElementCroSec* copy = cs.clone();
  m.add(copy);
  for (Element* e : elems) {
    if (auto* b = dynamic_cast<Beam3D*>(e)) {
      auto* bc = dynamic_cast<Beam3DCroSecYZSymm*>(copy);
      if (!bc) throw std::invalid_argument("a beam needs a beam cross section");
      b->cs = bc;
    } else if (auto* t = dynamic_cast<Truss3D*>(e)) {
      auto* tc = dynamic_cast<Truss3DCroSec*>(copy);
      if (!tc) throw std::invalid_argument("a truss needs a truss or beam cross section");
      t->cs = tc;
    } else if (!setShellCroSec(*e, *copy)) {
      throw std::invalid_argument("element can not be optimised");
    }
  }
  m.touch();
}

CSOptiElement_FamilyBased::CSOptiElement_FamilyBased(std::vector<Element*> es, const CSFamily& fam,
                                                     const UtilChecker& c, double t)
    : family(fam), settings(c.settings), bkl(c.bkl), target(t > 0 ? t : 1) {
  elems = std::move(es);
  elems.erase(std::remove(elems.begin(), elems.end(), nullptr), elems.end());
  if (!elems.empty()) initial = elems.front()->crosec();
}

bool CSOptiElement_FamilyBased::holds(const ElementCroSec& cs, const ForceTable& forces) const {
  for (const Element* e : elems) {
    CheckOutcome o;
    if (designCheck(*e, cs, forces, bkl, settings, o) > target) return false;
  }
  return true;
}

bool CSOptiElement_FamilyBased::choose(Model& m, int ind) {
  if (ind < 0 || ind == current) return false;
  current = ind;
  chosen = family.items[ind].cs.get();
  uid = family.items[ind].uid;
  assign(m, *chosen);
  return true;
}

bool CSOptiElement_FamilyBased::optimize(Model& m, const ForceTable& forces) {
  if (family.items.empty() || elems.empty()) return false;
  int ind = family.lightest([&](const ElementCroSec& cs) { return holds(cs, forces); });
  fits = ind >= 0;
  if (!fits) ind = static_cast<int>(family.items.size()) - 1;
  return choose(m, ind);
}

bool CSOptiElement_FamilyBased::stiffen(Model& m, const ForceTable& forces, double f) {
  if (family.items.empty() || elems.empty()) return false;
  const ElementCroSec& cur = chosen ? *chosen : *initial;
  // the unit deflects mostly by its curvature (the larger of M/EI) or by its strain
  StiffnessKind kind = Axial;
  double ky = 0, kz = 0;
  if (!dynamic_cast<const Truss3DCroSec*>(&cur)) {
    kind = Plate;
  } else {
    for (const Element* e : elems)
      for (const auto& lc : forces.forces(*e))
        for (const auto& p : lc) {
          ky = std::max(ky, std::fabs(p.f[4]));
          kz = std::max(kz, std::fabs(p.f[5]));
        }
    const double sy = stiffness(cur, BendingY), sz = stiffness(cur, BendingZ);
    ky = sy > 0 ? ky / sy : 0;
    kz = sz > 0 ? kz / sz : 0;
    if (ky > 0 || kz > 0) kind = ky >= kz ? BendingY : BendingZ;
  }
  const double need = f * stiffness(cur, kind);
  int ind = family.lightest([&](const ElementCroSec& cs) {
    return stiffness(cs, kind) >= need * (1 - 1e-9) && holds(cs, forces);
  });
  if (ind < 0) ind = static_cast<int>(family.items.size()) - 1;
  if (ind < current) return false;  // never lighter than the ULS choice
  return choose(m, ind);
}

// ---------------------------------------------------------------- the model

CSOptiModel::~CSOptiModel() {
  for (CSOptiElement* e : elems) delete e;
}

int CSOptiModel::analyse() {
  Model& m = *response->deform->model;
  m.touch();
  const int err = response->updateMemberForces();
  if (err != NO_ERROR) return err;
  forces->update();
  return NO_ERROR;
}

int CSOptiModel::optimize() {
  if (!response || !forces) throw std::invalid_argument("optimisation without analysis");
  Model& m = *response->deform->model;
  int no_fit = 0;
  for (int it = 0; it < uls_iter; ++it) {
    const int err = analyse();
    if (err != NO_ERROR) return -err;
    bool changed = false;
    no_fit = 0;
    for (CSOptiElement* e : elems) {
      changed |= e->optimize(m, *forces);
      no_fit += e->fits ? 0 : 1;
    }
    if (!changed) break;
  }
  if (max_deform_ > 0) {
    for (int it = 0; it < sls_iter; ++it) {
      const int err = analyse();
      if (err != NO_ERROR) return -err;
      const double d = response->maxDisplacement();
      if (d <= max_deform_) break;
      bool changed = false;
      for (CSOptiElement* e : elems) changed |= e->stiffen(m, *forces, d / max_deform_);
      if (!changed) break;
    }
  }
  m.touch();
  return no_fit;
}

}  // namespace qx
