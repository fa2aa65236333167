// Replacement of the native FEM kernel (libquadaria): spatial search over points.
#include "spatial.h"

#include <algorithm>
#include <cmath>
#include <stdexcept>

namespace qx {

const Vec3d& NKDTree::point(int i) const {
  if (i < 0 || i >= numberOfPoints())
    throw std::out_of_range("point index " + std::to_string(i) + " out of range");
  return pts_[i];
}

NKDTree::Key NKDTree::key(const Vec3d& p) const {
  return {static_cast<long long>(std::floor((p.x - lo_.x) / cell_)),
          static_cast<long long>(std::floor((p.y - lo_.y) / cell_)),
          static_cast<long long>(std::floor((p.z - lo_.z) / cell_))};
}

void NKDTree::buildGrid(double cell) {
  grid_.clear();
  if (pts_.empty()) { cell_ = 1; return; }
  Vec3d lo = pts_[0], hi = pts_[0];
  for (const Vec3d& p : pts_)
    for (int d = 0; d < 3; ++d) { lo[d] = std::min(lo[d], p[d]); hi[d] = std::max(hi[d], p[d]); }
  const double diag = (hi - lo).norm();
  // about one point per cell, never finer than the merge distance
  const double typical = diag > 0 ? diag / std::cbrt(double(pts_.size())) : 1.0;
  cell_ = std::max({cell, typical, 1e-9 * (diag + 1)});
  lo_ = lo;
  for (int i = 0; i < numberOfPoints(); ++i) grid_[key(pts_[i])].push_back(i);
}

void NKDTree::ensureOrdered() const {
  if (!ordered_) const_cast<NKDTree*>(this)->order();
}

void NKDTree::order() {
  buildGrid(limit_);
  snap_.resize(pts_.size());
  unique_.resize(pts_.size());
  for (size_t i = 0; i < pts_.size(); ++i) snap_[i] = unique_[i] = static_cast<int>(i);
  ordered_ = true;
}

std::vector<int> NKDTree::order(double limit_dist, int first_n) {
  limit_ = std::fabs(limit_dist);
  buildGrid(limit_);
  ordered_ = true;
  const int n = numberOfPoints();
  first_n = std::max(0, std::min(first_n, n));
  snap_.assign(n, -1);
  unique_.clear();
  for (int i = 0; i < first_n; ++i) {
    snap_[i] = static_cast<int>(unique_.size());
    unique_.push_back(i);
  }
  for (int i = first_n; i < n; ++i) {
    if (snap_[i] >= 0) continue;
    int best = -1;
    for (int j : within(pts_[i], limit_))
      if (snap_[j] >= 0) { best = snap_[j]; break; }  // nearest already snapped point
    if (best < 0) {
      best = static_cast<int>(unique_.size());
      unique_.push_back(i);
    }
    snap_[i] = best;
  }
  return unique_;
}

int NKDTree::snapIndex(int i) const {
  ensureOrdered();
  if (i < 0 || i >= static_cast<int>(snap_.size()))
    throw std::out_of_range("point index " + std::to_string(i) + " out of range");
  return snap_[i];
}

std::vector<int> NKDTree::within(const Vec3d& p, double r) const {
  ensureOrdered();
  std::vector<std::pair<double, int>> hits;
  const double r2 = r * r;
  const double cells = std::ceil(r / cell_);
  if (cells * cells * cells > 8.0 * double(pts_.size()) + 27) {  // wide search: scan all points
    for (int i = 0; i < numberOfPoints(); ++i) {
      const double d2 = (pts_[i] - p).dot(pts_[i] - p);
      if (d2 <= r2) hits.emplace_back(d2, i);
    }
  } else {
    const Key c = key(p);
    const long long m = static_cast<long long>(cells);
    for (long long a = c.i - m; a <= c.i + m; ++a)
      for (long long b = c.j - m; b <= c.j + m; ++b)
        for (long long d = c.k - m; d <= c.k + m; ++d) {
          auto it = grid_.find(Key{a, b, d});
          if (it == grid_.end()) continue;
          for (int i : it->second) {
            const double d2 = (pts_[i] - p).dot(pts_[i] - p);
            if (d2 <= r2) hits.emplace_back(d2, i);
          }
        }
  }
  std::sort(hits.begin(), hits.end());
  std::vector<int> res;
  for (const auto& h : hits) res.push_back(h.second);
  return res;
}

std::vector<int> NKDTree::nNearest(const Vec3d& p, int n) const {
  std::vector<std::pair<double, int>> d;
  for (int i = 0; i < numberOfPoints(); ++i) d.emplace_back((pts_[i] - p).dot(pts_[i] - p), i);
  n = std::max(0, std::min(n, static_cast<int>(d.size())));
  std::partial_sort(d.begin(), d.begin() + n, d.end());
  std::vector<int> res;
  for (int i = 0; i < n; ++i) res.push_back(d[i].second);
  return res;
}

int NKDTree::nearestPoint(const Vec3d& p) const {
  int best = -1;
  double bd = 0;
  for (int i = 0; i < numberOfPoints(); ++i) {
    const double d2 = (pts_[i] - p).dot(pts_[i] - p);
    if (best < 0 || d2 < bd) { best = i; bd = d2; }
  }
  return best;
}

std::vector<int> NKDTree::nearest(const Vec3d& p, double limit) const {
  const int i = nearestPoint(p);
  if (i < 0) return {};
  return within(p, (pts_[i] - p).norm() + std::fabs(limit));
}

int NKDTree::isNear(const Vec3d& p, double square_limit) const {
  if (square_limit < 0) return -1;
  const std::vector<int> hits = within(p, std::sqrt(square_limit));
  return hits.empty() ? -1 : hits.front();
}

void NKDTreeDupli::order() {
  NKDTree::order();
  initConnectionCount();
}

std::vector<int> NKDTreeDupli::order(double limit_dist, int first_n) {
  std::vector<int> res = NKDTree::order(limit_dist, first_n);
  initConnectionCount();
  return res;
}

int NKDTreeDupli::snapIndex_minConnect(const Vec3d& p, double limit_dist) {
  ensureOrdered();
  if (conn_.size() != unique_.size()) conn_.resize(unique_.size(), 0);
  int best = -1;
  for (int i : within(p, std::fabs(limit_dist))) {  // nearest first: ties go to the nearest
    const int u = snap_[i];
    if (best < 0 || conn_[u] < conn_[best]) best = u;
  }
  if (best >= 0) ++conn_[best];
  return best;
}

}  // namespace qx
