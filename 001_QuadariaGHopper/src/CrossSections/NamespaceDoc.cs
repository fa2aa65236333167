namespace Quadaria.GHopper.CrossSections
{
    /// <summary>
    /// The cross sections assembly...
    /// </summary>
    class NamespaceDoc
    {
    }
}
