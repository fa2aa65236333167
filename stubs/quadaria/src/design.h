// Replacement of the native FEM kernel (libquadaria): design of cross sections after EN 1993-1-1
// (Eurocode 3) and its optimisation.
//  - ForceTable: section forces sampled along the elements for a set of load cases (the data
//    behind priletix.CSForceCollection and ActionVisitor);
//  - the EC3 check of a bar: resistance of the cross section to normal force, bending, shear and
//    torsion (elastic or plastic, with the cross-section class of Table 5.2), flexural buckling
//    (6.3.1), lateral torsional buckling (6.3.2.3) and the interaction of 6.3.3 with the factors of
//    Annex B; the simplified variants use the linear interaction without k-factors;
//  - UtilChecker (+ EC3 variants) and CroSecState (+ EC3 variants), which run the check for an
//    element with a given cross section, and their visitors, which read the details;
//  - CSFamily (ordered sets of candidate sections), CSOptiElement (beam, shell) and CSOptiModel,
//    which picks for every element the lightest section of its family that holds, re-analysing
//    the model between the rounds;
//  - RCOptiElementShell (+ Figueiras, Marti variants): reinforcement of concrete shells.
#pragma once
#include <algorithm>
#include <array>
#include <functional>
#include <memory>
#include <vector>

#include "analysis.h"
#include "model.h"

