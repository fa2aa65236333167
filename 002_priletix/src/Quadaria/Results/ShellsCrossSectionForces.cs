/*
 * Gathers cross-section resultants of visited shells for each finite element of their triangle
 * meshes. The local variant keeps the three N, three M and two V components; the principal variant
 * keeps the first two principal values of N and M plus the two V components. Load cases are
 * combined either with the model's current superposition factors or with a vector that selects one
 * case. The outer list index follows the order of visited visible, active shells, and the inner
 * index is the element index in the shell's triMesh. result hands out the internal lists
 * themselves, so later visits also change what the caller holds.
 */
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Geometry;
using priletix;

namespace Quadaria.Results
{
  public class ShellsLocalCrossSectionForces : ModelElementVisitor
  {    
    /// <summary>
    /// One weight per load case, used to combine the load-case results into the resultants read
    /// below.
    /// </summary>
    protected VectReal _superimpFacs;
    protected List<List<double>> Nxx = new List<List<double>>();
    protected List<List<double>> Nyy = new List<List<double>>();
    protected List<List<double>> Nxy = new List<List<double>>();
    protected List<List<double>> Mxx = new List<List<double>>();
    protected List<List<double>> Myy = new List<List<double>>();
    protected List<List<double>> Mxy = new List<List<double>>();
    protected List<List<double>> Vx = new List<List<double>>();
    protected List<List<double>> Vy = new List<List<double>>();
    
    public ShellsLocalCrossSectionForces (Models.Model model) : base (model) {
      _superimpFacs = model.superimpFacsStates;
    }
    
    public ShellsLocalCrossSectionForces (
      Models.Model model,
      int lc_ind
    ) : base (model) {
      // Builds a one-hot vector; e.g. numLC 3 and lc_ind 1 give [0, 1, 0]. An lc_ind of -1 or
      // numLC throws after the zeros are filled.
      _superimpFacs = new VectReal(model.numLC); 
      for (int i = 0; i < model.numLC; i++)
        _superimpFacs.Add(0);
      if (lc_ind < model.numLC && lc_ind > -1)
        _superimpFacs[lc_ind] = 1;
      else
        throw new IndexOutOfRangeException(
          "Load case index " + lc_ind.ToString() + " is out of range. The number of load cases is "
          + model.numLC.ToString() + " and indexing starts from 0.");
    }
    

    public override void VisitShell(ModelShell shell) {            
      if (!shell.is_visible || !shell.is_active) return;
      List<double> nxx = new List<double>();
      List<double> nyy = new List<double>();
      List<double> nxy = new List<double>();
      List<double> mxx = new List<double>();
      List<double> myy = new List<double>();
      List<double> mxy = new List<double>();
      List<double> vx = new List<double>();
      List<double> vy = new List<double>();

      ShellMesh shellm = model.febmodel.triMesh(shell.fe_id);

      // Element resultants of this shell's mesh, already combined with the superposition factors.
      VectSurface3DResultants ress = shellm.elementResultants(model.febmodel, _superimpFacs); 
      
      // Unit factors: the kN_m factor is applied to N and V, the kN factor to M.
      double conv_stress = UnitsConversionFactories.Conv().kN_m().toUnit(1);
      double conv_force = UnitsConversionFactories.Conv().kN().toUnit(1);
      for(int im = 0; im < shellm.numberOfElems(); im++) {
        // Each vector is scaled in place; component x maps to xx, y to yy, and z to xy.
        Vec3d n = ress[im].N(); n.scale(conv_stress);
        Vec3d v = ress[im].V(); v.scale(conv_stress);
        Vec3d m = ress[im].M(); m.scale(conv_force);

        nxx.Add (n.x());
        nyy.Add (n.y());
        nxy.Add (n.z());
        mxx.Add (m.x());
        myy.Add (m.y());
        mxy.Add (m.z());
        vx.Add (v.x());
        vy.Add (v.y());
      }
      // One inner list per shell keeps all eight outer lists index-aligned; skipped shells add
      // nothing to any of them.
      Nxx.Add(nxx);
      Nyy.Add(nyy);
      Nxy.Add(nxy);
      Mxx.Add(mxx);
      Myy.Add(myy);
      Mxy.Add(mxy);
      Vx.Add(vx);
      Vy.Add(vy);
    }

