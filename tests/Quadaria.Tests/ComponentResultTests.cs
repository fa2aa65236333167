/*
 * Tests the result, view and licence components on one shared cantilever by solving each component
 * through GhHost and comparing its outputs with hand-derived beam formulas. Two static models are
 * built: Assembled, which is never analysed, and Analyzed, which is a separately assembled model
 * run through first-order analysis. The result and view tests read Analyzed, and the licence tests
 * feed Assembled. Stiffnesses EA, EIy and EIz are taken from the analysed model's first section
 * and material, so the expected values follow whatever defaults the toolkit assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Algorithms;
using Quadaria.GHopper.Licenses;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Supports;
using Quadaria.Utilities;
using SynoRo;
using Xunit;
using RG = Rhino.Geometry;

namespace Quadaria.Tests
{
    /// <summary>
    /// The result, view and licence components as the host drives them, on one cantilever built and
    /// analysed with the toolkit: L = 5 m along X, fixed at the origin, tip force F = (20, 5, -10) kN.
    /// Values are checked against the closed-form (Euler-Bernoulli) solution.
    /// </summary>
    public class ComponentResultTests
    {
        const double L = 5, N = 20, Py = 5, Pz = -10;
        static readonly Vector3 F = new Vector3(N, Py, Pz);
        /// <summary>
        /// Static initialisers run in textual order, so K must stay above Assembled and Analyzed,
        /// which call into it.
        /// </summary>
        static readonly Toolkit K = new Toolkit();
        static readonly Model Assembled = Assemble();
        /// <summary>
        /// Calls Assemble again rather than passing Assembled, so the analysed model and the
        /// unanalysed model are separate instances.
        /// </summary>
        static readonly Model Analyzed = Analyze(Assemble());

        static Model Assemble()
        {
            List<Point3> nodes;
            // A single line from the origin to (L, 0, 0) named "B" gives one beam with two nodes:
            // node 0 at the support and node 1 at the tip. The nodes out-list is not used.
            var beams = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(L, 0, 0)) },
                new List<string> { "B" }, null, new MessageLogger(), out nodes, true).Cast<BuilderElement>().ToList();
            string info, msg;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            // The support is fully fixed at the origin and the force F acts at the tip. Mass,
            // centre of gravity and the messages are discarded.
            return K.Model.AssembleModel(beams,
                new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(new Point3(L, 0, 0), F) },
                out info, out mass, out cog, out msg, out runtimeWarning);
        }

        static Model Analyze(Model model)
        {
            List<double> disp, gravity, energy;
            string warning;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        /// <summary>
        /// The model has one beam, so crosecs[0] is its section. Stiffness properties are
        /// recomputed from it on each access.
        /// </summary>
        static CroSec_Beam Section => (CroSec_Beam)Analyzed.crosecs[0];
        static double E => Analyzed.materials[0].E();
        static double EA => E * Section.A;
        static double EIy => E * Section.Iyy;
        static double EIz => E * Section.Izz;

        /// <summary>Closed-form displacement of the beam axis at x (axial u, lateral v, vertical w).</summary>
        static Vector3 Deflection(double x)
        {
            // Euler-Bernoulli cantilever shape function for a tip load. At the tip x = L = 5 it
            // gives L³/3 ≈ 41.67, so the tip v is 5·41.67/EIz.
            double shape = x * x * (3 * L - x) / 6;
            return new Vector3(N * x / EA, Py * shape / EIz, Pz * shape / EIy);
        }

        static List<double> Numbers(GH_Component c, int i) => GhHost.Out(c, i).Select(Convert.ToDouble).ToList();

        static List<RG.Vector3d> Vectors(GH_Component c, int i) => GhHost.Out(c, i).Cast<RG.Vector3d>().ToList();

        /// <summary>
        /// The digits argument is the number of decimal places that xUnit rounds both values to
        /// before comparing them.
        /// </summary>
        static void AssertClose(Vector3 expected, RG.Point3d actual, int digits)
        {
            Assert.Equal(expected.X, actual.X, digits);
            Assert.Equal(expected.Y, actual.Y, digits);
            Assert.Equal(expected.Z, actual.Z, digits);
        }

        static void AssertClose(Vector3 expected, RG.Vector3d actual, int digits)
        {
            AssertClose(expected, new RG.Point3d(actual.X, actual.Y, actual.Z), digits);
        }

        /// <summary>
        /// The lengths must match first, then each element is compared to 9 decimal places in
        /// order.
        /// </summary>
        static void AssertSeries(IEnumerable<double> expected, IEnumerable<double> actual)
        {
            double[] e = expected.ToArray(), a = actual.ToArray();
            Assert.Equal(e.Length, a.Length);
            for (int i = 0; i < e.Length; i++)
                Assert.Equal(e[i], a[i], 9);
        }

        /// <summary>
        /// The undeformed point on the X axis is moved by the closed-form displacement, multiplied
        /// by the display scale.
        /// </summary>
        static Vector3 Deformed(double x, double scale) => new Vector3(x, 0, 0) + Deflection(x) * scale;

        // ---------------------------------------------------------------- results

        [Fact]
        public void NodalDisplacements_TipTranslationAndRotationMatchClosedForm()
        {
            var c = GhHost.Solve(new Component_NodalDisp(), Analyzed);

            // Output 1 holds translations per node and output 2 holds rotations. Node 0 is clamped
            // and must be zero to 12 places.
            AssertClose(new Vector3(0, 0, 0), Vectors(c, 1)[0], 12);
            AssertClose(Deflection(L), Vectors(c, 1)[1], 9);
            // The tip rotations are the derivative of the shape function at L: θy = -Pz·L²/(2·EIy)
            // = 125/EIy and θz = Py·L²/(2·EIz) = 62.5/EIz.
            AssertClose(new Vector3(0, -Pz * L * L / (2 * EIy), Py * L * L / (2 * EIz)), Vectors(c, 2)[1], 9);
        }

        [Fact]
        public void ReactionForces_BalanceTheTipLoad()
        {
            var c = GhHost.Solve(new Component_Reaction(), Analyzed);

            // r × F = (0, -L·Pz, L·Py) = (0, 50, 25), so the reaction moment is (0, -50, -25).
            var moment = new Vector3(0, L * Pz, -L * Py); // -(r x F) with r = (L, 0, 0)
            AssertClose(F * -1, Vectors(c, 1).Single(), 9);
            AssertClose(moment, Vectors(c, 2).Single(), 9);
            // Output 3 is expected to be zero, and outputs 4 and 5 must repeat the force and
            // moment of outputs 1 and 2.
            AssertClose(new Vector3(0, 0, 0), Vectors(c, 3).Single(), 12);
            AssertClose(F * -1, Vectors(c, 4).Single(), 9);
            AssertClose(moment, Vectors(c, 5).Single(), 9);
        }

        [Fact]
        public void BeamDisplacements_FollowTheDeflectionCurveAlongTheBeam()
        {
            // The trailing 3 is the input that the test checks against the count of results: three
            // points, at x = 0, L/2 and L.
            var c = GhHost.Solve(new Component_BeamDisplacements(), Analyzed, null, 0, null, 3);

            var trans = Vectors(c, 1);
            Assert.Equal(3, trans.Count);
            for (int i = 0; i < 3; i++)
                AssertClose(Deflection(i * L / 2), trans[i], 9);
            // slope is the derivative of the shape function x(2L−x)/2. At x = 2.5 it gives
            // 2.5·7.5/2 = 9.375.
            double x = L / 2, slope = x * (2 * L - x) / 2;
            AssertClose(new Vector3(0, -Pz * slope / EIy, Py * slope / EIz), Vectors(c, 2)[1], 9);
        }

        [Fact]
        public void BeamForces_AreTheStaticallyDeterminateSectionForces()
        {
            var c = GhHost.Solve(new Component_BeamForces(), Analyzed, null, 0, null, 3);

            // The moment arm from each result point to the tip is L, L/2 and 0, which also fixes
            // the expected order from start to end.
            double[] lever = { L, L / 2, 0 };
            AssertSeries(new[] { N, N, N }, Numbers(c, 1));
            // Absolute values leave the sign convention of shear and bending unchecked. Only the
            // axial force of +20 is compared with its sign.
            AssertSeries(new[] { 10.0, 10, 10 }, Numbers(c, 2).Select(Math.Abs));              // Vz
            AssertSeries(new[] { 5.0, 5, 5 }, Numbers(c, 3).Select(Math.Abs));                 // Vy
            AssertSeries(new[] { 0.0, 0, 0 }, Numbers(c, 4));                                  // Mt
            AssertSeries(lever.Select(a => 10 * a), Numbers(c, 5).Select(Math.Abs));           // My
            AssertSeries(lever.Select(a => 5 * a), Numbers(c, 6).Select(Math.Abs));            // Mz
        }

        [Fact]
        public void BeamResultantForces_CombineTheComponentsOfShearAndMoment()
        {
            var c = GhHost.Solve(new Component_BeamResultantForce(), Analyzed);

            // √(5² + 10²) ≈ 11.18. The single moment value expected is its product with L, ≈ 55.9,
            // which is the value at the clamp.
            double shear = Math.Sqrt(Py * Py + Pz * Pz);
            Assert.Equal(N, Numbers(c, 1).Single(), 9);
            Assert.Equal(shear * L, Numbers(c, 2).Single(), 9);
            Assert.Equal(shear, Numbers(c, 3).Single(), 9);
        }

        [Fact]
        public void DeformationEnergy_MatchesAxialAndBendingClosedForm()
        {
            var c = GhHost.Solve(new Component_DeformEnergy(), Analyzed);

            double L3 = L * L * L;
            // Axial strain energy is N²L/(2EA). Bending adds P²L³/(6EI) for each axis, for example
            // 25·125/(6·EIz) for Py.
            Assert.Equal(N * N * L / (2 * EA), Numbers(c, 1).Single(), 9);
            Assert.Equal(Py * Py * L3 / (6 * EIz) + Pz * Pz * L3 / (6 * EIy), Numbers(c, 2).Single(), 9);
        }

        // ---------------------------------------------------------------- views

        [Fact]
        public void ModelView_DeformedAxesAndModelFollowDisplacementsTimesSliderAndResultFactor()
        {
            var view = new Component_ModelView();
            view.FindControl<MenuSlider>("slider_deformscale").Value = 10;
            // The result-factor input of 3 multiplies the slider value of 10, giving the combined
            // scale of 30 that is used below.
            GhHost.Solve(view, Analyzed, new List<double> { 3 });
            const double scale = 10 * 3;

            var axis = (RG.PolylineCurve)GhHost.Out(view, 2).Single();
            Assert.Equal(7, axis.PointCount); // one point per metre (default segment length 1 m)
            for (int i = 0; i < axis.PointCount; i++)
                AssertClose(Deformed(i * L / 6, scale), axis.Point(i), 9);
            // Output 3 is a deformed copy of the model, and its node 1 must sit at the scaled tip
            // position.
            var deformed = GhHost.Out<Model>(view, 3);
            AssertClose(Deformed(L, scale), new RG.Point3d(deformed.nodes[1].pos.X, deformed.nodes[1].pos.Y, deformed.nodes[1].pos.Z), 9);
            Assert.Empty(GhHost.Out(view, 1)); // no shells, no deformed mesh
        }

        [Fact]
        public void BeamView_RenderedSectionsSitOnTheDeformedAxisOfTheUpstreamModelView()
        {
            // Output 0 of the model view is handed on as the input of the beam view, so the beam
            // view uses the scale that was set upstream.
            var view = GhHost.Solve(new Component_ModelView(), Analyzed, new List<double> { 2 });
            var beams = GhHost.Solve(new Component_BeamView(), GhHost.Out<Model>(view, 0));
            const double scale = 50 * 2; // default deformation slider times the result factor

            var mesh = (RG.Mesh)GhHost.Out(beams, 1).Single();
            const int sections = 7;
            // The vertices are split evenly into seven section rings. The next line checks that
            // the count divides exactly.
            int ring = mesh.Vertices.Count / sections;
            Assert.Equal(sections * ring, mesh.Vertices.Count);
            for (int s = 0; s < sections; s++)
            {
                // a closed ring of the circular section: the last vertex repeats the first
                var pts = Enumerable.Range(s * ring, ring - 1).Select(i => (RG.Point3d)mesh.Vertices[i]).ToList();
                // The repeated closing vertex is left out of the average so that it does not pull
                // the centre towards itself. The looser 4-digit tolerance allows for averaging
                // over the ring.
                var centre = new RG.Point3d(pts.Average(p => p.X), pts.Average(p => p.Y), pts.Average(p => p.Z));
                AssertClose(Deformed(s * L / 6, scale), centre, 4);
            }
        }

        // ---------------------------------------------------------------- licence

        /// <summary>Each licensed component with the inputs it needs to be solved: the model, and
        /// for Optimize Cross Section its required list of cross sections.</summary>
        public static IEnumerable<object[]> LicensedComponents => new[]
        {
            typeof(Component_AnalyzeThI), typeof(Component_AnalyzeThI_new), typeof(Component_AnalyzeThII),
            typeof(Component_LargeDeform), typeof(Component_Buckling), typeof(Component_EigenModes),
            typeof(Component_NaturalVibes), typeof(Component_BESOBeam), typeof(Component_OptiCroSecEC3),
            typeof(Component_OptiReinf), typeof(Component_TenComElim),
        }.Select(t => new object[] { t });

        /// <summary>
        /// Optimize Cross Section takes the model at index 0 and the section list at index 3, with
        /// indices 1 and 2 left null. Every other component takes only the model.
        /// </summary>
        static object[] Inputs(Type type) => type == typeof(Component_OptiCroSecEC3)
            ? new object[] { Assembled, null, null, Assembled.crosecs.ToList() }
            : new object[] { Assembled };

        [Theory]
        [MemberData(nameof(LicensedComponents))]
        public void LicensedAnalysis_StopsWithTheLicenceMessageAndNoResult(Type type)
        {
            string licence;
            // The test relies on the licence check failing for this model, and it keeps the
            // returned message to compare against.
            Assert.False(Quadaria.Licenses.License.license_is_valid(Assembled, out licence));

            var c = GhHost.Solve((GH_Component)Activator.CreateInstance(type), Inputs(type));

            Assert.Equal(licence, GhHost.Messages(c, GH_RuntimeMessageLevel.Error));
            // No output parameter may carry data, and the failing parameter's nickname appears in
            // the assertion message.
            Assert.All(c.Params.Output, p => Assert.True(p.VolatileData.IsEmpty, p.NickName + " has data"));
        }

        [Fact]
        public void LicenceComponent_ShowsWhatTheLicenceValidationReports()
        {
            // The licence component is solved with no inputs.
            var c = GhHost.Solve(new Component_License());

            // The expected text is built from the licence object and its info, using the same
            // query methods whose output the component is checked to list.
            var lic = Quadaria.Licenses.License.getLicense("", "");
            var info = lic.license_info();
            var lines = GhHost.Out(c, 0).Cast<string>().ToList();
            Assert.Contains(Quadaria.Licenses.License.version(), lines);
            Assert.Contains(lic.error_msg(), lines);
            Assert.Contains("License type: " + priletix.LicenseInfo.license_type_as_string(info.license_type()), lines);
            Assert.Contains("Date of expiration: " + info.expir_date_as_string(), lines);
            // A non-commercial notice is expected and no licensee line, matching the licence type
            // that validation reports.
            Assert.Contains("FOR NON-COMMERCIAL USE ONLY", lines); // the stand-in reports a trial licence
            Assert.DoesNotContain("Licensee:", lines);
            // The validation message is also raised as a warning, and the component must not raise
            // any error.
            Assert.Contains(lic.error_msg(), GhHost.Messages(c, GH_RuntimeMessageLevel.Warning));
            Assert.Empty(GhHost.Messages(c, GH_RuntimeMessageLevel.Error));
        }
    }
}