namespace qx {

// ---------------------------------------------------------------- sampled section forces

// One sample on an element: for bars the local section forces N, Vy, Vz, Mt, My, Mz (N > 0 is
// tension, as in PointState); for shells the resultants nxx, nyy, nxy, mxx, myy, mxy, vx, vy in
// the element's local frame.
struct ForceSample {
  double xi = 0;  // position on the axis, 0..1
  std::array<double, 8> f{};
};

class ForceTable {
 public:
  ForceTable(Model* m, std::vector<int> load_cases, int n_samples_per_bar);
  Model* model;
  std::vector<int> lcs;  // model load-case indices
  int n_samples;
  // per element index, per load case of the table, the samples
  std::vector<std::vector<std::vector<ForceSample>>> elems;
  void update();  // recomputes the samples of all elements from the model's current state
  void update(const Element& e);
  const std::vector<std::vector<ForceSample>>& forces(const Element& e) const;
};

struct CheckOutcome;
// Shell parts (design_shells.cpp): the resultants of a shell element in load case lc, as samples,
// and the utilisation of its cross section cs under them.
void shellResultants(const Model& m, const Element& e, int lc, std::vector<ForceSample>& out);
double shellCheck(const Element& e, const ElementCroSec& cs,
                  const std::vector<std::vector<ForceSample>>& per_lc, CheckOutcome& out);
// Layer data of a shell section: false if cs is none. weight per area, total thickness, and the
// values that tell two sections apart.
bool shellSectionData(const ElementCroSec& cs, double& weight, double& thickness,
                      std::vector<double>& key);
// Gives a shell element the section cs (held by the model); false if e is no shell.
bool setShellCroSec(Element& e, ElementCroSec& cs);

class CSForceCollection {
 public:
  CSForceCollection(Model* m, std::vector<int> lcs, int n) : table(m, std::move(lcs), n) {}
  ForceTable table;
};

class ActionVisitor : public ParallelElementVisitor {
 public:
  ActionVisitor(Model* m, std::vector<int> lcs, int n) : table(m, std::move(lcs), n) {}
  ForceTable table;
  void visit(const std::vector<Element*>& es) {
    for (const Element* e : es) table.update(*e);
  }
};

// ---------------------------------------------------------------- results of a check

class StressesBeam {
 public:
  double sig_xx_max = 0, sig_xx_min = 0, tau_max = 0;
};

// Shares of the normal force and the bending moments in one interaction equation.
class UtilBendingBeam {
 public:
  double fac_N = 0, fac_My = 0, fac_Mz = 0;
  double util() const { return fac_N + fac_My + fac_Mz; }
};

// Shear force and torsion against their plastic resistances; the shear stresses of both add up.
class UtilShearBeam {
 public:
  double fac_Vy = 0, fac_Vz = 0, fac_Mt = 0;
  double util() const { return std::max(fac_Vy, fac_Vz) + fac_Mt; }
};

// bending_Y and bending_Z: the governing of the cross-section check and of the member checks
// (6.61) and (6.62) respectively.
class UtilDetailsEC3 {
 public:
  UtilBendingBeam bending_Y, bending_Z;
  UtilShearBeam shear;
  StressesBeam stresses;
  double util() const {
    return std::max(std::max(bending_Y.util(), bending_Z.util()), shear.util());
  }
};

class CalcDetailsEC3 {
 public:
  int crosec_class = 0, sample_point_ind = 0;
  double N_Rd = 0, Vy_Rd = 0, Vz_Rd = 0, Mt_Rd = 0, My_Rd = 0, Mz_Rd = 0, Mcr = 0, Ncr_y = 0,
         Ncr_z = 0, psi_y = 1, Cmy = 1, Cmz = 1, CmLT = 1, chi_y = 1, chi_z = 1, chi_LT_mod = 1,
         kyy = 0, kzz = 0, kyz = 0, kzy = 0;
};

struct CheckSettings {
  bool plastic = false;     // plastic resistances for sections of class 1 and 2
  bool simplified = false;  // linear interaction without the factors of Annex B
  double gamma_m0 = 1, gamma_m1 = 1;
  double zg = 0;  // distance of the load from the shear centre (lateral torsional buckling)
};

struct CheckOutcome {
  double util = 0;
  UtilDetailsEC3 details;
  CalcDetailsEC3 calc;
};

// Utilisation of element e when it has cross section cs (which need not be its own), for the
// forces of all load cases in the table; buckling lengths from bkl (none: no stability checks).
// Bars get the EC3 check, shells the von Mises check of their layers, springs 0.
double designCheck(const Element& e, const ElementCroSec& cs, const ForceTable& forces,
                   const BucklingLength* bkl, const CheckSettings& s, CheckOutcome& out);

// ---------------------------------------------------------------- utilisation checkers

class UtilCheckerVisitor;

class CroSecVisitor_Element {
 public:
  virtual ~CroSecVisitor_Element() = default;
};

class UtilChecker : public CroSecVisitor_Element {
 public:
  UtilChecker(const ForceTable* f, const BucklingLength* b, double g0, double g1)
      : forces(f), bkl(b) { settings.gamma_m0 = g0; settings.gamma_m1 = g1; }
  const ForceTable* forces;
  const BucklingLength* bkl;  // null: no stability checks
  CheckSettings settings;
  CheckOutcome last;  // details of the governing check of the last visit
  double visitForUtilization(const Element& e, const ElementCroSec& cs);
  virtual void accept(UtilCheckerVisitor& v) = 0;
};

class UtilChecker_EC3_Simple_Elastic : public UtilChecker {
 public:
  UtilChecker_EC3_Simple_Elastic(const ForceTable* f, const BucklingLength* b)
      : UtilChecker(f, b, 1, 1) { settings.simplified = true; }
  void accept(UtilCheckerVisitor& v) override;

