using System.Linq;
using Quadaria.CrossSections;
using Quadaria.Materials;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    public class TablesTests
    {
        [Fact]
        public void ReadMaterialTable_ReadsIsotropicAndOrthotropicRows()
        {
            var materials = new Toolkit().Material.ReadMaterialTable(TestData.Path("materials.csv"));

            Assert.Equal(new[] { "S235", "S355", "GL24h" }, materials.Select(m => m.name).ToArray());
            Assert.IsType<FemMaterial_Isotrop>(materials[0]);
            Assert.IsType<FemMaterial_Isotrop>(materials[1]);
            Assert.IsType<FemMaterial_Orthotropic>(materials[2]);
            Assert.Equal(21000.0 * 1e4, materials[0].E(), 6);
            Assert.True(materials[2].E(0) > materials[2].E(1));
        }

        [Fact]
        public void ReadMaterialTable_RowWithoutColourGetsTheDefault()
        {
            var materials = new Toolkit().Material.ReadMaterialTable(TestData.Path("materials.csv"));

            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), materials[0].color.Value.ToArgb());
            Assert.NotEqual(System.Drawing.Color.Blue.ToArgb(), materials[1].color.Value.ToArgb());
        }

        [Fact]
        public void ReadCrossSectionTable_BuildsOneSectionPerRow()
        {
            string info;
            var table = new Toolkit().CroSec.ReadCrossSectionTable(TestData.Path("crosecs.csv"), out info);

            Assert.Equal("", info);
            Assert.Equal(new[] { "HEA100", "IPE200", "RO114.3/4", "SHS100/50/4" }, table.crosecs.Select(c => c.name).ToArray());
            Assert.IsType<CroSec_I>(table.crosecs[0]);
            Assert.IsType<CroSec_Circle>(table.crosecs[2]);
            Assert.IsType<CroSec_Box>(table.crosecs[3]);
            Assert.Equal(21.236e-4, ((CroSec_Beam)table.crosecs[0]).A, 6);
        }

        [Fact]
        public void ReadCrossSectionTable_ReportsAPropertyThatDeviatesFromTheDimensions()
        {
            string info;
            var table = new Toolkit().CroSec.ReadCrossSectionTable(TestData.Path("crosecs_deviating.csv"), out info);

            Assert.Single(table.crosecs);
            Assert.Contains("'HEA100': property 'A'", info);
        }
    }
}
