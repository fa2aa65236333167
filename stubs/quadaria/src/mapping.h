// Part of the replacement of the native FEM kernel (libquadaria): mappings that change a finite
// element model (priletix.GeModel, GeMapper, GeMapping, Stitch, ProxyStitch, StackedStitch,
// InterShape, PolyElement), the intersection analysis (IntersectionAnalysis, "element felting"),
// and the splitting of bars that both use.
//
// A split bar keeps its index and its first node and ends at the new node; the rest of it is a
// copy appended to the model (same id_num, loads and section), linked by Element::split_next, so
// that the pieces of an element form a chain starting at the original index.
#pragma once
#include <memory>
#include <vector>

#include "model.h"

namespace qx {

// Splits bar e at the node n (held by the model), or at a new node at p.
void splitBar(Model& m, Element& e, Node* n);
Node* splitBar(Model& m, Element& e, const Vec3d& p);

// A set of bars ("beam set"): element indices; nodes closer than min_split_length to a point
// asked for are used instead of splitting a bar there.
class PolyElement : public DeepCloneable {
 public:
  explicit PolyElement(double min_split = 0) : min_split_length(min_split) {}
  double min_split_length;
  std::vector<int> elems;
};

// The model a mapping works on: a deep copy of the given model, handed over when done.
class GeModel : public DeepCloneable {
 public:
  explicit GeModel(const Model& m) : model_(m.deepclone()) {}
  Model& fe();
  Model* handOver();

 private:
  std::unique_ptr<Model> model_;
};

class GeMapping {
 public:
  virtual ~GeMapping() = default;
  virtual int numberOfParameters() const = 0;
  virtual void map(GeModel& gm, const double* params) = 0;
};

// Applies its mappings in the order they were added, each with its share of the parameters.
class GeMapper {
 public:
  void add(GeMapping* m);
  int numberOfParameters() const;
  void map(GeModel& gm, const std::vector<double>& params);

 private:
  std::vector<std::unique_ptr<GeMapping>> maps_;
};

// Interpolates node positions: x = x0 + sum_i p_i (x_i - x0) over the shapes x_i added.
class InterShape : public GeMapping {
 public:
  void add(const Model& shape);
  int numberOfParameters() const override { return static_cast<int>(shapes_.size()); }
  void map(GeModel& gm, const double* params) override;

 private:
  std::vector<std::vector<Vec3d>> shapes_;
};

// Connects consecutive beam sets by n_connections copies of a prototype bar. Stitch i meets set j
// at params[i * n_sets + j] (0..1 along the set, as a polyline); the sets are oriented alike.
class Stitch : public GeMapping {
 public:
  Stitch(int n_connections, ElementStraightLine* proto);  // takes over proto
  void addEdge(PolyElement* edge);                         // takes over edge
  int numberOfParameters() const override;
  void map(GeModel& gm, const double* params) override;

  struct Segment {
    int elem;
    Node *from, *to;
    double len;
  };
  // A beam set as a polyline of bars.
  struct Chain {
    std::vector<Segment> segs;
    double min_len = 0;
    double length() const;
    Vec3d pointAt(double s) const;
    double project(const Vec3d& p) const;  // arc length of the nearest point
    Node* nodeAt(Model& m, double s);       // splits a bar there when needed
    void reverse();
  };

 protected:
  // Arc length on each set (pos[i][j]) for the parameters.
  virtual void positions(const std::vector<Chain>& chains, const double* params,
                         std::vector<std::vector<double>>& pos) const;
  int n_;
  std::unique_ptr<Element> proto_;
  std::vector<std::unique_ptr<PolyElement>> edges_;
};

// The stitches keep their order on every set, so that they do not cross each other.
class StackedStitch : public Stitch {
 public:
  using Stitch::Stitch;

 protected:
  void positions(const std::vector<Chain>& chains, const double* params,
                 std::vector<std::vector<double>>& pos) const override;
};

// On each further set the stitch starts near the point it left on the previous set: the
// parameter moves it from min_offset before to max_offset after the nearest point.
class ProxyStitch : public Stitch {
 public:
  ProxyStitch(int n, ElementStraightLine* proto, double min_offset, double max_offset)
      : Stitch(n, proto), min_offset_(min_offset), max_offset_(max_offset) {}

 protected:
  void positions(const std::vector<Chain>& chains, const double* params,
                 std::vector<std::vector<double>>& pos) const override;
  double min_offset_, max_offset_;
};

// Connects bars of a model that pass closer to each other than a limit distance: at their closest
// points either a copy of the prototype bar connects them, or (without prototype) both are split
// at one node in the middle of the shortest connection.
class IntersectionAnalysis {
 public:
  explicit IntersectionAnalysis(ElementStraightLine* proto = nullptr) : proto_(proto) {}
  void intersect(Model& m, int start_ind, double lim_dist, double lim_length, int n_intersects,
                 double max_length);

 private:
  std::unique_ptr<Element> proto_;
};

}  // namespace qx
