/*
 * Builds two principal-direction vectors per finite element of each visible, active shell, from
 * stresses or strains at _z_rel in layer _layer_ind. The vectors are placed at the element origin
 * and oriented by the displaced local system. Each vector's length is its value scaled to display
 * units, and its direction is flipped to agree with the mean element displacement. result then
 * passes on only the elements whose combined vector length reaches a percentile bound set by the
 * display render range.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Elements;
using priletix;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsPrincipalSigEpsVectors : ModelElementVisitor
  {
    protected SurfaceResultTag _res_tag;
    int _layer_ind;
    protected double _z_rel = 0;

    /// <summary>
    /// Parallel lists: index i of each list describes the same finite element.
    /// </summary>
    protected List<Vector3> _vec1 = new List<Vector3>();
    protected List<double> _val1 = new List<double>();
    protected List<Vector3> _vec2 = new List<Vector3>();
    protected List<double> _val2 = new List<double>();
    protected List<Point3> _origin = new List<Point3>();

    public ShellsPrincipalSigEpsVectors(
      Quadaria.Models.Model model,
      int layer_ind,
      SurfaceResultTag tag,
      double z_rel
    ) : base(model)
    {
      _res_tag = tag;
      _z_rel = z_rel;
      _layer_ind = layer_ind;
    }

    public virtual void result(
      List<Point3> origin, List<Vector3> vec1, List<Vector3> vec2, List<double> val1, List<double> val2)
    {
      // With nothing collected, the caller's lists stay unchanged.
      if (_origin.Count == 0) return;
      List<double> combined = new List<double>();
      for (int i = 0; i < _origin.Count; i++) {
        combined.Add((_vec1[i] + _vec2[i]).Length);
      }
      combined.Sort();
      // E.g. upperLimit 90 gives 0.1; with 11 entries the index is Math.Round(1.0) = 1, so
      // elements at least as long as the second-shortest are kept. An upperLimit of 100 keeps all
      // elements.
      double upperPercentil = 1 - model.dp.basic.resRenderRange.upperLimit / 100;
      int upperBoundIndex = (int)Math.Round(upperPercentil * (_origin.Count - 1));
      // Lowering the bound slightly keeps the element whose length set it; kept elements stay in
      // visit order, and ties are all kept.
      double upperBound = (combined[upperBoundIndex]) * 0.99999999;
      for (int i = 0; i < _origin.Count; i++) {
        if ((_vec1[i] + _vec2[i]).Length >= upperBound) {
          origin.Add(_origin[i]);
          vec1.Add(_vec1[i]);
          vec2.Add(_vec2[i]);
          val1.Add(_val1[i]);
          val2.Add(_val2[i]);
        }
      }
    }

    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_visible || !shell.is_active) return;

      ShellMesh shellm = model.febmodel.triMesh(shell.fe_id);

      VectSurface3DSigEps sigeps = shellm.elementSigEps(
        model.febmodel, _z_rel, model.superimpFacsStates, _layer_ind);
      double scale;
      // epsPrinc uses the strain factor; every other tag is scaled as stress.
      if (_res_tag == SurfaceResultTag.epsPrinc) {
        scale = 
          UnitsConversionFactories.Conv().mystrain().toUnit(1);
      }
      else {
        scale =
          UnitsConversionFactories.Conv().kN_cm2().toUnit(1);
      }
      for (int im = 0; im < shellm.numberOfElems(); im++) {
        CooSys mesh_cs = shellm.elem(im).coosys();
        CooSys mesh_cs_local;
        Point3 element_origin;
        shell.dispLocalCoordinateSystem(shellm.elem(im), out mesh_cs_local, out element_origin, model);

        Vec3d directions;
        if (_res_tag == SurfaceResultTag.epsPrinc) {
          directions = sigeps[im].eps_princ();
        }
        else {
          directions = sigeps[im].sig_princ();
        }
        Vec3d zVec = new Vec3d(0, 0, directions.z());
        CooSys et = mesh_cs_local.rotated(
          zVec
        );
        // The FE element's own system, rotated the same way, is used only for the sign test below;
        // the drawn vectors use the displaced system.
        CooSys meanDispCoo = mesh_cs.rotated(zVec);
        double val1 = directions.x() * scale;
        Vector3 vec1 = new Vector3(et.axis(0)) * val1;
        double val2 = directions.y() * scale;
        Vector3 vec2 = new Vector3(et.axis(1)) * val2;

        Vector3 dispShell = shell.meanDisp(shellm.elem(im), model);
        // flip vecs for disp (if necessary)
        if ((dispShell * new Vector3(meanDispCoo.axis(0))) < 0)
          vec1.Reverse();
        if ((dispShell * new Vector3(meanDispCoo.axis(1))) < 0)
          vec2.Reverse();

        _origin.Add(element_origin);
        _vec1.Add(vec1);
        _vec2.Add(vec2);
        _val1.Add(val1);
        _val2.Add(val2);
      }
    }
  }
}