    public virtual void result(
      out List<List<double>> _Nxx, out List<List<double>> _Nyy, out List<List<double>> _Nxy, 
      out List<List<double>> _Vx, out List<List<double>> _Vy, 
      out List<List<double>> _Mxx, out List<List<double>> _Myy, out List<List<double>> _Mxy)
    {      
      // Note that the out parameters list V before M, while the fields are assigned in a different
      // order.
      _Nxx = Nxx;
      _Nyy = Nyy;
      _Nxy = Nxy;
      _Mxx = Mxx;
      _Myy = Myy;
      _Mxy = Mxy;
      _Vx = Vx;
      _Vy = Vy;
    }
  }

  public class ShellsPrincipalCrossSectionForces : ModelElementVisitor
  {    
    protected VectReal _superimpFacs;
    protected List<List<double>> N1 = new List<List<double>>();
    protected List<List<double>> N2 = new List<List<double>>();
    protected List<List<double>> M1 = new List<List<double>>();
    protected List<List<double>> M2 = new List<List<double>>();
    protected List<List<double>> Vx = new List<List<double>>();
    protected List<List<double>> Vy = new List<List<double>>();
    
    public ShellsPrincipalCrossSectionForces (Models.Model model) : base (model) {
      _superimpFacs = model.superimpFacsStates;
    }
    
    public ShellsPrincipalCrossSectionForces (
      Models.Model model,
      int lc_ind
    ) : base (model) {
      // Same single-load-case selection and range check as the local-force constructor.
      _superimpFacs = new VectReal(model.numLC); 
      for (int i = 0; i < model.numLC; i++)
        _superimpFacs.Add(0);
      if (lc_ind < model.numLC && lc_ind > -1)
        _superimpFacs[lc_ind] = 1;
      else
        throw new IndexOutOfRangeException(
          "Load case index " + lc_ind.ToString() + " is out of range. The number of load cases is "
          + model.numLC.ToString() + " and indexing starts from 0.");

    }
    

    public override void VisitShell(ModelShell shell) {            
      if (!shell.is_visible || !shell.is_active) return;
      List<double> n1 = new List<double>();
      List<double> n2 = new List<double>();
      List<double> m1 = new List<double>();
      List<double> m2 = new List<double>();
      List<double> vx = new List<double>();
      List<double> vy = new List<double>();

      ShellMesh shellm = model.febmodel.triMesh(shell.fe_id);

      VectSurface3DResultants ress = shellm.elementResultants(model.febmodel, _superimpFacs); 

      double res_scale = UnitsConversionFactories.Conv().kN_m().toUnit(1);
      double res_scale_m = UnitsConversionFactories.Conv().kN().toUnit(1);
      for(int im = 0; im < shellm.numberOfElems(); im++) {
        // Only components x and y of the principal vector are stored, as first and second values;
        // V is used as is, not transformed.
        Vec3d n = ress[im].N().princ();
        Vec3d v = ress[im].V();
        Vec3d m = ress[im].M().princ();
        // Scaling is applied after the principal values are taken, so both unit factors multiply
        // the principal results.
        n1.Add (n.x() * res_scale);
        n2.Add (n.y() * res_scale);
        vx.Add (v.x() * res_scale);
        vy.Add (v.y() * res_scale);
        m1.Add (m.x() * res_scale_m);
        m2.Add (m.y() * res_scale_m);
      }
      N1.Add(n1);
      N2.Add(n2);
      Vx.Add(vx);
      Vy.Add(vy);
      M1.Add(m1);
      M2.Add(m2);
    }

    public virtual void result(
      out List<List<double>> _N1, out List<List<double>> _N2, 
      out List<List<double>> _Vx, out List<List<double>> _Vy, 
      out List<List<double>> _M1, out List<List<double>> _M2)
    {      
      _N1 = N1;
      _N2 = N2;
      _Vx = Vx;
      _Vy = Vy;
      _M1 = M1;
      _M2 = M2;
    }
  }
}
