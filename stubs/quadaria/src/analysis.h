// Replacement of the native FEM kernel (libquadaria): linear static analysis (priletix.Deform,
// Response), element visitors (EnergyVisitor) and the connectivity of a model (ReorderHandler).
#pragma once
#include <Eigen/SparseCore>
#include <vector>

#include "model.h"

namespace qx {

// Error codes, numbered as priletix.FBERR.
enum FbErr {
  NO_ERROR = 0, RIGID_MODE = 1, BUCKLING = 2, STIFF_EQNR_LIMIT = 3, NO_ACTIVE_ELEM = 4,
  FELIB_LOCKED = 5, VIBRATION_NOT_ASS = 6
};

// A pivot of an LDL^T factorisation this small relative to the diagonal entry of its DOF marks a
// DOF without stiffness (a rigid-body or kinematic mode).
constexpr double kPivotTolerance = 1e-11;

// The axes of a node's own frame as columns (the identity for a node without one).
Eigen::Matrix3d nodalBasis(const Node& n);
// Adds an element matrix, 6 DOFs per node in the element's node order, to the triplets of the
// global matrix.
void scatter(const Element& e, const Eigen::MatrixXd& Ke, std::vector<Eigen::Triplet<double>>& trip);

// First-order analysis of a model: assembles the stiffness matrix and load vectors in the nodes'
// frames, solves K u = f for every load case with a sparse LDL^T factorisation and stores the
// nodal displacements, support reactions and element end forces in the model's states.
class Deform {
 public:
  explicit Deform(Model* m) : model(m) {}
  virtual ~Deform() = default;
  virtual int solveDisplacements();
  int updateMemberForces();
  double deadWeight(int lc) const;

  Model* model;
  int n_kinematic_modes = 0;  // rigid body modes found in the last solution
  int numequ = 0;             // number of equations of the last solution
};

class Response {
 public:
  explicit Response(Deform* d) : deform(d) {}
  int updateNodalDisplacements() { return deform->solveDisplacements(); }
  int updateMemberForces();
  // Largest translation of load case lc (or of all): at the nodes and the mid-points of the bars.
  double maxDisplacement(int lc) const;
  double maxDisplacement() const;
  Deform* deform;
  int last_error = NO_ERROR;
};

class ElementVisitor {
 public:
  virtual ~ElementVisitor() = default;
};
class ParallelElementVisitor : public ElementVisitor {};

// Elastic energy per element of one load case: axial, bending and (in the total) torsion.
class EnergyVisitor : public ParallelElementVisitor {
 public:
  EnergyVisitor(Model* m, int lc_) : model(m), lc(lc_) {}
  void visit(Model& m);
  double axial(int i) const { return at(axial_, i); }
  double bending(int i) const { return at(bending_, i); }
  double elastic(int i) const { return at(total_, i); }
  double elastic() const;
  Model* model;
  int lc;

 private:
  static double at(const std::vector<double>& v, int i) {
    return i >= 0 && i < static_cast<int>(v.size()) ? v[i] : 0.0;
  }
  std::vector<double> axial_, bending_, total_;
};

// Buckling lengths of the bars about y and z and for lateral torsional buckling: the value given
// for the element, otherwise the length of the straight run of collinear bars that the element
// belongs to, between nodes where further elements connect, supports act, or the axis kinks.
class BucklingLength {
 public:
  explicit BucklingLength(const Model& m);
  std::vector<double> y, z, lt;  // per element
  std::vector<std::vector<int>> run;  // per element: the bars of its run, in order along it
  void zeroElement(int i);
};

// Numbers the connected parts of a model: nodes linked by active elements share a part.
class ReorderHandler {
 public:
  explicit ReorderHandler(Model* m) : model(m) {}
  std::vector<long long> connectedNodes() const;
  Model* model;
};

}  // namespace qx
