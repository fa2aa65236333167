// Replacement of the native FEM kernel (libquadaria): spatial search over points (priletix.NKDTree,
// NKDTreeDupli). Points are kept in insertion order; order() merges points closer than a limit
// distance into unique points ("snapped" points). Queries use a uniform grid.
#pragma once
#include <unordered_map>
#include <vector>

#include "geometry.h"

namespace qx {

class NKDTree : public DeepCloneable {
 public:
  explicit NKDTree(int capacity = 0) { pts_.reserve(capacity > 0 ? capacity : 0); }
  void insert(const Vec3d& p) { pts_.push_back(p); ordered_ = false; }
  int numberOfPoints() const { return static_cast<int>(pts_.size()); }
  const Vec3d& point(int i) const;
  double limitDist() const { return limit_; }

  // Builds the search structure without merging points.
  virtual void order();
  // Merges points closer than limit_dist; the first do_not_snap_first_n points stay separate
  // unique points (in their order). Returns, per unique point, the index of its first point.
  virtual std::vector<int> order(double limit_dist, int do_not_snap_first_n);
  int snapIndex(int i) const;  // unique point of point i

  // Point indices within distance r, nearest first.
  std::vector<int> within(const Vec3d& p, double r) const;
  std::vector<int> nNearest(const Vec3d& p, int n) const;
  int nearestPoint(const Vec3d& p) const;  // -1 if there are no points
  // The nearest points: all within distance limit of the nearest one, nearest first.
  std::vector<int> nearest(const Vec3d& p, double limit) const;
  // Nearest point with squared distance <= square_limit, or -1.
  int isNear(const Vec3d& p, double square_limit) const;

 protected:
  void buildGrid(double cell);
  void ensureOrdered() const;
  std::vector<Vec3d> pts_;
  std::vector<int> snap_;    // point -> unique point
  std::vector<int> unique_;  // unique point -> first point
  double limit_ = 0;
  bool ordered_ = false;

 private:
  struct Key { long long i, j, k; bool operator==(const Key& o) const { return i == o.i && j == o.j && k == o.k; } };
  struct KeyHash { size_t operator()(const Key& k) const { return size_t(k.i * 73856093) ^ size_t(k.j * 19349663) ^ size_t(k.k * 83492791); } };
  Key key(const Vec3d& p) const;
  double cell_ = 1;
  Vec3d lo_;
  std::unordered_map<Key, std::vector<int>, KeyHash> grid_;
};

// Point tree that tells coincident unique points apart by the number of connections made to
// them: snapping to a position takes the least connected unique point there.
class NKDTreeDupli : public NKDTree {
 public:
  using NKDTree::NKDTree;
  using NKDTree::order;
  void order() override;
  std::vector<int> order(double limit_dist, int do_not_snap_first_n) override;
  int snapIndex_minConnect(const Vec3d& p, double limit_dist);
  void initConnectionCount() { conn_.assign(unique_.size(), 0); }

 private:
  std::vector<int> conn_;
};

}  // namespace qx
