/*
 * Holds an empty class in the deprecated materials namespace.
 */
namespace Quadaria.GHopper.Materials.Deprecated {
  class NamespaceDoc {
  }
}
