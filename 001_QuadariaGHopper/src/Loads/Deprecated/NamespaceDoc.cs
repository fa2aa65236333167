/*
 * Empty internal class in the namespace of these load components, with only a default constructor.
 */
namespace Quadaria.GHopper.Loads.Deprecated
{
    using Grasshopper.Kernel;
    #region Nested types

    internal class NamespaceDoc
    {
        #region Constructors and destructors

        public NamespaceDoc()
        {
        }

        #endregion
    }

    #endregion
}
