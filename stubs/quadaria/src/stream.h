// Replacement of the native FEM kernel (libquadaria): lines on triangle meshes (priletix.TriStream,
// FlowPathPos). Fields are given per mesh vertex and interpolated linearly over each triangle:
//  - iso-lines of a scalar field (marching triangles: one straight piece per triangle, pieces
//    joined across shared edges);
//  - stream lines of a vector field, traced with straight midpoint-rule steps from triangle to
//    triangle in both directions from their seeds, a line that comes back past its seed closing
//    there; a line field (principal directions, whose sign is arbitrary) is aligned with the
//    direction of travel before it is interpolated.
// Seeds are the points where a given segment meets the mesh. Lines are traced on the reference
// geometry; every point also carries its position on the displaced mesh.
#pragma once
#include <array>
#include <vector>

#include "shell.h"

namespace qx {

// pos_disp lies last: the wrappers read it through a pointer into a temporary copy, and a freed
// small block keeps all but its first 16 bytes until it is reused.
struct FlowPathPos {
  bool on_boundary = false;
  Vec3d pos, pos_disp;
};

class TriStream {
 public:
  // maxits: passes a line may make through one triangle; Ltol: length tolerance; dLtol: angle
  // below which consecutive segments of a stream line are merged.
  TriStream(const Mesh& mesh, const std::vector<Vec3d>& nodal_disp_pos, int maxits = 0,
            double Ltol = 1e-8, double dLtol = 0);
  int addNodalScals(const std::vector<double>& s);
  int addNodalVecs(const std::vector<Vec3d>& v);
  // Every iso-line of scalar field res at value val; returns the value per flow path.
  std::vector<double> traceIsoLine(int res, double val);
  // The iso-lines through the points where the segment p1-p2 meets the mesh.
  std::vector<double> traceIsoLine(int res, const Vec3d& p1, const Vec3d& p2);
  // Stream lines of vector field res from the points where the segment p1-p2 meets the mesh;
  // sec_length: approximate length of the segments (negative: -sec_length segments at most per
  // direction); max_iter: passes through one triangle; align: the field is a line field.
  void traceNodalDirections(int res, const Vec3d& p1, const Vec3d& p2, double sec_length,
                            int max_iter, bool align);
  std::vector<std::vector<FlowPathPos>> paths;

 private:
  struct Seed {
    int face;
    double l[3];  // barycentric coordinates
  };
  std::vector<Seed> seeds(const Vec3d& p1, const Vec3d& p2) const;
  FlowPathPos at(int face, const double l[3], bool boundary) const;
  std::vector<std::vector<int>> isoChains(int res, double val, std::vector<FlowPathPos>& pts,
                                          std::vector<int>& edge_face) const;
  std::vector<FlowPathPos> trace(int res, const Seed& s, Vec3d dir, double step, int max_seg,
                                 int max_iter, bool align) const;
  Vec3d fieldAt(int res, int face, const double l[3], const Vec3d& ref, bool align) const;

  std::vector<Vec3d> P_, Pd_;  // reference and displaced vertex positions
  std::vector<std::array<int, 3>> F_;
  std::vector<std::array<int, 3>> nb_;  // neighbour across the edge opposite corner k, or -1
  std::vector<Vec3d> n_;                // unit normals
  std::vector<std::array<Vec3d, 3>> grad_;  // gradients of the barycentric coordinates
  std::vector<std::vector<double>> scals_;
  std::vector<std::vector<Vec3d>> vecs_;
  int maxits_;
  double ltol_, atol_, size_;
};

}  // namespace qx
