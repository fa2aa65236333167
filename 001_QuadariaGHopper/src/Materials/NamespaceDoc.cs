/*
 * Declares an empty internal class with only a default constructor.
 */
namespace Quadaria.GHopper.Materials
{
  internal class NamespaceDoc
  {
    public NamespaceDoc()
    {
    }
  }
}
