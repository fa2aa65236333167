namespace Quadaria.CrossSections
{
  /// <summary>
  /// Visitor for cross sections: CroSec.accept(visitor) calls the Visit method for the cross
  /// section's type. The base methods do nothing, so subclasses override only the types they
  /// handle.
  /// </summary>
  public abstract class CroSecVisitor
  {
    public virtual void VisitCroSecBeam(CroSec_Beam crosec) { }
    public virtual void VisitCroSecShell(CroSec_Shell crosec) { }
    public virtual void VisitCroSecSpring(CroSec_Spring crosec) { }
  }
}
