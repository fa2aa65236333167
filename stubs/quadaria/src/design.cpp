// Replacement of the native FEM kernel (libquadaria): sampled section forces and the design check
// of bars after EN 1993-1-1 (Eurocode 3). Units are those of the model (kN, m).
#include "design.h"

#include <algorithm>
#include <cmath>
#include <limits>
#include <stdexcept>

#include "swig_glue.h"

namespace qx {

namespace {
const double kPi = 3.14159265358979323846;
const double kSqrt3 = 1.7320508075688772;

// |x| / R; 0 when there is nothing to resist, a large ratio when there is no resistance.
double ratio(double x, double R) {
  x = std::fabs(x);
  if (x == 0) return 0;
  return R > 0 ? x / R : 1e6;
}
}  // namespace

// ---------------------------------------------------------------- ForceTable

ForceTable::ForceTable(Model* m, std::vector<int> load_cases, int n)
    : model(m), lcs(std::move(load_cases)), n_samples(n) {
  if (!model) throw NullArgument("model is null");
  for (int lc : lcs)
    if (lc < 0 || lc >= model->nlc)
      throw std::out_of_range("load case index " + std::to_string(lc) + " out of range");
}

void ForceTable::update() {
  elems.assign(model->elements.size(), {});
  for (const Element* e : model->elements) update(*e);
}

void ForceTable::update(const Element& e) {
  if (e.ind < 0 || e.ind >= static_cast<int>(model->elements.size()))
    throw std::out_of_range("element is not part of the model");
  if (elems.size() < model->elements.size()) elems.resize(model->elements.size());
  auto& per_lc = elems[e.ind];
  per_lc.assign(lcs.size(), {});
  ElementStraightLine* bar = const_cast<Element&>(e).asStraightLine();
  if (!e.active) return;
  if (!bar) {
    for (size_t k = 0; k < lcs.size(); ++k) shellResultants(*model, e, lcs[k], per_lc[k]);
    return;
  }
  const Model& m = *model;
  const auto g = bar->geometry();
  const int n = std::max(2, n_samples);
  for (size_t k = 0; k < lcs.size(); ++k) {
    const int lc = lcs[k];
    const Vec12 u = bar->localDisplacements(m, lc, g);
    const LocalLoads l = bar->localLoads(m, lc, g);
    const Vec12 s = bar->endForces(m, lc, g, u);
    for (int i = 0; i < n; ++i) {
      ForceSample fs;
      fs.xi = double(i) / (n - 1);
      double f[6];
      bar->sectionForces(g, l, u, s, fs.xi, f);
      for (int j = 0; j < 6; ++j) fs.f[j] = f[j];
      per_lc[k].push_back(fs);
    }
  }
}

const std::vector<std::vector<ForceSample>>& ForceTable::forces(const Element& e) const {
  if (e.ind < 0 || e.ind >= static_cast<int>(elems.size()))
    throw std::runtime_error("no section forces for element " + std::to_string(e.ind) +
                             ": the force collection has not been updated");
  return elems[e.ind];
}

// ---------------------------------------------------------------- EC3: section data

namespace {

enum Shape { Generic, IShape, RHS, CHS };

struct BarSection {
  Shape shape = Generic;
  double A = 0, Iy = 0, Iz = 0, It = 0, Iw = 0, Wel_y = 0, Wel_z = 0, Wpl_y = 0, Wpl_z = 0, Wt = 0,
         Av_y = 0, Av_z = 0, alpha_y = 0.49, alpha_z = 0.49, alpha_lt = 0.76;
  double h = 0, tw = 0, b = 0, tf = 0, r = 0, d = 0, t = 0;  // plate dimensions
  double fy = 0, E = 0, G = 0;
};

double yieldStrength(const Material& mat) {
  if (auto* iso = dynamic_cast<const IsoMaterial*>(&mat)) return iso->ft_ > 0 ? iso->ft_ : std::fabs(iso->fc_);
  if (auto* ortho = dynamic_cast<const OrthoMaterial*>(&mat)) return ortho->ft1 > 0 ? ortho->ft1 : std::fabs(ortho->fc1);
  return 0;
}

BarSection barSection(const Truss3DCroSec& cs) {
  BarSection s;
  const Material* mat = cs.material();
  if (!mat) throw std::invalid_argument("cross section without material");
  s.fy = yieldStrength(*mat);
  s.E = mat->E();
  s.G = mat->G();
  s.A = cs.A;
  s.Av_y = s.Av_z = cs.A;
  auto* b = dynamic_cast<const Beam3DCroSecYZSymm*>(&cs);
  if (!b) return s;  // a truss section: normal force only
  s.Iy = b->Iyy;
  s.Iz = b->Izz;
  s.It = b->Ipp;
  s.Iw = std::fabs(b->Cw);
  s.Wel_y = std::min(std::fabs(b->Wely_min), std::fabs(b->Wely_max));
  if (s.Wel_y == 0) s.Wel_y = std::max(std::fabs(b->Wely_min), std::fabs(b->Wely_max));
  s.Wel_z = std::fabs(b->Welz);
  s.Wpl_y = std::max(std::fabs(b->Wply), s.Wel_y);
  s.Wpl_z = std::max(std::fabs(b->Wplz), s.Wel_z);
  s.Wt = std::fabs(b->Wt);
  if (b->Ay > 0) s.Av_y = b->Ay;
  if (b->Az > 0) s.Av_z = b->Az;
  if (b->alpha_y > 0) s.alpha_y = b->alpha_y;
  if (b->alpha_z > 0) s.alpha_z = b->alpha_z;
  if (b->alpha_LT > 0) s.alpha_lt = b->alpha_LT;
  if (auto* rhs = dynamic_cast<const Beam3DCroSec_RHS*>(&cs)) {
    s.shape = RHS;
    s.h = rhs->h; s.tw = rhs->w_thick; s.b = rhs->u_width; s.tf = rhs->u_thick; s.r = rhs->r;
  } else if (auto* i = dynamic_cast<const Beam3DCroSec_I*>(&cs)) {
    s.shape = IShape;
    s.h = i->h; s.tw = i->w_thick; s.r = i->r;
    s.b = std::min(i->u_width, i->l_width);
    s.tf = std::min(i->u_thick, i->l_thick);
  } else if (auto* c = dynamic_cast<const Beam3DCroSec_CHS*>(&cs)) {
    s.shape = CHS;
    s.d = c->d; s.t = c->t;
  }
  return s;
}

// ---------------------------------------------------------------- EC3: classification

int classOf(double ct, double l1, double l2, double l3) {
  return ct <= l1 ? 1 : ct <= l2 ? 2 : ct <= l3 ? 3 : 4;
}

// Internal compression part (web, or flange of a hollow section) of slenderness c/t under the
// compression Nc (> 0) and the bending moment M acting in its plane (Table 5.2, sheet 1).
int internalPartClass(double ct, double eps, double Nc, double M, double c, double t, double A,
                      double I, double fy) {
  if (ct <= 0) return 1;
  const double sig_n = Nc / A, sig_m = I > 0 ? std::fabs(M) * c / 2 / I : 0;
  const double s1 = sig_n + sig_m, s2 = sig_n - sig_m;  // compression positive
  if (s1 <= 0) return 1;                                 // the part is in tension throughout
  double alpha = 1;                                      // compressed share of the part
  if (sig_m > 0) alpha = std::min(1.0, std::max(0.0, 0.5 * (1 + Nc / (fy * c * t))));
  double l1, l2;
  if (alpha > 0.5) {
    l1 = 396 * eps / (13 * alpha - 1);
    l2 = 456 * eps / (13 * alpha - 1);
  } else {
    l1 = alpha > 0 ? 36 * eps / alpha : 1e9;
    l2 = alpha > 0 ? 41.5 * eps / alpha : 1e9;
  }
  const double psi = s2 / s1;
  const double l3 = psi > -1 ? 42 * eps / (0.67 + 0.33 * psi) : 62 * eps * (1 - psi) * std::sqrt(-psi);
  return classOf(ct, l1, l2, l3);
}

int sectionClass(const BarSection& s, double N, double My, double Mz) {
  if (s.fy <= 0) return 1;
  const double eps = std::sqrt(235000.0 / s.fy);  // fy in kN/m2
  const double Nc = std::max(0.0, -N);
  const bool compressed = Nc > 0 || My != 0 || Mz != 0;
  if (!compressed) return 1;
  switch (s.shape) {
    case IShape: {
      const double cf = (s.b - s.tw - 2 * s.r) / 2, cw = s.h - 2 * s.tf - 2 * s.r;
      const int flange = s.tf > 0 ? classOf(cf / s.tf, 9 * eps, 10 * eps, 14 * eps) : 1;
      const int web = s.tw > 0 ? internalPartClass(cw / s.tw, eps, Nc, My, cw, s.tw, s.A, s.Iy, s.fy) : 1;
      return std::max(flange, web);
    }
    case RHS: {
      const double cf = s.b - 3 * s.tf, cw = s.h - 3 * s.tw;
      const int flange = s.tf > 0 ? classOf(cf / s.tf, 33 * eps, 38 * eps, 42 * eps) : 1;
      const int web = s.tw > 0 ? internalPartClass(cw / s.tw, eps, Nc, My, cw, s.tw, s.A, s.Iy, s.fy) : 1;
      return std::max(flange, web);
    }
    case CHS:
      return s.t > 0 ? classOf(s.d / s.t, 50 * eps * eps, 70 * eps * eps, 90 * eps * eps) : 1;
    default:
      return 1;  // no plate dimensions known
  }
}

// ---------------------------------------------------------------- EC3: stability

// Reduction factor of a buckling curve with imperfection factor alpha (6.49).
double chi(double lambda, double alpha) {
  if (lambda <= 0.2) return 1;
  const double phi = 0.5 * (1 + alpha * (lambda - 0.2) + lambda * lambda);
  return std::min(1.0, 1 / (phi + std::sqrt(std::max(0.0, phi * phi - lambda * lambda))));
}

// Distribution of a bending moment along the member: ratio psi of the end moments and the
// equivalent uniform moment factor Cm (Table B.3), with the uniform-load shape when the largest
// moment lies in the span.
struct MomentShape {
  double psi = 1, Cm = 1;
  bool span = false;  // largest moment in the span
};

MomentShape momentShape(const std::vector<ForceSample>& smp, int comp) {
  MomentShape r;
  if (smp.empty()) return r;
  const double Ma = smp.front().f[comp], Mb = smp.back().f[comp];
  double Ms = 0;
  for (size_t i = 1; i + 1 < smp.size(); ++i)
    if (std::fabs(smp[i].f[comp]) > std::fabs(Ms)) Ms = smp[i].f[comp];
  const double Mh = std::fabs(Ma) >= std::fabs(Mb) ? Ma : Mb, Mo = std::fabs(Ma) >= std::fabs(Mb) ? Mb : Ma;
  r.psi = Mh != 0 ? std::max(-1.0, std::min(1.0, Mo / Mh)) : 1;
  if (std::fabs(Ms) > std::fabs(Mh) * (1 + 1e-9)) {
    r.span = true;
    const double ah = Mh / Ms;  // -1 <= ah < 1
    r.Cm = ah >= 0 ? 0.95 + 0.05 * ah : 0.95 + 0.05 * ah * (1 + 2 * r.psi);
  } else {
    r.Cm = 0.6 + 0.4 * r.psi;
  }
  r.Cm = std::max(0.4, r.Cm);
  return r;
}

// ---------------------------------------------------------------- EC3: the check of a bar

struct BarCheck {
  double util = 0;
  UtilDetailsEC3 details;
  CalcDetailsEC3 calc;
};

// Largest compression (the least N) and largest bending moments of the samples.
void extremes(const std::vector<ForceSample>& smp, double& Nmin, double& My_max, double& Mz_max) {
  Nmin = My_max = Mz_max = 0;
  for (const auto& p : smp) {
    Nmin = std::min(Nmin, p.f[0]);
    My_max = std::max(My_max, std::fabs(p.f[4]));
    Mz_max = std::max(Mz_max, std::fabs(p.f[5]));
  }
}

// smp: the samples of the element, for the cross-section checks; mem: those of the member that
// the buckling lengths span, for the member checks.
BarCheck checkBar(const BarSection& s, const std::vector<ForceSample>& smp,
                  const std::vector<ForceSample>& mem, double Lcr_y, double Lcr_z, double L_lt,
                  bool stability, const CheckSettings& st) {
  BarCheck best;
  if (smp.empty()) return best;
  const double g0 = st.gamma_m0 > 0 ? st.gamma_m0 : 1, g1 = st.gamma_m1 > 0 ? st.gamma_m1 : 1;
  const double fy = s.fy, tau_y = fy / kSqrt3;

  // the governing state of the element decides the class
  double Nmin, My_max, Mz_max;
  extremes(smp, Nmin, My_max, Mz_max);
  const int cls = sectionClass(s, Nmin, My_max, Mz_max);
  const bool plastic = st.plastic && cls <= 2;
  const double Wy = plastic ? s.Wpl_y : s.Wel_y, Wz = plastic ? s.Wpl_z : s.Wel_z;
  const double NRk = s.A * fy, MyRk = Wy * fy, MzRk = Wz * fy;

  CalcDetailsEC3 c;
  c.crosec_class = cls;
  c.N_Rd = NRk / g0;
  c.My_Rd = MyRk / g0;
  c.Mz_Rd = MzRk / g0;
  c.Vy_Rd = s.Av_y * tau_y / g0;
  c.Vz_Rd = s.Av_z * tau_y / g0;
  c.Mt_Rd = s.Wt * tau_y / g0;

  // ---- resistance of the cross section at every sample (6.2)
  for (size_t i = 0; i < smp.size(); ++i) {
    const auto& f = smp[i].f;
    const double N = f[0], Vy = f[1], Vz = f[2], Mt = f[3], My = f[4], Mz = f[5];
    UtilShearBeam sh;
    sh.fac_Vy = ratio(Vy, c.Vy_Rd);
    sh.fac_Vz = ratio(Vz, c.Vz_Rd);
    sh.fac_Mt = ratio(Mt, c.Mt_Rd);
    double MyRd = c.My_Rd, MzRd = c.Mz_Rd;
    if (plastic) {  // bending resistance reduced by high shear (6.2.8)
      const double rz = sh.fac_Vz > 0.5 ? std::pow(std::min(1.0, 2 * sh.fac_Vz - 1), 2) : 0;
      const double ry = sh.fac_Vy > 0.5 ? std::pow(std::min(1.0, 2 * sh.fac_Vy - 1), 2) : 0;
      MyRd *= 1 - rz * std::min(1.0, s.Av_z / s.A);
      MzRd *= 1 - ry * std::min(1.0, s.Av_y / s.A);
    }
    UtilBendingBeam b;
    b.fac_N = ratio(N, c.N_Rd);
    b.fac_My = ratio(My, MyRd);
    b.fac_Mz = ratio(Mz, MzRd);
    StressesBeam sg;
    const double sm = (s.Wel_y > 0 ? std::fabs(My) / s.Wel_y : 0) + (s.Wel_z > 0 ? std::fabs(Mz) / s.Wel_z : 0);
    sg.sig_xx_max = N / s.A + sm;
    sg.sig_xx_min = N / s.A - sm;
    sg.tau_max = std::max(std::fabs(Vy) / s.Av_y, std::fabs(Vz) / s.Av_z) + (s.Wt > 0 ? std::fabs(Mt) / s.Wt : 0);
    const double u = std::max(b.util(), sh.util());
    if (i == 0 || u > best.util) {
      best.util = u;
      best.details.bending_Y = best.details.bending_Z = b;
      best.details.shear = sh;
      best.details.stresses = sg;
      c.sample_point_ind = static_cast<int>(i);
    }
  }

  // ---- stability of the member (6.3): its largest forces and its moment diagrams
  extremes(mem, Nmin, My_max, Mz_max);
  const MomentShape my = momentShape(mem, 4), mz = momentShape(mem, 5);
  c.psi_y = my.psi;
  c.Cmy = my.Cm;
  c.Cmz = mz.Cm;
  c.CmLT = my.Cm;
  const double NEd = std::max(0.0, -Nmin);
  if (stability && (NEd > 0 || My_max > 0) && fy > 0) {
    double lam_y = 0, lam_z = 0;
    if (Lcr_y > 0 && s.Iy > 0) {
      c.Ncr_y = kPi * kPi * s.E * s.Iy / (Lcr_y * Lcr_y);
      lam_y = std::sqrt(NRk / c.Ncr_y);
      c.chi_y = chi(lam_y, s.alpha_y);
    }
    if (Lcr_z > 0 && s.Iz > 0) {
      c.Ncr_z = kPi * kPi * s.E * s.Iz / (Lcr_z * Lcr_z);
      lam_z = std::sqrt(NRk / c.Ncr_z);
      c.chi_z = chi(lam_z, s.alpha_z);
    }
    // lateral torsional buckling of open sections bent about the strong axis (6.3.2.3)
    const bool lt_prone = (s.shape == IShape || (s.shape == Generic && s.Iw > 0)) && s.Iz < s.Iy;
    if (lt_prone && L_lt > 0 && My_max > 0 && s.Iz > 0) {
      const double C1 = my.span ? 1.12 : std::min(2.7, 1.88 - 1.40 * my.psi + 0.52 * my.psi * my.psi);
      const double C2 = my.span ? 0.45 : 0, zg = C2 * st.zg;
      const double Pz = kPi * kPi * s.E * s.Iz / (L_lt * L_lt);
      c.Mcr = C1 * Pz * (std::sqrt(s.Iw / s.Iz + s.G * s.It / Pz + zg * zg) - zg);
      const double lam = c.Mcr > 0 ? std::sqrt(MyRk / c.Mcr) : 1e3;
      if (lam > 0.4) {
        const double phi = 0.5 * (1 + s.alpha_lt * (lam - 0.4) + 0.75 * lam * lam);
        const double x = std::min({1.0, 1 / (lam * lam),
                                   1 / (phi + std::sqrt(std::max(0.0, phi * phi - 0.75 * lam * lam)))});
        const double kc = my.span ? 0.94 : 1 / (1.33 - 0.33 * my.psi);
        const double fmod = std::min(1.0, 1 - 0.5 * (1 - kc) * (1 - 2 * std::pow(lam - 0.8, 2)));
        c.chi_LT_mod = std::min({1.0, 1 / (lam * lam), x / fmod});
      }
    }
    const double ny = NEd / (c.chi_y * NRk / g1), nz = NEd / (c.chi_z * NRk / g1);
    const double MyR = c.chi_LT_mod * MyRk / g1, MzR = MzRk / g1;
    UtilBendingBeam by, bz;
    if (st.simplified) {
      by.fac_N = bz.fac_N = std::max(ny, nz);
      by.fac_My = bz.fac_My = ratio(My_max, MyR);
      by.fac_Mz = bz.fac_Mz = ratio(Mz_max, MzR);
      c.kyy = c.kzz = c.kyz = c.kzy = 1;
    } else {
      // interaction factors of Annex B (Table B.1, and B.2 for members prone to torsion)
      const bool torsion = c.chi_LT_mod < 1;
      const double dLT = std::max(c.CmLT - 0.25, 1e-9);
      if (plastic) {
        c.kyy = std::min(c.Cmy * (1 + (lam_y - 0.2) * ny), c.Cmy * (1 + 0.8 * ny));
        c.kzz = s.shape == IShape ? std::min(c.Cmz * (1 + (2 * lam_z - 0.6) * nz), c.Cmz * (1 + 1.4 * nz))
                                  : std::min(c.Cmz * (1 + (lam_z - 0.2) * nz), c.Cmz * (1 + 0.8 * nz));
        c.kyz = 0.6 * c.kzz;
        if (!torsion) c.kzy = 0.6 * c.kyy;
        else if (lam_z < 0.4) c.kzy = std::min(0.6 + lam_z, 1 - 0.1 * lam_z * nz / dLT);
        else c.kzy = std::max(1 - 0.1 * lam_z * nz / dLT, 1 - 0.1 * nz / dLT);
      } else {
        c.kyy = std::min(c.Cmy * (1 + 0.6 * lam_y * ny), c.Cmy * (1 + 0.6 * ny));
        c.kzz = std::min(c.Cmz * (1 + 0.6 * lam_z * nz), c.Cmz * (1 + 0.6 * nz));
        c.kyz = c.kzz;
        c.kzy = torsion ? std::max(1 - 0.05 * lam_z * nz / dLT, 1 - 0.05 * nz / dLT) : 0.8 * c.kyy;
      }
      by.fac_N = ny;
      by.fac_My = c.kyy * ratio(My_max, MyR);
      by.fac_Mz = c.kyz * ratio(Mz_max, MzR);
      bz.fac_N = nz;
      bz.fac_My = c.kzy * ratio(My_max, MyR);
      bz.fac_Mz = c.kzz * ratio(Mz_max, MzR);
    }
    if (by.util() > best.details.bending_Y.util()) best.details.bending_Y = by;
    if (bz.util() > best.details.bending_Z.util()) best.details.bending_Z = bz;
    best.util = best.details.util();
  }
  best.calc = c;
  return best;
}

// Per load case, N and the bending moments along the run of bars that the buckling lengths of
// element e span: the samples of each bar in the run's order, with its moments turned into the
// axes of e (as acting on the face of the cut that faces e's x-axis).
std::vector<std::vector<ForceSample>> memberForces(const Element& e, const ForceTable& forces,
                                                   const BucklingLength& bkl) {
  const Model& m = *forces.model;
  const CooSys ce = const_cast<Element&>(e).asStraightLine()->geometry().cs;
  std::vector<std::vector<ForceSample>> out(forces.lcs.size());
  for (int k : bkl.run[e.ind]) {
    const Element& ek = *m.elements[k];
    const CooSys ck = const_cast<Element&>(ek).asStraightLine()->geometry().cs;
    const double sgn = ck.ax[0].dot(ce.ax[0]) < 0 ? -1 : 1;
    const auto& per_lc = forces.forces(ek);
    for (size_t j = 0; j < out.size(); ++j) {
      std::vector<ForceSample> smp = per_lc[j];
      if (sgn < 0) std::reverse(smp.begin(), smp.end());
      for (auto& p : smp) {
        const Vec3d M = (ck.ax[1] * p.f[4] + ck.ax[2] * p.f[5]) * sgn;
        p.f[4] = M.dot(ce.ax[1]);
        p.f[5] = M.dot(ce.ax[2]);
      }
      out[j].insert(out[j].end(), smp.begin(), smp.end());
    }
  }
  return out;
}

}  // namespace

// ---------------------------------------------------------------- the check of an element

double designCheck(const Element& e, const ElementCroSec& cs, const ForceTable& forces,
                   const BucklingLength* bkl, const CheckSettings& s, CheckOutcome& out) {
  out = CheckOutcome();
  const auto& per_lc = forces.forces(e);
  ElementStraightLine* bar = const_cast<Element&>(e).asStraightLine();
  if (!bar) return out.util = shellCheck(e, cs, per_lc, out);
  auto* tcs = dynamic_cast<const Truss3DCroSec*>(&cs);
  if (!tcs || dynamic_cast<const Spring3D*>(&e)) return 0;  // springs are not designed
  const BarSection sec = barSection(*tcs);
  if (sec.A <= 0) throw std::invalid_argument("cross section without area");
  double Ly = 0, Lz = 0, Llt = 0;
  bool stability = bkl && e.ind < static_cast<int>(bkl->y.size());
  if (stability) {
    Ly = bkl->y[e.ind];
    Lz = bkl->z[e.ind];
    Llt = bkl->lt[e.ind];
    stability = Ly > 0 || Lz > 0 || Llt > 0;  // zero lengths switch the member checks off
  }
  const auto member = stability ? memberForces(e, forces, *bkl) : per_lc;
  bool first = true;
  for (size_t j = 0; j < per_lc.size(); ++j) {
    BarCheck r = checkBar(sec, per_lc[j], member[j], Ly, Lz, Llt, stability, s);
    if (first || r.util > out.util) {
      out.util = r.util;
      out.details = r.details;
      out.calc = r.calc;
      first = false;
    }
  }
  return out.util;
}

double UtilChecker::visitForUtilization(const Element& e, const ElementCroSec& cs) {
  if (!forces) throw std::invalid_argument("utilization checker without force collection");
  return designCheck(e, cs, *forces, bkl, settings, last);
}

void UtilChecker_EC3_Simple_Elastic::accept(UtilCheckerVisitor& v) { v.visit(*this); }
void UtilChecker_EC3_Elastic::accept(UtilCheckerVisitor& v) { v.visit(*this); }

double CroSecState::utilization(const ActionVisitor& action, const BucklingLength* bkl,
                                const ElementCroSec& cs) {
  CheckOutcome best;
  for (const Element* e : elems) {
    if (!e) continue;
    CheckOutcome o;
    designCheck(*e, cs, action.table, can_buckle ? bkl : nullptr, settings, o);
    if (o.util >= best.util) best = o;
  }
  last = best;
  return best.util;
}

void CroSecState::accept(CroSecStateVisitor& v) { v.visit(*this); }

}  // namespace qx
