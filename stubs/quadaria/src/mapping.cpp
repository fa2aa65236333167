// Part of the replacement of the native FEM kernel (libquadaria): mappings of finite element
// models (stitches, shape interpolation) and the splitting of bars.
#include "mapping.h"

#include <algorithm>
#include <map>
#include <stdexcept>
#include <string>

namespace qx {

namespace {
double clamp01(double v) { return std::min(1.0, std::max(0.0, v)); }
}  // namespace

void splitBar(Model& m, Element& e, Node* n) {
  if (!e.asStraightLine() || e.nodes.size() < 2)
    throw std::invalid_argument("element " + std::to_string(e.ind) + " is not a bar");
  std::unique_ptr<Element> rest(e.cloneFor(m));
  rest->nodes = {n, e.nodes[1]};
  rest->split_next = e.split_next;
  e.nodes[1] = n;
  e.split_next = m.add(rest.release());
}

Node* splitBar(Model& m, Element& e, const Vec3d& p) {
  Node* n = new Node(p, m.nlc);
  m.add(n);
  splitBar(m, e, n);
  return n;
}

// ---------------------------------------------------------------- GeModel, GeMapper

Model& GeModel::fe() {
  if (!model_) throw std::runtime_error("the model has already been handed over");
  return *model_;
}

Model* GeModel::handOver() {
  fe();
  return model_.release();
}

void GeMapper::add(GeMapping* m) {
  if (!m) throw std::invalid_argument("mapping is null");
  maps_.emplace_back(m);
}

int GeMapper::numberOfParameters() const {
  int n = 0;
  for (const auto& m : maps_) n += m->numberOfParameters();
  return n;
}

void GeMapper::map(GeModel& gm, const std::vector<double>& params) {
  const int n = numberOfParameters();
  if (static_cast<int>(params.size()) < n)
    throw std::invalid_argument("the mappings take " + std::to_string(n) + " parameters, " +
                                std::to_string(params.size()) + " are given");
  const double* p = params.data();
  for (const auto& m : maps_) {
    m->map(gm, p);
    p += m->numberOfParameters();
  }
  gm.fe().touch();
}

// ---------------------------------------------------------------- InterShape

void InterShape::add(const Model& shape) {
  std::vector<Vec3d> pos;
  for (const Node* n : shape.nodes) pos.push_back(n->p);
  shapes_.push_back(pos);
}

void InterShape::map(GeModel& gm, const double* params) {
  Model& m = gm.fe();
  const size_t nn = m.nodes.size();
  for (size_t i = 0; i < shapes_.size(); ++i)
    if (shapes_[i].size() != nn)
      throw std::invalid_argument("shape " + std::to_string(i) + " has " +
                                  std::to_string(shapes_[i].size()) + " nodes, the model " +
                                  std::to_string(nn));
  for (size_t k = 0; k < nn; ++k) {
    const Vec3d base = m.nodes[k]->p;
    Vec3d p = base;
    for (size_t i = 0; i < shapes_.size(); ++i) p += (shapes_[i][k] - base) * params[i];
    m.nodes[k]->p = p;
  }
}

// ---------------------------------------------------------------- chains of bars

double Stitch::Chain::length() const {
  double l = 0;
  for (const Segment& s : segs) l += s.len;
  return l;
}

Vec3d Stitch::Chain::pointAt(double s) const {
  double cum = 0;
  for (const Segment& g : segs) {
    if (g.len > 0 && s <= cum + g.len)
      return g.from->p + (g.to->p - g.from->p) * ((s - cum) / g.len);
    cum += g.len;
  }
  return segs.back().to->p;
}

double Stitch::Chain::project(const Vec3d& p) const {
  double cum = 0, best = 0, best_d = -1;
  for (const Segment& g : segs) {
    const Vec3d d = g.to->p - g.from->p;
    const double t = g.len > 0 ? clamp01((p - g.from->p).dot(d) / (g.len * g.len)) : 0;
    const double dist = (g.from->p + d * t - p).norm();
    if (best_d < 0 || dist < best_d) {
      best_d = dist;
      best = cum + t * g.len;
    }
    cum += g.len;
  }
  return best;
}

void Stitch::Chain::reverse() {
  std::reverse(segs.begin(), segs.end());
  for (Segment& g : segs) std::swap(g.from, g.to);
}

Node* Stitch::Chain::nodeAt(Model& m, double s) {
  double cum = 0;
  for (size_t k = 0; k < segs.size(); ++k) {
    const Segment g = segs[k];
    if (g.len <= 0 || (s > cum + g.len && k + 1 < segs.size())) {
      cum += g.len;
      continue;
    }
    const double d = std::max(0.0, std::min(g.len, s - cum));
    if (d <= min_len) return g.from;
    if (g.len - d <= min_len) return g.to;
    Element& e = m.element(g.elem);
    const bool forward = e.nodes[0] == g.from;
    Node* n = splitBar(m, e, g.from->p + (g.to->p - g.from->p) * (d / g.len));
    const int rest = e.split_next;
    if (forward) {
      segs[k] = {g.elem, g.from, n, d};
      segs.insert(segs.begin() + k + 1, Segment{rest, n, g.to, g.len - d});
    } else {
      segs[k] = {rest, g.from, n, d};
      segs.insert(segs.begin() + k + 1, Segment{g.elem, n, g.to, g.len - d});
    }
    return n;
  }
  return segs.back().to;
}

namespace {
// The bars of a set as a polyline: walks from an open end through shared nodes; separate parts
// follow each other in the order of the set.
Stitch::Chain buildChain(Model& m, const PolyElement& pe) {
  Stitch::Chain c;
  c.min_len = pe.min_split_length;
  std::vector<Element*> els;
  for (int i : pe.elems) {
    Element& e = m.element(i);
    if (!e.asStraightLine() || e.nodes.size() < 2)
      throw std::invalid_argument("element " + std::to_string(i) + " of a beam set is not a bar");
    els.push_back(&e);
  }
  if (els.empty()) throw std::invalid_argument("a beam set has no elements");
  std::map<const Node*, std::vector<size_t>> at;
  for (size_t k = 0; k < els.size(); ++k)
    for (int end = 0; end < 2; ++end) at[els[k]->nodes[end]].push_back(k);
  std::vector<bool> used(els.size(), false);
  auto open = [&](const Node* n, size_t k) {
    for (size_t q : at[n])
      if (q != k && !used[q]) return false;
    return true;
  };
  for (size_t n_used = 0; n_used < els.size();) {
    long start = -1;
    Node* cur = nullptr;
    for (size_t k = 0; k < els.size() && start < 0; ++k)
      for (int end = 0; end < 2 && !used[k] && start < 0; ++end)
        if (open(els[k]->nodes[end], k)) {
          start = static_cast<long>(k);
          cur = els[k]->nodes[end];
        }
    if (start < 0) {  // closed loop
      start = std::find(used.begin(), used.end(), false) - used.begin();
      cur = els[start]->nodes[0];
    }
    for (long k = start; k >= 0;) {
      used[k] = true;
      ++n_used;
      Node* other = els[k]->nodes[0] == cur ? els[k]->nodes[1] : els[k]->nodes[0];
      c.segs.push_back({els[k]->ind, cur, other, (other->p - cur->p).norm()});
      cur = other;
      k = -1;
      for (size_t q : at[cur])
        if (!used[q]) { k = static_cast<long>(q); break; }
    }
  }
  return c;
}
}  // namespace

// ---------------------------------------------------------------- stitches

Stitch::Stitch(int n, ElementStraightLine* proto) : n_(std::max(0, n)), proto_(proto) {}

void Stitch::addEdge(PolyElement* edge) {
  if (edge) edges_.emplace_back(edge);
}

int Stitch::numberOfParameters() const { return n_ * static_cast<int>(edges_.size()); }

void Stitch::positions(const std::vector<Chain>& chains, const double* params,
                       std::vector<std::vector<double>>& pos) const {
  const size_t ns = chains.size();
  for (int i = 0; i < n_; ++i)
    for (size_t j = 0; j < ns; ++j) pos[i][j] = clamp01(params[i * ns + j]) * chains[j].length();
}

void StackedStitch::positions(const std::vector<Chain>& chains, const double* params,
                              std::vector<std::vector<double>>& pos) const {
  const size_t ns = chains.size();
  for (size_t j = 0; j < ns; ++j) {
    std::vector<double> t;
    for (int i = 0; i < n_; ++i) t.push_back(clamp01(params[i * ns + j]));
    std::sort(t.begin(), t.end());
    for (int i = 0; i < n_; ++i) pos[i][j] = t[i] * chains[j].length();
  }
}

void ProxyStitch::positions(const std::vector<Chain>& chains, const double* params,
                            std::vector<std::vector<double>>& pos) const {
  const size_t ns = chains.size();
  for (int i = 0; i < n_; ++i) {
    pos[i][0] = clamp01(params[i * ns]) * chains[0].length();
    for (size_t j = 1; j < ns; ++j) {
      const double s0 = chains[j].project(chains[j - 1].pointAt(pos[i][j - 1]));
      const double s = s0 - min_offset_ + clamp01(params[i * ns + j]) * (min_offset_ + max_offset_);
      pos[i][j] = std::max(0.0, std::min(chains[j].length(), s));
    }
  }
}

void Stitch::map(GeModel& gm, const double* params) {
  Model& m = gm.fe();
  if (!proto_) throw std::invalid_argument("the stitch has no element to connect with");
  if (edges_.size() < 2)
    throw std::invalid_argument("a stitch connects at least two sets of beams");
  std::vector<Chain> chains;
  for (const auto& e : edges_) chains.push_back(buildChain(m, *e));
  for (size_t j = 1; j < chains.size(); ++j) {  // orient each set like the one before
    const Vec3d a0 = chains[j - 1].pointAt(0), a1 = chains[j - 1].pointAt(chains[j - 1].length());
    const Vec3d b0 = chains[j].pointAt(0), b1 = chains[j].pointAt(chains[j].length());
    if ((b0 - a0).norm() + (b1 - a1).norm() > (b0 - a1).norm() + (b1 - a0).norm())
      chains[j].reverse();
  }
  std::vector<std::vector<double>> pos(n_, std::vector<double>(chains.size()));
  positions(chains, params, pos);
  std::vector<std::vector<Node*>> nodes(n_, std::vector<Node*>(chains.size()));
  for (size_t j = 0; j < chains.size(); ++j)
    for (int i = 0; i < n_; ++i) nodes[i][j] = chains[j].nodeAt(m, pos[i][j]);
  for (int i = 0; i < n_; ++i)
    for (size_t j = 1; j < chains.size(); ++j) {
      if (nodes[i][j - 1] == nodes[i][j]) continue;
      std::unique_ptr<Element> e(proto_->cloneFor(m));
      e->nodes = {nodes[i][j - 1], nodes[i][j]};
      m.add(e.release());
    }
}

// ---------------------------------------------------------------- intersection analysis

namespace {
// Closest points of the segments p0-p1 and q0-q1: parameters s and t in [0, 1].
void closestPoints(const Vec3d& p0, const Vec3d& p1, const Vec3d& q0, const Vec3d& q1, double& s,
                   double& t) {
  const Vec3d d1 = p1 - p0, d2 = q1 - q0, r = p0 - q0;
  const double a = d1.dot(d1), e = d2.dot(d2), f = d2.dot(r), eps = 1e-24;
  if (a <= eps && e <= eps) { s = t = 0; return; }
  if (a <= eps) { s = 0; t = clamp01(f / e); return; }
  const double c = d1.dot(r);
  if (e <= eps) { t = 0; s = clamp01(-c / a); return; }
  const double b = d1.dot(d2), denom = a * e - b * b;
  s = denom > eps * a * e ? clamp01((b * f - c * e) / denom) : 0;
  t = (b * s + f) / e;
  if (t < 0) { t = 0; s = clamp01(-c / a); }
  else if (t > 1) { t = 1; s = clamp01((b - c) / a); }
}

struct Hit {
  double dist;
  int i, j;
  Vec3d pi, pj;
};

// The piece of the (possibly split) bar i nearest to p, and the parameter of p on it.
Element* locate(Model& m, int i, const Vec3d& p, double& xi) {
  Element* best = nullptr;
  double best_d = -1;
  for (Element* e = &m.element(i);; e = &m.element(e->split_next)) {
    const Vec3d a = e->nodes[0]->p, d = e->nodes[1]->p - a;
    const double l2 = d.dot(d), t = l2 > 0 ? clamp01((p - a).dot(d) / l2) : 0;
    const double dist = (a + d * t - p).norm();
    if (best_d < 0 || dist < best_d) { best_d = dist; best = e; xi = t; }
    if (e->split_next == 0) break;
  }
  return best;
}

// The nearer end node of the piece when the point at xi lies within lim_length of it, or null.
Node* endNode(Element& e, double xi, double lim_length) {
  const double l = (e.nodes[1]->p - e.nodes[0]->p).norm(), d0 = xi * l, d1 = (1 - xi) * l;
  if (d0 <= d1) return d0 <= lim_length ? e.nodes[0] : nullptr;
  return d1 <= lim_length ? e.nodes[1] : nullptr;
}
}  // namespace

void IntersectionAnalysis::intersect(Model& m, int start_ind, double lim_dist, double lim_length,
                                     int n_intersects, double max_length) {
  struct Bar {
    int i;
    Vec3d a, b, lo, hi;
  };
  std::vector<Bar> bars;
  for (int i = std::max(0, start_ind); i < static_cast<int>(m.elements.size()); ++i) {
    Element& e = m.element(i);
    if (!e.asStraightLine() || dynamic_cast<Spring3D*>(&e) || !e.active || e.nodes.size() < 2)
      continue;
    const Vec3d a = e.nodes[0]->p, b = e.nodes[1]->p;
    const double l = (b - a).norm();
    if (l <= 0 || (max_length >= 0 && l > max_length)) continue;
    Bar bar{i, a, b, a, a};
    for (int d = 0; d < 3; ++d) {
      bar.lo[d] = std::min(a[d], b[d]) - lim_dist;
      bar.hi[d] = std::max(a[d], b[d]) + lim_dist;
    }
    bars.push_back(bar);
  }
  std::sort(bars.begin(), bars.end(), [](const Bar& x, const Bar& y) { return x.lo.x < y.lo.x; });
  std::vector<Hit> hits;
  for (size_t p = 0; p < bars.size(); ++p)
    for (size_t q = p + 1; q < bars.size() && bars[q].lo.x <= bars[p].hi.x; ++q) {
      const Bar &x = bars[p], &y = bars[q];
      if (x.lo.y > y.hi.y || y.lo.y > x.hi.y || x.lo.z > y.hi.z || y.lo.z > x.hi.z) continue;
      const Element &ex = m.element(x.i), &ey = m.element(y.i);
      if (ex.nodes[0] == ey.nodes[0] || ex.nodes[0] == ey.nodes[1] || ex.nodes[1] == ey.nodes[0] ||
          ex.nodes[1] == ey.nodes[1])
        continue;  // connected already
      double s, t;
      closestPoints(x.a, x.b, y.a, y.b, s, t);
      const Vec3d pi = x.a + (x.b - x.a) * s, pj = y.a + (y.b - y.a) * t;
      const double dist = (pi - pj).norm();
      if (dist < lim_dist)  // pairs ordered by element index
        hits.push_back({dist, std::min(x.i, y.i), std::max(x.i, y.i), x.i < y.i ? pi : pj,
                        x.i < y.i ? pj : pi});
    }
  std::sort(hits.begin(), hits.end(), [](const Hit& a, const Hit& b) {
    return a.dist < b.dist || (a.dist == b.dist && (a.i < b.i || (a.i == b.i && a.j < b.j)));
  });
  int made = 0;
  for (const Hit& h : hits) {
    if (n_intersects >= 0 && made >= n_intersects) break;
    double xi, xj;
    Element& ei = *locate(m, h.i, h.pi, xi);
    Element& ej = *locate(m, h.j, h.pj, xj);
    Node* ni = endNode(ei, xi, lim_length);
    Node* nj = endNode(ej, xj, lim_length);
    if (proto_ && (h.pi - h.pj).norm() > lim_length) {  // a connecting bar between the points
      if (!ni) ni = splitBar(m, ei, h.pi);
      if (!nj) nj = splitBar(m, ej, h.pj);
      if (ni == nj) continue;
      std::unique_ptr<Element> e(proto_->cloneFor(m));
      e->nodes = {ni, nj};
      m.add(e.release());
      ++made;
      continue;
    }
    if (ni && nj) continue;  // both meet at nodes: nothing to split
    Node* n = ni ? ni : nj;
    if (!n) {  // both are split at the middle of the shortest connection
      n = new Node((h.pi + h.pj) * 0.5, m.nlc);
      m.add(n);
    }
    if (!ni) splitBar(m, ei, n);
    if (!nj) splitBar(m, ej, n);
    ++made;
  }
  m.touch();
}

}  // namespace qx
