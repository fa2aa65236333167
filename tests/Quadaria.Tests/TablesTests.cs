/*
 * Checks that the toolkit reads material and cross-section tables from CSV files placed beside the
 * test assembly. The tests cover the kind, name, stiffness and colour of each row, and the info
 * text produced when a listed property disagrees with the section's dimensions.
 */
using System;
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

            // Rows come back in file order.
            Assert.Equal(new[] { "S235", "S355", "GL24h" }, materials.Select(m => m.name).ToArray());
            Assert.IsType<FemMaterial_Isotrop>(materials[0]);
            Assert.IsType<FemMaterial_Isotrop>(materials[1]);
            Assert.IsType<FemMaterial_Orthotropic>(materials[2]);
            // The 1e4 factor is the kN/cm2 to kN/m2 conversion.
            Assert.Equal(21000.0 * 1e4, materials[0].E(), 6);
            Assert.True(materials[2].E(0) > materials[2].E(1));
        }

        [Fact]
        public void ReadMaterialTable_RowWithoutColourGetsTheDefault()
        {
            var materials = new Toolkit().Material.ReadMaterialTable(TestData.Path("materials.csv"));

            // Colours are compared by ToArgb because Color equality also compares the colour's
            // name.
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), materials[0].color.Value.ToArgb());
            Assert.NotEqual(System.Drawing.Color.Blue.ToArgb(), materials[1].color.Value.ToArgb());
        }

        [Fact]
        public void ReadCrossSectionTable_BuildsOneSectionPerRow()
        {
            string info;
            var table = new Toolkit().CroSec.ReadCrossSectionTable(TestData.Path("crosecs.csv"), out info);

            // An empty info string means no row deviated.
            Assert.Equal("", info);
            Assert.Equal(new[] { "HEA100", "IPE200", "RO114.3/4", "SHS100/50/4" }, table.crosecs.Select(c => c.name).ToArray());
            Assert.IsType<CroSec_I>(table.crosecs[0]);
            Assert.IsType<CroSec_Circle>(table.crosecs[2]);
            Assert.IsType<CroSec_Box>(table.crosecs[3]);
            // 21.236 cm2 is stored as 21.236e-4 m2.
            Assert.Equal(21.236e-4, ((CroSec_Beam)table.crosecs[0]).A, 6);
        }

        [Fact]
        public void ReadCrossSectionTable_ReportsAPropertyThatDeviatesFromTheDimensions()
        {
            string info;
            var table = new Toolkit().CroSec.ReadCrossSectionTable(TestData.Path("crosecs_deviating.csv"), out info);

            // A deviating row still yields its section; the deviation goes into info with the
            // section and property names.
            Assert.Single(table.crosecs);
            Assert.Contains("'HEA100': property 'A'", info);
        }

        [Fact]
        public void ReadCrossSectionTable_RowWithoutPropertiesKeepsBothCalculatedModuli()
        {
            string info;
            var cs = (CroSec_Beam)new Toolkit().CroSec.ReadCrossSectionTable(TestData.Path("crosecs_dims.csv"), out info).crosecs.Single();

            // cm: upper flange 30 x 2, web 1 x 37, lower flange 15 x 1; zs from the outer face of the upper flange
            double zs = (60 * 1 + 37 * 20.5 + 15 * 39.5) / 112.0;
            // Each rectangle contributes its own b h^3 / 12 (30 * 2^3 = 240, 37^3 and 15 * 1^3)
            // plus area times the squared distance to zs ≈ 1411 / 112 ≈ 12.60 cm.
            double I = (30 * 8 + 37 * 37 * 37 + 15) / 12.0 + 60 * Math.Pow(1 - zs, 2) + 37 * Math.Pow(20.5 - zs, 2) + 15 * Math.Pow(39.5 - zs, 2);
            // The upper modulus uses zs and is positive; the lower modulus uses 40 - zs and is
            // negative. The factor 1e-6 turns cm3 into m3.
            Assert.Equal(I / zs * 1e-6, cs.Wely_z_pos, 9);
            Assert.Equal(-I / (40 - zs) * 1e-6, cs.Wely_z_neg, 9);
        }
    }
}