 protected:
  UtilChecker_EC3_Simple_Elastic(const ForceTable* f, const BucklingLength* b, double g0, double g1)
      : UtilChecker(f, b, g0, g1) {}
};

class UtilChecker_EC3_Elastic : public UtilChecker_EC3_Simple_Elastic {
 public:
  UtilChecker_EC3_Elastic(const ForceTable* f, const BucklingLength* b, double g0, double g1)
      : UtilChecker_EC3_Simple_Elastic(f, b, g0, g1) {}
  void accept(UtilCheckerVisitor& v) override;
};

class UtilChecker_EC3_Plastic : public UtilChecker_EC3_Elastic {
 public:
  UtilChecker_EC3_Plastic(const ForceTable* f, const BucklingLength* b, double g0, double g1)
      : UtilChecker_EC3_Elastic(f, b, g0, g1) { settings.plastic = true; }
};

class UtilCheckerVisitor {
 public:
  virtual ~UtilCheckerVisitor() = default;
  virtual void visit(UtilChecker& c) = 0;
};

class UtilCheckerVisitor_EC3 : public UtilCheckerVisitor {
 public:
  UtilDetailsEC3 util;
  CalcDetailsEC3 calc;
  void visit(UtilChecker& c) override { util = c.last.details; calc = c.last.calc; }
};

// ---------------------------------------------------------------- cross-section states

class CroSecStateVisitor;

// The design state of a group of elements that share one cross section.
class CroSecState {
 public:
  CroSecState(std::vector<Element*> es, bool can_buckle_, double target)
      : elems(std::move(es)), can_buckle(can_buckle_), target_util(target) {}
  virtual ~CroSecState() = default;
  std::vector<Element*> elems;
  bool can_buckle;
  double target_util;
  CheckSettings settings;
  CheckOutcome last;
  double utilization(const ActionVisitor& action, const BucklingLength* bkl,
                     const ElementCroSec& cs);
  virtual void accept(CroSecStateVisitor& v);
};

class ElasticCroSecState_EC3 : public CroSecState {
 public:
  ElasticCroSecState_EC3(std::vector<Element*> es, bool can_buckle_, double target, double g0,
                         double g1, double zg)
      : CroSecState(std::move(es), can_buckle_, target) {
    settings.gamma_m0 = g0; settings.gamma_m1 = g1; settings.zg = zg;
  }
};

class PlasticCroSecState_EC3 : public ElasticCroSecState_EC3 {
 public:
  PlasticCroSecState_EC3(std::vector<Element*> es, bool can_buckle_, double target, double g0,
                         double g1, double zg)
      : ElasticCroSecState_EC3(std::move(es), can_buckle_, target, g0, g1, zg) {
    settings.plastic = true;
  }
};

class CroSecStateVisitor {
 public:
  virtual ~CroSecStateVisitor() = default;
  virtual void visit(CroSecState& s) = 0;
};

class CroSecStateVisitor_EC3 : public CroSecStateVisitor {
 public:
  UtilDetailsEC3 util;
  CalcDetailsEC3 calc;
  void visit(CroSecState& s) override { util = s.last.details; calc = s.last.calc; }
};

// ---------------------------------------------------------------- families of sections

// Candidate sections, ordered from the lightest (weight per length or area) to the heaviest. The
// family owns copies of the sections handed to it.
class CSFamily {
 public:
  struct Item {
    std::shared_ptr<ElementCroSec> cs;
    int uid;
    double weight;
  };
  virtual ~CSFamily() = default;
  std::vector<Item> items;
  bool bisection = false;  // search by bisection instead of linearly from the lightest
  void add(const ElementCroSec& cs, int uid);
  // Index of the lightest item for which ok() holds; -1 if none does.
  int lightest(const std::function<bool(const ElementCroSec&)>& ok) const;
};
class Beam3D_CSFamily : public CSFamily {};
class TriShell3D_CSFamily : public CSFamily {};

// ---------------------------------------------------------------- optimisation

// One unit of the optimisation: elements that get the same cross section.
class CSOptiElement {
 public:
  virtual ~CSOptiElement() = default;
  std::vector<Element*> elems;
  const ElementCroSec* initial = nullptr;  // section of the first element before optimisation
  const ElementCroSec* chosen = nullptr;   // current choice (held by the family or this unit)
  int uid = -1;
  bool fits = true;  // false: no section of the family holds
  // One design round with the forces of the table; true if the choice changed.
  virtual bool optimize(Model& m, const ForceTable& forces) = 0;
  // Deflection too large by the factor f: pick a stiffer section; true if the choice changed.
  virtual bool stiffen(Model& m, const ForceTable& forces, double f) { return false; }
  virtual int nConcreteCrushed() const { return 0; }
  virtual bool crosecHasChanged() const;
  // Gives every element of the unit a model-owned copy of the section.
  void assign(Model& m, const ElementCroSec& cs);
};

// Picks from a family. Family and checker settings are copied: the managed side may release
// them before the optimisation runs.
class CSOptiElement_FamilyBased : public CSOptiElement {
 public:
  CSOptiElement_FamilyBased(std::vector<Element*> es, const CSFamily& fam, const UtilChecker& c,
                            double t);
  CSFamily family;
  CheckSettings settings;
  const BucklingLength* bkl;
  double target;
  int current = -1;  // index of the chosen item
  bool optimize(Model& m, const ForceTable& forces) override;
  bool stiffen(Model& m, const ForceTable& forces, double f) override;

