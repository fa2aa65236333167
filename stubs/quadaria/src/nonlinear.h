// Part of the replacement of the native FEM kernel (libquadaria): geometrically nonlinear analysis
// of bar models (priletix.DeformNonLin, DeformBisec, DynamicRelax, ArcLength, SolutionInfo,
// FormFinder).
//
// Beams and trusses are corotational: each bar carries a frame that follows its chord and the
// mean twist of its end nodes; in that frame the small-strain bar stiffness gives the end forces,
// which are turned back with the frame. The tangent is the rotated bar stiffness plus the
// geometric stiffness of the end forces (N/l (I - e e^T) for a truss, and the same rotation terms
// for shear forces and moments of a beam). Node rotations are finite (rotation matrices updated
// by spins). Springs stay linear. Loads keep the direction they have in the undeformed model.
//
// Load cases and steps: the first n_load_steps load cases are applied one after the other, each
// from load factor 0 to 1 on top of the previous ones; the state reached is the result of that
// load case. Each further load case is then added on its own to the state after the last step.
// When no equilibrium is found, the analysis stops at the load factor reached and the following
// load cases keep that state.
#pragma once
#include <Eigen/Sparse>
#include <memory>
#include <vector>

#include "analysis.h"

namespace qx {

// Record of one load increment (priletix.SolutionInfo): load factor within its step, number of
// equilibrium iterations, relative errors of the last iteration (overall = the larger one).
struct SolutionInfo {
  double load_fac = 0;
  int n_iter = 0;
  double overall_err = 0, conv_rate = 0;
  int load_step_ind = 0;
  double force_abs = 0, force_err = 0, force_err_rel = 0;
  double disp_abs = 0, disp_err = 0, disp_err_rel = 0;
};

// Geometric stiffness of a straight beam with normal force N (tension positive) and length L in
// its local frame (DOFs u v w rx ry rz at both ends), from cubic deflection shapes.
void beamGeometricStiffness(double N, double L, Mat12& KG);

class NlSystem;  // nodal state, assembly and solution of the equations (nonlinear.cpp)

// Base of the nonlinear solvers: equilibrium tolerance, iteration limits, the load-step driver and
// Newton-Raphson iterations at a given load.
class DeformNonLin : public Deform {
 public:
  DeformNonLin(Model* m, double equi_tol = 1e-7, int max_equi_iter = 50, int max_load_inc = 5);
  ~DeformNonLin() override;
  int solveDisplacements() override { return analyze(); }
  virtual int analyze();

  bool converged() const { return converged_; }
  double equiError() const { return equi_err_; }
  int nNegEigenvalues() const { return n_neg_; }
  const std::vector<SolutionInfo>& solutionInfo() const { return infos_; }
  const std::vector<double>& loadFactors() const { return load_factors_; }

  double equi_tol;
  int max_equi_iter;
  int max_load_inc;     // load increments per step
  bool with_ThII = true;  // geometric stiffness in the tangent
  int n_load_steps = 1;

 protected:
  using Combo = Eigen::VectorXd;  // factors of the load cases
  // Drives the load steps; path() moves the state from the load c0 towards c0 + dc and returns
  // false when it stops short of the full load (lambda = the factor reached).
  int runLoadSteps();
  virtual bool path(const Combo& c0, const Combo& dc, int step, double& lambda);
  // Equilibrium at the load c by Newton-Raphson; a solution that leaves the stable region that it
  // started in (more negative pivots of the tangent) is rejected.
  virtual bool equilibrium(const Combo& c, SolutionInfo& info);
  bool newton(const Combo& c, SolutionInfo& info, bool keep_stable);

  std::unique_ptr<NlSystem> sys_;
  std::vector<SolutionInfo> infos_;
  std::vector<double> load_factors_;
  bool converged_ = false;
  double equi_err_ = 0;
  int n_neg_ = 0;
  bool mechanism_ = false;  // a loaded DOF without stiffness stopped the iterations
};

// Newton-Raphson in load increments; an increment without equilibrium is halved until its size
// falls below limit_tol (or max_limit_iter halvings are spent): the limit load factor.
class DeformBisec : public DeformNonLin {
 public:
  DeformBisec(Model* m, int n_load_steps = 1, double equi_tol = 1e-7, int max_equi_iter = 50,
              int max_load_inc = 5, double limit_tol = 0.01, int max_limit_iter = 50);
  double limit_tol;
  int max_limit_iter;

 protected:
  bool path(const Combo& c0, const Combo& dc, int step, double& lambda) override;
};

// Dynamic relaxation with kinetic damping as the equilibrium solver of DeformBisec: fictitious
// masses per DOF from the row sums of the tangent (over the step size factor beta), explicit
// steps, and at each peak of the kinetic energy the velocities are reset after stepping back by
// the fraction alpha of the last step.
class DynamicRelax : public DeformBisec {
 public:
  DynamicRelax(Model* m, int n_load_steps = 1, int n_load_inc = 5, int max_equi_iter = 200,
               double equi_tol = 1e-7, int max_limit_iter = 50, double limit_tol = 0.01,
               bool with_ThII = true, double alpha = 0.5, double beta = 0.2,
               bool use_stiffness_scaling = true);
  double alpha, beta;
  bool use_stiffness_scaling;  // masses renewed from the current tangent at every step

 protected:
  bool equilibrium(const Combo& c, SolutionInfo& info) override;
};

// Second-order theory: linear analysis of all load cases with the geometric stiffness of the
// normal forces NII, repeated with the normal forces found until the displacements change less
// than equi_tol between two iterations. NII starts from the elements' initial values and is taken
// from load case lc, or (lc < 0) as the smallest (most compressive) over all load cases; with
// nii_lt0 tension does not stiffen (NII <= 0).
class DeformThII : public DeformNonLin {
 public:
  DeformThII(Model* m, int lc = -1, double equi_tol = 1e-7, int max_equi_iter = 50,
             bool nii_lt0 = false);
  int analyze() override;
  int lc;
  bool nii_lt0;
};

// Cylindrical arc-length method: increments of fixed length in displacement space, the load
// factor being an unknown; the arc length adapts to the target number of iterations.
class ArcLength : public DeformNonLin {
 public:
  ArcLength(Model* m, int n_load_steps = 1, double equi_tol = 1e-7, int max_equi_iter = 50,
            int target_equi_iter = 10, int max_load_inc = 30, double init_load_fac = 0.2,
            bool with_ThII = true);
  int target_equi_iter;
  double init_load_fac;

 protected:
  bool path(const Combo& c0, const Combo& dc, int step, double& lambda) override;
};

// Large deformations by geometry updates (FormFinder): load case zero is applied in n_load_inc
// linear increments, each solved on the geometry that the previous ones left, whose displacements
// move the nodes. An increment is 1/n_load_inc of the load, or, with a target deflection
// (target >= 0), the load whose largest nodal displacement is target/n_load_inc.
class FormFinder {
 public:
  FormFinder(Model* m, int n_inc) : model(m), n_load_inc(n_inc) {}
  // A deep clone of the model with the nodes at their deformed positions and no results; the
  // caller takes it over.
  Model* findForm();
  // Largest total displacement of a node in the last findForm.
  double maxTotDeflection() const { return max_tot; }
  // A vector in a node's own frame as turned by the node's rotations, in global coordinates.
  Vec3d transformToGlobal(const Model& m, int node, const Vec3d& v) const;

  Model* model;
  int n_load_inc;
  double target = -1;

 private:
  double max_tot = 0;
  std::vector<Eigen::Matrix3d> rot_;  // accumulated rotation per node
};

}  // namespace qx
