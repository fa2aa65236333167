// Replacement of the native FEM kernel (libquadaria): shells.
// Layered shell cross sections (Surface3DCroSec, Surface3DCroSecLayer), triangle faces and meshes
// (TriFace, Mesh), the flat triangular shell element TriShell3D (CST membrane, DKT plate bending
// after Batoz, a drilling penalty tied to the membrane rotation) and ShellMesh, which groups the
// triangles of one shell and evaluates their results: resultants, stresses and strains in a fibre,
// scalar results per element or per vertex, principal and force-flow directions per vertex.
#pragma once
#include <Eigen/Dense>
#include <array>
#include <unordered_map>

#include "model.h"

namespace qx {

using Mat3 = Eigen::Matrix3d;
using Mat18 = Eigen::Matrix<double, 18, 18>;
using Vec18 = Eigen::Matrix<double, 18, 1>;

// Result quantities of shells, numbered as priletix.SurfaceResultTag.
enum SurfaceResultTag {
  TagDisplacedPosition = 0, TagThickness, TagSig1, TagSig2, TagSigPrinc, TagSigVSigned,
  TagEpsPrinc, TagNRes, TagMRes, TagVRes, TagUtil, TagUtilSigned
};
// Distribution of element values to the vertices they share, numbered as
// priletix.ValueDistributionType.
enum ValueDistribution { DistAverage = 0, DistMax, DistMin, DistMaxAbs };

// ---------------------------------------------------------------- cross sections

// One layer of a shell section: a material of height h whose mid-plane lies at z = eccent. A
// bending layer is a plate of its own (plane stress); a layer without bending resistance is a
// smeared layer of bars in the direction `direct` (angle from the local x-axis), as reinforcement.
class Surface3DCroSecLayer : public DeepCloneable {
 public:
  std::unique_ptr<Material> mat;  // a copy of the model's material
  double h = 0, eccent = 0, direct = 0;
  bool bending = true;
  Surface3DCroSecLayer() = default;
  Surface3DCroSecLayer(const Surface3DCroSecLayer& o);
  // Plane-stress stiffness in the element's local frame (engineering shear strain).
  Mat3 Q() const;
};

class Surface3DCroSec : public ElementCroSec {
 public:
  std::vector<std::unique_ptr<Surface3DCroSecLayer>> layers;
  Surface3DCroSec() = default;
  Surface3DCroSec(const Surface3DCroSec& o);
  ElementCroSec* clone() const override { return new Surface3DCroSec(*this); }
  Material* material() const override { return layers.empty() ? nullptr : layers[0]->mat.get(); }
  double h() const { return layers.empty() ? 0.0 : layers[0]->h; }  // height of the main layer
  // Membrane (A), coupling (B) and bending (D) stiffness: n = A eps + B kapa, m = B eps + D kapa.
  void abd(Mat3& A, Mat3& B, Mat3& D) const;
  double weightPerArea() const;
  const Surface3DCroSecLayer& layer(int i) const;
  double zOf(int layer_ind, double z_rel) const;  // fibre position: -1 bottom, +1 top of a layer
};

// ---------------------------------------------------------------- faces and meshes

class TriFace : public VertexSet {
 public:
  TriFace(Vertex* a, Vertex* b, Vertex* c) : VertexSet({a, b, c}) {}
  VertexSet* clone() const override { return new TriFace(*this); }
};

// Triangle mesh over vertices held elsewhere (the nodes of a model).
class Mesh : public DeepCloneable {
 public:
  std::vector<Vertex*> verts;
  std::vector<std::unique_ptr<TriFace>> faces;
  int vertexIndex(const Vertex* v) const;  // -1 if not in the mesh
  int meshInd(int vertex_ind) const;       // by the vertices' own index
  void set(std::vector<Vertex*> vs, const std::vector<std::array<Vertex*, 3>>& fs);
  std::array<int, 3> faceIndexes(int f) const;

 private:
  std::unordered_map<const Vertex*, int> by_ptr_;
  std::unordered_map<int, int> by_ind_;
};

// ---------------------------------------------------------------- the element

class TriShell3D : public Element_Impl {
 public:
  Vertex* v[3] = {nullptr, nullptr, nullptr};
  Surface3DCroSec* cs = nullptr;  // held by the model (or by the caller for a free element)
  Vec3d x_ori{1, 0, 0}, z_ori;
  bool z_given = false;

  TriShell3D(Vertex* a, Vertex* b, Vertex* c, Surface3DCroSec* crosec, const Vec3d* x,
             const Vec3d* z);
  Element* cloneFor(Model& target) const override;
  ElementCroSec* crosec() const override { return cs; }
  const CooSys& coosys() override;
  double characteristicLength() override;
  Vec3d pointOnAxis(double pos) override { return centroid(); }

  struct Geometry {
    CooSys cs;
    double x[3] = {0, 0, 0}, y[3] = {0, 0, 0};  // local coordinates of the corners
    int order[3] = {0, 1, 2};                   // corners counterclockwise about local z
    double area = 0;
  };
  Geometry geometry() const { return geometryAt(v[0]->p, v[1]->p, v[2]->p); }
  Geometry geometryAt(const Vec3d& p0, const Vec3d& p1, const Vec3d& p2) const;
  Vec3d centroid() const { return (v[0]->p + v[1]->p + v[2]->p) * (1.0 / 3); }

