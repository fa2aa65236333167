/*
 * Reuses the principal stress and strain vector storage and its percentile filter from
 * ShellsPrincipalSigEpsVectors, but fills it with resultants instead. For each finite element it
 * takes principal N, principal M or V, scales them to display units, and orients them by the
 * element's displaced local system. The base is given z_rel 0, which this override never reads.
 * Results are combined with the model's current superposition factors.
 */
using System;
using Quadaria.Geometry;
using Quadaria.Elements;
using priletix;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsPrincipalResultantsVectors : ShellsPrincipalSigEpsVectors
  {
    public ShellsPrincipalResultantsVectors(
      Quadaria.Models.Model model,
      int layer_ind,
      SurfaceResultTag tag
    ) : base(model, layer_ind, tag, 0)
    {}

    public override void VisitShell(ModelShell shell) {
      if (!shell.is_visible || !shell.is_active) return;
      ShellMesh shellm = model.febmodel.triMesh(shell.fe_id);

      VectSurface3DResultants ress = shellm.elementResultants(model.febmodel, model.superimpFacsStates);

      for(int im = 0; im < shellm.numberOfElems(); im++) {
        CooSys mesh_cs_local;
        Point3 element_origin;
        shell.dispLocalCoordinateSystem(shellm.elem(im), out mesh_cs_local, out element_origin, model);

        Vec3d directions;
        double scale;
        // nRes selects principal N and mRes selects principal M; every other tag falls back to V.
        switch(_res_tag) {
        case SurfaceResultTag.nRes:
          directions = ress[im].N().princ();
          scale = 
            UnitsConversionFactories.Conv().kN_m().toUnit(1);
          break;
        case SurfaceResultTag.mRes:
          directions = ress[im].M().princ();
          scale = 
            UnitsConversionFactories.Conv().kN().toUnit(1);
          break;
        default:
          directions = ress[im].V();
          scale = 
            UnitsConversionFactories.Conv().kN_m().toUnit(1);
          break;
        }
        // The third component goes in as the rotation vector, and axes 0 and 1 of the rotated
        // system carry the two values.
        Vec3d zVec = new Vec3d(0, 0, directions.z());
        CooSys et = mesh_cs_local.rotated(
          zVec
        );
        double val1 = directions.x() * scale;
        Vector3 vec1 = new Vector3(et.axis(0).x(), et.axis(0).y(), et.axis(0).z()) * val1;
        double val2 = directions.y() * scale;
        Vector3 vec2 = new Vector3(et.axis(1).x(), et.axis(1).y(), et.axis(1).z()) * val2;

        Vector3 dispShell = shell.meanDisp(shellm.elem(im), model);
        // flip vecs for disp (if necessary)
        if ((dispShell * vec1) < 0) vec1.Reverse();
        if ((dispShell * vec2) < 0) vec2.Reverse();

        _origin.Add(element_origin);
        _vec1.Add(vec1);
        _vec2.Add(vec2);
        _val1.Add(val1);
        _val2.Add(val2);
      }
    }
  }
}
