namespace Quadaria.Algorithms
{
    #region Documentation

    /// <summary>
    /// Generate the documentation from the source code comments using <a href="http://www.codeplex.com/Sandcastle">Sandcastle</a>.
    /// </summary>
    #endregion
    internal class NamespaceDoc
    {
    }
}