  // Local stiffness, DOFs per corner u v w rx ry rz (local frame).
  void localStiffness(const Geometry& g, Mat18& K) const;
  // Local DOFs from nodal DOFs (nodal = in the nodes' own frames) or from global DOFs.
  Mat18 transformation(const Geometry& g, bool nodal) const;
  double stiffnessFactor(const Model& m) const;
  // Element DOFs in the nodes' frames: stiffness, and equivalent loads of load case lc.
  void nodalStiffness(const Model& m, Eigen::MatrixXd& K) const override;
  void nodalLoads(const Model& m, int lc, Eigen::VectorXd& f) const override;
  double weight(const Model& m) const override;
  void surfaceEnergy(const Model& m, int lc, double& membrane, double& bending) const override;

  // Local displacements of a superposition of load cases (factor per load case).
  Vec18 localDisplacements(const Model& m, const std::vector<double>& lc_fac,
                           const Geometry& g) const;
  // Membrane strain (constant) and curvature at area coordinates (xi, eta) of corner order[1]
  // and order[2].
  Eigen::Vector3d membraneStrain(const Geometry& g, const Vec18& u) const;
  Eigen::Vector3d curvature(const Geometry& g, const Vec18& u, double xi, double eta) const;
  // Area coordinates (xi, eta) of corner i.
  static void cornerCoordinates(const Geometry& g, int i, double& xi, double& eta);

 private:
  CooSys cs_;
};

// Section forces of a shell element in its local frame: N = (nxx, nyy, nxy), M = (mxx, myy, mxy)
// (positive moments stretch the +z fibres), V = (vx, vy, 0).
struct Surface3DResultants {
  Vec3d N, M, V;
};

// Stress and strain at a fibre: sig = (sxx, syy, sxy), eps = (exx, eyy, exy) with tensor shear.
struct Surface3DSigEps {
  Vec3d sig, eps;
  double ft = 0, fc = 0;  // strengths of the fibre's material (tension, compression)
  double vonMises() const;
  double signOf() const;  // sign of the principal stress of larger magnitude
  double utilization() const;
};

// Principal values (v1 >= v2) and angle of the first direction from the local x-axis of a plane
// tensor (xx, yy, xy).
Vec3d principal(const Vec3d& t);

// What a principal direction field is evaluated from (priletix.Surface3DVecEvalStrategy and its
// subclasses): the first or second principal curvature or stress at a fibre.
class Surface3DVecEvalStrategy {
 public:
  enum Kind { FirstKapa, SecondKapa, FirstStress, SecondStress };
  Surface3DVecEvalStrategy(Kind k, int lc_, double z_) : kind(k), lc(lc_), z(z_) {}
  virtual ~Surface3DVecEvalStrategy() = default;
  Kind kind;
  int lc;
  double z;
};
class Surface3dFirstPrincipalKapa : public Surface3DVecEvalStrategy {
 public:
  explicit Surface3dFirstPrincipalKapa(int lc) : Surface3DVecEvalStrategy(FirstKapa, lc, 0) {}
};
class Surface3dSecondPrincipalKapa : public Surface3DVecEvalStrategy {
 public:
  explicit Surface3dSecondPrincipalKapa(int lc) : Surface3DVecEvalStrategy(SecondKapa, lc, 0) {}
};
class Surface3dFirstPrincipalStress : public Surface3DVecEvalStrategy {
 public:
  Surface3dFirstPrincipalStress(int lc, double z) : Surface3DVecEvalStrategy(FirstStress, lc, z) {}
};
class Surface3dSecondPrincipalStress : public Surface3DVecEvalStrategy {
 public:
  Surface3dSecondPrincipalStress(int lc, double z)
      : Surface3DVecEvalStrategy(SecondStress, lc, z) {}
};

// ---------------------------------------------------------------- the mesh of a shell

class ShellMesh : public DeepCloneable {
 public:
  std::vector<TriShell3D*> elems;  // held by the model
  int add(TriShell3D* e);
  int add(const ShellMesh& other);
  void finalize();  // vertices in the order of their index, faces mirror the elements
  Mesh& mesh();
  int numberOfVertexes() { return static_cast<int>(mesh().verts.size()); }
  void softKilled(bool k);
  ShellMesh* cloneFor(Model& target) const;

  std::vector<double> factors(const Model& m, int lc, double fac) const;
  std::vector<Surface3DResultants> elementResultants(const Model& m,
                                                     const std::vector<double>& lc_fac);
  std::vector<Surface3DSigEps> elementSigEps(const Model& m, double z_rel,
                                             const std::vector<double>& lc_fac, int layer);
  std::vector<double> elementScalar(const Model& m, int tag, double z_rel,
                                    const std::vector<double>& lc_fac, int layer);
  std::vector<double> nodalScalar(const Model& m, int tag, double z_rel,
                                  const std::vector<double>& lc_fac, int layer, int dist);
  std::vector<Vec3d> nodalDisplacedPositions(const Model& m, const std::vector<double>& lc_fac);
  std::vector<Vec3d> nodalPrincipal(const Model& m, const Surface3DVecEvalStrategy& s,
                                    const std::vector<double>& lc_fac);
  std::vector<Vec3d> nodalFlowDirections(const Model& m, const std::vector<Vec3d>& dirs,
                                         const std::vector<Vec3d>& dir_pos, double z_rel,
                                         const std::vector<double>& lc_fac, double theta);

 private:
  Mesh mesh_;
  bool dirty_ = true;
};

// Value of a result tag at area coordinates (xi, eta) of an element.
double shellScalarAt(const Model& m, const TriShell3D& e, const TriShell3D::Geometry& g,
                     const Vec18& u, int tag, double z_rel, int layer, double xi, double eta,
                     const std::vector<double>& lc_fac);

}  // namespace qx
