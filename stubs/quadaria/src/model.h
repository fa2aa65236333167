// Replacement of the native FEM kernel (libquadaria): the finite element model.
// Plain C++ classes that mirror the SWIG proxies of priletix (same inheritance, so that an upcast
// is a static_cast): materials, cross sections, loads, supports, eccentricities, nodes, the bar
// elements (3D Euler-Bernoulli beam, truss, spring), result states and the model that owns them.
#pragma once
#include <Eigen/Dense>
#include <memory>
#include <string>
#include <vector>

#include "geometry.h"

namespace qx {

using Mat12 = Eigen::Matrix<double, 12, 12>;
using Vec12 = Eigen::Matrix<double, 12, 1>;

class Model;

// ---------------------------------------------------------------- materials

class Material : public DeepCloneable {
 public:
  int ind = -1;
  virtual Material* clone() const = 0;
  virtual double E() const = 0;       // Young's modulus (first direction)
  virtual double G() const = 0;       // in-plane shear modulus, used for torsion
  virtual double gamma() const = 0;   // specific weight
  virtual double alphaT() const = 0;  // coefficient of thermal expansion
};

class IsoMaterial : public Material {
 public:
  double E_, Gip_, Gtr_, gamma_, ft_, fc_, eps_, alphaT_;
  int yield_;
  IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft, double fc, int yield,
              double eps, double alphaT)
      : E_(E), Gip_(Gip), Gtr_(Gtr), gamma_(gamma), ft_(ft), fc_(fc), eps_(eps), alphaT_(alphaT),
        yield_(yield) {}
  Material* clone() const override { return new IsoMaterial(*this); }
  double E() const override { return E_; }
  double G() const override { return Gip_; }
  double gamma() const override { return gamma_; }
  double alphaT() const override { return alphaT_; }
};

class OrthoMaterial : public Material {
 public:
  double E1, E2, Gip, nue, Gtr1, Gtr2, gamma_, ft1, ft2, fc1, fc2, t12, f12, eps1, eps2, alphaT1,
      alphaT2;
  int yield_;
  Material* clone() const override { return new OrthoMaterial(*this); }
  double E() const override { return E1; }
  double G() const override { return Gip; }
  double gamma() const override { return gamma_; }
  double alphaT() const override { return alphaT1; }
};

// ---------------------------------------------------------------- cross sections

class ElementCroSec : public DeepCloneable {
 public:
  int ind = -1;
  int family = 0;
  Vec3d ecc;                  // local eccentricity of the section
  Material* mat = nullptr;    // held by the model
  virtual ElementCroSec* clone() const = 0;
  virtual Material* material() const { return mat; }
};

class Truss3DCroSec : public ElementCroSec {
 public:
  double A = 0;
  ElementCroSec* clone() const override { return new Truss3DCroSec(*this); }
};

// Beam section symmetric about y and z. Only A, Iyy, Izz and Ipp (torsion constant) enter the
// stiffness; the design values are kept for the design checks.
class Beam3DCroSecYZSymm : public Truss3DCroSec {
 public:
  double Iyy = 0, Izz = 0, Ipp = 0, ky = 1, kz = 1;
  double Wely_min = 0, Wely_max = 0, iy = 0, Welz = 0, iz = 0, alpha_y = 0, alpha_z = 0, Wply = 0,
         Wplz = 0, Wt = 0, Ay = 0, Az = 0, Cw = 0, alpha_LT = 0;
  ElementCroSec* clone() const override { return new Beam3DCroSecYZSymm(*this); }
};

class Beam3DCroSecZSymm : public Beam3DCroSecYZSymm {
 public:
  double zg = 0;
  ElementCroSec* clone() const override { return new Beam3DCroSecZSymm(*this); }
};

class Beam3DCroSec_I : public Beam3DCroSecZSymm {
 public:
  double h = 0, w_thick = 0, u_width = 0, u_thick = 0, l_width = 0, l_thick = 0, zs = 0, r = 0;
  ElementCroSec* clone() const override { return new Beam3DCroSec_I(*this); }
};

class Beam3DCroSec_RHS : public Beam3DCroSec_I {
 public:
  ElementCroSec* clone() const override { return new Beam3DCroSec_RHS(*this); }
};

class Beam3DCroSec_CHS : public Beam3DCroSecYZSymm {
 public:
  double d = 0, t = 0;
  ElementCroSec* clone() const override { return new Beam3DCroSec_CHS(*this); }
};

