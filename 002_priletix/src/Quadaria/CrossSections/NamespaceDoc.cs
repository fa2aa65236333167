using Quadaria.Utilities;

namespace Quadaria.CrossSections {
    /// <summary>
    /// The Namespace Quadaria.CrossSections contains classes that
    /// manage Quadaria's cross sections.
    /// </summary>
    class NamespaceDoc {
    }
}
