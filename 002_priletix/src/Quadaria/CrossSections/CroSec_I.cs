/*
 * Models an I-shaped beam cross-section whose two flanges may differ in width and thickness, with
 * optional web-to-flange fillets, tip fillets and sloped flange faces. The constructors and the
 * two modify methods set the dimensions and then call calculateProperties. That method derives
 * area, centroid, second moments, torsion and warping values, elastic and plastic moduli, shear
 * areas and buckling factors from the stored dimensions. The other methods read those stored
 * results: sketch and sketchGroupSizes outline the flanges and web for drawing, minmaxEps gives
 * extreme fibre strains, and FECroSecs passes every value to a priletix beam section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Models;
using static Quadaria.Utilities.UnitsConversionFactories;
using Quadaria.Materials;
using System.Runtime.Serialization;

namespace Quadaria.CrossSections {
  /// <summary>
  /// CroSec_I eine I-Form
  /// </summary>
  [System.Serializable]
  [DataContractAttribute]
  public class CroSec_I : CroSec_Beam {
    #region fields
    /// <summary>
    /// nonserialized static vars with defaults
    /// </summary>
    [NonSerializedAttribute]
    private static double default_height = 0.096;
    /// <summary>
    /// These defaults are in metres; setDefaults converts each through the m() conversion into base
    /// length units.
    /// </summary>
    [NonSerializedAttribute]
    private static double default_lf_width = 0.100;
    [NonSerializedAttribute]
    private static double default_uf_width = 0.100;
    [NonSerializedAttribute]
    private static double default_lf_thick = 0.008;
    [NonSerializedAttribute]
    private static double default_uf_thick = 0.008;
    [NonSerializedAttribute]
    private static double default_w_thick = 0.005;
    [NonSerializedAttribute]
    private static double default_fillet_r = 0.012;
    [NonSerializedAttribute]
    private static double default_fillet_r1 = 0.000;
    [NonSerializedAttribute]
    private static double default_f_inclination = 0.000;

    /// <summary>
    /// Das Quadaria cross-section
    /// </summary>
    [DataMemberAttribute]
    protected double _height_;
    /// <summary>
    /// In calculateProperties z runs from the outer face of the uf flange (z = 0) to the outer face
    /// of the lf flange (z = _height), so the uf pair describes the bottom flange and the lf pair
    /// the top one.
    /// </summary>
    [DataMemberAttribute]
    protected double lf_width_;
    [DataMemberAttribute]
    protected double uf_width_;
    [DataMemberAttribute]
    protected double lf_thick_;
    [DataMemberAttribute]
    protected double uf_thick_;
    [DataMemberAttribute]
    protected double  w_thick_;
    /// <summary>
    /// A nonzero fillet_r makes calculateProperties treat the section as rolled, and a fillet of
    /// this radius is added on both sides of the web at each present flange.
    /// </summary>
    [DataMemberAttribute]
    protected double fillet_r_;
    /// <summary>
    /// fillet_r1 is the radius of segments taken off at the flange tips; calculateProperties clamps
    /// a negative value to zero.
    /// </summary>
    [DataMemberAttribute]
    protected double fillet_r1_;
    /// <summary>
    /// f_inclination is multiplied by flange outstand lengths to give a thickness change, so it is
    /// dimensionless; the full constructor stores it without unit conversion.
    /// </summary>
    [DataMemberAttribute]
    protected double f_inclination_;

    #region properties

    /// <summary>
    /// All dimension properties are read-only; dimensions change only through the constructors, the
    /// dims setter, modifyHeight and modifyThickness.
    /// </summary>
    public double _height {
      get { return this._height_; }
    }
    public double lf_width {
      get { return this.lf_width_; }
    }
    public double uf_width {
      get { return this.uf_width_; }
    }
    public double lf_thick {
      get { return this.lf_thick_; }
    }
    public double uf_thick {
      get { return this.uf_thick_; }
    }
    public double w_thick {
      get { return this.w_thick_; }
    }
    public double fillet_r {
      get { return this.fillet_r_; }
    }
    public double fillet_r1 {
      get { return this.fillet_r1_; }
    }
    public double f_inclination {
      get { return this.f_inclination_; }
    }
    #endregion
    #endregion

    #region ctors
    /// <summary>
    /// Dummy constructor required for serialization.
    /// </summary>
    public CroSec_I() : base() { }


    /// <summary>
    /// Default profile
    /// </summary>
    /// <returns></returns>
    protected override Guid defaultGuid() {
      // A fixed Guid identifies the default profile; setDefaults assigns it to guid_.
      return new System.Guid("08EB297C-59C7-481F-A45C-BE3864DA4945");
    }

    /// <summary>
    /// The base defaults are applied first, so the dimensions, name and Guid set here replace
    /// whatever base.setDefaults wrote.
    /// </summary>
    protected override void setDefaults() {
      base.setDefaults();

      var c2b = CrossConvToBase();
      var len = c2b.m();
      this._height_    = len.toBase(CroSec_I.default_height);
      this.lf_width_    = len.toBase(CroSec_I.default_lf_width);
      this.uf_width_    = len.toBase(CroSec_I.default_uf_width);
      this.lf_thick_    = len.toBase(CroSec_I.default_lf_thick);
      this.uf_thick_    = len.toBase(CroSec_I.default_uf_thick);
      this.w_thick_     = len.toBase(CroSec_I.default_w_thick);
      this.fillet_r_   = len.toBase(CroSec_I.default_fillet_r);
      this.fillet_r1_  = len.toBase(CroSec_I.default_fillet_r1);
      this.f_inclination_ = len.toBase(CroSec_I.default_f_inclination);

      this.name_ = "Default_I";
      this.family_ = "Default_I";
      this.guid_ = this.defaultGuid();
    }
    /// <summary>
    /// Dummy constructor
    /// </summary>
    public CroSec_I(string _family, string _name, string _country,
                    Color? _color, FemMaterial _material) :
      base(_family, _name, _country, _color, _material)
    {}
    /// <summary>
    ///  Das Quadaria cross-section
    /// </summary>
    public CroSec_I(
      string _family, string _name, string _country,
      Color? _color, FemMaterial _material,
      double __height,
      double _uf_width, double _lf_width,
      double _uf_thick, double _lf_thick,
      double _w_thick, double _r_fillet = 0,
      double _r1_fillet = 0,
      double _f_inclination = 0d)
      : base(_family, _name, _country, _color, _material) {

      // The full constructor takes its lengths in centimetres, e.g. __height 30 is converted to 30
      // cm in base units.
      var c2b = UnitsConversionFactories.Conv();
      var len = c2b.cm();

      // Height must be positive, while the other dimensions also accept zero. A zero flange or web
      // thickness drops that part from every calculation and from the sketch. A negative argument
      // leaves the field as it was after the base constructor.
      if (__height > 0) this._height_ = len.toBase(__height);
      if (_uf_width >= 0) this.uf_width_ = len.toBase(_uf_width);
      if (_lf_width >= 0) this.lf_width_ = len.toBase(_lf_width);
      if (_uf_thick >= 0) this.uf_thick_ = len.toBase(_uf_thick);
      if (_lf_thick >= 0) this.lf_thick_ = len.toBase(_lf_thick);
      if (_w_thick  >= 0) this.w_thick_ = len.toBase(_w_thick);
      if (_r_fillet  >= 0) this.fillet_r_ = len.toBase(_r_fillet);
      // fillet_r1 is taken without a sign check; calculateProperties later clamps a negative value
      // to zero.
      this.fillet_r1_ = len.toBase(_r1_fillet);
      if (_f_inclination >= 0) this.f_inclination_ = _f_inclination;

      // All derived values are computed once, after every dimension is in place.
      calculateProperties();
    }

    #endregion

    /// <summary>
    /// Returns the 3d height-dimension of the crossSection
    /// </summary>
    /// <returns>CroSec height in m</returns>
    public override double getHeight() {
      return this._height;
    }
    /// <summary>
    /// Returns the maximum cross section width (i.e. for circ the radius)
    /// </summary>
    public override double maxWidth() {
      // For unequal flanges the wider one counts.
      return Math.Max(lf_width,uf_width);
    }

    #region Sketch:

    /// <summary>
    /// Returns the current cross section dims
    /// - in xy-plane, ie return values are in "local" beam coordinates
    /// - higher-dimensional values return null
    /// </summary>
    /// <returns>Clause 5.1.3 images in EN1993-1-1; in sync
    /// with parameters specifying constructor for cross
    /// sections.</returns>
    public override double?[] dims {
      get {
        // Index layout shared by getter and setter: 0 height, 1 web thickness, 2 uf width, 3 uf
        // thickness, 4 lf width, 5 lf thickness, 6 fillet radius.
        var base_dims = base.dims;
        base_dims[0] = _height;
        base_dims[1] = w_thick;
        base_dims[2] = uf_width;
        base_dims[3] = uf_thick;
        base_dims[4] = lf_width;
        base_dims[5] = lf_thick;
        base_dims[6] = fillet_r;
        return base_dims;
      }
      set {
        base.dims = value;
        // A null entry keeps the current value. This setter does not call calculateProperties, so
        // A, Iyy and the other derived values stay as they were until it runs.
        _height_ = value[0] ?? _height;
        w_thick_ = value[1] ?? w_thick;
        uf_width_ = value[2] ?? uf_width;
        uf_thick_ = value[3] ?? uf_thick;
        lf_width_ = value[4] ?? lf_width;
        lf_thick_ = value[5] ?? lf_thick;
        fillet_r_ = value[6] ?? fillet_r;
      }
    }

    /// <summary>
    /// Returns the Briefname of the cross section
    /// </summary>
    public override string shape() {
      return "I";
    }

    /// <summary>
    /// Parts are emitted in the order lf flange, uf flange, web, and each is skipped when its
    /// thickness is zero. The sketch y coordinate equals _zs minus z from calculateProperties,
    /// which puts the centroid at y = 0 and the lf flange at negative y.
    /// </summary>
    public override void sketch(Mesh3 mesh, List<double> values,
                                Point3 origin, Vector3[] axis,
                                priletix.CroSecStrain strain, int n_faces) {
      // Each part emits 2 * n_faces + 3 points, that is 2 * n_faces + 2 segments: the group size
      // that sketchGroupSizes returns.
      if (n_faces == 0)
        return;

      double x;
      double y;
      double dx;

      //upper flange
      if (lf_thick > 0.0) {
        // Starts at the left corner of the lf flange's outer face, y = _zs - _height.
        x = -lf_width / 2.0;
        y = -_height + _zs;
        dx = lf_width / n_faces;

        //Punkte folgen tangentenstetig nachdem das ganze Profil im Uhrzeigersinn
        //beschrieben wird
        for (int k = 0; k <= n_faces; k++) {
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
          x += dx;
        }

        // right down point
        y += lf_thick;
        // The first loop leaves x one step past the right edge, so stepping back before each point
        // restarts exactly at it. For width 0.1 and n_faces 4, x ends at 0.075, and the inner face
        // then runs from 0.05 to -0.05.
        for (int k = 0; k <= n_faces; k++) {
          x -= dx;
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
        }

        //left down point
        y -= lf_thick;
        // Returning to the outer face closes the outline at the starting corner, which gives the
        // part its 2 * n_faces + 3 points.
        addMeshPoint(x, y, mesh, values, origin, axis, strain);
      }

      //lower flange
      if (uf_thick > 0.0) {
        // The uf flange starts at its outer face, y = _zs, and runs right to left, so dx is
        // negative.
        x = uf_width / 2.0;
        y = _zs;
        dx = -uf_width / n_faces;

        // from right to left
        for (int k = 0; k <= n_faces; k++) { 
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
          x += dx;
        }

        // down a little
        y -= uf_thick;
        // As for the lf flange, the first loop overshoots by one step, so x is stepped back before
        // each point on the inner face.
        for (int k = 0; k <= n_faces; k++) {
          x -= dx;
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
        }

        // left a little
        y += uf_thick;
        addMeshPoint(x, y, mesh, values, origin, axis, strain);
      }

      //web
      if (w_thick > 0.0) {
        // The web runs between the two inner flange faces, starting on its right face at the lf
        // flange.
        y = -_height + _zs + lf_thick;
        x = w_thick / 2;

        // dy divides the clear web height between the flanges into n_faces steps.
        double dy = (_height - lf_thick - uf_thick) / n_faces;
        for (int k = 0; k <= n_faces; k++) {
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
          y += dy;
        }
        // The y overshoot of the first loop is undone in the second loop by stepping before each
        // point.
        x -= w_thick;
        for (int k = 0; k <= n_faces; k++) {
          y -= dy;
          addMeshPoint(x, y, mesh, values, origin, axis, strain);
        }
        x += w_thick;
        // This closing point returns to the web's starting corner.
        addMeshPoint(x, y, mesh, values, origin, axis, strain);
      }
    }

    /// <summary>
    /// It uses the same thickness conditions as sketch, so the list has one entry per drawn part,
    /// in the same order.
    /// </summary>
    public override List<int> sketchGroupSizes(int n_faces) {
      List<int> group_sizes = new List<int>();

      //upper flange
      if (lf_thick > 0.0) {
        group_sizes.Add(2 * n_faces + 2);
      }

      // lower flange
      if (uf_thick > 0.0) {
        group_sizes.Add(2 * n_faces + 2);
      }

      // web
      if (w_thick > 0.0) {
        group_sizes.Add(2 * n_faces + 2);
      }

      return group_sizes;
    }
    #endregion

    /// <summary>
    /// Berechnung von Querschnittswerten bei variablen Querschnitten
    /// </summary>
    #region properties
    /// <summary>
    /// Re-Calculates cross-section properties
    /// </summary>
    public override void calculateProperties() {
      // A nonzero fillet radius marks the section as rolled (as in CroSec_Box), otherwise as
      // welded; the rolled branches below follow from it.
      product = fillet_r > 0 ? Production.rolled : Production.welded;

      // let us start calculating:
      fillet_r1_ = fillet_r1_ < 0 ? 0 : fillet_r1_;

      // Aw holds the clear web height, a length; Asteg below is the web area.
      double Aw= _height - lf_thick - uf_thick;
      double Alf= lf_thick * lf_width;
      double Auf= uf_thick * uf_width;

      // Each fillet term is added only for a flange whose area is positive.
      bool caseLF = Alf > 0;
      bool caseUF = Auf > 0;

      double Asteg = Aw * w_thick;

      // For each present flange, two fillet segments of radius fillet_r are added and two of
      // radius fillet_r1 are removed.
      double Asegl1 = 0.8584073464102069 * fillet_r1 * fillet_r1 * 0.25;
      double Asegl = 0.8584073464102069 * (fillet_r * fillet_r * 0.25);

      // e1 and e2 are the thickness changes across each sloped outstand: slope times the outstand
      // length. For example, 0.08 * (0.1 - 0.005 - 0) = 0.0076 for a 0.2 wide flange with a 0.01
      // web.
      double e1 = f_inclination * (uf_width*0.5 - w_thick*0.5 - fillet_r1);
      double e2 = f_inclination * (lf_width*0.5 - w_thick*0.5 - fillet_r1);

      this.A = Alf + Auf + Asteg;
      if (caseUF) {
        this.A += 2.0 * (Asegl-Asegl1);
      }
      if (caseLF) {
        this.A += 2.0 * (Asegl -Asegl1);
      }


      //Zweite Spalte fur Rundungen
      double Slf = 0.22337*fillet_r;
      // Slf is the offset of a fillet segment's centroid from its flange face, and Ilf is that
      // segment's own second moment. They scale with r and r^4; the 1 variants use fillet_r1.
      double Ilf = 0.00755*Math.Pow(fillet_r, 4);
      double Slf1= 0.22337*fillet_r1;
      double Ilf1= 0.00755*Math.Pow(fillet_r1, 4);

      // These are first moments about z = 0: the uf flange at uf_thick/2, the lf flange at _height
      // - lf_thick/2, and the web at uf_thick + Aw/2.
      double ALufIzs = Auf*uf_thick*0.5;
      double ALlfIzs = Alf*(_height-lf_thick*0.5);
      double AStegIzs = Asteg*(Aw*0.5+uf_thick);
      double ACutIzs_LF = 0, ACutIzs_UF = 0;

      if (caseUF) {
        // ACutIzs_LF gathers the added fillet segments next to both flanges, and ACutIzs_UF the
        // removed r1 segments, which is why the latter is subtracted below.
        ACutIzs_LF += 2.0 * Asegl * (uf_thick + Slf);
        ACutIzs_UF += 2.0*Asegl1 * (uf_thick - Slf1);
      }

      if (caseLF) {
        ACutIzs_LF += 2.0 * Asegl * (_height - lf_thick - Slf);
        ACutIzs_UF += 2.0*Asegl1 * (_height - lf_thick + Slf1);
      }

      double ALuf_x_Izs = ALufIzs + ALlfIzs + AStegIzs
                        + ACutIzs_LF - ACutIzs_UF;

      // For a symmetric section without fillets, e.g. height 0.096, _zs comes out at 0.048, half
      // the height.
      this._zs = ALuf_x_Izs / A;
      this._zg = _zs;


      //Effekt nach Steiner !!!
      //z.B.traegheitsmoment bez. y-Achse des Obergurtes = Flaechentraegheitsmoment
      //von OberGurt bez.y-Schwerachse von OberGurt + Flaeche OberGurt * (z - z_s)^2
      double Iuf_y = Math.Pow(uf_thick, 3) * uf_width / 12.0
                     + Math.Pow(_zs - uf_thick * 0.5, 2)
                     * Auf;

      // Each part contributes its own second moment plus area times the squared distance to _zs.
      double Ilf_y = Math.Pow(lf_thick, 3) * lf_width / 12.0
                     + Math.Pow((_height - lf_thick*0.5 - _zs), 2)
                     * Alf;

      double Iw_y = Math.Pow(Aw, 3)* w_thick / 12.0
                    + Math.Pow(Aw * 0.5 + uf_thick - _zs, 2)
                    * Asteg;

      // Fillet segments add their own moment and a parallel-axis term; the r1 segments are
      // subtracted the same way.
      double I_ze1_cut_y = 0;
      if (caseUF) {
        I_ze1_cut_y += 2.0 * Ilf
                       + 2.0 * Asegl
                         * Math.Pow(uf_thick + Slf - _zs, 2)
                       - 2.0 * Ilf1
                       - 2.0 * Asegl1
                         * Math.Pow(uf_thick - Slf1 - _zs, 2);
      }
      if (caseLF) {
        I_ze1_cut_y += 2.0 * Ilf
                       + 2.0 * Asegl
                         * Math.Pow(_height - lf_thick - Slf - _zs,2)
                       - 2.0 * Ilf1
                       - 2.0 * Asegl1
                         * Math.Pow(_height - lf_thick + Slf1 - _zs, 2);
      }

      this.Iyy_ = Iuf_y + Ilf_y + Iw_y + I_ze1_cut_y;

      //Iz
      double Iuf_z=0, Ilf_z=0, Iw_z=0;
      // About the web axis, with no slope each part is a plain rectangle. With a slope, each
      // flange becomes a rectangle of thickness t - e/2 plus two triangles of width w/2 and height
      // e, each with its parallel-axis term.
      if (f_inclination == 0.0) {
        Iuf_z = Math.Pow(uf_width, 3) * uf_thick / 12.0 ;
        Ilf_z = Math.Pow(lf_width, 3) * lf_thick / 12.0;
        Iw_z = Math.Pow(w_thick, 3) * Aw / 12.0;
      }
      else {
        if (caseUF) {
          Iuf_z = Math.Pow(uf_width, 3) * (uf_thick - e1 * 0.5) / 12.0
                 + 2.0 * Math.Pow(uf_width * 0.5, 3) * e1 / 36.0
                 + 0.5 * uf_width * e1
                   * Math.Pow(uf_width*0.5/3.0, 2);
        }
        if (caseLF) {
          Ilf_z = Math.Pow(lf_width, 3) * (lf_thick - e2 * 0.5) / 12.0
                  + 2.0 * Math.Pow(lf_width * 0.5, 3) * e2 / 36.0
                  + 0.5 * lf_width * e2
                    * Math.Pow(lf_width*0.5/3, 2);
        }
        // The web is shortened by the thickness the sloped flanges add at the junction.
        Iw_z = Math.Pow(w_thick, 3) * (Aw - e1 - e2) / 12.0;
      }

      double I_ze1_cut_z = 0;
      if (caseUF) {
        // Added fillets lie at 0.5*w_thick + Slf from the web axis. The tip segments lie at half
        // the flange width minus Slf1, and they are skipped when fillet_r1 is zero.
        I_ze1_cut_z += 2.0 * Ilf
                       + 2.0 * Asegl
                         * Math.Pow(0.5*w_thick + Slf,2)
                       - ((0.0==fillet_r1)?0
                          :(2.0 * Ilf1
                            + 2.0 * Asegl1
                            * Math.Pow(0.5*uf_width-Slf1,2)));
      }
      if (caseLF) {
        I_ze1_cut_z += 2.0 * Ilf
                       + 2.0 * Asegl
                         * Math.Pow(0.5*w_thick + Slf,2)
                       - ((0.0==fillet_r1)?0
                          :(2.0 * Ilf1
                            + 2.0 * Asegl1
                            * Math.Pow(0.5*lf_width-Slf1,2)));
      }

      this.Izz_ = Iuf_z + Ilf_z + Iw_z + I_ze1_cut_z;


      //Iom und Wom
      var r_gu = fillet_r;
      var t_Steg = w_thick;
      var t_gu = uf_thick;

      // For the torsion terms the flange thickness is increased by slope times half the flange
      // width.
      if (f_inclination > 0)
        t_gu = t_gu + f_inclination * 0.5 * uf_width;

      double a1=0, b1=0, e11=0;
      if (caseUF) {
        // a1 combines flange thickness, fillet radius and web thickness into the junction length
        // used for torsion. b1 then adds the flange strip t^3(b - t)/3 to a junction term, and e11
        // is the thickness measure later compared for Wt.
        a1 = (Math.Pow((t_gu + r_gu), 2)
              + t_Steg * (r_gu + 0.25 * t_Steg)) /
             (2.0 * r_gu + t_gu);
        var a1_local = a1;
        var t=t_Steg+r_gu*r_gu/(a1_local-t_gu)*0.8584073464102069/2.0;

        var m = a1_local / t;
        var c = 0.46 - 0.5 * Math.Pow(m - 1.15, 2);
        e11 = 1.07 * (t_gu + r_gu
                      - 1.57 * r_gu * r_gu
                      / (t_Steg + 2.0 * r_gu));

        b1 = Math.Pow(uf_thick,3) * (uf_width - t) / 3.0
              + 0.5 * c * Math.Pow(a1_local, 3)* t;
      }
      else {
        // Without a uf flange there is no junction, and a negative end term in w_thick^4 is used
        // instead, leaving a1 at zero.
        b1= -0.105 * Math.Pow(w_thick, 4);
      }

      t_gu = lf_thick;
      if(f_inclination > 1.0e-20)
        t_gu+=f_inclination * 0.5 * lf_width;

      double a2=0, b2=0, e22=0;
      if (caseLF) {
        a2 = (Math.Pow(t_gu + r_gu, 2)
              + t_Steg * (r_gu + 0.25 * t_Steg)) /
             (2 * r_gu + t_gu);

        var a2_local = a2;
        var t=t_Steg+r_gu*r_gu/(a2_local-t_gu)*0.8584073464102069/2.0;

        var m = a2_local / t;
        var c = 0.46 - 0.5 * Math.Pow(m - 1.15, 2);
        e22 = 1.07 * (t_gu + r_gu
                      - 1.57 * r_gu * r_gu
                      / (t_Steg + 2.0 * r_gu));

        b2 = Math.Pow(lf_thick, 3) * (lf_width - t) / 3.0
             + 0.5 * c * Math.Pow(a2_local, 3) * t;
      }
      else {
        b2 = -0.105*Math.Pow(w_thick, 4);
      }

      // The web strip spans the height minus both junction lengths; an absent flange leaves its a
      // at zero.
      double Steg3Hlfuf_3 = Math.Pow(w_thick, 3) * (_height - a1 - a2) / 3.0;
      this.Ipp_ = b1 + b2 + Steg3Hlfuf_3;
      // The floor keeps Ipp positive, so Wt and the FE section never receive zero torsion
      // stiffness.
      this.Ipp_ = Ipp_ > 1.0e-10 ? Ipp_ : 1.0e-10;

      // w_thick is in the maximum so that a section without flanges, where e11 and e22 stay zero,
      // still divides by a thickness.
      this.Wt_ = Ipp / Math.Max(Math.Max(e11,e22),w_thick);


      //Henkwarping berechnen
      var z_mUG = _height - (lf_thick + uf_thick)*0.5;

      // z_mUG is the distance between flange mid-planes, and a_uf1 is the distance from the uf
      // mid-plane weighted by the lf flange's stiffness. With equal flanges a_uf1 = z_mUG/2 and Cw
      // = z_mUG²·Iuf_z/2. When both flange terms are zero, Cw_ is left unchanged.
      double If1f2 = (Iuf_z + Ilf_z) * 12.0;
      if (If1f2 != 0) {
        double a_uf1 = z_mUG * lf_thick * Math.Pow(lf_width, 3) / If1f2;
        this.Cw_ = a_uf1*a_uf1 * Iuf_z + Math.Pow(z_mUG - a_uf1, 2) * Ilf_z;
      }

      // The top fibre (z = _height) gives the negative modulus and the bottom fibre the positive
      // one. About z, the widest flange sets the extreme fibre, and the positive value is the
      // negated one.
      this.Wely_z_neg_ = (-Iyy / (_height - _zs));
      this.Wely_z_pos_ = Iyy/ _zs;
      this.Welz_y_neg_ = 2.0 * Izz / Math.Max(uf_width,lf_width);
      this.Welz_y_pos_ = -Welz_y_neg;


      //plastische Widerstandsmomente
      //die plastische Neutrale Achse liegt immer im Steg
      double ANu;
      // ANu is the height of the plastic neutral axis above z = 0, where half the area lies on
      // each side. The three branches place it in the uf flange, the web or the lf flange.
      if (Auf > A * 0.5) {
        ANu = A*0.5 / uf_width;

        this.Wply_ = (Math.Pow(ANu,2)
                     + Math.Pow(uf_thick - ANu, 2))
                    * 0.5*uf_width
                    + (uf_thick + Aw*0.5 - ANu) * Asteg
                    + (uf_thick + Aw + lf_thick*0.5  - ANu) * Alf;

      }
      else if (Auf + Asteg > A*0.5) {
        // Example without fillets: height 0.096, flanges 0.1×0.008, web 0.005. Then A = 0.002, Auf
        // = 0.0008 < 0.001 < 0.0012, so ANu = (0.001 - 0.0008)/0.005 + 0.008 = 0.048.
        ANu = (A*0.5 - Auf + 2.0 * (Asegl1-Asegl)) / w_thick
              + uf_thick;
        Wply_ = (ANu - uf_thick*0.5) * Auf
                + (Math.Pow(ANu - uf_thick, 2)
                   + Math.Pow(uf_thick + Aw - ANu, 2))
                  * 0.5*w_thick
                + (uf_thick + Aw + lf_thick * 0.5 - ANu) * Alf;
      }
      else {
        // In this branch the neutral axis lies in the lf flange, and the remaining half area is
        // spread over lf_width above its inner face.
        ANu = (A*0.5 - Auf - Asteg + 2.0*Asegl1 - 4.0*Asegl)
              / lf_width
              + (_height-lf_thick);
        Wply_ = (ANu-uf_thick*0.5)*Auf
                +(ANu-uf_thick-Aw*0.5)*Asteg
                +(Math.Pow(ANu-uf_thick-Aw,2)+Math.Pow(_height-ANu,2))
                 *0.5*lf_width;
      }

      // Fillet segments add or remove their area times their distance from ANu, taken as an
      // absolute value because they may lie on either side.
      if (caseUF) {
        Wply_ -= Math.Abs(uf_thick - Slf1 - ANu) * Asegl1;
        Wply_ += Math.Abs(uf_thick + Slf - ANu) * Asegl;
      }

      if (caseLF) {
        Wply_ -= Math.Abs(_height - lf_thick + Slf1 - ANu) * Asegl1;
        Wply_ += Math.Abs(_height - lf_thick - Slf - ANu) * Asegl;
      }

      // The web contributes w_thick^2·Aw/4. Each flange adds b^2·t/4, or the reduced-thickness and
      // triangle terms when sloped, plus its fillet segment terms.
      Wplz_ = Math.Pow(w_thick, 2) * Aw * 0.25;
      if (f_inclination > 0.0) {
        if (caseUF) {
          Wplz_ += Math.Pow(uf_width, 2) * (uf_thick - e1 * 0.5) * 0.25
                  + uf_width * e1 * uf_width / 12.0
                  + 2.0*((0.5*w_thick + Slf)*Asegl
                        - (0.5*uf_width - Slf1)*Asegl1);
        }
        if (caseLF) {
          Wplz_ += Math.Pow(lf_width, 2) * (lf_thick - e2 * 0.5) * 0.25
                  + lf_width * e2 * lf_width / 12.0
                  + 2.0*((0.5*w_thick + Slf)*Asegl
                        - (0.5*lf_width - Slf1)*Asegl1);
        }
      }
      else {
        if (caseUF) {
          Wplz_ += Math.Pow(uf_width, 2) * uf_thick * 0.25
                  + 2.0*((0.5*w_thick + Slf)*Asegl
                        - (0.5*uf_width - Slf1)*Asegl1);
        }
        if (caseLF) {
          Wplz_ += Math.Pow(lf_width, 2) * lf_thick * 0.25
                  + 2.0*((0.5*w_thick + Slf)*Asegl
                        - (0.5*lf_width - Slf1)*Asegl1);
        }
      }

      //Flächen für Schubbelastung
      Ay_ = Alf + Auf;
      // Rolled sections count the web, the fillets and half of both flange thicknesses over width
      // w_thick + 2·fillet_r; welded sections use the web area only.
      if (this.product == Production.rolled ) {
        Az_ = A - Alf - Auf + (w_thick + 2.0 * fillet_r) * (uf_thick + lf_thick) * 0.5;
      }
      else {
        Az = Asteg;
      }

      //Faktor für Kippsicherheit abhängig vom Walzprofil
      var alpha_class1_2 = 0.49;
      // Lateral-torsional imperfection factors are 0.49/0.76 for welded and 0.34/0.49 for rolled
      // sections. The first value applies when the flange spacing is at most twice the narrower
      // flange width.
      var alpha_class3   = 0.76;
      if (this.product == Production.rolled) {
        alpha_class1_2 = 0.34;
        alpha_class3   = 0.49;
      }

      //alpha auf History-profiles gesetzt, 05.10.2016
      var min_width = Math.Min(uf_width, lf_width);
      // A zero narrower width skips the division and takes the second factor. For example, z_mUG
      // 0.088 with width 0.1 gives 0.88, which takes the first factor.
      if (min_width!=0 && z_mUG / min_width <= 2.0) {
        alpha_lt_ = alpha_class1_2;
      }
      else {
        alpha_lt_ = alpha_class3;
      }

      // The floor on width keeps _height / width finite when both flanges have zero width.
      var width = Math.Max(Math.Max(uf_width,lf_width),1.0e-5);
      var thickness = Math.Max(uf_thick,lf_thick);

      //Knickzahlen für Doppelt-symmetrische I-Profile. Alle Profile gewalzt
      if (this.product == Production.rolled) {
        // Rolled sections choose factors by height-to-width ratio above 1.2 and by the thicker
        // flange, with the thresholds compared in base length units.
        if (_height / width > 1.2) {
          if (thickness <= 0.04) {
            alpha_y_ = 0.21;
            alpha_z_ = 0.34;
          }
          else {
            alpha_y_ = 0.34;
            alpha_z_ = 0.49;
          }
        }
        else {
          if (thickness <= 0.1) {
            alpha_y_ = 0.34;
            alpha_z_ = 0.49;
          }
          else {
            alpha_y_ = 0.76;
            alpha_z_ = 0.76;
          }
        }
      }
      else {
        // Welded sections choose by flange thickness only.
        if (thickness <= 0.04) {
          alpha_y = 0.34;
          alpha_z = 0.49;
        }
        else {
          alpha_y_ = 0.49;
          alpha_z_ = 0.76;
        }
      }

      // This runs last, after every other value here has been set.
      calculate_iy_iz();
    }
    #endregion

    /// <summary>
    /// When name is empty, a description is built in centimetres with two decimals; equal flange
    /// widths or thicknesses are printed once. The lf values are labelled Upper and the uf values
    /// Lower.
    /// </summary>
    public override string ToString() {
      string csname = "";
      if (this.name == "") {
        var c2b = Quadaria.Utilities.UnitsConversionFactories.Conv();
        var len = c2b.cm();
        csname = " I-Profile: ";
        csname += " height:" + String.Format("{0:0.##}", len.toUnit(this._height)) + len.unitB;
        if (this.lf_width == this.uf_width) {
          csname += " Flange-width:" + String.Format("{0:0.##}", len.toUnit(this.lf_width)) + len.unitB;
        }
        else {
          csname += " Upper-width:" + String.Format("{0:0.##}", len.toUnit(this.lf_width)) + len.unitB;
          csname += " Lower-width:" + String.Format("{0:0.##}", len.toUnit(this.uf_width)) + len.unitB;
        }
        if (this.lf_thick == this.uf_thick) {
          csname += " Flange-thick:" + String.Format("{0:0.##}", len.toUnit(this.lf_thick)) + len.unitB;
        }
        else {
          csname += " Upper-thick:" + String.Format("{0:0.##}", len.toUnit(this.lf_thick)) + len.unitB;
          csname += " Lower-thick:" + String.Format("{0:0.##}", len.toUnit(this.uf_thick)) + len.unitB;
        }
        csname += " Fillet-radius:" + String.Format("{0:0.##}", len.toUnit(this.fillet_r)) + len.unitB;
        csname += " Web-thick:" + String.Format("{0:0.##}", len.toUnit(this.w_thick)) + len.unitB;
        csname += " zs:" + String.Format("{0:0.##}", len.toUnit(this._zs)) + len.unitB;
      }
      return this.ToString(csname);
    }
    /// <summary>
    /// liefert das Minimum und das Maximum der Normalspannung im Profil
    /// </summary>
    /// <returns></returns>
    /// 
    public override void minmaxEps(priletix.CroSecStrain strain, ref double minEpsX, ref double maxEpsX) {
      // Strains are evaluated at the four outer flange corners: the lf corners at _height - _zs
      // above the centroid, the uf corners at _zs below it, and each at half its flange width to
      // either side.
      List<double> values = new List<double>();
      values.Add(strain.kapa_y() * (this._height - this._zs) - strain.kapa_z() * this.lf_width / 2.0 + strain.eps_x());
      values.Add(strain.kapa_y() * (this._height - this._zs) + strain.kapa_z() * this.lf_width / 2.0 + strain.eps_x());
      values.Add(-strain.kapa_y() * (this._zs) - strain.kapa_z() * this.uf_width / 2.0 + strain.eps_x());
      values.Add(-strain.kapa_y() * (this._zs) + strain.kapa_z() * this.uf_width / 2.0 + strain.eps_x());

      // After sorting, the smallest and largest are merged into the ref arguments, which act as
      // running extremes across calls.
      values.Sort();
      minEpsX = Math.Min(values[0], minEpsX);
      maxEpsX = Math.Max(values[3], maxEpsX);
    }

    /// <summary>
    /// Changes cross-section height
    /// </summary>
    /// <param name="v"></param>
    public override void modifyHeight(double v) {
      // A non-positive value is ignored. The height is taken in base units without conversion,
      // then the properties are recomputed and the Guid is renewed.
      if (v > 0) {
        this._height_ = v;
        this.calculateProperties();
        this.renewGuid();
      }
    }

    /// <summary>
    /// in mm gemessene durchschnittliche Blechdicke.
    /// Die im Profilnamen angegebene Dicke ist immer ein
    /// Durchschnittswert der Seitenteil-Dicken.
    /// </summary>
    /// <returns></returns>
    public override double getThickness() {
      // Area is divided by height plus both flange widths; the default dimensions without fillets
      // give 0.002 / 0.296 ≈ 0.00676.
      return this.A / (this.getHeight() + this.uf_width + this.lf_width);
    }

    /// <summary>
    /// Ändert die Profildicke.
    /// </summary>
    /// <param name="value"></param>
    public override void modifyThickness(double value) {
      // All three plate thicknesses are set to the same value.
      if (value > 0) {
        this.lf_thick_ = value;
        this.uf_thick_ = value;
        this.w_thick_ = value;
        this.calculateProperties();
        this.renewGuid();
      }
    }

    /// <summary>
    /// Builds one priletix section from the stored values, with its material looked up through the
    /// model's index. ws and hs are passed as 1.0, and Wpl_min holds the smaller of the two Welz
    /// values.
    /// </summary>
    public override List<priletix.ElementCroSec> FECroSecs(Model model, int family_id) {
      priletix.Model mmodel = model.febmodel;
      List<priletix.ElementCroSec> ecs = new List<priletix.ElementCroSec>();
      var ws = 1.0;//max weak axis
      var hs = 1.0;//max strong axis
      var Wpl_min = Math.Min(Welz_y_neg, Welz_y_pos);

      priletix.Beam3DCroSec_I ibc = new priletix.Beam3DCroSec_I(mmodel.material(model.material_ind(this.material)),
        this._height, this.w_thick, this.uf_width, this.uf_thick,
        this.lf_width, this.lf_thick, this.zs, this.fillet_r,
        this.A, this.Iyy, this.Izz, this.Ipp, ws, hs, family_id,
        this.Wely_z_neg, this.Wely_z_pos, this.iy, Wpl_min, this.iz,
        this.alpha_y, this.alpha_z, this.Wply, this.Wplz, this.Wt,
        this.Ay, this.Az, this.Cw, this.alpha_lt);
      // With SWIG ownership cleared, the C# wrapper does not free the native section when it is
      // collected.
      ibc.swigCMemOwn = false;
      // An eccentricity is passed only when the section has one.
      if (this.hasEccent) {
        ibc.eccentricity(new priletix.Vec3d(this.eccent_.X, this.eccent_.Y, this.eccent_.Z));
      }
      ecs.Add(ibc);
      return ecs;
    }

    /// <summary>
    /// Der Abstand der Mittellinie.
    /// </summary>
    public override double zm {
      // zm weights each flange by its own Iz (b^3·t/12): z_u is the distance between flange
      // mid-planes, and z_s is the distance from the uf mid-plane to the centroid. For a symmetric
      // section z_s = z_u/2, so e_m = 0 and zm = _zs.
      get {
        double iu_y, il_y;
        iu_y = uf_width * uf_width * uf_width * this.uf_thick / 12.0;
        il_y = this.lf_width * this.lf_width * this.lf_width * this.lf_thick / 12.0;

        var z_u = this._height - (this.uf_thick + this.lf_thick) * 0.5;
        var z_s = this._zs - this.uf_thick * 0.5;
        var e_m = (z_s * iu_y - (z_u - z_s) * il_y) / (iu_y + il_y);
        return this._zs - e_m;
      }
    }
  }
}
