// Replacement of the native FEM kernel (libquadaria): iso-lines and stream lines on triangle
// meshes (see stream.h).
#include "stream.h"

#include <algorithm>
#include <climits>
#include <cmath>
#include <map>
#include <stdexcept>

namespace qx {

TriStream::TriStream(const Mesh& mesh, const std::vector<Vec3d>& nodal_disp_pos, int maxits,
                     double Ltol, double dLtol)
    : maxits_(maxits), atol_(dLtol) {
  const size_t nv = mesh.verts.size();
  for (const Vertex* v : mesh.verts) P_.push_back(v->p);
  Pd_ = nodal_disp_pos.size() == nv ? nodal_disp_pos : P_;
  Vec3d lo = nv ? P_[0] : Vec3d(), hi = lo;
  for (const Vec3d& p : P_)
    for (int j = 0; j < 3; ++j) {
      lo[j] = std::min(lo[j], p[j]);
      hi[j] = std::max(hi[j], p[j]);
    }
  size_ = std::max((hi - lo).norm(), 1e-300);
  ltol_ = Ltol > 0 ? Ltol : 1e-9 * size_;
  std::map<std::pair<int, int>, std::vector<std::pair<int, int>>> edges;  // edge -> (face, corner)
  for (size_t f = 0; f < mesh.faces.size(); ++f) {
    const std::array<int, 3> c = mesh.faceIndexes(static_cast<int>(f));
    if (c[0] < 0 || c[1] < 0 || c[2] < 0) throw std::invalid_argument("mesh face without vertex");
    F_.push_back(c);
    Vec3d n = (P_[c[1]] - P_[c[0]]).cross(P_[c[2]] - P_[c[0]]);
    const double a2 = std::max(n.norm(), 1e-300);
    n = n * (1 / a2);
    n_.push_back(n);
    std::array<Vec3d, 3> g;
    for (int k = 0; k < 3; ++k)
      g[k] = n.cross(P_[c[(k + 2) % 3]] - P_[c[(k + 1) % 3]]) * (1 / a2);
    grad_.push_back(g);
    for (int k = 0; k < 3; ++k) {
      const int a = c[(k + 1) % 3], b = c[(k + 2) % 3];
      edges[{std::min(a, b), std::max(a, b)}].push_back({static_cast<int>(f), k});
    }
  }
  nb_.assign(F_.size(), {-1, -1, -1});
  for (const auto& e : edges)
    for (const auto& fk : e.second)
      for (const auto& other : e.second)
        if (other.first != fk.first && nb_[fk.first][fk.second] < 0)
          nb_[fk.first][fk.second] = other.first;
}

int TriStream::addNodalScals(const std::vector<double>& s) {
  if (s.size() != P_.size())
    throw std::invalid_argument("number of nodal values (" + std::to_string(s.size()) +
                                ") differs from the number of mesh vertices (" +
                                std::to_string(P_.size()) + ")");
  scals_.push_back(s);
  return static_cast<int>(scals_.size()) - 1;
}

int TriStream::addNodalVecs(const std::vector<Vec3d>& v) {
  if (v.size() != P_.size())
    throw std::invalid_argument("number of nodal vectors (" + std::to_string(v.size()) +
                                ") differs from the number of mesh vertices (" +
                                std::to_string(P_.size()) + ")");
  vecs_.push_back(v);
  return static_cast<int>(vecs_.size()) - 1;
}

FlowPathPos TriStream::at(int face, const double l[3], bool boundary) const {
  FlowPathPos p;
  for (int k = 0; k < 3; ++k) {
    p.pos += P_[F_[face][k]] * l[k];
    p.pos_disp += Pd_[F_[face][k]] * l[k];
  }
  p.on_boundary = boundary;
  return p;
}

std::vector<TriStream::Seed> TriStream::seeds(const Vec3d& p1, const Vec3d& p2) const {
  std::vector<Seed> res;
  std::vector<Vec3d> found;
  auto bary = [&](int f, const Vec3d& q, double l[3]) {
    for (int k = 0; k < 3; ++k) l[k] = grad_[f][k].dot(q - P_[F_[f][(k + 1) % 3]]);
  };
  for (size_t fi = 0; fi < F_.size(); ++fi) {
    const int f = static_cast<int>(fi);
    const Vec3d& a = P_[F_[f][0]];
    const double d1 = (p1 - a).dot(n_[f]), d2 = (p2 - a).dot(n_[f]);
    Seed s{f, {0, 0, 0}};
    if (std::fabs(d1) <= ltol_ && std::fabs(d2) <= ltol_) {  // segment in the face's plane
      double l1[3], l2[3], t0 = 0, t1 = 1;
      bary(f, p1, l1);
      bary(f, p2, l2);
      for (int k = 0; k < 3; ++k) {
        const double dl = l2[k] - l1[k];
        if (std::fabs(dl) < 1e-15) {
          if (l1[k] < 0) t1 = -1;
        } else if (dl > 0) {
          t0 = std::max(t0, -l1[k] / dl);
        } else {
          t1 = std::min(t1, -l1[k] / dl);
        }
      }
      if (t1 - t0 <= 1e-9) continue;
      const double t = (t0 + t1) / 2;
      for (int k = 0; k < 3; ++k) s.l[k] = l1[k] + t * (l2[k] - l1[k]);
    } else {
      if (d1 * d2 > 0 || d1 == d2) continue;
      const Vec3d q = p1 + (p2 - p1) * (d1 / (d1 - d2));
      bary(f, q, s.l);
      if (s.l[0] < -1e-9 || s.l[1] < -1e-9 || s.l[2] < -1e-9) continue;
    }
    double sum = 0;
    for (double& x : s.l) sum += (x = std::max(0.0, x));
    for (double& x : s.l) x /= sum;
    const Vec3d pos = at(f, s.l, false).pos;
    bool dup = false;
    for (const Vec3d& q : found) dup |= (q - pos).norm() <= 1e-6 * size_;
    if (dup) continue;
    found.push_back(pos);
    res.push_back(s);
  }
  return res;
}

// Marching triangles: the pieces of the iso-line at val, joined into chains of points. pts gets
// the points (one per crossed edge), face_point the first point of each face's piece (-1: none).
std::vector<std::vector<int>> TriStream::isoChains(int res, double val,
                                                   std::vector<FlowPathPos>& pts,
                                                   std::vector<int>& face_point) const {
  if (res < 0 || res >= static_cast<int>(scals_.size()))
    throw std::out_of_range("scalar field index " + std::to_string(res) + " out of range");
  const std::vector<double>& s = scals_[res];
  pts.clear();
  face_point.assign(F_.size(), -1);
  std::map<std::pair<int, int>, int> edge_point;
  std::vector<std::vector<int>> link;
  for (size_t f = 0; f < F_.size(); ++f) {
    int piece[2], np = 0;
    for (int k = 0; k < 3 && np < 2; ++k) {
      const int a = F_[f][(k + 1) % 3], b = F_[f][(k + 2) % 3];
      if ((s[a] >= val) == (s[b] >= val)) continue;
      const std::pair<int, int> key{std::min(a, b), std::max(a, b)};
      auto it = edge_point.find(key);
      if (it == edge_point.end()) {
        const double t = (val - s[a]) / (s[b] - s[a]);
        FlowPathPos p;
        p.pos = P_[a] + (P_[b] - P_[a]) * t;
        p.pos_disp = Pd_[a] + (Pd_[b] - Pd_[a]) * t;
        p.on_boundary = nb_[f][k] < 0;
        pts.push_back(p);
        link.emplace_back();
        it = edge_point.emplace(key, static_cast<int>(pts.size()) - 1).first;
      }
      piece[np++] = it->second;
    }
    if (np < 2) continue;
    link[piece[0]].push_back(piece[1]);
    link[piece[1]].push_back(piece[0]);
    face_point[f] = piece[0];
  }
  std::vector<std::vector<int>> chains;
  std::vector<bool> used(pts.size(), false);
  auto walk = [&](int start) {
    std::vector<int> c{start};
    used[start] = true;
    for (int cur = start;;) {
      int next = -1;
      for (int n : link[cur])
        if (!used[n]) { next = n; break; }
      if (next < 0) {  // closed loop: repeat the first point
        for (int n : link[cur])
          if (n == start && c.size() > 2) c.push_back(start);
        break;
      }
      used[next] = true;
      c.push_back(next);
      cur = next;
    }
    chains.push_back(c);
  };
  for (size_t i = 0; i < pts.size(); ++i)  // open chains first
    if (!used[i] && link[i].size() != 2) walk(static_cast<int>(i));
  for (size_t i = 0; i < pts.size(); ++i)
    if (!used[i]) walk(static_cast<int>(i));
  return chains;
}

std::vector<double> TriStream::traceIsoLine(int res, double val) {
  std::vector<FlowPathPos> pts;
  std::vector<int> face_point;
  paths.clear();
  for (const auto& c : isoChains(res, val, pts, face_point)) {
    paths.emplace_back();
    for (int i : c) paths.back().push_back(pts[i]);
  }
  return std::vector<double>(paths.size(), val);
}

std::vector<double> TriStream::traceIsoLine(int res, const Vec3d& p1, const Vec3d& p2) {
  if (res < 0 || res >= static_cast<int>(scals_.size()))
    throw std::out_of_range("scalar field index " + std::to_string(res) + " out of range");
  std::vector<double> vals, done;
  std::vector<std::vector<FlowPathPos>> found;
  for (const Seed& sd : seeds(p1, p2)) {
    double val = 0;
    for (int k = 0; k < 3; ++k) val += sd.l[k] * scals_[res][F_[sd.face][k]];
    bool dup = false;
    for (double d : done) dup |= std::fabs(d - val) <= 1e-12 * (std::fabs(d) + std::fabs(val));
    if (dup) continue;
    done.push_back(val);
    std::vector<FlowPathPos> pts;
    std::vector<int> face_point;
    const auto chains = isoChains(res, val, pts, face_point);
    const int p = face_point[sd.face];
    if (p < 0) continue;  // the field is flat in this triangle
    for (const auto& c : chains)
      if (std::find(c.begin(), c.end(), p) != c.end()) {
        found.emplace_back();
        for (int i : c) found.back().push_back(pts[i]);
        vals.push_back(val);
      }
  }
  paths = found;
  return vals;
}

Vec3d TriStream::fieldAt(int res, int face, const double l[3], const Vec3d& ref,
                         bool align) const {
  const std::vector<Vec3d>& w = vecs_[res];
  Vec3d r = ref;
  if (align && r.norm() == 0)
    for (int k = 0; k < 3; ++k)
      if (w[F_[face][k]].norm() > r.norm()) r = w[F_[face][k]];
  Vec3d v;
  for (int k = 0; k < 3; ++k) {
    const Vec3d& x = w[F_[face][k]];
    v += (align && x.dot(r) < 0 ? -x : x) * l[k];
  }
  return v - n_[face] * n_[face].dot(v);
}

std::vector<FlowPathPos> TriStream::trace(int res, const Seed& s, Vec3d dir, double step,
                                          int max_seg, int max_iter, bool align) const {
  std::vector<FlowPathPos> out{at(s.face, s.l, false)};
  int face = s.face;
  double l[3] = {s.l[0], s.l[1], s.l[2]};
  double vmax = 0;
  for (const Vec3d& w : vecs_[res]) vmax = std::max(vmax, w.norm());
  const Vec3d v0 = fieldAt(res, face, l, dir, align);
  const double sgn = align || v0.dot(dir) >= 0 ? 1.0 : -1.0;  // against the field when tracing back
  Vec3d d = dir - n_[face] * n_[face].dot(dir);
  if (d.norm() <= 0) return out;
  d = d.normalized();
  Vec3d seg_dir = d, x = out[0].pos;
  double seg_len = 0, total = 0;
  int nseg = 0;
  std::vector<int> passes(F_.size(), 0);
  passes[face] = 1;
  const int max_pass = std::max(1, max_iter);
  for (long iter = 0; iter < 1000000; ++iter) {
    const Vec3d v = fieldAt(res, face, l, d, align) * sgn;
    if (v.norm() <= 1e-9 * vmax || v.norm() == 0) break;  // singular point of the field
    d = v.normalized();
    const Vec3d& a = P_[F_[face][0]];
    const Vec3d& b = P_[F_[face][1]];
    const Vec3d& c = P_[F_[face][2]];
    const double hf = 0.25 * std::min({(b - a).norm(), (c - b).norm(), (a - c).norm()});
    const double h = std::max(std::min(step, hf), ltol_);
    // Midpoint rule: the step takes the direction at its own middle (found in a few passes),
    // which keeps a closed stream line closed.
    double dl[3], t_exit, t;
    int k_exit;
    for (int pass = 0;; ++pass) {
      t_exit = 1e300;
      k_exit = -1;
      for (int k = 0; k < 3; ++k) {
        dl[k] = grad_[face][k].dot(d);
        if (dl[k] < 0 && -l[k] / dl[k] < t_exit) {
          t_exit = std::max(0.0, -l[k] / dl[k]);
          k_exit = k;
        }
      }
      t = std::min(h, t_exit);
      if (pass == 3) break;
      const double lm[3] = {l[0] + t / 2 * dl[0], l[1] + t / 2 * dl[1], l[2] + t / 2 * dl[2]};
      const Vec3d vm = fieldAt(res, face, lm, d, align) * sgn;
      if (vm.norm() == 0) break;
      d = vm.normalized();
    }
    for (int k = 0; k < 3; ++k) l[k] += t * dl[k];
    // the point of the step nearest the start
    const Vec3d near = x + d * std::max(0.0, std::min(t, (out[0].pos - x).dot(d)));
    x = x + d * t;
    seg_len += t;
    total += t;
    bool boundary = false, stop = false;
    if (k_exit >= 0 && t_exit <= h) {  // into the neighbouring triangle
      l[k_exit] = 0;
      const int next = nb_[face][k_exit];
      if (next < 0) {
        boundary = stop = true;
      } else {
        double ln[3] = {0, 0, 0};
        for (int k = 0; k < 3; ++k)
          for (int j = 0; j < 3; ++j)
            if (F_[next][j] == F_[face][k]) ln[j] = l[k];
        face = next;
        for (int k = 0; k < 3; ++k) l[k] = std::max(0.0, ln[k]);
        const double sum = l[0] + l[1] + l[2];
        for (double& y : l) y /= sum;
        const Vec3d dp = d - n_[face] * n_[face].dot(d);
        if (dp.norm() > 0) d = dp.normalized();
        if (++passes[face] > max_pass) stop = true;
      }
    }
    const bool bent = atol_ > 0 && std::acos(std::max(-1.0, std::min(1.0, d.dot(seg_dir)))) > atol_;
    const bool closed = total > 2 * h && (near - out[0].pos).norm() < h;  // passes the start
    if (seg_len >= step * (1 - 1e-9) || bent || stop || closed) {
      out.push_back(closed ? out[0] : at(face, l, boundary));
      seg_dir = d;
      seg_len = 0;
      if (++nseg >= max_seg || closed) break;
    }
    if (stop) break;
  }
  if (seg_len > ltol_) out.push_back(at(face, l, false));
  return out;
}

void TriStream::traceNodalDirections(int res, const Vec3d& p1, const Vec3d& p2, double sec_length,
                                     int max_iter, bool align) {
  if (res < 0 || res >= static_cast<int>(vecs_.size()))
    throw std::out_of_range("vector field index " + std::to_string(res) + " out of range");
  paths.clear();
  double mean_edge = 0;
  for (const auto& f : F_) mean_edge += (P_[f[1]] - P_[f[0]]).norm();
  mean_edge = F_.empty() ? 1 : mean_edge / F_.size();
  const double step = sec_length > 0 ? sec_length : mean_edge / 2;
  const int max_seg = sec_length < 0 ? std::max(1, static_cast<int>(-sec_length)) : INT_MAX;
  const int passes = max_iter > 0 ? max_iter : (maxits_ > 0 ? maxits_ : 500);
  for (const Seed& s : seeds(p1, p2)) {
    const Vec3d d0 = fieldAt(res, s.face, s.l, Vec3d(), align);
    if (d0.norm() == 0) continue;
    std::vector<FlowPathPos> fwd = trace(res, s, d0, step, max_seg, passes, align);
    const bool loop = fwd.size() > 2 && (fwd.back().pos - fwd[0].pos).norm() == 0;
    std::vector<FlowPathPos> bwd =
        loop ? std::vector<FlowPathPos>{fwd[0]} : trace(res, s, -d0, step, max_seg, passes, align);
    std::vector<FlowPathPos> path(bwd.rbegin(), bwd.rend());
    path.insert(path.end(), fwd.begin() + 1, fwd.end());
    if (path.size() > 1) paths.push_back(path);
  }
}

}  // namespace qx