 protected:
  bool choose(Model& m, int ind);
  bool holds(const ElementCroSec& cs, const ForceTable& forces) const;
};
class CSOptiElementBeam : public CSOptiElement_FamilyBased {
  using CSOptiElement_FamilyBased::CSOptiElement_FamilyBased;
};
class CSOptiElementShell : public CSOptiElement_FamilyBased {
  using CSOptiElement_FamilyBased::CSOptiElement_FamilyBased;
};

// Reinforcement of concrete shells. The section must have a concrete layer (layer 0, bending)
// and four reinforcement layers (no bending): x and y above the mid-plane, then y and x below it,
// y at right angles to x. Each layer's height is its area per width. From the resultants of the
// elements the outer layers of a sandwich get membrane forces (n/2 +- m/z), which the orthogonal
// reinforcement and a concrete strut carry (EN 1992-1-1, Annex F); the transverse shear adds
// cv = v^2/(2 v0) to the layers of a cracked core. The unit takes the largest areas of its
// elements; concrete is crushed where the strut exceeds nu fcd times the layer thickness h - z.
class RCOptiElementShell : public CSOptiElement {
 public:
  RCOptiElementShell(std::vector<Element*> es, double target, double gamma_c, double gamma_s);
  double target, gamma_c, gamma_s;
  bool valid = false;  // the sections of the elements have the layers described above
  int n_crushed = 0;
  std::unique_ptr<ElementCroSec> result;  // the designed section
  bool optimize(Model& m, const ForceTable& forces) override;
  int nConcreteCrushed() const override { return n_crushed; }

 protected:
  // Inner lever arm of the sandwich for reinforcement at depths d_top (for tension on top) and
  // d_bot (below), the two layers lying dz apart.
  virtual double leverArm(double d_top, double d_bot, double dz) const = 0;
};

// Lever arm: the distance between the top and bottom reinforcement.
class RCOptiElementShell_Figueiras : public RCOptiElementShell {
 public:
  using RCOptiElementShell::RCOptiElementShell;

 protected:
  double leverArm(double d_top, double d_bot, double dz) const override { return dz; }
};

// Lever arm: z = 0.9 d of the reinforcement (after Marti's sandwich model).
class RCOptiElementShell_Marti : public RCOptiElementShell_Figueiras {
 public:
  using RCOptiElementShell_Figueiras::RCOptiElementShell_Figueiras;

 protected:
  double leverArm(double d_top, double d_bot, double dz) const override {
    return 0.9 * 0.5 * (d_top + d_bot);
  }
};

class CSOptiModel {
 public:
  CSOptiModel(Response* r, ForceTable* f, int uls, int sls, double max_deform)
      : response(r), forces(f), uls_iter(uls), sls_iter(sls), max_deform_(max_deform) {}
  ~CSOptiModel();
  Response* response;
  ForceTable* forces;
  int uls_iter, sls_iter;
  double max_deform_;
  std::vector<CSOptiElement*> elems;  // owned
  // Returns the number of units without a section that holds, or minus an FBERR code.
  int optimize();

 private:
  int analyse();
};

}  // namespace qx
