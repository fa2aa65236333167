// Replacement of the native FEM kernel (libquadaria): vectors, coordinate systems, vertices and
// edges (C++ side of priletix.Vec3d, CooSys, CooSysConst, DeepCloneable, Vertex, VertexSet, Edge).
#pragma once
#include <cmath>
#include <memory>
#include <vector>

namespace qx {

struct Vec3d {
  double x = 0, y = 0, z = 0;
  Vec3d() = default;
  Vec3d(double x_, double y_, double z_) : x(x_), y(y_), z(z_) {}
  double operator[](int i) const { return i == 0 ? x : (i == 1 ? y : z); }
  double& operator[](int i) { return i == 0 ? x : (i == 1 ? y : z); }
  Vec3d operator+(const Vec3d& o) const { return {x + o.x, y + o.y, z + o.z}; }
  Vec3d operator-(const Vec3d& o) const { return {x - o.x, y - o.y, z - o.z}; }
  Vec3d operator-() const { return {-x, -y, -z}; }
  Vec3d operator*(double s) const { return {x * s, y * s, z * s}; }
  Vec3d& operator+=(const Vec3d& o) { x += o.x; y += o.y; z += o.z; return *this; }
  double dot(const Vec3d& o) const { return x * o.x + y * o.y + z * o.z; }
  Vec3d cross(const Vec3d& o) const {
    return {y * o.z - z * o.y, z * o.x - x * o.z, x * o.y - y * o.x};
  }
  double norm() const { return std::sqrt(dot(*this)); }
  Vec3d normalized() const { double n = norm(); return n > 0 ? *this * (1.0 / n) : *this; }
};
inline Vec3d operator*(double s, const Vec3d& v) { return v * s; }

// Root of the native class tree (priletix.DeepCloneable).
class DeepCloneable {
 public:
  virtual ~DeepCloneable() = default;
};

// Right-handed orthonormal frame; ax[i] are the local axes in global coordinates.
class CooSys : public DeepCloneable {
 public:
  Vec3d ax[3] = {{1, 0, 0}, {0, 1, 0}, {0, 0, 1}};
  CooSys() = default;
  // x-axis along v0; y-axis in the plane of v0 and v1; z = x × y.
  CooSys(const Vec3d& v0, const Vec3d& v1);
  Vec3d toGlobal(const Vec3d& l) const { return ax[0] * l.x + ax[1] * l.y + ax[2] * l.z; }
  Vec3d toLocal(const Vec3d& g) const { return {ax[0].dot(g), ax[1].dot(g), ax[2].dot(g)}; }
};

// Global settings of the coordinate systems (priletix.CooSysConst, a singleton).
class CooSysConst {
 public:
  // An axis counts as parallel to the global Z-axis when |cos| of the angle reaches this limit.
  double limit_parallel = 0.99999995;
  static CooSysConst& instance();
};

// Local frame of a straight element: x along the axis; y parallel to the global XY-plane
// (y = Z × x), or parallel to global Y for a vertical axis; z = x × y; then y and z are turned
// by theta about x (y towards z).
CooSys lineCooSys(Vec3d x, double theta);

class Vertex : public DeepCloneable {
 public:
  Vec3d p;
  int ind = -1;                 // index in the model that holds it, -1 if none
  std::unique_ptr<CooSys> cs;   // nodal coordinate system (set by a support), none = global
  explicit Vertex(const Vec3d& pos) : p(pos) {}
  Vertex(const Vertex& o);
  virtual Vertex* clone() const { return new Vertex(*this); }
};

class VertexSet : public DeepCloneable {
 public:
  std::vector<Vertex*> v;  // not owned
  VertexSet() = default;
  explicit VertexSet(std::vector<Vertex*> vs) : v(std::move(vs)) {}
  virtual VertexSet* clone() const { return new VertexSet(*this); }
};

class Edge : public VertexSet {
 public:
  double theta = 0;
  CooSys cs;
  Edge(Vertex* a, Vertex* b, double th) : VertexSet({a, b}), theta(th) { updateCooSys(); }
  VertexSet* clone() const override { return new Edge(*this); }
  void updateCooSys() { cs = lineCooSys(v[1]->p - v[0]->p, theta); }
};

}  // namespace qx
