/*
 * Builds small structural models through the shared Toolkit: beams from lines, shells from a
 * triangulated strip, supports and point or distributed loads. Most tests assemble and analyse the
 * model with AnalyzeThI, then run a design or eigen job and compare its result with a value the
 * test computes from a closed-form formula. Utilisation is read by solving a Grasshopper component
 * through GhHost and taking its output 1. The BESO test assembles its model without analysing it
 * first, and the eigenvalue tests run their solvers on models that carry no loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Results.Deprecated;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Supports;
using Quadaria.Utilities;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    /// <summary>
    /// Design jobs (utilisation, cross-section and reinforcement optimisation, BESO of bars,
    /// natural vibrations, eigen and buckling modes) on small models, against hand-computed values.
    /// </summary>
    public class DesignTests
    {
        /// <summary>
        /// One Toolkit instance serves every test; its sub-facades (CroSec, Part, Support, Load,
        /// Model, Algorithms) build the models and run the jobs.
        /// </summary>
        static readonly Toolkit K = new Toolkit();

        static CroSec_Beam Section(string name)
        {
            // The table's info text is not checked. First throws when no section has the name, so
            // a missing name fails the test at this point rather than at an assertion.
            string info;
            return (CroSec_Beam)K.CroSec.ReadCrossSectionTable(TestData.Path("crosecs.csv"), out info).crosecs.First(c => c.name == name);
        }

        static List<BuilderElement> Beams(CroSec crosec, params (string id, Point3 a, Point3 b)[] lines)
        {
            // The lines, ids and section lists are all built from the same tuple array, so they
            // stay parallel and of equal length. The nodes output is not used.
            List<Point3> nodes;
            return K.Part.LineToBeam(lines.Select(l => new Line3(l.a, l.b)).ToList(), lines.Select(l => l.id).ToList(),
                lines.Select(l => crosec).ToList(), new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
        }

        /// <summary>A steel rectangle h high (local z) and b wide, in cm.</summary>
        static CroSec_Beam Rectangle(double h, double b) =>
            new CroSec_Trapezoid("Test", "Rectangle", "", null, Material_Default.Instance().steel, h, b, b);

        static Model Analyze(List<BuilderElement> elems, List<Support> supports, List<Load> loads)
        {
            // Only the analysed model is kept; the assembly report, mass, centre of gravity and
            // analysis warnings are discarded.
            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, loads, out info, out mass, out cog, out msg, out runtimeWarning);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        /// <summary>
        /// Output Util of a utilisation component solved for the model; unit inputs follow.
        /// </summary>
        static List<double> Utilization(GH_Component component, Model model, params object[] unitInputs)
        {
            // The first three inputs are the model and two nulls, which leave their inputs to
            // their defaults, so unit inputs begin at input index 3.
            GhHost.Solve(component, new object[] { model, null, null }.Concat(unitInputs).ToArray());
            // Error messages are joined into one string, so an empty string means the component
            // raised none.
            Assert.Equal("", GhHost.Messages(component, GH_RuntimeMessageLevel.Error));
            return GhHost.Out(component, 1).Cast<double>().ToList();
        }

        /// <summary>
        /// A strip of lx by ly in the XY-plane, nx quads long, each split into two triangles; as
        /// shells clamped at x = 0 and bent by the moment M about the Y-axis at x = lx.
        /// </summary>
        static Model BentStrip(CroSec crosec, double lx, double ly, int nx, double M)
        {
            // Vertices go in two rows: y = 0 takes indices 0..nx and y = ly takes nx+1..2nx+1.
            // With nx = 4, the rows are 0..4 and 5..9.
            var mesh = new Mesh3();
            for (int j = 0; j <= 1; ++j)
                for (int i = 0; i <= nx; ++i)
                    mesh.AddVertex(new Point3(lx * i / nx, ly * j, 0));
            for (int i = 0; i < nx; ++i)
            {
                // For i = 0 and nx = 4 this gives 0, 1, 6 (bottom-left, bottom-right, top-right).
                // The face after it gives 0, 6, 5, so the strip has 2nx triangles, 8 here.
                mesh.AddFace(i, i + 1, i + nx + 2);
                mesh.AddFace(i, i + nx + 2, i + nx + 1);
            }
            List<Point3> nodes;
            var elems = K.Part.MeshToShell(new List<Mesh3> { mesh }, new List<string> { "S" }, new List<CroSec> { crosec },
                new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            // The X == 0 test is exact because i = 0 gives lx * 0 / nx = 0. It selects the two
            // vertices at the clamped end.
            var supports = mesh.Vertices.Where(v => v.X == 0).Select(v => K.Support.Support(v, K.Support.SupportFixedConditions)).ToList();
            // Each of the two end vertices takes M/2 about Y with no force, so together they carry
            // M. With lx = 2 and nx = 4, the last column comes out as 2 * 4 / 4 = 2 exactly.
            var loads = mesh.Vertices.Where(v => v.X == lx).Select(v => (Load)K.Load.PointLoad(v, new Vector3(), new Vector3(0, M / 2, 0))).ToList();
            return Analyze(elems, supports, loads);
        }

        /// <summary>
        /// The material with G = E/2 (Poisson's ratio 0), so that a plate strip bends like a beam.
        /// </summary>
        static FemMaterial NoPoisson(FemMaterial m) =>
            new FemMaterial_Isotrop("Test", "NoPoisson", m.E(), m.E() / 2, m.E() / 2, m.gamma(), m.fy(0), 0, null);

        /// <summary>
        /// A support that holds the translations and the twist.
        /// </summary>
        static Support Pinned(Point3 p) =>
            K.Support.Support(p, new List<bool> { true, true, true, true, false, false });

        [Fact]
        public void SteelColumn_UtilisationIsCompressionOverFlexuralBucklingResistance()
        {
            // HEA100 comes from the test table, so its area, Izz, alpha_z and material are the
            // values checked against.
            CroSec_Beam hea = Section("HEA100");
            Point3 foot = new Point3(0, 0, 0), head = new Point3(0, 0, 3);
            // The foot is pinned and the head is held only in x and y, so the 100 kN downward load
            // runs through the column as pure compression.
            var model = Analyze(Beams(hea, ("C", foot, head)),
                new List<Support> { Pinned(foot), K.Support.Support(head, new List<bool> { true, true, false, false, false, false }) },
                new List<Load> { K.Load.PointLoad(head, new Vector3(0, 0, -100)) });

            // EN 1993-1-1 6.3.1: buckling about the weak axis, curve alpha_z, Lcr = 3 m
            double fy = hea.material.fy(0), NRk = hea.A * fy;
            // Lcr = 3 m, so Lcr^2 = 9 appears in the denominator; Izz is used because the weak
            // axis governs.
            double Ncr = Math.PI * Math.PI * hea.material.E(0) * hea.Izz / 9;
            double lambda = Math.Sqrt(NRk / Ncr);
            double phi = 0.5 * (1 + hea.alpha_z * (lambda - 0.2) + lambda * lambda);
            // chi is the reduction factor of the curve; phi and lambda follow EN 1993-1-1 6.3.1.2.
            double chi = 1 / (phi + Math.Sqrt(phi * phi - lambda * lambda));

            var component = new Component_ElementUtilization_GUI_1_OBSOLETE();  // the older unit
            // The expected utilisation is N_Ed / (chi * N_Rk) with no partial factor, and Single
            // requires exactly one value for the single element.
            Assert.Equal(100 / (chi * NRk), Utilization(component, model).Single(), 4);
            // Output 2 carries the normal-force share alone, which here equals the total
            // utilisation.
            Assert.Equal(100 / (chi * NRk), GhHost.Out<double>(component, 2), 4);  // Util-N
        }

        [Fact]
        public void BentBeam_ElasticAndPlasticUtilisationUseTheElasticAndPlasticModulus()
        {
            CroSec_Beam rhs = Section("SHS100/50/4");
            Point3 root = new Point3(0, 0, 0), tip = new Point3(2, 0, 0);
            var model = Analyze(Beams(rhs, ("B", root, tip)),
                new List<Support> { K.Support.Support(root, K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(tip, new Vector3(0, 0, -2)) });

            // A 2 kN tip load on a 2 m cantilever gives a root moment of M = 2 * 2 = 4.
            double M = 2 * 2, fy = rhs.material.fy(0);
            // The unit inputs are null, then true for elastic use (Wely_z_pos) or false for
            // plastic use (Wply); only the modulus changes between the two checks.
            Assert.Equal(M / (rhs.Wely_z_pos * fy), Utilization(new Component_Utilization(), model, null, true).Single(), 6);
            Assert.Equal(M / (rhs.Wply * fy), Utilization(new Component_Utilization(), model, null, false).Single(), 6);
        }

        [Fact]
        public void SimplySupportedIBeam_LateralTorsionalBucklingUtilisationDoesNotDependOnTheSplit()
        {
            var steel = Material_Default.Instance().steel;
            var ibeam = new CroSec_I("", "", "", null, steel, 30, 15, 15, 1.2, 1.2, 0.8);
            Point3 a = new Point3(0, 0, 0), mid = new Point3(3, 0, 0), b = new Point3(6, 0, 0);
            // util takes the maximum over the elements' utilisations, so one element and two
            // half-span elements can be compared on the same number. The load targets element id
            // "B" in global orientation.
            Func<List<BuilderElement>, double> util = elems => Utilization(new Component_Utilization(), Analyze(elems,
                new List<Support> { Pinned(a), Pinned(b) },
                new List<Load> { new UniformlyDistLoad("B", new Vector3(0, 0, -5), LoadOrientation.global, 0) })).Max();

            // EN 1993-1-1 6.3.2 over the whole span: Mcr with C1 = 1.12 of the parabolic diagram,
            // chi_LT,mod with kc = 0.94; without normal force (6.62) governs, kzy = 1 (Table B.2)
            double L = 6, M = 5 * L * L / 8, MRk = ibeam.Wely_z_pos * steel.fy(0);
            // Pz is the Euler load about the weak axis over the full span L.
            double Pz = Math.PI * Math.PI * steel.E(0) * ibeam.Izz / (L * L);
            // The relative slenderness is sqrt(MRk / Mcr), with Mcr = 1.12 Pz sqrt(Cw/Izz + G Ipp
            // / Pz).
            double lam = Math.Sqrt(MRk / (1.12 * Pz * Math.Sqrt(ibeam.Cw / ibeam.Izz + steel.G12() * ibeam.Ipp / Pz)));
            double phi = 0.5 * (1 + ibeam.alpha_lt * (lam - 0.4) + 0.75 * lam * lam);
            double chiLT = 1 / (phi + Math.Sqrt(phi * phi - 0.75 * lam * lam));
            double f = 1 - 0.5 * (1 - 0.94) * (1 - 2 * Math.Pow(lam - 0.8, 2));
            double expected = M / (chiLT / f * MRk);

            Assert.Equal(expected, util(Beams(ibeam, ("B", a, b))), 6);
            // The same expected value for the split beam shows that the check uses the whole span
            // between supports, not the element length.
            Assert.Equal(expected, util(Beams(ibeam, ("B", a, mid), ("B", mid, b))), 6);
        }

        [Fact]
        public void BentShell_UtilisationIsTheBendingStressOverTheYieldStress()
        {
            const double h = 0.02, b = 0.5, M = 1;
            var steel = NoPoisson(Material_Default.Instance().steel);
            // ShellConst takes its height in cm, so 100 * h gives 2 cm. The strip is 2 m long and
            // split into 4 quads, giving 8 triangles.
            var model = BentStrip(K.CroSec.ShellConst(100 * h, 0, steel), 2, b, 4, M);  // height in cm

            var component = new Component_Utilization();
            // Switching the component to its shell unit before solving makes output 1 list shell
            // utilisations instead of beam ones.
            component.SwitchUnit("Shells");
            var util = Utilization(component, model);

            // The moment per unit width is m = M/b = 2, so sigma = 6m/h^2 = 6 * 2 / 0.0004 =
            // 30000.
            double sigma = 6 * (M / b) / (h * h);
            Assert.Equal(8, util.Count);
            // The moment is constant along the strip, so every triangle must show the same
            // utilisation.
            Assert.All(util, u => Assert.Equal(sigma / steel.fy(0), u, 6));
        }

        [Fact]
        public void OptiReinf_PlateStripGetsMOverLeverArmTimesYieldStrength()
        {
            const double b = 0.5, M = 10, gammaS = 1.15;
            var concrete = NoPoisson(Material_Default.Instance().concr);
            var reinf = Material_Default.Instance().reinf_steel;
            // 20 cm of concrete; reinforcement in x 3.5 cm, in y 4.5 cm inside the faces
            var rcLayers = new List<ShellLayer> { new ShellLayer(0.2, 0, concrete, 0, true) };
            // The layer order becomes [0] concrete, [1] x at +0.065, [2] y at +0.055, [3] y at
            // -0.055, [4] x at -0.065. So [1] and [4] are the x bars at the two faces; 0.1 - 0.065
            // = 0.035 and 0.1 - 0.055 = 0.045.
            foreach (var (z, dir) in new[] { (0.065, 0.0), (0.055, Math.PI / 2), (-0.055, Math.PI / 2), (-0.065, 0.0) })
                rcLayers.Add(new ShellLayer(0, z, reinf, dir, false));
            var rc = new CroSec_Shell("RC", "RC", "", null, new List<CroSec_Shell_ElemData> { new CroSec_Shell_ElemData(rcLayers) });
            var model = BentStrip(rc, 2, b, 4, M);

            List<double> disp, energy;
            string message;
            double mass;
            // Only the shell id "S" is optimised, with gammaMS = 1.15 on the reinforcement
            // strength.
            Model opti = K.Algorithms.OptiReinf(model, out disp, out energy, out message, out mass,
                elemIds: new List<string> { "S" }, gammaMS: gammaS);

            // d = 0.1 + 0.065 = 0.165 and the lever arm is 0.9d. As = m / (0.9 d fy / gammaS) with
            // m = M/b = 20 per unit width.
            double d = 0.2 / 2 + 0.065, As = (M / b) / (0.9 * d * reinf.fy(0) / gammaS);
            var layers = ((CroSec_Shell)opti.elems[0].crosec).elem_crosecs.Items.Select(e => e.layers).ToList();
            // One set of layers per triangle, so 8 sets.
            Assert.Equal(8, layers.Count);
            // Exactly one of the two x layers carries As and the other stays at 0, so only the
            // tension face gets reinforcement. The y layers are not checked.
            Assert.All(layers, l => Assert.Equal(As, Math.Max(l[1].height, l[4].height), 9));
            Assert.All(layers, l => Assert.Equal(0, Math.Min(l[1].height, l[4].height), 12));
            Assert.True(mass > 0);
        }

        [Fact]
        public void OptiCroSec_PicksTheLightestSectionOfTheFamilyThatHolds()
        {
            string info;
            // The family comes from its own test table; shs[3] is the starting section.
            var family = K.CroSec.ReadCrossSectionTable(TestData.Path("crosecs_family.csv"), out info).crosecs;
            var shs = family.Cast<CroSec_Beam>().ToList();
            Point3 root = new Point3(0, 0, 0), tip = new Point3(2, 0, 0);
            const double P = 2.5;
            var model = Analyze(Beams(shs[3], ("B", root, tip)),
                new List<Support> { K.Support.Support(root, K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(tip, new Vector3(0, 0, -P)) });
            // elastic resistance to the bending moment at the root decides
            double fy = shs[0].material.fy(0);
            // This guards the test data rather than the code under test. The root moment P * 2 = 5
            // must exceed the elastic resistance of shs[0] and stay below that of shs[1].
            Assert.True(P * 2 > shs[0].Wely_z_pos * fy && P * 2 < shs[1].Wely_z_pos * fy);

            List<double> disp, energy;
            string message;
            // Only element "B" is optimised, over the whole family.
            Model opti = K.Algorithms.OptiCroSec(model, family, out disp, out energy, out message, elemIds: new List<string> { "B" });

            Assert.Equal("SHS80/4", opti.elems[0].crosec.name);
            // An empty message means the optimisation reported nothing.
            Assert.Equal("", message);
        }

        [Fact]
        public void BESOBeam_SwitchesTrussBarsOffTowardsTheTargetMassAlongTheLoadPath()
        {
            const double F = 10;
            // a two-panel X-braced cantilever truss (panels 1 m by 1 m in the XZ-plane), pinned at
            // x = 0, loaded at the bottom of the tip by F
            Point3 At(double x, double z) => new Point3(x, 0, z);
            // Bars 0..3 are the chords (bottom pair, then top pair), 4 and 5 are the verticals at
            // x = 1 and x = 2, and 6..9 are the diagonals. The total length is 6 + 4 sqrt2.
            var lines = new List<Line3> {
                new Line3(At(0, 0), At(1, 0)), new Line3(At(1, 0), At(2, 0)), new Line3(At(0, 1), At(1, 1)), new Line3(At(1, 1), At(2, 1)),
                new Line3(At(1, 0), At(1, 1)), new Line3(At(2, 0), At(2, 1)),
                new Line3(At(0, 0), At(1, 1)), new Line3(At(0, 1), At(1, 0)), new Line3(At(1, 0), At(2, 1)), new Line3(At(1, 1), At(2, 0)) };
            List<Point3> nodes;
            // A single id "T" is given for all ten lines, and the null section list leaves the
            // section to the builder.
            var bars = K.Part.LineToBeam(lines, new List<string> { "T" }, null, new MessageLogger(), out nodes, false).Cast<BuilderElement>().ToList();
            string info, msg;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            // The model is assembled but not analysed here; BESOBeam.solve gets it as assembled.
            Model model = K.Model.AssembleModel(bars,
                new List<Support> { Pinned(At(0, 0)), Pinned(At(0, 1)) },
                new List<Load> { K.Load.PointLoad(At(2, 0), new Vector3(0, 0, -F)) },
                out info, out mass, out cog, out msg, out runtimeWarning);

            // as the component calls it with its defaults and the target ratio 0.6
            List<List<bool>> history;
            List<bool> active;
            List<double> weights;
            double maxDisp;
            Model opti;
            Quadaria.Algorithms.BESOBeam.solve(model, new List<string> { "" }, new List<string> { "" }, new List<int> { 0 },
                0.6, 10, 30, 1, 1, 0, 0, 0, 0, 0, out history, out active, out weights, out maxDisp, out opti);

            // what stays is the determinate load path, 3 + 2 sqrt2 long: the bottom chords (-F each),
            // the top chord at the support (2F) and the diagonals (1,0,1)-(2,0,0) (F sqrt2) and
            // (0,0,0)-(1,0,1) (-F sqrt2); one more bar of length 1 fits into 0.6 of 6 + 4 sqrt2
            double sqrt2 = Math.Sqrt(2), ratio = Enumerable.Range(0, 10).Where(i => active[i]).Sum(i => lines[i].Length) / (6 + 4 * sqrt2);
            // Bars 0, 1, 2, 6 and 9 form the load path: the bottom chords, the top chord at the
            // support and the two diagonals.
            Assert.All(new[] { 0, 1, 2, 6, 9 }, i => Assert.True(active[i], "bar " + i));
            // 0.6 * (6 + 4 sqrt2) ≈ 6.99 holds the path's 3 + 2 sqrt2 plus one bar of length 1,
            // giving 4 + 2 sqrt2 ≈ 6.83. A second such bar would exceed it.
            Assert.Equal((4 + 2 * sqrt2) / (6 + 4 * sqrt2), ratio, 9);
            Assert.NotEmpty(history);
            // Each history entry holds one flag per bar, and its last entry must be the final
            // active set.
            Assert.All(history, h => Assert.Equal(10, h.Count));
            Assert.Equal(active, history.Last());
            // The first entry of weights must come out as 2F = 20 to three decimals.
            Assert.Equal(2 * F, weights[0], 3);
            // the optimised model still analyses: elastic energy sum N^2 L / 2EA = F^2 (3 + 2 sqrt2) / EA
            List<double> disp, gravity, energy;
            string warning;
            K.Algorithms.AnalyzeThI(opti, out disp, out gravity, out energy, out warning);
            // All bars share the first material and section, so one EA serves the whole energy
            // sum.
            double EA = model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).A;
            // Chords: 2 * F^2 * 1 + (2F)^2 * 1 = 6F^2. Diagonals: 2 * 2F^2 * sqrt2 = 4 sqrt2 F^2.
            // Their sum over 2EA is F^2 (3 + 2 sqrt2) / EA. A bar outside the path carries no
            // force and adds nothing.
            Assert.InRange(energy[0] / (F * F * (3 + 2 * sqrt2) / EA), 0.9999, 1.0001);
            // maxDisp reported by BESO must equal the largest entry of the re-analysed
            // displacements.
            Assert.Equal(maxDisp, disp.Max(), 9);
        }

        [Fact]
        public void SimplySupportedBeam_FirstNaturalFrequencyMatchesClosedForm()
        {
            CroSec_Beam chs = Section("RO114.3/4");
            const double L = 6;
            // Eight equal elements of L/8 each, so the first mode shape is resolved by several
            // nodes.
            var lines = Enumerable.Range(0, 8).Select(i => ("B", new Point3(i * L / 8, 0, 0), new Point3((i + 1) * L / 8, 0, 0))).ToArray();
            Point3 a = new Point3(0, 0, 0), b = new Point3(L, 0, 0);
            // One end is pinned and the other is held in y and z only, so the beam can slide
            // axially.
            var model = Analyze(Beams(chs, lines),
                new List<Support> { Pinned(a), K.Support.Support(b, new List<bool> { false, true, true, false, false, false }) },
                new List<Load>());

            List<double> freqs, masses, partDisp;
            List<Vector3> parts;
            Model modes;
            // Three modes are requested, and modes then carries them as three load cases.
            K.Algorithms.NaturalVibes(model, 1, 3, 60, 1e-8, new List<double>(), Quadaria.Algorithms.EigenShapesScalingType.unit,
                out freqs, out masses, out parts, out partDisp, out modes);

            // The mass per length is gamma A / g, with g read from the ini settings (default 10).
            double rhoA = chs.material.gamma() * chs.A / INIReader.Instance().asDouble("gravity", 10.0);
            // The first frequency of a simply supported beam is f1 = (pi / (2L^2)) sqrt(EI / (rho
            // A)).
            double f1 = Math.PI / (2 * L * L) * Math.Sqrt(chs.material.E(0) * chs.Iyy / rhoA);
            // The computed frequency may not lie below the closed form and may exceed it by at
            // most 0.01 %.
            Assert.InRange(freqs[0] / f1, 1, 1.0001);
            Assert.Equal(3, modes.numLC);
        }

        [Fact]
        public void TwoCantilevers_EigenvaluesAreThoseOfTheSpecialProblemOfTheirStiffness()
        {
            CroSec_Beam sq = Rectangle(10, 10);
            Point3 a = new Point3(0, 0, 0), b = new Point3(0, 5, 0);
            // Two fixed cantilevers along x, 3 m and 2.5 m long, sharing no node, so each
            // contributes its own eigenvalues.
            var model = Analyze(Beams(sq, ("C", a, new Point3(3, 0, 0)), ("C", b, new Point3(2.5, 5, 0))),
                new List<Support> { K.Support.Support(a, K.Support.SupportFixedConditions), K.Support.Support(b, K.Support.SupportFixedConditions) },
                new List<Load>());

            List<double> values;
            Model modes;
            string msg;
            // Three eigenvalues of the plain stiffness problem are requested.
            Quadaria.Algorithms.EigenModes.solve(model, 1, 3, 300, 1e-10, 0, out values, out modes, out msg);

            // K x = lambda x: the smaller eigenvalue of a one-beam cantilever's tip bending
            // stiffness EI/L^3 [[12, 6L], [6L, 4L^2]], twice for the 3 m one (square section)
            double EI = sq.material.E(0) * sq.Iyy;
            // The eigenvalues of [[12, 6L], [6L, 4L^2]] are 6 + 2L^2 ± sqrt((6 + 2L^2)^2 - 12L^2);
            // the smaller root is taken. For L = 3: 24 - sqrt(468) ≈ 2.367, times EI/27.
            Func<double, double> tip = L => EI / (L * L * L) * (6 + 2 * L * L - Math.Sqrt(Math.Pow(6 + 2 * L * L, 2) - 12 * L * L));
            Assert.Equal(1, values[0] / tip(3), 6);
            // The square section bends equally about both axes, so the 3 m cantilever gives the
            // two lowest values and the 2.5 m one the third.
            Assert.Equal(1, values[1] / tip(3), 6);
            Assert.Equal(1, values[2] / tip(2.5), 6);
            Assert.Equal(3, modes.numLC);
            List<Vector3> trans, rot;
            Quadaria.Results.NodalDisp.solve(modes, 0, out trans, out rot);
            // With unit scaling, the tip translation of the 3 m cantilever in the first mode has
            // length 1.
            Assert.Equal(1, trans[modes.nodes.FindIndex(n => n.pos.X == 3)].Length, 9);
        }

        [Fact]
        public void BeamHeldAgainstTranslationsOnly_FirstEigenModesAreItsRigidRotations()
        {
            CroSec_Beam sq = Rectangle(10, 10);
            Point3 a = new Point3(0, 0, 0), mid = new Point3(1.5, 0, 0);
            // Two 1.5 m elements held only in translation at the origin, so rotations about that
            // node cost no energy.
            var model = Analyze(Beams(sq, ("B", a, mid), ("B", mid, new Point3(3, 0, 0))),
                new List<Support> { K.Support.Support(a, new List<bool> { true, true, true, false, false, false }) },
                new List<Load>());

            List<double> values;
            Model modes;
            string msg;
            Quadaria.Algorithms.EigenModes.solve(model, 1, 4, 300, 1e-7, 0, out values, out modes, out msg);

            // three rotations about the held node (eigenvalue 0: no elastic energy), then the first elastic mode
            Assert.Equal(4, values.Count);
            Assert.Equal(4, modes.numLC);
            // The three rigid rotations must have eigenvalues negligible against the first elastic
            // one.
            Assert.All(values.Take(3), v => Assert.True(Math.Abs(v) < 1e-9 * values[3], v + " against " + values[3]));
            for (int lc = 0; lc < 4; ++lc)
            {
                List<Vector3> trans, rot;
                Quadaria.Results.NodalDisp.solve(modes, lc, out trans, out rot);
                // A rigid rotation w moves a node at p by w × p and turns every node by w. The
                // misfit measures the departure from that, taking the first node's rotation as w.
                double misfit = modes.nodes.Select((n, i) => (trans[i] - Vector3.CrossProduct(rot[0], new Vector3(n.pos))).Length
                    + (rot[i] - rot[0]).Length).Max();
                // The three zero modes must be rigid (misfit < 1e-6), while the elastic fourth
                // mode must clearly depart from rigidity (misfit > 0.1).
                Assert.True(lc < 3 ? misfit < 1e-6 : misfit > 0.1, "mode " + lc + ": " + misfit);
            }
        }

        [Fact]
        public void TwoTrussesInALine_EigenModesAreTheTwoAxialOnes()
        {
            // node rotations and the middle node's transverse motions carry no stiffness and are held
            Point3 a = new Point3(0, 0, 0), mid = new Point3(1, 0, 0), b = new Point3(2, 0, 0);
            List<Point3> nodes;
            var trusses = K.Part.LineToBeam(new List<Line3> { new Line3(a, mid), new Line3(mid, b) }, new List<string> { "T", "T" },
                new List<CroSec> { Rectangle(10, 10), Rectangle(10, 10) }, new MessageLogger(), out nodes, false).Cast<BuilderElement>().ToList();
            // The mid node is free, and the far end is held transversely only, so two axial
            // freedoms remain: mid x and end x.
            var model = Analyze(trusses, new List<Support> {
                K.Support.Support(a, new List<bool> { true, true, true, false, false, false }),
                K.Support.Support(b, new List<bool> { false, true, true, false, false, false }) }, new List<Load>());

            List<double> values;
            Model modes;
            string msg;
            // Four values are requested, but only two freedoms carry stiffness, so only two come
            // back.
            Quadaria.Algorithms.EigenModes.solve(model, 1, 4, 300, 1e-7, 0, out values, out modes, out msg);

            // K = EA/l [[2, -1], [-1, 1]] with EA = 2.1e6 kN, l = 1 m
            double EA = 2.1e6;
            Assert.Equal(2, values.Count);
            // [[2, -1], [-1, 1]] has trace 3 and determinant 1, so its eigenvalues are (3 ±
            // sqrt5)/2, times EA/l with l = 1.
            Assert.Equal(EA * (3 - Math.Sqrt(5)) / 2, values[0], 1e-6 * EA);
            Assert.Equal(EA * (3 + Math.Sqrt(5)) / 2, values[1], 1e-6 * EA);
        }

        [Theory]
        [InlineData(4, 1.0001)]
        [InlineData(1, 1.008)]  // one cubic beam per column overestimates by 0.75 %; B has a lower rank than the subspace
        public void TwoClampedColumns_BucklingLoadFactorsAreTheirEulerLoadsOverTheirNormalForces(int beams, double upTo)
        {
            // 4 m of 20 x 10 cm under 50 kN and 3 m of 20 x 20 cm under 400 kN
            CroSec_Beam slim = Rectangle(20, 10), square = Rectangle(20, 20);
            // column splits the height h at x into `beams` equal elements with id "C".
            Func<double, double, (string, Point3, Point3)[]> column = (x, h) =>
                Enumerable.Range(0, beams).Select(i => ("C", new Point3(x, 0, i * h / beams), new Point3(x, 0, (i + 1) * h / beams))).ToArray();
            Point3 a = new Point3(0, 0, 0), b = new Point3(5, 0, 0);
            // Both columns go into one model, so a single buckling run yields both load factors.
            var model = Analyze(Beams(slim, column(0, 4)).Concat(Beams(square, column(5, 3))).ToList(),
                new List<Support> { K.Support.Support(a, K.Support.SupportFixedConditions), K.Support.Support(b, K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(new Point3(0, 0, 4), new Vector3(0, 0, -50)), K.Load.PointLoad(new Point3(5, 0, 3), new Vector3(0, 0, -400)) });

            List<double> factors;
            Model modes;
            string msg;
            // Four buckling load factors are requested; modes carries them as load cases.
            Quadaria.Algorithms.Buckling.solve(model, 1, 4, 300, 1e-10, 1, out factors, out modes, out msg);

            // clamped-free: pi^2 EI / (4 L^2), about the weak axis
            double E = slim.material.E(0);
            // 4 * 4 * 4 is 4L^2 with L = 4. The Euler load over the 50 kN normal force is the
            // expected factor, and the FE value may lie above it by at most upTo.
            Assert.InRange(factors[0] / (Math.PI * Math.PI * E * slim.Izz / (4 * 4 * 4) / 50), 1, upTo);
            // Here 4 * 3 * 3 is 4L^2 with L = 3, and the normal force is 400 kN.
            Assert.InRange(factors[1] / (Math.PI * Math.PI * E * square.Izz / (4 * 3 * 3) / 400), 1, upTo);
            Assert.Equal(4, modes.numLC);
            Assert.Equal("BucklingMode", modes.result_type);
        }
    }
}