// Six spring constants in the local frame: translations x, y, z, rotations x, y, z.
class Spring3DCroSec : public ElementCroSec {
 public:
  double c[6] = {0, 0, 0, 0, 0, 0};
  ElementCroSec* clone() const override { return new Spring3DCroSec(*this); }
  Material* material() const override { return nullptr; }
};

// ---------------------------------------------------------------- loads, supports, offsets

enum LoadOrientation { LoadLocal = 0, LoadGlobal = 1, LoadProjected = 2 };

class Load : public DeepCloneable {
 public:
  int orient = LoadGlobal;
  virtual Load* clone() const = 0;
};

class LoadPoint : public Load {
 public:
  Vec3d f, m;
  Load* clone() const override { return new LoadPoint(*this); }
};

class LoadUniformlyDistributed : public Load {
 public:
  Vec3d q;  // load per unit length
  Load* clone() const override { return new LoadUniformlyDistributed(*this); }
};

// Stress-free strain of a bar: eps0.x axial strain, kapa0 = (twist, curvature y, curvature z).
class InitialStrain : public Load {
 public:
  Vec3d eps0, kapa0;
  Load* clone() const override { return new InitialStrain(*this); }
};

// Inclination psi0 and bow kapa0 of a bar. Its equivalent loads are proportional to the normal
// force, so it does not act in a first-order (linear) analysis.
class GeometricImperfection : public Load {
 public:
  Vec3d psi0, kapa0;
  Load* clone() const override { return new GeometricImperfection(*this); }
};

class BoundaryCondition : public DeepCloneable {
 public:
  enum Type { Force = 0, Disp = 1 };
  int node = 0, dof = 0, type = Disp, lc = -1;  // lc < 0: all load cases
  double val = 0;
  bool active = true;
  std::vector<double> reactions;  // per load case, in the node's coordinate system
  double value(int load_case) const { return (lc < 0 || lc == load_case) ? val : 0.0; }
};

// Offset of a bar end from its node: global part plus local part (in the bar's frame).
class Eccentricity : public DeepCloneable {
 public:
  int ind = -1;
  Vec3d glo, loc;
};

// ---------------------------------------------------------------- nodes

class Node : public Vertex {
 public:
  double mass = 0;  // point mass; used by dynamics, not a static load
  std::vector<std::vector<std::unique_ptr<LoadPoint>>> loads;  // per load case
  Node(const Vec3d& pos, int lc_num) : Vertex(pos), loads(lc_num > 0 ? lc_num : 0) {}
  Node(const Node& o);
  Vertex* clone() const override { return new Node(*this); }
  void addLoad(int lc, LoadPoint* l);
};

// ---------------------------------------------------------------- result states

class NodeState : public DeepCloneable {
 public:
  double u[6] = {0, 0, 0, 0, 0, 0};  // global translations and rotations
  Vec3d trans() const { return {u[0], u[1], u[2]}; }
  Vec3d rot() const { return {u[3], u[4], u[5]}; }
};

class ElementState : public DeepCloneable {
 public:
  CooSys cs;
  Vec12 s = Vec12::Zero();  // local end forces (forces the nodes exert on the element)
  // Set by a nonlinear analysis: s are the end forces while the element's local displacements
  // are still u_given (the bar stiffness alone cannot give them).
  bool given = false;
  Vec12 u_given = Vec12::Zero();
  double axialNormalForce() const { return -s[0]; }
};

class ModelState : public DeepCloneable {
 public:
  std::vector<std::unique_ptr<NodeState>> nodes;
  std::vector<std::unique_ptr<ElementState>> elems;
  ModelState() = default;
  ModelState(const ModelState& o);
  void resize(size_t n_nodes, size_t n_elems);
  NodeState& node(int i);
  ElementState& elem(int i);
};

class ModelStateCollection : public DeepCloneable {
 public:
  std::vector<std::unique_ptr<ModelState>> lc;
};

// State at a point on a bar axis: displacements (global), section forces (local: N, Vy, Vz, Mt,
// My, Mz; positive N is tension, positive My stretches the +z fibres) and the local frame.
class PointState : public DeepCloneable {
 public:
  Vec3d p0, ut, ur;
  double f[6] = {0, 0, 0, 0, 0, 0};
  CooSys cs;
  void scale(double fac);
  void scaleDisp(double fac) { ut = ut * fac; ur = ur * fac; }
  void add(const PointState& o);
  Vec3d pos() const { return p0 + ut; }
};

