/*
 * Holds no code; the class serves as a placeholder for the namespace.
 */
namespace Quadaria.Exporters.Deprecated
{
	internal class NamespaceDoc
	{
		public NamespaceDoc ()
		{
		}
	}
}
