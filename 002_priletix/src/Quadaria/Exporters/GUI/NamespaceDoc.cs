namespace Quadaria.Exporters.GUI
{
    /// <summary>
    /// Holds no code; it only carries namespace documentation for Quadaria.Exporters.GUI.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