// Strain of a bar cross section: eps(y, z) = eps_x + kapa_y z - kapa_z y.
class CroSecStrain {
 public:
  double kapa_y = 0, kapa_z = 0, eps_x = 0;
  double strainAt(double y, double z) const { return eps_x + kapa_y * z - kapa_z * y; }
};

// ---------------------------------------------------------------- elements

class ElementStraightLine;
class ShellMesh;

class Element : public DeepCloneable {
 public:
  int ind = -1;        // index in the model
  int id_num = -1;     // index of the Quadaria element it stands for
  bool active = true;  // false: taken out of the model (hard kill)
  bool soft_killed = false;
  double nII = 0;      // initial normal force for second-order theory
  int split_next = 0;  // index of the next piece after a split of the element, 0 if none
  std::vector<Node*> nodes;                               // held by the model
  std::vector<std::vector<std::unique_ptr<Load>>> loads;  // per load case

  Element() = default;
  Element(const Element& o);  // copies the loads; the nodes still point into o's model
  Element& operator=(const Element&) = delete;
  virtual Element* cloneFor(Model& target) const = 0;
  virtual ElementCroSec* crosec() const = 0;
  virtual ElementStraightLine* asStraightLine() { return nullptr; }
  virtual const CooSys& coosys() = 0;
  virtual double characteristicLength() = 0;
  virtual Vec3d pointOnAxis(double pos) = 0;
  void addLoad(int lc, Load* l);
  // Elements other than the bars (shells, shell.cpp): stiffness and equivalent loads in the
  // nodes' own frames (6 DOFs per node, in the order of nodes), weight, and elastic energy.
  virtual void nodalStiffness(const Model& m, Eigen::MatrixXd& K) const {}
  virtual void nodalLoads(const Model& m, int lc, Eigen::VectorXd& f) const {}
  virtual double weight(const Model& m) const { return 0; }
  virtual void surfaceEnergy(const Model& m, int lc, double& membrane, double& bending) const {
    membrane = bending = 0;
  }

 protected:
  void remapNodes(Element& e, Model& target) const;
};

class Element_Impl : public Element {};

// Loads on a bar in its local frame, per unit length, plus initial strains.
struct LocalLoads {
  Vec3d q, eps0, kapa0;
};

class ElementStraightLine : public Element_Impl {
 public:
  double theta = 0;
  struct Geometry {
    CooSys cs;
    Vec3d a, b;   // ends of the axis (nodes plus eccentricities)
    Vec3d ei, ek; // offsets of the axis ends from the nodes (global)
    double L = 0;
  };
  virtual Geometry geometry() const;
  ElementStraightLine* asStraightLine() override { return this; }
  const CooSys& coosys() override { cs_ = geometry().cs; return cs_; }
  double characteristicLength() override { return geometry().L; }
  Vec3d pointOnAxis(double pos) override;

  // Element formulation in the local frame (DOFs u v w rx ry rz at end i, then at end k).
  virtual void localStiffness(const Geometry& g, Mat12& K) const = 0;
  virtual void equivalentLoads(const Geometry& g, const LocalLoads& l, Vec12& f) const {
    f.setZero();
  }
  virtual void sectionForces(const Geometry& g, const LocalLoads& l, const Vec12& u,
                             const Vec12& s, double x, double out[6]) const = 0;
  virtual void displacementAt(const Geometry& g, const LocalLoads& l, const Vec12& u, double x,
                              double out[6]) const;
  virtual double weightPerLength() const { return 0; }
  // Axial, torsional and bending stiffness of the section (EA, GIt, EIy, EIz), without soft kill.
  virtual void sectionStiffness(double& EA, double& GIt, double& EIy, double& EIz) const {
    EA = GIt = EIy = EIz = 0;
  }
  // Distance along the axis of a sampling parameter (springs take a fraction of 1).
  virtual double axisCoordinate(const Geometry& g, double pos) const;

  // Local DOFs from nodal DOFs (nodal = in the nodes' own frames) or from global DOFs.
  Mat12 transformation(const Geometry& g, bool nodal) const;
  LocalLoads localLoads(const Model& m, int lc, const Geometry& g) const;
  double stiffnessFactor(const Model& m) const;
  Vec12 localDisplacements(const Model& m, int lc, const Geometry& g) const;
  Vec12 endForces(const Model& m, int lc, const Geometry& g, const Vec12& u) const;
  PointState* interiorState(const Model& m, int lc, double pos) const;
  std::vector<CroSecStrain> strainsOnAxis(const Model& m, int n, int lc) const;
  // Elastic energy in the state of load case lc: axial, bending (y and z) and torsion parts.
  virtual void energy(const Model& m, int lc, double& axial, double& bending,
                      double& torsion) const;

