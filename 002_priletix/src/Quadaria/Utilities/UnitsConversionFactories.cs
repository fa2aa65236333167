/*
 * Supplies per-quantity conversion objects that pair a display label with a factor turning a user
 * value into a model value, for SI or imperial input. UnitsConversionFactory holds the shared
 * numeric constants and declares one factory method per quantity, and four nested subclasses
 * implement them. UnitsConversionFactories keeps two lazily built static instances chosen by the
 * INI key UnitsSystem: Conv(), with labels and factors for the user's own system, and
 * CrossConvToBase(), which in imperial mode carries SI labels with factors into feet and kips and
 * in SI mode is the same object as Conv(). Either accessor builds both on first use, and
 * ClearSingleton() drops them so the next call reads the INI again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Quadaria.Utilities
{
  /// <summary>
  /// Each abstract method returns a UnitConversion for one quantity, named after its SI form, whose
  /// factor multiplies a user value to give the model value; for example cm() in SI uses cm2m, so 5
  /// cm becomes 0.05 m.
  /// </summary>
  public abstract class UnitsConversionFactory
  {
    #region conversion factors

    public const double mm2m = 0.001;
    public const double centi = 0.01;
    public const double cm2m = 0.01;
    public const double m2cm = 100.0;
    public const double cm22m2 = 0.0001;
    public const double kN_cm22kN_m2 = 10000.0;
    public const double kg2t = 0.001;
    public const double t2kg = 1000.0;
    public const double in2ft = 1.0 / 12.0;
    /// <summary>
    /// Square of in2ft, 1/144, so 144 in2 make 1 ft2.
    /// </summary>
    public const double in22ft2 = 1 / 12.0 / 12.0;
    /// <summary>
    /// A ksi is a kip per square inch; times 144 in2 per ft2 it gives kips per ft2, the factor used
    /// by the imperial kN_cm2().
    /// </summary>
    public const double ksi2kip_ft2 = 144.0;
    public const double lb2kip = 0.001;
    public const double inch2cm = 2.54;
    public const double lb2kg = 0.45359237;
    public const double dF2dT = 5.0 / 9.0;

    public const double dF_in2dT_m = 1.822688830562846;
    /// <summary>
    /// inch2m is 0.0254 and feet2m twelve times that, 0.3048; the squares and inverses below are
    /// built from these two values.
    /// </summary>
    public const double inch2m = 2.54 / 100;
    public const double inch22m2 = inch2m * inch2m;
    public const double feet2m = 12.0 * inch2m;
    public const double kip2kN = 4.4482216152605;
    public const double ksi2kN_m2 = 6894.75729316836;
    public const double kipft2kNm = 1.3558179483314006;
    public const double lb2t = 0.00045359237000000004;

    /// <summary>
    /// Inverses of the factors above: m2feet is about 3.28084, cm2feet a hundredth of that, about
    /// 0.0328084, and mm2feet a thousandth.
    /// </summary>
    public const double cm2inch = 1 / inch2cm;
    public const double kg2lb = 1 / lb2kg;
    public const double m2feet = 1 / feet2m;
    public const double cm2feet = m2feet / 100;
    public const double mm2feet = m2feet / 1000;
   
    public const double cm22feet2 = cm2feet * cm2feet;
    public const double kN2kip = 1 / kip2kN;
    public const double kNm2kipft = 1 / kipft2kNm;
    public const double kN_m2kip_ft2 = 0.06852176585679177;
    public const double dT2dF = 1.8;
    /// <summary>
    /// Per-centimetre temperature gradient to per-foot: 1.8 times 100 cm per m times 0.3048 m per
    /// ft gives 54.864.
    /// </summary>
    public const double dT_cm2dF_ft = 1.8 * 100 * feet2m;
    public const double kg2kip = 0.002204622621848776;

    /// <summary>
    /// Gravity in m/s2; g_IU expresses it in ft/s2, about 32.174, and divides the pound-mass
    /// factors in the imperial kg() methods.
    /// </summary>
    public const double g_SI = 9.80665;
    public const double g_IU = g_SI * m2feet;

    #endregion
    #region conversion methods

    public abstract UnitConversion m();
    public abstract UnitConversion _m(); // 1/m
    public abstract UnitConversion m2();
    public abstract UnitConversion m3();
    public abstract UnitConversion m4();
    public abstract UnitConversion m6();
    public abstract UnitConversion cm();
    public abstract UnitConversion _cm(); // 1/cm
    public abstract UnitConversion mm();
    public abstract UnitConversion cm2();
    public abstract UnitConversion cm3();
    public abstract UnitConversion cm4();
    public abstract UnitConversion cm6();
    public abstract UnitConversion kN();
    public abstract UnitConversion kNm();
    public abstract UnitConversion kNm_m();
    public abstract UnitConversion kNm_rad();
    public abstract UnitConversion kN_m();
    public abstract UnitConversion kN_m2();
    public abstract UnitConversion kN_m3();
    public abstract UnitConversion kN_cm2();
    public abstract UnitConversion kg();
    public abstract UnitConversion kg_m3();
    

    public abstract UnitConversion dT();
    public abstract UnitConversion ddT_m();
    public abstract UnitConversion _dT(); // 1/dT()
    public abstract UnitConversion mystrain();
    public abstract UnitConversion percent();
    public abstract UnitConversion rad();
    public abstract UnitConversion rad_m();
    public abstract UnitConversion unit();

    /// <summary>
    /// Turns a weight into a mass; every implementation divides or multiplies by the gravity read
    /// from the INI, so its factor depends on that setting.
    /// </summary>
    public abstract UnitConversion weight2kg();

    #endregion

  }

  /// <summary>
  /// Derives from UnitsConversionFactory itself, so one type carries both the static accessors and
  /// instance overrides that forward to the user-system factory.
  /// </summary>
  public class UnitsConversionFactories : UnitsConversionFactory
  {
    /// <summary>
    /// Both fields are set together by init and stay null until the first accessor call or after
    /// ClearSingleton().
    /// </summary>
    static UnitsConversionFactory _conv = null;
    static UnitsConversionFactory _cross_conv_base= null ;

    /// <summary>
    /// After a change to UnitsSystem or gravity in the INI, the next Conv() or CrossConvToBase()
    /// rebuilds both factories, and each new factory rereads gravity in its constructor.
    /// </summary>
    public static void ClearSingleton() {
      _conv = null;
      _cross_conv_base = null;
    }

    /// <summary>
    /// Case-insensitive match: 'Imperial' or 'IMPERIAL' selects IU plus SI2IU; any other value,
    /// including the empty default, selects SI, where both fields point to one instance.
    /// </summary>
    static void init(string units_system) {
      if (units_system.ToLower() == "imperial") {
        _conv = new IUConversionFactory();
        _cross_conv_base = new SI2IUBaseConversionFactory();
      }
      else { // default 
        _conv = new SIConversionFactory();
        _cross_conv_base = _conv;
      }
    }

    /// <summary>
    /// Only a null _conv triggers init, which also sets _cross_conv_base, so whichever accessor
    /// runs first leaves both ready.
    /// </summary>
    public static UnitsConversionFactory Conv() {
      if (_conv == null) {
        string units_system = INIReader.Instance().asString("UnitsSystem", "");
        init(units_system);
      }

      return _conv;
    }

    // conversion from user units into model units
    public static UnitsConversionFactory CrossConvToBase() {
      // Checks its own field, but init refills both, so a call that gets here also replaces _conv.
      if (_cross_conv_base == null) {
        string units_system = INIReader.Instance().asString("UnitsSystem", "");
        init(units_system);
      }

      return _cross_conv_base;
    }

    /// <summary>
    /// No code outside this class can create an instance, and the overrides below read _conv
    /// without the lazy check, so Conv() or CrossConvToBase() must have set it before they run.
    /// </summary>
    UnitsConversionFactories() { }


    #region delegated conversion methods

    /// <summary>
    /// Each override forwards to _conv, and every shown implementation builds a new UnitConversion
    /// on each call.
    /// </summary>
    public override UnitConversion m() { return _conv.m(); }
    public override UnitConversion _m()  { return _conv._m(); } // 1/m
    public override UnitConversion m2() { return _conv.m2(); }
    public override UnitConversion m3() { return _conv.m3(); }
    public override UnitConversion m4() { return _conv.m4(); }
    public override UnitConversion m6() { return _conv.m6(); }
    public override UnitConversion cm() { return _conv.cm(); }
    public override UnitConversion _cm() { return _conv._cm(); } // 1/cm
    public override UnitConversion mm() { return _conv.mm(); }
    public override UnitConversion cm2() { return _conv.cm2(); }
    public override UnitConversion cm3() { return _conv.cm3(); }
    public override UnitConversion cm4() { return _conv.cm4(); }
    public override UnitConversion cm6() { return _conv.cm6(); }
    public override UnitConversion kN() { return _conv.kN(); }
    public override UnitConversion kNm() { return _conv.kNm(); }
    public override UnitConversion kNm_m() { return _conv.kNm_m(); }
    public override UnitConversion kNm_rad() { return _conv.kNm_rad(); }
    public override UnitConversion kN_m() { return _conv.kN_m(); }
    public override UnitConversion kN_m2() { return _conv.kN_m2(); }
    public override UnitConversion kN_m3() { return _conv.kN_m3(); }
    public override UnitConversion kN_cm2() { return _conv.kN_cm2(); }
    public override UnitConversion kg() { return _conv.kg(); }
    public override UnitConversion kg_m3() { return _conv.kg_m3(); }


    public override UnitConversion dT() { return _conv.dT(); }
    public override UnitConversion ddT_m() { return _conv.ddT_m(); }
    public override UnitConversion _dT() { return _conv._dT(); } // 1/dT()
    public override UnitConversion mystrain() { return _conv.mystrain(); }
    public override UnitConversion percent() { return _conv.percent(); }
    public override UnitConversion rad() { return _conv.unit(); }
    public override UnitConversion rad_m() { return _conv._m(); }
    public override UnitConversion unit() { return _conv.unit(); }

    public override UnitConversion weight2kg() { return _conv.weight2kg();}

    #endregion


    #region implementations

    /// <summary>
    /// SI user input: m, kN and kN/m2 carry only a label, while cm, mm, kN/cm2 and the kg units
    /// carry factors into metres, kN/m2 and tonnes.
    /// </summary>
    class SIConversionFactory : UnitsConversionFactory
    {
      /// <summary>
      /// Gravity from the INI key gravity, default 10.0, read once when the factory is built and
      /// used only by weight2kg().
      /// </summary>
      readonly double gravity_user_SI;
      public SIConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      public override UnitConversion m() { return new UnitConversion("m"); }
      public override UnitConversion _m() { return new UnitConversion("1/m"); }
      public override UnitConversion m2() { return new UnitConversion("m2"); }
      public override UnitConversion m3() { return new UnitConversion("m3"); }
      public override UnitConversion m4() { return new UnitConversion("m4"); }
      public override UnitConversion m6() { return new UnitConversion("m6"); }
      public override UnitConversion cm() { return new UnitConversion(cm2m, "cm"); }
      public override UnitConversion _cm() { return new UnitConversion(m2cm, "1/cm"); }
      public override UnitConversion mm() { return new UnitConversion(mm2m, "mm"); } 
      public override UnitConversion cm2() { return new UnitConversion(cm22m2, "cm2"); }
      /// <summary>
      /// Cube of cm2m, 1e-6; cm4 and cm6 use the literal fourth and sixth powers of 0.01, 1e-8 and
      /// 1e-12.
      /// </summary>
      public override UnitConversion cm3() { return new UnitConversion(cm2m*cm2m*cm2m, "cm3"); }
      public override UnitConversion cm4() { return new UnitConversion(1e-8, "cm4"); }
      public override UnitConversion cm6() { return new UnitConversion(1e-12, "cm6"); }            
      public override UnitConversion kN() { return new UnitConversion("kN"); }
      public override UnitConversion kNm() { return new UnitConversion("kNm"); }
      public override UnitConversion kNm_m() { return new UnitConversion("kNm/m"); }
      public override UnitConversion kNm_rad() { return new UnitConversion("kNm/rad"); }
      public override UnitConversion kN_m()  { return new UnitConversion("kN/m"); }
      public override UnitConversion kN_m2() { return new UnitConversion("kN/m2"); }
      public override UnitConversion kN_m3() { return new UnitConversion("kN/m3"); }
      
      public override UnitConversion kN_cm2() { return new UnitConversion(kN_cm22kN_m2, "kN/cm2"); }
      /// <summary>
      /// kg and kg/m3 share kg2t, so a density of 7850 kg/m3 becomes 7.85 in the model.
      /// </summary>
      public override UnitConversion kg() { return new UnitConversion(kg2t, "kg");}
      public override UnitConversion kg_m3() { return new UnitConversion(kg2t, "kg/m3");}
      

      public override UnitConversion dT() { return new UnitConversion("C°"); }
      public override UnitConversion ddT_m() { return new UnitConversion("ΔC°/m"); }
      public override UnitConversion _dT() { return new UnitConversion("1/C°"); }
      public override UnitConversion mystrain() { return new UnitConversion(mm2m, "mm/m"); }

      public override UnitConversion percent() { return new UnitConversion(1.0/100.0, "%");} // conversion from user units into model units
      public override UnitConversion rad() { return new UnitConversion("rad"); }
      public override UnitConversion rad_m() { return new UnitConversion("rad/m"); }
      public override UnitConversion unit() { return new UnitConversion(""); }

      /// <summary>
      /// With the default gravity 10.0 the factor is 1000 / 10 = 100, so a weight of 2 becomes 200
      /// kg.
      /// </summary>
      public override UnitConversion weight2kg() { return new UnitConversion(t2kg/gravity_user_SI, "kg");}
    }

    /// <summary>
    /// Imperial labels for the user's own system: ft and kips carry only a label, inch units carry
    /// powers of in2ft into feet, and mm() also reads inches.
    /// </summary>
    class IUConversionFactory : UnitsConversionFactory
    {
      readonly double gravity_user_SI;
      public IUConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      public override UnitConversion m() { return new UnitConversion("ft"); }
      public override UnitConversion _m() { return new UnitConversion("1/ft"); }
      public override UnitConversion m2() { return new UnitConversion("ft2"); }
      public override UnitConversion m3() { return new UnitConversion("ft3"); }
      public override UnitConversion m4() { return new UnitConversion("ft4"); }
      public override UnitConversion m6() { return new UnitConversion("ft6"); }
      public override UnitConversion cm() { return new UnitConversion(in2ft, "in"); }
      /// <summary>
      /// Inverse inch to inverse foot: 1 per inch is 12 per foot.
      /// </summary>
      public override UnitConversion _cm() { return new UnitConversion(12, "1/in"); }
      public override UnitConversion mm() { return new UnitConversion(in2ft, "in"); }
      /// <summary>
      /// Powers of 1/12: cm2() gives 1/144, so 144 in2 become 1 ft2, and cm4() gives 1/20736.
      /// </summary>
      public override UnitConversion cm2() { return new UnitConversion(Math.Pow(in2ft, 2), "in2"); }
      public override UnitConversion cm3() { return new UnitConversion(Math.Pow(in2ft, 3), "in3"); }
      public override UnitConversion cm4() { return new UnitConversion(Math.Pow(in2ft, 4), "in4"); }
      public override UnitConversion cm6() { return new UnitConversion(Math.Pow(in2ft, 6), "in6"); }
      public override UnitConversion kN() { return new UnitConversion("kips"); }
      public override UnitConversion kNm() { return new UnitConversion("kip.ft"); }
      public override UnitConversion kNm_m() { return new UnitConversion("kip.ft/ft"); }
      public override UnitConversion kNm_rad() { return new UnitConversion("kip.ft/rad"); }
      public override UnitConversion kN_m() { return new UnitConversion("kips/ft"); }
      public override UnitConversion kN_m2() { return new UnitConversion("kips/ft2"); }
      public override UnitConversion kN_m3() { return new UnitConversion("kips/ft3");}
      /// <summary>
      /// ksi to kips/ft2 with 144, so 2 ksi becomes 288.
      /// </summary>
      public override UnitConversion kN_cm2() { return new UnitConversion(ksi2kip_ft2,"ksi"); }
      /// <summary>
      /// 0.001 divided by about 32.174 is about 3.108e-5, so 1000 lbm becomes about 0.0311.
      /// </summary>
      public override UnitConversion kg() { return new UnitConversion(lb2kip / g_IU,"lbm");} // lb*0.001/g
      public override UnitConversion kg_m3() { return new UnitConversion(lb2kip / g_IU,"lbm/ft3");}

      

      public override UnitConversion dT() { return new UnitConversion("F°"); }
      public override UnitConversion ddT_m() { return new UnitConversion("ΔF°/ft"); }
      public override UnitConversion _dT() { return new UnitConversion("1/F°"); }
      public override UnitConversion mystrain() { return new UnitConversion(mm2m, "µstrain"); }
      public override UnitConversion percent() { return new UnitConversion(1.0/100.0, "%"); } // conversion from user units into model units
      public override UnitConversion rad() { return new UnitConversion("rad"); }
      public override UnitConversion rad_m() { return new UnitConversion("rad/feet"); }
      public override UnitConversion unit() { return new UnitConversion(""); }

      /// <summary>
      /// With the default gravity 10.0 this is 1000 / 9.80665 * 10, about 1019.7.
      /// </summary>
      public override UnitConversion weight2kg() {return new UnitConversion(t2kg / g_SI * gravity_user_SI, "lbm");}
    }

    /// <summary>
    /// Factors from imperial values into SI under imperial labels: lengths from feet2m and inch2m,
    /// forces from kip2kN, stresses from ksi2kN_m2.
    /// </summary>
    class IU2SIBaseConversionFactory : UnitsConversionFactory
    {
      readonly double gravity_user_SI;
      public IU2SIBaseConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      public override UnitConversion m() { return new UnitConversion(feet2m, "ft"); }
      public override UnitConversion _m() { return new UnitConversion(m2feet, "1/ft"); }
      /// <summary>
      /// Powers of 0.3048: m2() is about 0.0929, so 10 ft2 becomes about 0.929 m2.
      /// </summary>
      public override UnitConversion m2() { return new UnitConversion(Math.Pow(feet2m, 2), "ft2"); }
      public override UnitConversion m3() { return new UnitConversion(Math.Pow(feet2m, 3), "ft3"); }
      public override UnitConversion m4() { return new UnitConversion(Math.Pow(feet2m, 4), "ft4"); }
      public override UnitConversion m6() { return new UnitConversion(Math.Pow(feet2m, 6), "ft6"); }
      public override UnitConversion cm() { return new UnitConversion(inch2m, "in"); }
      public override UnitConversion _cm() { return new UnitConversion(1.0 / inch2m, "1/in"); }
      public override UnitConversion mm() { return new UnitConversion(inch2m, "in"); }
      public override UnitConversion cm2() { return new UnitConversion(Math.Pow(inch2m, 2), "in2"); }
      public override UnitConversion cm3() { return new UnitConversion(Math.Pow(inch2m, 3), "in3"); }
      public override UnitConversion cm4() { return new UnitConversion(Math.Pow(inch2m, 4), "in4"); }
      public override UnitConversion cm6() { return new UnitConversion(Math.Pow(inch2m, 6), "in6"); }
      public override UnitConversion kN() { return new UnitConversion(kip2kN, "kips"); }
      public override UnitConversion kNm() { return new UnitConversion(kipft2kNm, "kip.ft"); }
      public override UnitConversion kNm_m() { return new UnitConversion(kip2kN, "kip.ft/ft"); }
      public override UnitConversion kNm_rad() { return new UnitConversion(kipft2kNm, "kip.ft/rad"); }
      /// <summary>
      /// Line, area and volume loads divide kip2kN by the matching power of feet2m: 1 kips/ft
      /// becomes about 4.448 / 0.3048, roughly 14.59 kN/m.
      /// </summary>
      public override UnitConversion kN_m() { return new UnitConversion(kip2kN / feet2m, "kips/ft"); }
      public override UnitConversion kN_m2() { return new UnitConversion(kip2kN / Math.Pow(feet2m, 2), "kips/ft2"); }
      public override UnitConversion kN_m3() { return new UnitConversion(kip2kN / Math.Pow(feet2m, 3), "kips/ft3"); }
      public override UnitConversion kN_cm2() { return new UnitConversion(ksi2kN_m2, "ksi"); }
      /// <summary>
      /// lb2t converts pound-mass to tonnes; kg_m3 divides it further by 0.3048 cubed for the
      /// per-volume form.
      /// </summary>
      public override UnitConversion kg() { return new UnitConversion(lb2t, "lbm"); }
      public override UnitConversion kg_m3() { return new UnitConversion(lb2t/ Math.Pow(feet2m, 3), "lbm/ft3"); }


      /// <summary>
      /// Temperature differences scale by 5/9, so a 9 F° change becomes 5 C°; _dT uses the
      /// reciprocal 1.8.
      /// </summary>
      public override UnitConversion dT() { return new UnitConversion(dF2dT, "F°"); }
      public override UnitConversion ddT_m() { return new UnitConversion(dF_in2dT_m, "ΔF°/in"); }
      public override UnitConversion _dT() { return new UnitConversion(1.0 / dF2dT, "1/F°"); }
      public override UnitConversion mystrain() { return new UnitConversion(mm2m, "µstrain"); }
      public override UnitConversion percent() { return new UnitConversion(1.0/100.0, "%"); } // conversion from user units into model units
      public override UnitConversion rad() { return new UnitConversion("rad"); }
      public override UnitConversion rad_m() { return new UnitConversion(m2feet, "rad/feet"); }
      public override UnitConversion unit() { return new UnitConversion(""); }

      // 4448 N äquivalenz kip -> kg bei gravity_user_SI : 4448/gravitx.
      public override UnitConversion weight2kg() {
        // kip2kN * 1000 is about 4448.2; divided by the default gravity 10.0 this gives about
        // 444.8.
        return new UnitConversion(kip2kN*1000/ gravity_user_SI, "kg");}
    }

    /// <summary>
    /// Factors from SI values into feet, kips and F° under SI labels; with imperial selected, init
    /// stores this factory in _cross_conv_base.
    /// </summary>
    class SI2IUBaseConversionFactory : UnitsConversionFactory
    {
      readonly double gravity_user_SI;
      public SI2IUBaseConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      /// <summary>
      /// m2feet is about 3.28084, so 2 m becomes about 6.56; _m uses feet2m because an inverse
      /// length scales the other way.
      /// </summary>
      public override UnitConversion m() { return new UnitConversion(m2feet, "m"); }
      public override UnitConversion _m() { return new UnitConversion(feet2m, "1/m"); }
      public override UnitConversion m2() { return new UnitConversion(m2feet * m2feet, "m2"); }
      public override UnitConversion m3() { return new UnitConversion(Math.Pow(m2feet, 3), "m3"); }
      public override UnitConversion m4() { return new UnitConversion(Math.Pow(m2feet, 4), "m4"); }
      public override UnitConversion m6() { return new UnitConversion(Math.Pow(m2feet, 6), "m6"); }
      /// <summary>
      /// cm2feet is about 0.0328084, so 30.48 cm becomes 1; the area, volume and higher moment
      /// methods use its powers.
      /// </summary>
      public override UnitConversion cm() { return new UnitConversion(cm2feet, "cm"); }
      public override UnitConversion _cm() { return new UnitConversion(30.480000000000008, "1/cm"); }
      public override UnitConversion mm() { return new UnitConversion(mm2feet, "mm"); }
      public override UnitConversion cm2() { return new UnitConversion(cm22feet2, "cm2"); }
      public override UnitConversion cm3() { return new UnitConversion(Math.Pow(cm2feet, 3), "cm3"); }
      public override UnitConversion cm4() { return new UnitConversion(Math.Pow(cm2feet, 4), "cm4"); }
      public override UnitConversion cm6() { return new UnitConversion(Math.Pow(cm2feet, 6), "cm6"); }
      /// <summary>
      /// kN and kNm use the inverses of kip2kN and kipft2kNm, so 10 kN becomes about 2.248 kips.
      /// </summary>
      public override UnitConversion kN() { return new UnitConversion(kN2kip, "kN"); }
      public override UnitConversion kNm() { return new UnitConversion(kNm2kipft, "kNm"); }
      public override UnitConversion kNm_m() { return new UnitConversion(kN2kip, "kNm/m"); }
      public override UnitConversion kNm_rad() { return new UnitConversion(kNm2kipft, "kNm/rad"); }
      public override UnitConversion kN_m()  { return new UnitConversion(kN_m2kip_ft2, "kN/m"); }
      /// <summary>
      /// kN2kip divided by m2feet squared, about 0.2248 / 10.764, roughly 0.0209.
      /// </summary>
      public override UnitConversion kN_m2() { return new UnitConversion(kN2kip / Math.Pow(m2feet , 2), "kN/m2"); }
      public override UnitConversion kN_m3() { return new UnitConversion(kN2kip / Math.Pow(m2feet, 3), "kN/m3"); }
      public override UnitConversion kN_cm2() { return new UnitConversion(kN2kip / Math.Pow(cm2feet, 2), "kN/cm2"); }
      /// <summary>
      /// kg2kip divided by g_IU, about 0.0022046 / 32.174, roughly 6.85e-5.
      /// </summary>
      public override UnitConversion kg() { return new UnitConversion(kg2kip / g_IU, "kg");}
      public override UnitConversion kg_m3() { return new UnitConversion(1.9403203319797177e-06, "kg/m3");}
      

      /// <summary>
      /// Temperature differences scale by 1.8, so 5 C° becomes 9 F°; _dT uses 1 / 1.8.
      /// </summary>
      public override UnitConversion dT() { return new UnitConversion(dT2dF, "C°"); }
      /// <summary>
      /// A gradient of 1 ΔC°/cm becomes 54.864 through dT_cm2dF_ft.
      /// </summary>
      public override UnitConversion ddT_m() { return new UnitConversion(dT_cm2dF_ft, "ΔC°/cm"); }
      public override UnitConversion _dT() { return new UnitConversion(1.0 / dT2dF, "1/C°"); }
      public override UnitConversion mystrain() { return new UnitConversion(mm2m, "µstrain"); }
      public override UnitConversion percent() { return new UnitConversion(1.0/100.0, "%");} // conversion from user units into model units
      public override UnitConversion rad() { return new UnitConversion("rad"); }
      public override UnitConversion rad_m() { return new UnitConversion(feet2m, "rad/feet"); }
      public override UnitConversion unit() { return new UnitConversion(""); }

      /// <summary>
      /// With the default gravity 10.0 this is 1000 / 10 * kg2lb, about 220.5.
      /// </summary>
      public override UnitConversion weight2kg() {return new UnitConversion(t2kg/gravity_user_SI*kg2lb,"lbm");}
      //example t * (2.2 lbm/kg * 32.17 ft/s / 1000kg/t) = kip * 32 lbm/kip/32.17ft

      
    }

    #endregion
  }
}
