using System.Diagnostics.CodeAnalysis;

namespace Quadaria.GHopper.Supports.Deprecated
{
    /// <summary>
    /// Empty class to hide empty namespace from intellisense, tooltips, completions in Visual Studio.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class NamespaceDoc { }
}
