/*
 * Checks cross sections, materials, element modifiers and joints, each made by a plug-in component
 * (driven through GhHost.Solve with inputs by position) or straight from the shared Toolkit K, by
 * analysing a model and comparing one displacement with a closed form. Beams lays elements along
 * X, Solve assembles and analyses them, and Displacement reads one node's translation from load
 * case 0. Analyze builds a cantilever (or a beam with extra fixed ends) loaded by 10 kN downwards,
 * and Stretch a 2 m by 1 m shell strip pulled by 30 kN. Most asserts demand a ratio of 1 between
 * the analysed and the expected value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.CrossSections.Deprecated;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    /// <summary>
    /// Cross sections, materials, element modifiers and joints made by the plug-in's components or the
    /// toolkit, analysed as a 5 m cantilever (or a stretched shell strip) against closed-form results.
    /// </summary>
    public class CrossSectionTests
    {
        static readonly Toolkit K = new Toolkit();
        /// <summary>
        /// E is 21000 kN/cm2 scaled by 1e4, the same scaling NoPoisson uses, and cm4 turns table
        /// moments in cm^4 into m^4; for I = 1522.417 cm4, EI = 3197.08 and Tip gives -1250 /
        /// 9591.23 = -0.1303.
        /// </summary>
        const double E = 2.1e8, cm4 = 1e-8;

        /// <summary>Tip deflection of the cantilever under 10 kN downwards.</summary>
        static double Tip(double EI) => -10 * 125 / (3 * EI);

        /// <summary>
        /// A null cs passes no section list, so the tests built on Beams(null) compare against
        /// CroSec_Default's beam or against a modifier.
        /// </summary>
        static List<BuilderElement> Beams(CroSec cs, params (string id, double from, double to)[] lines)
        {
            List<Point3> nodes;
            // The default single element "B" is 5 m long, the length Tip assumes.
            if (lines.Length == 0) lines = new[] { ("B", 0.0, 5.0) };
            // Each tuple becomes a Line3 on the X axis with its id; the result is cast to
            // BuilderElement so callers can append modifiers to the same list.
            return K.Part.LineToBeam(lines.Select(l => new Line3(new Point3(l.from, 0, 0), new Point3(l.to, 0, 0))).ToList(),
                lines.Select(l => l.id).ToList(), cs == null ? null : new List<CroSec> { cs }, new MessageLogger(), out nodes)
                .Cast<BuilderElement>().ToList();
        }

        static Model Solve(List<BuilderElement> elems, List<Support> supports, List<Load> loads,
                           List<Joint> joints = null, List<CroSec> crosecs = null, List<FemMaterial> materials = null)
        {
            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            // The cross sections and materials passed last reach the assembly, which is how
            // modifier sections and material overrides take effect.
            Model model = K.Model.AssembleModel(elems, supports, loads, out info, out mass, out cog, out msg, out runtimeWarning,
                joints, null, null, 0.005, crosecs, materials);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        static Vector3 Displacement(Model model, Func<Point3, bool> at)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            // Indexes trans by the node's position in model.nodes; if no node matches, FindIndex
            // gives -1 and the lookup throws.
            return trans[model.nodes.FindIndex(n => at(n.pos))];
        }

        /// <summary>
        /// Z-displacement at x = load_at of the elements along X, fixed at x = 0 and at fixed_at, under 10 kN
        /// downwards there.
        /// </summary>
        static double Analyze(List<BuilderElement> elems, List<CroSec> crosecs = null, List<FemMaterial> materials = null,
                              List<Joint> joints = null, double load_at = 5, params double[] fixed_at)
        {
            // Position 0 is always added, so with no fixed_at the model is a cantilever; each
            // support is fully fixed.
            var supports = fixed_at.Concat(new[] { 0.0 }).Select(x => K.Support.Support(new Point3(x, 0, 0), K.Support.SupportFixedConditions)).ToList();
            var loads = new List<Load> { K.Load.PointLoad(new Point3(load_at, 0, 0), new Vector3(0, 0, -10)) };
            // The node is matched within 1e-9 of load_at, and its Z displacement is returned,
            // negative like Tip.
            return Displacement(Solve(elems, supports, loads, joints, crosecs, materials), p => Math.Abs(p.X - load_at) < 1e-9).Z;
        }

        /// <summary>
        /// Extension at the loaded end of a shell strip 2 m long and 1 m wide, held at x = 0 and pulled by 30 kN.
        /// </summary>
        static double Stretch(CroSec shell)
        {
            // The vertex at column i (x = 0.5 i, 0 to 2 m) and row j (y = 0.5 j, 0 to 1 m) gets
            // index 5 j + i.
            var mesh = new Mesh3();
            for (int j = 0; j <= 2; ++j)
                for (int i = 0; i <= 4; ++i)
                    mesh.AddVertex(new Point3(0.5 * i, 0.5 * j, 0));
            // Each of the 4 by 2 cells is split into two triangles.
            for (int j = 0; j < 2; ++j)
                for (int i = 0; i < 4; ++i)
                {
                    // For i = j = 0 the faces are (0, 1, 6) and (0, 6, 5), that is
                    // (0,0)-(0.5,0)-(0.5,0.5) and (0,0)-(0.5,0.5)-(0,0.5), both counter-clockwise
                    // seen from +Z.
                    mesh.AddFace(5 * j + i, 5 * j + i + 1, 5 * j + i + 6);
                    mesh.AddFace(5 * j + i, 5 * j + i + 6, 5 * j + i + 5);
                }
            List<Point3> nodes;
            var elems = K.Part.MeshToShell(new List<Mesh3> { mesh }, new List<string> { "S" }, new List<CroSec> { shell },
                new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            // The first flag is true along the x = 0 edge, the second only at the corner (0, 0),
            // the third at every vertex; the last three stay false.
            var supports = mesh.Vertices.Select(v => K.Support.Support(v, new List<bool> { v.X == 0, v.X == 0 && v.Y == 0, true, false, false, false })).ToList();
            // The edge nodes at y = 0 and y = 1 get 7.5 kN and the middle node 15 kN, their shares
            // of 30 kN spread evenly over the 1 m edge.
            var loads = mesh.Vertices.Where(v => v.X == 2).Select(v => (Load)K.Load.PointLoad(v, new Vector3(v.Y == 0.5 ? 15 : 7.5, 0, 0))).ToList();
            // The middle node of the loaded edge is read; with E = 3000e4 and a 0.02 m height the
            // expected extension is 30 * 2 / 600000 = 1e-4 m.
            return Displacement(Solve(elems, supports, loads), p => p.X == 2 && p.Y == 0.5).X;
        }

        /// <summary>Isotropic material with Poisson's ratio 0 (G = E/2), E in kN/cm2.</summary>
        static FemMaterial NoPoisson(double E_kN_cm2) => new FemMaterial_Isotrop("Test", "NoPoisson", E_kN_cm2 * 1e4, E_kN_cm2 * 0.5e4, E_kN_cm2 * 0.5e4, 0, 1, 0, null);

        /// <summary>
        /// Returns the component after switching its unit, so the call nests inside GhHost.Solve.
        /// </summary>
        static T Unit<T>(T component, string unit) where T : GH_SwitcherComponent
        {
            component.SwitchUnit(unit);
            return component;
        }

        /// <summary>Inputs with the given values from position 'first' on, nothing before.</summary>
        static object[] From(int first, params object[] values) => new object[first].Concat(values).ToArray();

        /// <summary>
        /// The output is found by nickname; the first value is taken as a double.
        /// </summary>
        static double OutNumber(GH_Component component, string nickname)
            => (double)GhHost.Out(component, component.Params.Output.FindIndex(p => p.NickName == nickname)).First();

        [Theory]
        [InlineData("I", 2049.667, 20.0, 10.0, 10.0, 1.0, 1.0, 0.5, 0.0)]
        [InlineData("I", 2631.966, 20.0, 10.0, 10.0, 2.0, 1.0, 0.5, 1.0)]
        [InlineData("Box", 1522.417, 20.0, 10.0, 10.0, 0.5, 0.5, 0.5, 0.0)]
        [InlineData("Box", 3285.083, 20.0, 10.0, 10.0, 2.0, 1.0, 1.0, 0.0)]
        [InlineData("Circular Hollow", 2701.039, 20.0, 1.0)]
        [InlineData("Trapezoid", 6666.667, 20.0, 10.0, 10.0)]
        public void CrossSection_BeamUnits_GiveTheCantileverTheStiffnessOfTheirDimensions(string unit, double I, params object[] dims)
        {
            // From(6, dims) leaves inputs 0 to 5 null, which GhHost.Solve skips, and puts the
            // dimensions from input 6 on.
            var cs = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec(), unit), From(6, dims)), 0);

            // Precision 3 rounds both sides to three decimals before comparing.
            Assert.Equal(1, Analyze(Beams(cs)) / Tip(E * I * cm4), 3);
        }

        [Fact]
        public void CrossSection_SpringUnit_GivesItsStiffness()
        {
            var cs = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec(), "Spring"),
                From(4, new GH_Vector(new Rhino.Geometry.Vector3d(1000, 2000, 3000)), new GH_Vector(new Rhino.Geometry.Vector3d(10, 10, 10)))), 0);

            // The expected tip value is the force over the third component of the first vector,
            // -10 / 3000.
            Assert.Equal(-10 / 3000.0, Analyze(Beams(cs)), 9);
        }

        [Theory]
        [InlineData("Shell - Const")]
        [InlineData("Shell RC Standard - Const.")]
        public void CrossSection_ShellUnits_GiveTheStripTheirHeight(string unit)
        {
            // The height 2.0 enters the expected value as 0.02 m.
            var cs = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec(), unit), From(4, new GH_FemMaterial(NoPoisson(3000)), 2.0)), 0);

            Assert.Equal(30 * 2 / (3000e4 * 0.02), Stretch(cs), 9);
        }

        [Fact]
        public void Toolkit_BoxAndCircularHollow_GiveTheCantileverTheirStiffness()
        {
            // Same dimensions and moments as the component rows above, so the toolkit and the
            // component must agree.
            Assert.Equal(1, Analyze(Beams(K.CroSec.Box(20, 10, 10, 0.5, 0.5, 0.5, 0))) / Tip(E * 1522.417 * cm4), 3);
            Assert.Equal(1, Analyze(Beams(K.CroSec.CircularHollow(20, 1))) / Tip(E * 2701.039 * cm4), 3);
        }

        [Fact]
        public void Toolkit_ShellConst_GivesTheStripItsHeight()
        {
            Assert.Equal(30 * 2 / (3000e4 * 0.02), Stretch(K.CroSec.ShellConst(2, 0, NoPoisson(3000))), 9);
        }

        [Fact]
        public void Toolkit_ReinforcedConcreteStandardShellConst_AddsTheReinforcementInX()
        {
            var cs = K.CroSec.ReinforcedConcreteStandardShellConst(2, 0, new List<double> { 0.01, 0, 0, 0.01 }, null, 0, NoPoisson(3000), NoPoisson(21000));

            // The expected axial stiffness is 600000 + 42000 = 642000, giving 60 / 642000, about
            // 9.35e-5 m.
            Assert.Equal(30 * 2 / (3000e4 * 0.02 + 21000e4 * 0.0002), Stretch(cs), 9);
        }

        [Fact]
        public void ModifyCrossSection_BeamModifierChangesTheStiffnessInTheModel()
        {
            // Only input 12 is set; the modifier reaches the model through the crosecs list, since
            // the beam itself has no section.
            var modifier = GhHost.Out<CroSec>(GhHost.Solve(new Component_CroSec_Modify(), From(12, 2000.0)), 0);

            Assert.Equal(1, Analyze(Beams(null), new List<CroSec> { modifier }) / Tip(E * 2000 * cm4), 6);
        }

        [Fact]
        public void DisassembleCrossSection_GivesTheProperties()
        {
            var box = K.CroSec.Box(20, 10, 10, 0.5, 0.5, 0.5, 0, name: "Box");
            var disassemble = GhHost.Solve(new Component_CroSec_Disassemble(), new GH_CrossSection(box));

            Assert.Equal("Box", GhHost.Out<string>(disassemble, 2));
            Assert.Equal(1522.417, OutNumber(disassemble, "Iyy"), 2);
            // the older component gives each side's resistance moment under its own label
            var older = GhHost.Solve(new Component_CroSec_Disassemble_1_OBSOLETE(), new GH_CrossSection(box));
            Assert.Equal(OutNumber(disassemble, "Welz+"), OutNumber(older, "Welz+"), 6);
            Assert.Equal(OutNumber(disassemble, "Welz-"), OutNumber(older, "Welz-"), 6);
        }

        [Fact]
        public void EccentricityOnCrossSection_IsSetInCm()
        {
            var cs = GhHost.Out<CroSec>(GhHost.Solve(new Component_CroSec_Eccent(), new GH_CrossSection(K.CroSec.Box()),
                new GH_Vector(new Rhino.Geometry.Vector3d(0, 0, 5))), 0);

            // 5 given at input 1 is stored as 0.05, one hundredth of it.
            Assert.Equal(0.05, cs.ecce_loc.Z, 9);
        }

        [Fact]
        public void CrossSectionSelector_TakesTheSectionFromTheShippedTable()
        {
            var cs = GhHost.Out<CroSec>(GhHost.Solve(new Component_CroSec_Select(), null, "IPE200"), 0);

            Assert.Equal(1, Analyze(Beams(cs)) / Tip(E * 1943.168 * cm4), 3);
        }

        [Fact]
        public void CrossSectionRangeSelector_KeepsTheSectionsOfTheShippedTableUpToTheMaximumHeight()
        {
            // Input 1 is the maximum height; only two sections of the table stay within 11.
            var selection = GhHost.Out(GhHost.Solve(new Component_CroSec_SelectRange(), null, 11.0), 0).Cast<CroSec>();

            Assert.Equal(new[] { "HEA100", "SHS100/4" }, selection.Select(c => c.name).ToArray());
        }

        [Fact]
        public void CrossSectionRangeSelector_KeepsTheChosenShapeWhenTheCountryReordersTheShapes()
        {
            // Two shapes in two countries, with the DE entries listed first.
            var sections = new List<GH_CrossSection> {
                new GH_CrossSection(K.CroSec.CircularHollow(20, 1, null, "RO", "DE-O", "DE")),
                new GH_CrossSection(K.CroSec.Box(20, 10, 10, 1, 1, 1, 0, -1, null, "B", "DE-Box", "DE")),
                new GH_CrossSection(K.CroSec.Box(20, 10, 10, 1, 1, 1, 0, -1, null, "B", "US-Box", "US")),
                new GH_CrossSection(K.CroSec.CircularHollow(20, 1, null, "RO", "US-O", "US")) };
            // Solved once before selecting so the dropdowns hold the shapes and countries of these
            // sections.
            var range = GhHost.Solve(new Component_CroSec_SelectRange(), sections);
            range.FindControl<MenuDropDown>("dropdown_shape").Select(K.CroSec.Box().shape());
            range.FindControl<MenuDropDown>("dropdown_country").Select("US");
            // Kept to show that the second solve leaves the expiry count unchanged.
            int expired = range.ExpireCount;

            var selection = GhHost.Out(GhHost.Solve(range, sections), 0).Cast<CroSec>();

            Assert.Equal(new[] { "US-Box" }, selection.Select(c => c.name).ToArray());
            Assert.Equal(expired, range.ExpireCount);
        }

        [Fact]
        public void CrossSectionMatcher_FindsTheLightestStrongerSectionOfTheShippedTable()
        {
            var cs = GhHost.Out<CroSec>(GhHost.Solve(new Component_CroSec_Match(), null,
                new GH_CrossSection(new CroSec_I("", "", "", null, null, 15, 8, 8, 0.7, 0.7, 0.5))), 0);

            Assert.Equal("IPE200", cs.name);
        }

        [Fact]
        public void CrossSectionTable_WrittenRowsReadBack()
        {
            var sections = GhHost.Out(GhHost.Solve(new Component_CroSec_Select(), null, "&IPE"), 0).Select(c => new GH_CrossSection((CroSec)c)).ToList();
            // A Guid in the name keeps concurrent runs from sharing the file.
            string path = Path.Combine(Path.GetTempPath(), "crosec_table_" + Guid.NewGuid() + ".csv");
            File.WriteAllLines(path, GhHost.Out(GhHost.Solve(new Component_CroSec_TableWrite(), sections), 0).Cast<string>());

            var read = GhHost.Out(GhHost.Solve(new Component_CroSec_TableRead(), path), 0).Cast<CroSec_Beam>().ToList();
            // Deleted before the asserts so a failing assert leaves no file behind.
            File.Delete(path);
            Assert.Equal(new[] { "IPE200", "IPE300" }, read.Select(c => c.name).ToArray());
            // Both sides are compared in cm^4 rounded to three decimals.
            Assert.Equal(sections.Select(c => Math.Round(((CroSec_Beam)c.Value).Iyy / cm4, 3)), read.Select(c => Math.Round(c.Iyy / cm4, 3)));
        }

        [Theory]
        [InlineData("Isotrop", 7000.0, 2700.0, 2700.0)]
        [InlineData("Orthotropic", 7000.0, 3000.0, 2700.0)]
        public void MaterialProperties_Units_GiveTheCantileverTheirE(string unit, params object[] moduli)
        {
            // The moduli go in from input 4; the expected E is 7000 kN/cm2 times 1e4.
            var mat = GhHost.Out<FemMaterial>(GhHost.Solve(Unit(new Component_MaterialProps(), unit), From(4, moduli)), 0);

            // Beams(null) carries the default section, so its Iyy is used, already without the cm4
            // factor.
            var I = ((CroSec_Beam)CroSec_Default.Instance().beam).Iyy;
            Assert.Equal(1, Analyze(Beams(null), null, new List<FemMaterial> { mat }) / Tip(7000e4 * I), 6);
        }

        [Fact]
        public void MaterialSelection_TakesTheMaterialFromTheShippedTable()
        {
            var mat = GhHost.Out<FemMaterial>(GhHost.Solve(new Component_MaterialSelect(), null, "C30/37"), 0);

            var I = ((CroSec_Beam)CroSec_Default.Instance().beam).Iyy;
            // The expected E is 3300 kN/cm2 times 1e4.
            Assert.Equal(1, Analyze(Beams(null), null, new List<FemMaterial> { mat }) / Tip(3300e4 * I), 6);
        }

        [Fact]
        public void DisassembleMaterial_GivesTheProperties()
        {
            var disassemble = GhHost.Solve(new Component_Material_Disassemble(), new GH_FemMaterial(NoPoisson(3000)));

            Assert.Equal("NoPoisson", GhHost.Out<string>(disassemble, 3));
            Assert.Equal(3000, (double)GhHost.Out(disassemble, disassemble.Params.Output.FindIndex(p => p.NickName == "E1/2")).First(), 9);
        }

        [Fact]
        public void ReadMaterialTable_ReadsTheShippedTable()
        {
            var mats = GhHost.Out(GhHost.Solve(new Component_Material_TableRead()), 0).Cast<FemMaterial>().ToList();

            Assert.Equal(new[] { "S235", "S355", "C25/30", "C30/37", "GL24h" }, mats.Select(m => m.name).ToArray());
            Assert.IsType<FemMaterial_Orthotropic>(mats[4]);
        }

        [Fact]
        public void ModifyElement_BeamModifierGivesTheBeamItsCrossSection()
        {
            var cs = K.CroSec.Box(20, 10, 10, 0.5, 0.5, 0.5, 0);
            // The modifier targets "B", the id of Beams' default element, and carries the box
            // section at input 6.
            var modifier = GhHost.Out<BuilderElement>(GhHost.Solve(Unit(new Component_ModifyElem(), "Beam"), null, "B", null, null, null, null,
                new GH_CrossSection(cs)), 0);

            var elems = Beams(null);
            elems.Add(modifier);
            Assert.Equal(1, Analyze(elems) / Tip(E * 1522.417 * cm4), 3);

            // the modifier sets no buckling length, so the beam keeps its unset ones
            var beam = (ModelElementStraightLine)K.Model.AssembleModel(elems, new List<Support>(), new List<Load>(),
                out string info, out double mass, out Point3 cog, out string msg, out bool warning).elems[0];
            Assert.Equal(-1, beam.buckling_length(BuilderElementStraightLine.BucklingDir.bklY));
        }

        [Fact]
        public void OrientateElement_TurnsTheBeamAboutItsAxis()
        {
            var cs = K.CroSec.Box(20, 10, 10, 0.5, 0.5, 0.5, 0);
            // The turn of 90 is given at input 5.
            var beam = GhHost.Out<BuilderElement>(GhHost.Solve(Unit(new Component_OrientateElem(), "Beam"), new GH_Element(Beams(cs)[0]),
                null, null, null, null, 90.0), 0);

            // After the turn the expected stiffness uses Izz, taken straight from the section like
            // the default Iyy at 630.
            Assert.Equal(1, Analyze(new List<BuilderElement> { beam }) / Tip(E * cs.Izz), 3);
        }

        [Fact]
        public void JointAgent_HingesTheBeamWhereItMeetsTheOther()
        {
            var agent = GhHost.Out<Joint>(GhHost.Solve(new Component_JointAgent(), new List<string> { "L" }, new List<string> { "R" },
                null, null, null, null, new List<int> { 4, 5 }), 0);

            // Two 2 m elements meeting at x = 2.
            var elems = Beams(null, ("L", 0, 2), ("R", 2, 4));
            double EI = E * ((CroSec_Beam)CroSec_Default.Instance().beam).Iyy;
            // With the hinge at x = 2 and both ends fixed, two 2 m cantilevers of stiffness 3EI/8
            // each carry the load, so the deflection is -10 * 8 / (6 EI).
            Assert.Equal(1, Analyze(elems, null, null, new List<Joint> { agent }, 2, 4) / (-10 * 8 / (6 * EI)), 6);
        }

        [Fact]
        public void CrossSection_SelectedUnitSurvivesWriteAndRead()
        {
            var archive = new GH_Chunk("Component");
            // Writes a component whose unit is set to "Box"; the fresh component read from the
            // same chunk is solved with no inputs and must yield a box section.
            Unit(new Component_CroSec(), "Box").Write(archive);
            var read = new Component_CroSec();
            read.Read(archive);

            Assert.IsType<CroSec_Box>(GhHost.Out<CroSec>(GhHost.Solve(read), 0));
        }
    }
}
