namespace Quadaria.Exporters
{
        /// <summary>
        /// Holds no code; it only carries namespace documentation for Quadaria.Exporters.
        /// </summary>
        internal class NamespaceDoc
        {
        }
}
