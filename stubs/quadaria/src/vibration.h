// Replacement of the native FEM kernel (libquadaria): eigenforms, natural vibrations and
// buckling.
// Eigenform solves K x = lambda B x for the modes from..to (counted from 1, lowest first) by
// subspace iteration: block inverse iteration with the sparse LDL^T factors of the stiffness K and
// a Rayleigh-Ritz step in each round (in the span that the block keeps: a B of lower rank than the
// block leaves it fewer independent vectors), until the wanted eigenvalues change by less than eps
// (relative) or max_iter rounds are spent. The modes become the load cases of the model (one
// mode per load case, loads removed), scaled as EigenShapesScalingType says (0 = unit: largest
// nodal translation 1). The stiffness includes the geometric stiffness of the bars' initial normal
// forces NII, as the second-order analysis that Eigenform extends. Eigenform alone takes B = identity
// (the special eigenvalue problem), where a free motion is a mode with eigenvalue 0 that comes
// first (K + s I is factorised instead, and s taken off again) and DOFs without stiffness are held,
// as in the linear analysis; NaturalVibe takes the mass matrix
// (consistent beam and bar masses from gamma A / g, a third of a shell's mass at each corner,
// point masses of the nodes) and gives frequencies in Hz, modal masses and participation factors.
// Buckling takes the elastic stiffness for K and the geometric stiffness of NII, negated, for B:
// its eigenvalues are the load factors of the normal forces at which the model buckles (positive
// ones; infinite otherwise).
#pragma once
#include <Eigen/Sparse>
#include <vector>

#include "nonlinear.h"

namespace qx {

class Eigenform : public DeformThII {
 public:
  Eigenform(Model* m, int from, int to, int max_iter, double eps);
  int analyze() override;
  int from, to, max_iter;
  double eps;
  int scaling = 0;
  long n_iter = 0;
  std::vector<double> values;  // eigenvalues of the modes from..to

 protected:
  using SpMat = Eigen::SparseMatrix<double>;
  virtual SpMat stiffnessMatrix(const Model& m) const;
  virtual SpMat rightHandMatrix(const Model& m) const;
  // Whether free motions are modes (eigenvalue 0) rather than an error: the special problem, whose
  // B = I is no mass, so that DOFs without stiffness are held.
  virtual bool keepsRigidModes() const { return true; }
  // Called with B and the modes (DOFs in the nodes' frames, scaled) once they are found.
  virtual void modesFound(const SpMat& B, const Eigen::MatrixXd& modes) {}
};

class NaturalVibe : public Eigenform {
 public:
  using Eigenform::Eigenform;
  std::vector<double> frequencies, modal_mass, part_R;
  std::vector<Vec3d> part;
  std::vector<double> R;  // a displacement vector (6 per node, global) for partCoeff_R

 protected:
  SpMat rightHandMatrix(const Model& m) const override;
  bool keepsRigidModes() const override { return false; }
  void modesFound(const SpMat& M, const Eigen::MatrixXd& modes) override;
};

class Buckling : public Eigenform {
 public:
  using Eigenform::Eigenform;

 protected:
  SpMat stiffnessMatrix(const Model& m) const override;
  SpMat rightHandMatrix(const Model& m) const override;
  bool keepsRigidModes() const override { return false; }
};

}  // namespace qx
