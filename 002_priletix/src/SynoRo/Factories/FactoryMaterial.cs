/*
 * Reads a material table from a file by delegating to FemMaterial.readMaterialTable.
 */
using System.Collections.Generic;
using Quadaria.Materials;


namespace SynoRo.Factories
{
	public class FactoryMaterial
	{
		public List<FemMaterial> ReadMaterialTable(string path)
		{
			return FemMaterial.readMaterialTable(path);
		}
	}
}
