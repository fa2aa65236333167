using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities.UIWidgets;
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
    /// Jobs the other test files leave out: the varying shell units of Cross Section, the shell unit
    /// of Modify Cross Section, the toolkit's OrientateBeam by element id and the menu state of an
    /// extendable component through Write/Read. Shell sections go into a strip of two 1 m squares
    /// in a row (x = 0..2, y = 0..1, faces 0 and 1 in the first square, 2 and 3 in the second), held
    /// at x = 0 and pulled along x by 30 kN; the stretch of each square is 30 / (E h).
    /// </summary>
    public class MoreJobTests
    {
        static readonly Toolkit K = new Toolkit();
        const double E = 2.1e8, Ec = 3000e4, F = 30;

        /// <summary>Isotropic material with Poisson's ratio 0 (G = E/2), E in kN/cm2.</summary>
        static FemMaterial NoPoisson(double E_kN_cm2) =>
            new FemMaterial_Isotrop("Test", "NoPoisson", E_kN_cm2 * 1e4, E_kN_cm2 * 0.5e4, E_kN_cm2 * 0.5e4, 0, 1, 0, null);

        static Model Analyze(List<BuilderElement> elems, List<Support> supports, List<Load> loads, List<CroSec> crosecs = null)
        {
            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, loads, out info, out mass, out cog, out msg, out runtimeWarning, crosecs: crosecs);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        static Vector3 Displacement(Model model, double x, double y)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            return trans[model.nodes.FindIndex(n => n.pos.X == x && n.pos.Y == y)];
        }

        /// <summary>Extension of the strip of two squares with the shell section.</summary>
        static double Stretch(CroSec shell, List<CroSec> crosecs = null)
        {
            var mesh = new Mesh3();
            for (int j = 0; j <= 1; ++j)
                for (int i = 0; i <= 2; ++i)
                    mesh.AddVertex(new Point3(i, j, 0));
            for (int i = 0; i < 2; ++i)
            {
                mesh.AddFace(i, i + 1, i + 4);
                mesh.AddFace(i, i + 4, i + 3);
            }
            List<Point3> nodes;
            var elems = K.Part.MeshToShell(new List<Mesh3> { mesh }, new List<string> { "S" }, new List<CroSec> { shell },
                new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            var supports = mesh.Vertices.Select(v => K.Support.Support(v, new List<bool> { v.X == 0, v.X == 0 && v.Y == 0, true, false, false, false })).ToList();
            var loads = mesh.Vertices.Where(v => v.X == 2).Select(v => (Load)K.Load.PointLoad(v, new Vector3(F / 2, 0, 0))).ToList();
            return Displacement(Analyze(elems, supports, loads, crosecs), 2, 0).X;
        }

        static T Unit<T>(T component, string unit) where T : GH_SwitcherComponent
        {
            component.SwitchUnit(unit);
            return component;
        }

        /// <summary>Inputs with the given values from position 'first' on, nothing before.</summary>
        static object[] From(int first, params object[] values) => new object[first].Concat(values).ToArray();

        static List<GH_FemMaterial> Materials(double E_kN_cm2) => new List<GH_FemMaterial> { new GH_FemMaterial(NoPoisson(E_kN_cm2)) };

        [Fact]
        public void CrossSection_ShellVarUnit_GivesEachFaceItsHeight()
        {
            // 2 cm for faces 0 and 1; the last height, 4 cm, for the rest
            var cs = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec(), "Shell - Var"),
                From(4, Materials(3000), new List<double> { 2, 2, 4 })), 0);

            Assert.Equal(F / Ec * (1 / 0.02 + 1 / 0.04), Stretch(cs), 9);
        }

        [Fact]
        public void CrossSection_ShellRCStandardVarUnit_GivesEachFaceItsHeightAndTheReinforcement()
        {
            // 1 cm2/m in the first and the fourth layer, both along the local x-axis
            var cs = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec(), "Shell RC Standard - Variable"),
                From(4, Materials(3000), new List<double> { 2, 2, 4 }, Materials(21000), new List<double> { 1, 0, 0, 1 })), 0);

            double As = 2e-4, Es = 21000e4;
            Assert.Equal(F * (1 / (Ec * 0.02 + Es * As) + 1 / (Ec * 0.04 + Es * As)), Stretch(cs), 9);
        }

        [Fact]
        public void ModifyCrossSection_ShellUnitSetsTheHeight()
        {
            var modified = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec_Modify(), "Shell"),
                new GH_CrossSection(K.CroSec.ShellConst(2, 0, NoPoisson(3000))), null, null, null, null, null, new List<double> { 4 }), 0);

            Assert.Equal(2 * F / (Ec * 0.04), Stretch(modified), 9);
        }

        [Fact]
        public void ModifyCrossSection_ShellUnitWithoutASection_ModifiesTheModelsShellsAtAssembly()
        {
            var modifier = GhHost.Out<CroSec>(GhHost.Solve(Unit(new Component_CroSec_Modify(), "Shell"),
                null, null, null, null, null, null, new List<double> { 4 }), 0);

            Assert.Equal(2 * F / (Ec * 0.04), Stretch(K.CroSec.ShellConst(2, 0, NoPoisson(3000)), new List<CroSec> { modifier }), 9);
        }

        [Fact]
        public void Toolkit_OrientateBeamById_TurnsTheBeamOfTheModel()
        {
            var box = K.CroSec.Box(20, 10, 10, 0.5, 0.5, 0.5, 0);
            List<Point3> nodes;
            var elems = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(5, 0, 0)) }, new List<string> { "B" },
                new List<CroSec> { box }, new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            elems.Add(K.Part.OrientateBeam("B", zOri: new Vector3(0, 1, 0)));

            var model = Analyze(elems, new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(new Point3(5, 0, 0), new Vector3(0, 0, -10)) });

            Assert.Equal(1, Displacement(model, 5, 0).Z / (-10 * 125 / (3 * E * box.Izz)), 6);
        }

        [Fact]
        public void ExtendableComponent_MenuStateSurvivesWriteAndRead()
        {
            var pattern = new List<bool> { false, true, true, false, true, false };
            var support = new Component_Support();
            support.FindControl<MenuRadioButtonGroup>("radiogrp_conditions").SetPattern(pattern);
            var archive = new GH_Chunk("Component");
            support.Write(archive);
            var read = new Component_Support();
            read.Read(archive);

            var supp = GhHost.Out<Support>(GhHost.Solve(read, new Rhino.Geometry.Point3d(1, 0, 0)), 0);
            Assert.Equal(pattern, supp.Condition);
        }
    }
}
