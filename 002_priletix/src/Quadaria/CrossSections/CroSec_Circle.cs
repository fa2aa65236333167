/*
 * Models a hollow circular beam section from two stored values, the outer diameter height_ and the
 * wall thickness thick_, and derives the area, moments of inertia, moduli, shear areas and
 * imperfection factors from them in calculateProperties. The dimensioned constructor, modifyHeight
 * and modifyThickness each rerun that calculation after changing a dimension. sketch writes ring
 * points into a mesh and sketchGroupSizes reports the matching segment count, both scaled by the
 * same INI factor. FECroSecs hands the computed values to a native CHS section for the finite
 * element model.
 */
using System;
using System.Collections.Generic;

using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Elements;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Models;
using Quadaria.Materials;
using System.Drawing;
using System.Runtime.Serialization;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// O hollow circular cross sections
  /// </summary>
  [Serializable]
  [DataContract]
  public class CroSec_Circle : CroSec_Beam
  {

    [DataMember]
    private double height_;
    [DataMember]
    private double thick_;

    [NonSerialized]
    public const double default_height = 0.1143;
    [NonSerialized]
    public const double default_thick = 0.004;
    [NonSerialized]
    public const string default_name = "RO114.3/4";
    [NonSerialized]
    public const string default_family = "RO";
    [NonSerialized]
    public const string default_country = "Germany";

    protected double height
    {
      get
      {
        return height_;
      }
    }
    public double thick
    {
      get
      {
        return thick_;
      }
    }

    /// <summary>
    /// default cross section constructor for inverse serialization
    /// </summary>
    public CroSec_Circle() : base() { }
    
    /// <summary>
    /// Defines the ID of the cross section
    /// </summary>
    /// <returns></returns>
    protected override Guid defaultGuid()
    {
      return new Guid("407B2026-BFD7-49DB-BCE5-947AA9974098");
    }

    /// <summary>
    /// sets the default values
    /// </summary>
    protected override void setDefaults()
    {
      base.setDefaults();

      UnitsConversionFactory fac = UnitsConversionFactories.CrossConvToBase();
      UnitConversion m = fac.m();

      // Defaults are given in metres, while the dimensioned constructor takes centimetres.
      height_ = m.toBase(default_height);
      thick_ = m.toBase(default_thick);
      family_ = default_family;
      name_ = default_name;
      country_ = default_country;
      guid_ = defaultGuid();
    }

    /// <summary>
    /// Constructor for a hollow circular section.
    /// </summary>
    public CroSec_Circle(string family, string name, string country, Color? color, FemMaterial material) :
      base(family, name, country, color, material)
    { }

    public override double?[] dims
    {
      get
      {
        // Slot 0 holds the outer diameter and slot 1 the thickness; the other slots come from the
        // base.
        double?[] dims = base.dims;
        dims[0] = height;
        dims[1] = thick;
        return dims;
      }
      set
      {
        base.dims = value;
        // A null entry keeps the current value.
        height_ = value[0] ?? height;
        thick_ = value[1] ?? thick;
      }
    }

    public override double getHeight()
    {
      return height;
    }

    public override double maxWidth()
    {
      return height;
    }

    public override string shape()
    {
      return "O";
    }

    public CroSec_Circle(string _family, string _name, string _country, Color? _color, FemMaterial material, double __height, double _thick) : base(_family, _name, _country, _color, material)
    {
      UnitsConversionFactory ufac = UnitsConversionFactories.Conv();
      UnitConversion cm = ufac.cm();
      // A negative height leaves height_ unchanged.
      if (__height >= 0)
        height_ = cm.toBase(__height);
      // Thickness is accepted only if positive and below half the diameter, compared in the
      // caller's centimetres. Otherwise the wall fills the section: for height 10 and thick 6,
      // thick_ becomes half the converted height, so the inner diameter is 0.
      if (_thick > 0 && _thick < __height / 2.0)
        thick_ = cm.toBase(_thick);
      else
        thick_ = height / 2.0;

      calculateProperties();
    }

    /// <summary>
    /// generates points in the mesh representing the cross section.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="n_faces"></param>
    public override void sketch(Mesh3 mesh,
              List<double> values,
              Point3 origin,
              Vector3[] axis,
              CroSecStrain strain,
              int n_faces)
    {
      int n_faces_factor =
        INIReader.Instance().asInt("circular_cross_sections_n_faces_factor",
                                   6);

      // For n_faces 4 and factor 6 there are 24 segments with a step of 2π/24. The loop runs to i
      // <= n_faces and writes 25 points, so the last point repeats the first and closes the ring.
      // Math.Max(2, …) keeps the step finite when n_faces is 0.
      n_faces *= n_faces_factor;
      double half_angle = Math.PI * 2 / Math.Max(2, n_faces);
      double angle = 0.0;
      double radius = height * 0.5;
      for (int i = 0; i <= n_faces; ++i)
      {
        double y = Math.Cos(angle) * radius;
        double z = Math.Sin(angle) * radius;
        addMeshPoint(y, z, mesh, values, origin, axis, strain);
        angle += half_angle;
      }
    }

    public override List<int> sketchGroupSizes(int n_faces)
    {
      int n_faces_factor =
  INIReader.Instance().asInt("circular_cross_sections_n_faces_factor",
                             6);

      List<int> list = new List<int>();
      // Uses the same INI key and default as sketch, so the reported size follows the same
      // scaling.
      list.Add(n_faces * n_faces_factor);
      return list;
    }

    /// <summary>
    /// print the data of a cross section element
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      string specific_data = "";
      // Dimensions are printed, in centimetres, only for unnamed sections.
      if (name == "")
      {
        UnitsConversionFactory fac = UnitsConversionFactories.Conv();
        UnitConversion cm = fac.cm();
        specific_data = " O-Profile:";
        specific_data += " height:" + string.Format("{0:0.##}", cm.toUnit(height)) + cm.unitB;
        specific_data += " thick:" + string.Format("{0:0.##}", cm.toUnit(thick)) + cm.unitB;
      }
      return ToString(specific_data);
    }

    public override void minmaxEps(CroSecStrain strain, ref double minEpsX, ref double maxEpsX)
    {
      // The section is round, so the extreme fibre lies at radius height/2 in the direction of the
      // resultant curvature. Strain there is eps_x ± |κ|·height/2.
      double curvature = Math.Sqrt(Math.Pow(strain.kapa_y(), 2) + Math.Pow(strain.kapa_z(), 2));
      double minX = strain.eps_x() - curvature * height * 0.5;
      double maxX = strain.eps_x() + curvature * height * 0.5;

      // Only widens the caller's running range and never narrows it.
      minEpsX = minEpsX > minX ? minX : minEpsX;
      maxEpsX = maxEpsX < maxX ? maxX : maxEpsX;
    }

    public override void calculateProperties()
    {
      // Inner diameter, clamped to 0 when the wall is thicker than the radius. This gives a solid
      // bar.
      double hin = Math.Max(height - 2 * thick, 0.0);

      // A = π(D² − d²)/4.
      A_ = Math.PI * (Math.Pow(height, 2) - (Math.Pow(hin, 2))) / 4.0;

      // I = π(D⁴ − d⁴)/64, written as A(D² + d²)/16. For D = 0.1 and d = 0: A ≈ 0.00785 and I ≈
      // 4.9e-6.
      Iyy_ = A * (Math.Pow(height, 2) + Math.Pow(hin, 2)) / 16.0;
      Izz_ = Iyy;
      Ipp_ = Iyy * 2.0;

      // Elastic modulus I/(D/2). The negative-side y value is stored with a negative sign.
      Wely_z_pos_ = 2 * Iyy / (height);
      Wely_z_neg_ = -Wely_z_pos;

      Welz_y_neg_ = Wely_z_pos;
      Welz_y_pos_ = Wely_z_pos;

      // Torsion and warping values come from the positive modulus.
      Wt_ = 2.0 * Wely_z_pos;
      Cw_ = 2.0 * Wely_z_pos;
      double tempFac;
      // Shear factor for near-solid sections (d/D < 0.1) uses Poisson's ratio 0.3. At r = 0 it
      // gives 7.8/8.8 ≈ 0.886. Thicker-walled tubes use 2/π instead.
      if (hin / height < 0.1)
      {
        double myu = 0.3;
        double r = hin / height;

        tempFac = 6.0 * (1.0 + myu) * Math.Pow(1.0 + r * r, 2.0) / ((7.0 + 6.0 * myu) * Math.Pow(1.0 + r * r, 2.0) + (20.0 + 12.0 * myu) * r * r);
      }
      else
        tempFac = (2.0 / Math.PI);


      // Plastic modulus (D³ − d³)/6, written with radii.
      Wply_ = 4.0 * (Math.Pow(height / 2.0, 3.0) - Math.Pow(hin / 2.0, 3.0)) / 3.0;
      Wplz_ = Wply;

      Ay_ = (tempFac) * A;
      Az_ = Ay;

      _zs = height * 0.5;

      // The imperfection factor is 0.49 for a solid bar, 0.21 for hot-finished or rolled tubes,
      // and 0.34 for other tubes.
      if (hin == 0)
      {
        alpha_y_ = 0.49;
        alpha_z_ = 0.49;
      }
      else
      {
        if (product == CroSec_Beam.Production.hot_finished || product == CroSec_Beam.Production.rolled)
        {
          alpha_y_ = 0.21;
          alpha_z_ = 0.21;
        }
        else
        {
          alpha_y_ = 0.34;
          alpha_z_ = 0.34;
        }
      }

      // Runs last because it needs A and the moments set above.
      calculate_iy_iz();
    }

    public override void modifyHeight(double v)
    {
      // The value is taken in base units without conversion, and non-positive values are ignored.
      // Thickness is kept as is; if it then exceeds half the height, the inner diameter clamps to
      // 0.
      if (v > 0)
      {
        this.height_ = v;
        calculateProperties(); renewGuid();
      }
    }

    public override double getThickness()
    {
      return thick;
    }

    public override void modifyThickness(double _thick)
    {
      if (_thick > 0)
      {
        // Non-positive thickness is ignored. The value is not checked against the height.
        thick_ = _thick;
        calculateProperties(); renewGuid();
      }
    }


    public override List<ElementCroSec> FECroSecs(Model model, int family_id)
    {
      priletix.Model m = model.febmodel;
      List<ElementCroSec> el_cs = new List<ElementCroSec>();
      double kshear_y = 1.0;
      double kshear_z = 1.0;
      // Both shear correction factors are 1.0. Wely_z_pos is passed for both axes because the
      // section is symmetric.
      priletix.Beam3DCroSec_CHS renderCro = new priletix.Beam3DCroSec_CHS(m.material(model.material_ind(material)),
                                                    height,
                                                    thick,
                                                    A,
                                                    Iyy,
                                                    Izz,
                                                    Ipp,
                                                    kshear_y,
                                                    kshear_z,
                                                    family_id,
                                                    Wely_z_pos,
                                                    iy,
                                                    Wely_z_pos,
                                                    iz,
                                                    alpha_y,
                                                    alpha_z,
                                                    Wply,
                                                    Wplz,
                                                    Wt,
                                                    Ay,
                                                    Az,
                                                    Cw,
                                                    alpha_lt);
      // SWIG flag: the C# wrapper will not delete the native object, so its lifetime is left to
      // the native model.
      renderCro.swigCMemOwn = false;

      // Eccentricity is applied only when one has been set.
      if (hasEccent)
        renderCro.eccentricity(new Vec3d(eccent_.X, eccent_.Y, eccent_.Z));
      el_cs.Add(renderCro);
      return el_cs;
    }
  }
}
