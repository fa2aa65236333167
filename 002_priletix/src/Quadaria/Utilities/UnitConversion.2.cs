using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Quadaria.Utilities
{
  /// <summary>
  /// Base for the unit factories. Each method returns a UnitConversion whose factor turns a value
  /// in user units into model units, and whose label names the user unit.
  /// </summary>
  public abstract class UnitsConversionFactory
  {
    #region conversion factors

    /// <summary>
    /// Named factors, read as "&lt;from&gt;2&lt;to&gt;". The derived ones further down are built
    /// from these, so changing a base value changes all of them.
    /// </summary>
    public const double mm2m = 0.001;
    public const double centi = 0.01;
    public const double cm2m = 0.01;
    public const double m2cm = 100.0;
    public const double cm22m2 = 0.0001;
    public const double kN_cm22kN_m2 = 10000.0;
    public const double kg2t = 0.001;
    public const double t2kg = 1000.0;
    public const double in2ft = 1.0 / 12.0;
    public const double in22ft2 = 1 / 12.0 / 12.0;
    public const double ksi2kip_ft2 = 144.0;
    public const double lb2kip = 0.001;
    public const double inch2cm = 2.54;
    public const double lb2kg = 0.45359237;
    public const double dF2dT = 5.0 / 9.0;

    public const double dF_in2dT_m = 1.822688830562846;
    public const double inch2m = 2.54 / 100;
    public const double inch22m2 = inch2m * inch2m;
    /// <summary>
    /// 12 * 0.0254 = 0.3048 m per foot.
    /// </summary>
    public const double feet2m = 12.0 * inch2m;
    public const double kip2kN = 4.4482216152605;
    public const double ksi2kN_m2 = 6894.75729316836;
    public const double kipft2kNm = 1.3558179483314006;
    public const double lb2t = 0.00045359237000000004;

    public const double cm2inch = 1 / inch2cm;
    public const double kg2lb = 1 / lb2kg;
    public const double m2feet = 1 / feet2m;
    /// <summary>
    /// m2feet is about 3.28084, so this is about 0.0328084 ft per cm.
    /// </summary>
    public const double cm2feet = m2feet / 100;
    public const double mm2feet = m2feet / 1000;
   
    public const double cm22feet2 = cm2feet * cm2feet;
    public const double kN2kip = 1 / kip2kN;
    public const double kNm2kipft = 1 / kipft2kNm;
    public const double kN_m2kip_ft2 = 0.06852176585679177;
    public const double dT2dF = 1.8;
    /// <summary>
    /// 1.8 * 100 * 0.3048 = 54.864, so a gradient of 1 °C per cm is 54.864 °F per ft.
    /// </summary>
    public const double dT_cm2dF_ft = 1.8 * 100 * feet2m;
    public const double kg2kip = 0.002204622621848776;

    public const double g_SI = 9.80665;
    /// <summary>
    /// 9.80665 * 3.28084 gives about 32.174 ft/s².
    /// </summary>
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

    public abstract UnitConversion weight2kg();

    #endregion

  }

  public class UnitsConversionFactories : UnitsConversionFactory
  {
    /// <summary>
    /// Both factories are created together by init and are then kept for the process.
    /// ClearSingleton lets the next call re-read the INI file.
    /// </summary>
    static UnitsConversionFactory _conv = null;
    static UnitsConversionFactory _cross_conv_base= null ;

    public static void ClearSingleton() {
      _conv = null;
      _cross_conv_base = null;
    }

    /// <summary>
    /// The match is case-insensitive. Any value other than "imperial", including the empty default,
    /// selects SI. In SI, user units and model units are the same, so the cross factory is the same
    /// instance as _conv.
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
    /// Created lazily on first use from the INI key "UnitsSystem".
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
      // Shares init with Conv(), so calling either one first sets up both factories.
      if (_cross_conv_base == null) {
        string units_system = INIReader.Instance().asString("UnitsSystem", "");
        init(units_system);
      }

      return _cross_conv_base;
    }

    /// <summary>
    /// Private constructor, so outside code reaches the factories only through the static
    /// accessors.
    /// </summary>
    UnitsConversionFactories() { }


    #region delegated conversion methods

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

    class SIConversionFactory : UnitsConversionFactory
    {
      /// <summary>
      /// Gravity comes from the INI key "gravity" and defaults to 10.0. It is read once, when the
      /// factory is built.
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
      /// With the default gravity, 1000 / 10 = 100 kg per unit of weight.
      /// </summary>
      public override UnitConversion weight2kg() { return new UnitConversion(t2kg/gravity_user_SI, "kg");}
    }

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
      public override UnitConversion _cm() { return new UnitConversion(12, "1/in"); }
      public override UnitConversion mm() { return new UnitConversion(in2ft, "in"); }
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
      public override UnitConversion kN_cm2() { return new UnitConversion(ksi2kip_ft2,"ksi"); }
      /// <summary>
      /// 0.001 / 32.174 gives about 3.108e-5 per lbm.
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
      /// Scales by the ratio of user gravity to standard gravity. With gravity 10.0 the factor is
      /// 1000 / 9.80665 * 10, about 1019.7.
      /// </summary>
      public override UnitConversion weight2kg() {return new UnitConversion(t2kg / g_SI * gravity_user_SI, "lbm");}
    }

    class IU2SIBaseConversionFactory : UnitsConversionFactory
    {
      readonly double gravity_user_SI;
      public IU2SIBaseConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      public override UnitConversion m() { return new UnitConversion(feet2m, "ft"); }
      public override UnitConversion _m() { return new UnitConversion(m2feet, "1/ft"); }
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
      public override UnitConversion kN_m() { return new UnitConversion(kip2kN / feet2m, "kips/ft"); }
      public override UnitConversion kN_m2() { return new UnitConversion(kip2kN / Math.Pow(feet2m, 2), "kips/ft2"); }
      public override UnitConversion kN_m3() { return new UnitConversion(kip2kN / Math.Pow(feet2m, 3), "kips/ft3"); }
      public override UnitConversion kN_cm2() { return new UnitConversion(ksi2kN_m2, "ksi"); }
      public override UnitConversion kg() { return new UnitConversion(lb2t, "lbm"); }
      public override UnitConversion kg_m3() { return new UnitConversion(lb2t/ Math.Pow(feet2m, 3), "lbm/ft3"); }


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
        // With the default gravity, 4448.22 N / 10 gives about 444.8 kg per kip.
        return new UnitConversion(kip2kN*1000/ gravity_user_SI, "kg");}
    }

    class SI2IUBaseConversionFactory : UnitsConversionFactory
    {
      readonly double gravity_user_SI;
      public SI2IUBaseConversionFactory() {
        gravity_user_SI = INIReader.Instance().asDouble("gravity", 10.0);
      }

      public override UnitConversion m() { return new UnitConversion(m2feet, "m"); }
      public override UnitConversion _m() { return new UnitConversion(feet2m, "1/m"); }
      public override UnitConversion m2() { return new UnitConversion(m2feet * m2feet, "m2"); }
      public override UnitConversion m3() { return new UnitConversion(Math.Pow(m2feet, 3), "m3"); }
      public override UnitConversion m4() { return new UnitConversion(Math.Pow(m2feet, 4), "m4"); }
      public override UnitConversion m6() { return new UnitConversion(Math.Pow(m2feet, 6), "m6"); }
      public override UnitConversion cm() { return new UnitConversion(cm2feet, "cm"); }
      /// <summary>
      /// This equals 1 / cm2feet, that is 100 * 0.3048 = 30.48.
      /// </summary>
      public override UnitConversion _cm() { return new UnitConversion(30.480000000000008, "1/cm"); }
      public override UnitConversion mm() { return new UnitConversion(mm2feet, "mm"); }
      public override UnitConversion cm2() { return new UnitConversion(cm22feet2, "cm2"); }
      public override UnitConversion cm3() { return new UnitConversion(Math.Pow(cm2feet, 3), "cm3"); }
      public override UnitConversion cm4() { return new UnitConversion(Math.Pow(cm2feet, 4), "cm4"); }
      public override UnitConversion cm6() { return new UnitConversion(Math.Pow(cm2feet, 6), "cm6"); }
      public override UnitConversion kN() { return new UnitConversion(kN2kip, "kN"); }
      public override UnitConversion kNm() { return new UnitConversion(kNm2kipft, "kNm"); }
      public override UnitConversion kNm_m() { return new UnitConversion(kN2kip, "kNm/m"); }
      public override UnitConversion kNm_rad() { return new UnitConversion(kNm2kipft, "kNm/rad"); }
      public override UnitConversion kN_m()  { return new UnitConversion(kN_m2kip_ft2, "kN/m"); }
      public override UnitConversion kN_m2() { return new UnitConversion(kN2kip / Math.Pow(m2feet , 2), "kN/m2"); }
      public override UnitConversion kN_m3() { return new UnitConversion(kN2kip / Math.Pow(m2feet, 3), "kN/m3"); }
      public override UnitConversion kN_cm2() { return new UnitConversion(kN2kip / Math.Pow(cm2feet, 2), "kN/cm2"); }
      public override UnitConversion kg() { return new UnitConversion(kg2kip / g_IU, "kg");}
      public override UnitConversion kg_m3() { return new UnitConversion(1.9403203319797177e-06, "kg/m3");}
      

      public override UnitConversion dT() { return new UnitConversion(dT2dF, "C°"); }
      public override UnitConversion ddT_m() { return new UnitConversion(dT_cm2dF_ft, "ΔC°/cm"); }
      public override UnitConversion _dT() { return new UnitConversion(1.0 / dT2dF, "1/C°"); }
      public override UnitConversion mystrain() { return new UnitConversion(mm2m, "µstrain"); }
      public override UnitConversion percent() { return new UnitConversion(1.0/100.0, "%");} // conversion from user units into model units
      public override UnitConversion rad() { return new UnitConversion("rad"); }
      public override UnitConversion rad_m() { return new UnitConversion(feet2m, "rad/feet"); }
      public override UnitConversion unit() { return new UnitConversion(""); }

      /// <summary>
      /// With the default gravity, 1000 / 10 * 2.20462 gives about 220.46 lbm.
      /// </summary>
      public override UnitConversion weight2kg() {return new UnitConversion(t2kg/gravity_user_SI*kg2lb,"lbm");}
      //example t * (2.2 lbm/kg * 32.17 ft/s / 1000kg/t) = kip * 32 lbm/kip/32.17ft

      
    }

    #endregion
  }

  public static class Utils
  {
    public static double verticality_tol = 1.000000005;

    static bool testPluginPath(string path) {
      return System.IO.File.Exists(System.IO.Path.Combine(path, "quadaria.gha"));
    }

    public static string PluginPath() {
        // This is the folder of the running assembly, not of the host executable.
        string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      

      return path;
    }

    /// <summary>
    /// One directory above the host executable's folder, then its "Plug-ins" subfolder.
    /// </summary>
    public static string PluginPathExe() {
      string exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
      exePath = System.IO.Path.Combine(System.IO.Directory.GetParent(exePath).FullName, "Plug-ins");
      return exePath;
    }


    /// <summary>
    /// Pads l in place by repeating its last item until it holds s items. A longer list stays
    /// unchanged. An empty list throws when s &gt; 0. Reference items are shared, not copied.
    /// </summary>
    public static void blowUp<T>(List<T> l, int s) {
      // make l contain at least s items
      if (l.Count < s) {
        // last item of l
        T tToDupl = l[l.Count - 1];
        // duplilcate until l has at least s items
        for (int i = l.Count; i < s; ++i)
          l.Add(tToDupl);
      }
    }

    /// <summary>
    /// Same padding as above, with the target count taken from the tree.
    /// </summary>
    public static void blowUp<T>(List<T> l, DataTreeStructure tree) {
      // make l contain at least s items
      if (l.Count < tree.Count()) {
        // last item of l
        T tToDupl = l[l.Count - 1];
        // duplilcate until l has at least s items
        for (int i = l.Count; i < tree.Count(); ++i)
          l.Add(tToDupl);
      }
    }

    /// <summary>
    /// The outer list is padded with copies of its last sublist, or with empty lists if it has
    /// none. Each sublist j is then padded to s.Count(j) with its last item, or with default_item
    /// if it is empty. Sublists are independent after this, but the items inside them are shared.
    /// </summary>
    public static void blowUp<T>(List<List<T>> list, T default_item, DataTreeStructure s) {
      // blow up to s

      // if list is empty, initialize first list ( and initial item in it) with default_item
      if (list.Count < s.Count()) {
        // if nonempty, take last element
        List<T> tToDupl = new List<T>();
        if (list.Count > 0) {
          tToDupl = list[list.Count - 1];
        }

        // duplilcate until l has at least s items
        for (int i = list.Count; i < s.Count(); ++i)
          list.Add(new List<T>(tToDupl));
      }

      // blow up until each sublist has s.Count(j) items
      for (int j = 0; j < list.Count; ++j) {
        // if not enough items -> duplicate the last one
        if (list[j].Count < s.Count(j)) {
          // if list[j] is not empty -> take last item
          T tToDupl = default_item;
          if (list[j].Count > 0) {
            tToDupl = list[j][list[j].Count - 1];
          }

          for (int i = list[j].Count; i < s.Count(j); ++i)
            list[j].Add(tToDupl);
        }
      }
    }

    // remove all non-visible and non-ascii characters
    public static string removeNonVisibleCharacters(string item) {
      // Keeps only characters 0x20 to 0x7F and removes all others, including tabs, newlines and
      // non-ASCII letters.
      return System.Text.RegularExpressions.Regex.Replace(item, @"[^\x20-\x7F]", "");
    }

    /// <summary>
    /// Items that become empty are dropped, so the result may be shorter than the input and
    /// positions shift.
    /// </summary>
    public static List<string> removeNonVisibleCharacters(List<string> in_list) {
      List<string> out_list = new List<string>();

      foreach (string item in in_list) {
        string out_item = removeNonVisibleCharacters(item);
        if (out_item != "")
          out_list.Add(out_item);
      }

      return out_list;
    }

    /// <summary>
    /// Every flag except NO_ERROR ends in an exception. Its message is meant for the user, so the
    /// wording is user-facing.
    /// </summary>
    public static void handleError(int error_flg, priletix.Deform analysis){
      string err_msg;

      switch(error_flg){
	case priletix.FBERR.NO_ERROR: break;
	case priletix.FBERR.RIGID_MODE: {
					// The count comes from the solver, so the message reports how many modes it
					// found.
					int n_modes = analysis.nKinematicModes();
					if(n_modes==1){
					  err_msg = "\n---\n There is one rigid body mode in the system.\n---\n";
					}
					else {
					  err_msg = "\n---\n There are " + n_modes.ToString() + " rigid body modes in the system.\n---\n";
					}

					string dummy = " This means some parts can move freely without causing deformation.\n Try to use the 'Eigen Modes'-component and activate the display of local coordinate axes: The first eigen-mode will be the rigid body motion.\n If this does not help, check whether you have a pinned support directly attached to a hinge. A hinge introduces an extra node which may cause the problem.\n When analyzing a flat shell structure one has to lock the rotation perpendicular to the plate in at least one node.\n";
					err_msg += dummy;
					throw new Exception(err_msg);
				      }
	case priletix.FBERR.BUCKLING: {
				   err_msg = "\n---\n The structural system buckles under the given loads.\n---\n";
				   string text = "Reduce the compressive normal forces.\n";
				   err_msg += text;
				   throw new Exception(err_msg);
				 }
       case priletix.FBERR.STIFF_EQNR_LIMIT: {
				 // The row count is added to the message so the user can judge the size of the
				 // system.
				 long n_eqs = analysis.stiffness_numequ();
				 err_msg = "Memory allocation error. The equations for solving the static system do not fit into your computer. ";
				 err_msg = err_msg + "The matrix to be allocated has " + n_eqs.ToString() + " rows. Try to increase the amount virtual memory.";
				 throw new Exception(err_msg);
			       }
	case priletix.FBERR.NO_ACTIVE_ELEM: {
				 err_msg = "There are no active elements in the system.";
				 throw new Exception(err_msg);
                               }
	case priletix.FBERR.FELIB_LOCKED: {
				 err_msg = "The model response has already been evaluated. Use model.touch() in case you want to reevaluate it.";
				 throw new Exception(err_msg);
							     }
	case priletix.FBERR.VIBRATION_NOT_ASS: {
					   err_msg = "The model has no second order forces NII defined for which a buckling load factor could be computed.";
					   throw new Exception(err_msg);
				         }
        default: {
                   throw new Exception("Unknown error occurred while solving for the structural response of the system.");
                 }
      }
    }

    #region CroSec utils
    /// <summary>
    /// Pairs cross section i with element id i. Existing ids are kept, because the list is cloned
    /// first, so sections that share one id list stay apart. Ids beyond the number of sections all
    /// go to the last section. For example, with 2 sections and ids a,b,c,d, section 0 gets a and
    /// section 1 gets b,c,d. The caller's elem_ids list is padded in place.
    /// </summary>
    public static void addElemIDsToCroSecs(List<Quadaria.CrossSections.CroSec> crosecs, List<string> elem_ids) {
      if (crosecs.Count == 0 || elem_ids.Count == 0) return;
      blowUp(elem_ids, crosecs.Count);
      for (int i = 0; i < crosecs.Count; ++i) {
        // generate independent element id list for each cross section
        crosecs[i].cloneElemIds();

        // add element id
        crosecs[i].AddElemId(elem_ids[i]);
      }

      for (int i = crosecs.Count; i < elem_ids.Count; ++i) {
        crosecs[crosecs.Count - 1].AddElemId(elem_ids[i]);
      }
    }

    /// <summary>
    /// Same pairing as addElemIDsToCroSecs, but each section's earlier ids are cleared first.
    /// </summary>
    public static void setElemIDsAtCroSecs(List<Quadaria.CrossSections.CroSec> crosecs, List<string> elem_ids) {
      if (crosecs.Count == 0 || elem_ids.Count == 0) return;
      blowUp(elem_ids, crosecs.Count);
      for (int i = 0; i < crosecs.Count; ++i) {
        // clear element ids in cross sections
        crosecs[i].clearElemIds();

        // add element id
        crosecs[i].AddElemId(elem_ids[i]);
      }

      for (int i = crosecs.Count; i < elem_ids.Count; ++i) {
        crosecs[crosecs.Count - 1].AddElemId(elem_ids[i]);
      }
    }
    #endregion

    #region Mesh utils
    /// <summary>
    /// Nodes are expected per cross section as consecutive groups of n+1 points each, so sz is the
    /// index stride from one section to the next. For example, groupSizes {3,2} gives sz = 7. Each
    /// quad joins point i and i+1 of a group with the same points one section further on. The last
    /// point of a group is never joined back to the first.
    /// </summary>
    public static void generateBeamMesh(Quadaria.Geometry.Mesh3 mesh, List<int> groupSizes, int start_ind, int n_crosec) {
      //face orientation: back faces are checked by normal of front faces

      //sum of group sizes
      int sz = 0;
      foreach (int si in groupSizes)
        sz += si + 1;

      // generate faces between nods
      int index = start_ind;
      for (int k = 0; k < n_crosec - 1; ++k) {
        foreach (int n in groupSizes) {
          for (int i = 0; i < n; ++i) {
            mesh.AddFace(i + index + 1, i + index + sz + 1, i + index + sz, i + index);
          }
          // After all groups of one section, index has moved by exactly sz, which puts it at the
          // same place in the next section.
          index += n + 1;
        } // for each group
      } // for each cross-section
    }
    #endregion

    /// <summary>
    /// removes part of the item that is after '#'-character
    /// </summary>
    /// <param name="line">a string which may contain '#'-character in it</param>
    public static string removeComment(string line) {
      // remove comments
      int comment_idx = line.IndexOf('#');
      // Everything from the first '#' on is removed, then surrounding whitespace is trimmed. A
      // line that holds only a comment becomes an empty string.
      if (comment_idx != -1)
        line = line.Substring(0, comment_idx);

      line = line.Trim();
      return line;
    }

    #region support for new TypeFloat fe
    public static string quadariaDir() {
      return "quadaria";
    }

    public static string RemoveNonPrintableCharacters(string s) { 
      StringBuilder sb = new StringBuilder(); 
      for (int i = 0; i < s.Length; ++i) {
        char c = s[i]; 
        // The cast keeps only the low 8 bits. A character above 0xFF is therefore judged by its
        // low byte, and is removed when that byte is below 0x20.
        byte b = (byte)c; 
        if (b >= 0x20) // remove tab
          sb.Append(c); 
      } 

      return sb.ToString();
    }

    // conversion of plugin fe structures into standalone fe structures
    public static Quadaria.Geometry.Vector3[] convert(priletix.CooSys coosys) {
      Quadaria.Geometry.Vector3[] obs_coosys = new Quadaria.Geometry.Vector3[3];
      for (int i = 0; i < 3; ++i) {
        obs_coosys[i] = new Quadaria.Geometry.Vector3(coosys.axis(i).x(), coosys.axis(i).y(), coosys.axis(i).z());
      }
      return (obs_coosys);
    }

    public static List<double> VectReal(priletix.VectReal vec) {
      List<double> result = new List<double>();

      result.AddRange(vec);

      return result;
    }

    public static priletix.VectReal VectReal(List<double> vec) {
      priletix.VectReal result = new priletix.VectReal();

      foreach (double d in vec)
        result.Add(d);

      return result;
    }
    #endregion

    /// <summary>
    /// Matching is case-insensitive. Any unrecognised text falls back to average.
    /// </summary>
    static public priletix.ValueDistributionType valueDistributionType(string val) {
      val = val.ToLower();
      switch (val) {
        case "maxabs": return priletix.ValueDistributionType.maxabs;
        case "max": return priletix.ValueDistributionType.max;
        case "min": return priletix.ValueDistributionType.min;
        default: return priletix.ValueDistributionType.average;
      }
    }

    /// <summary>
    /// Example: 180.0.ToRad() returns π.
    /// </summary>
    static public double ToRad(this double angle) {
      return angle*2*Math.PI/360;
    }

    static public double ToDeg(this double angle) {
      return angle*360/(2*Math.PI);
    }
  }
}