 protected:
  CooSys cs_;
};

class Beam3D : public ElementStraightLine {
 public:
  Beam3DCroSecYZSymm* cs = nullptr;      // held by the model
  Eccentricity* ecc_i = nullptr;         // held by the model
  Eccentricity* ecc_k = nullptr;
  double bkl_y = -1, bkl_z = -1, bkl_lt = -1;
  Element* cloneFor(Model& target) const override;
  ElementCroSec* crosec() const override { return cs; }
  Geometry geometry() const override;
  void localStiffness(const Geometry& g, Mat12& K) const override;
  void equivalentLoads(const Geometry& g, const LocalLoads& l, Vec12& f) const override;
  void sectionForces(const Geometry& g, const LocalLoads& l, const Vec12& u, const Vec12& s,
                     double x, double out[6]) const override;
  void displacementAt(const Geometry& g, const LocalLoads& l, const Vec12& u, double x,
                      double out[6]) const override;
  double weightPerLength() const override;
  void sectionStiffness(double& EA, double& GIt, double& EIy, double& EIz) const override;
};

class Truss3D : public ElementStraightLine {
 public:
  Truss3DCroSec* cs = nullptr;
  double bkl_y = -1, bkl_z = -1, bkl_lt = -1;
  Element* cloneFor(Model& target) const override;
  ElementCroSec* crosec() const override { return cs; }
  void localStiffness(const Geometry& g, Mat12& K) const override;
  void equivalentLoads(const Geometry& g, const LocalLoads& l, Vec12& f) const override;
  void sectionForces(const Geometry& g, const LocalLoads& l, const Vec12& u, const Vec12& s,
                     double x, double out[6]) const override;
  double weightPerLength() const override;
  void sectionStiffness(double& EA, double& GIt, double& EIy, double& EIz) const override;
};

class Spring3D : public ElementStraightLine {
 public:
  Spring3DCroSec* cs = nullptr;
  Vec3d dir{1, 0, 0};  // local x-axis
  Element* cloneFor(Model& target) const override;
  ElementCroSec* crosec() const override { return cs; }
  Geometry geometry() const override;
  void localStiffness(const Geometry& g, Mat12& K) const override;
  void sectionForces(const Geometry& g, const LocalLoads& l, const Vec12& u, const Vec12& s,
                     double x, double out[6]) const override;
  double axisCoordinate(const Geometry& g, double pos) const override;
  // translational springs count as axial energy, rotational springs as bending energy
  void energy(const Model& m, int lc, double& axial, double& bending,
              double& torsion) const override;
};

// ---------------------------------------------------------------- the model

class Model : public DeepCloneable {
 public:
  explicit Model(int lc_num);
  ~Model() override;
  Model(const Model&) = delete;
  Model& operator=(const Model&) = delete;
  Model* deepclone() const;

  int lcNum() const { return nlc; }
  void lcNum(int n);
  void touch();

  int add(Node* n);
  int add(Element* e);
  int add(ElementCroSec* c);
  int add(Material* m);
  int add(BoundaryCondition* bc);
  int add(Eccentricity* e);

  Node& node(int i) const;
  Element& element(int i) const;
  ElementCroSec& crosec(int i) const;
  Material& material(int i) const;
  BoundaryCondition& bc(int i) const;
  Eccentricity& eccentricity(int i) const;
  ModelState& state(int lc);
  const ModelState& state(int lc) const;
  void initState();
  void updatePosition(const Model& other, double factor, int lc);

  int nlc = 1;
  std::vector<Node*> nodes;
  std::vector<Element*> elements;
  std::vector<ElementCroSec*> crosecs;
  std::vector<Material*> materials;
  std::vector<BoundaryCondition*> bcs;
  std::vector<Eccentricity*> eccs;
  std::vector<ShellMesh*> shell_meshes;  // see shell.h
  std::vector<Vec3d> gravity;  // per load case, multiples of g
  double acc_gravity = 10.0;
  double soft_kill_factor = 1e-6;
  ModelStateCollection states;
  bool displacements_ready = false;
  bool forces_ready = false;
};

}  // namespace qx
