namespace Quadaria.Loads
{
  /// <summary>
  /// Visitor with an argument: Load.Accept(v, arg) calls the Visit method for the load's type.
  /// Mesh_PointLoad and Mesh_UniformlyDistLoad are visited as PointLoad and UniformlyDistLoad.
  /// </summary>
  public interface ModelLoadVisitor<T>
  {
    void VisitGravityLoad(GravityLoad load, T arg);
    void VisitImperfectionLoad(Imperfection load, T arg);
    void VisitMeshLoad(MeshLoad load, T arg);
    void VisitPointLoad(PointLoad load, T arg);
    void VisitPointMassLoad(PointMass load, T arg);
    void VisitStrainLoad(StrainLoad load, T arg);
    void VisitTemperatureLoad(TemperatureLoad load, T arg);
    void VisitUniformDistLoad(UniformlyDistLoad load, T arg);
  }
}
