/*
 * Checks the analysis against hand formulas by driving the toolkit directly, as a script would:
 * each test builds beams from lines, adds supports and loads, assembles a model, runs AnalyzeThI
 * and reads displacements, reactions or bar forces from the analysed model. Beams, Analyze,
 * Displacement and EI form the shared path: LineToBeam with no cross sections given,
 * AssembleModel, then the analysis whose returned model the result solvers read. Expected values
 * are cantilever, simply supported and truss formulas written with EI from the model's first
 * material and first section, so they hold only while every element shares that one section. Two
 * tests check other paths: a structure free to move, and the licence check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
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
    /// Bar models built and analysed with the toolkit, as a user's script does, against closed-form results.
    /// </summary>
    public class BarModelTests
    {
        /// <summary>
        /// One toolkit instance shared by all tests; the helpers reach parts, models, supports,
        /// loads and algorithms through it.
        /// </summary>
        static readonly Toolkit K = new Toolkit();

        /// <summary>
        /// Turns each (id, start, end) tuple into one line and one id in the same order, so the
        /// n-th beam carries the n-th id; no cross sections are passed, and the node list and the
        /// log are dropped. The truss test passes bending false.
        /// </summary>
        static List<BuilderElement> Beams(bool bending, params (string id, Point3 a, Point3 b)[] lines)
        {
            List<Point3> nodes;
            return K.Part.LineToBeam(lines.Select(l => new Line3(l.a, l.b)).ToList(), lines.Select(l => l.id).ToList(),
                null, new MessageLogger(), out nodes, bending).Cast<BuilderElement>().ToList();
        }

        /// <summary>
        /// Info, mass, centre of gravity and messages are discarded; the model AnalyzeThI returns,
        /// not the assembled one, is what the result solvers are then called on.
        /// </summary>
        static Model Analyze(List<BuilderElement> elems, List<Support> supports, List<Load> loads, List<Joint> joints = null)
        {
            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, loads, out info, out mass, out cog, out msg, out runtimeWarning, joints);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        /// <summary>
        /// Bending stiffness for deflection in z: E of the first material times Iyy of the first
        /// section, which matches only while all beams share one section.
        /// </summary>
        static double EI(Model model) => model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).Iyy;

        /// <summary>
        /// Translation of the node with this index in load case lc, as the assembly numbered the
        /// nodes.
        /// </summary>
        static Vector3 Displacement(Model model, int lc, int node)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, lc, out trans, out rot);
            return trans[node];
        }

        [Fact]
        public void Cantilever_TipDisplacementAndFixedEndMomentMatchClosedForm()
        {
            // One 5 m beam clamped at its start, with 10 pointing down at its free end; node 1 is
            // that end.
            var model = Analyze(Beams(true, ("B", new Point3(0, 0, 0), new Point3(5, 0, 0))),
                new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(new Point3(5, 0, 0), new Vector3(0, 0, -10)) });

            // Tip deflection P L^3 / 3EI with P = 10 and L^3 = 125, negative because the load
            // points down.
            Assert.Equal(-10 * 125 / (3 * EI(model)), Displacement(model, 0, 1).Z, 9);
            List<Point3> pos;
            List<Vector3> forces, moments;
            Vector3 sumF, sumM;
            // Reactions at the clamp, the only support and so index 0: the vertical force balances
            // the load, and the moment magnitude is P L = 10 · 5 = 50; its sign is not checked.
            Reaction.solve(model, 0, out pos, out forces, out moments, out sumF, out sumM);
            Assert.Equal(10, forces[0].Z, 9);
            Assert.Equal(50, Math.Abs(moments[0].Y), 9);
        }

        [Fact]
        public void Truss_BarForcesFollowFromEquilibrium()
        {
            // Triangle in the xz plane: AC and CB are 2.5 long (2 across, 1.5 up), so they make
            // sin θ = 0.6 and tan θ = 0.75 with AB.
            Point3 a = new Point3(0, 0, 0), b = new Point3(4, 0, 0), c = new Point3(2, 0, 1.5);
            // Every node is held in y, the normal of the truss plane, where pin-jointed bars give
            // no stiffness; a is also held in x and z and b in z, which leaves the truss
            // statically determinate in its plane.
            var model = Analyze(Beams(false, ("AB", a, b), ("AC", a, c), ("CB", c, b)),
                new List<Support> {
                    K.Support.Support(a, new List<bool> { true, true, true, false, false, false }),
                    K.Support.Support(b, new List<bool> { false, true, true, false, false, false }),
                    K.Support.Support(c, new List<bool> { false, true, false, false, false, false }) },
                new List<Load> { K.Load.PointLoad(c, new Vector3(0, 0, -10)) });

            List<List<List<List<double>>>> state;
            // The test reads the axial force of AB, AC and CB at state[0][i][0][0], with i
            // following the order of the ids passed.
            BeamForces.solve(model, new List<string> { "AB", "AC", "CB" }, 0, 10, 3, out state);
            // Vertical equilibrium at c gives each diagonal 10 / (2 · 0.6) ≈ 8.33 in compression,
            // hence negative; its horizontal part 8.33 · 0.8 = 6.67 = 10 / (2 · 0.75) is the
            // tension in AB.
            Assert.Equal(10 / (2 * 0.75), state[0][0][0][0], 6);
            Assert.Equal(-10 / (2 * 0.6), state[0][1][0][0], 6);
            Assert.Equal(-10 / (2 * 0.6), state[0][2][0][0], 6);
        }

        [Fact]
        public void ReleasedJoints_TurnAFixedBeamIntoASimplySupportedOne()
        {
            // a and b are clamped, and the load sits at the midpoint m, where the two beams meet.
            Point3 a = new Point3(0, 0, 0), m = new Point3(2, 0, 0), b = new Point3(4, 0, 0);
            var supports = new List<Support> {
                K.Support.Support(a, K.Support.SupportFixedConditions), K.Support.Support(b, K.Support.SupportFixedConditions) };
            var loads = new List<Load> { K.Load.PointLoad(m, new Vector3(0, 0, -10)) };
            // Twelve entries, six for each element end; null leaves a degree of freedom connected
            // and 0 frees it. Entries 4 and 5 free L's start rotations at a, and entries 10 and 11
            // free R's end rotations at b, so both clamps act as hinges.
            var start = new Joint(new double?[] { null, null, null, null, 0, 0, null, null, null, null, null, null });
            start.AddElemId("L");
            var end = new Joint(new double?[] { null, null, null, null, null, null, null, null, null, null, 0, 0 });
            end.AddElemId("R");

            var model = Analyze(Beams(true, ("L", a, m), ("R", m, b)), supports, loads, new List<Joint> { start, end });

            // The midpoint node is looked up by position rather than by an assumed index.
            int mid = model.nodes.FindIndex(n => Math.Abs(n.pos.X - 2) < 1e-9);
            // Simply supported span of 4 with a central load: P L^3 / 48EI = 10 · 64 / 48EI.
            Assert.Equal(-10 * 64 / (48 * EI(model)), Displacement(model, 0, mid).Z, 7);
        }

        [Fact]
        public void LoadCases_AreAnalysedEachOnItsOwn()
        {
            // The last argument of PointLoad is the load case: 10 down in case 0 and 20 in +y in
            // case 1, both at the tip and both with no moment.
            var model = Analyze(Beams(true, ("B", new Point3(0, 0, 0), new Point3(5, 0, 0))),
                new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) },
                new List<Load> {
                    K.Load.PointLoad(new Point3(5, 0, 0), new Vector3(0, 0, -10), new Vector3(), 0),
                    K.Load.PointLoad(new Point3(5, 0, 0), new Vector3(0, 20, 0), new Vector3(), 1) });
            double tip = 125 / (3 * EI(model));

            // Each case shows only its own load: case 0 has no y displacement and case 1 no z
            // displacement.
            Vector3 lc0 = Displacement(model, 0, 1), lc1 = Displacement(model, 1, 1);
            Assert.Equal(-10 * tip, lc0.Z, 9);
            Assert.Equal(0, lc0.Y, 9);
            Assert.Equal(0, lc1.Z, 9);
            // Only the sign is checked for y, because bending in y uses Izz, while EI here is
            // built from Iyy.
            Assert.True(lc1.Y > 0);
        }

        [Fact]
        public void FreeStructure_IsReportedAsRigidBodyModes()
        {
            var elems = Beams(true, ("B", new Point3(0, 0, 0), new Point3(5, 0, 0)));
            // A single hinged support leaves the beam free to turn about it; the test expects the
            // analysis to report three rigid body modes.
            var supports = new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportHingedConditions) };

            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, new List<Load>(), out info, out mass, out cog, out msg, out runtimeWarning);
            List<double> disp, gravity, energy;
            // With no load the analysis returns and puts the mode count in warning; with a load
            // the same setup makes Analyze throw, and the message names the modes.
            K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
            Assert.Contains("3 rigid body modes", warning);

            var loaded = new List<Load> { K.Load.PointLoad(new Point3(5, 0, 0), new Vector3(0, 0, -10)) };
            var ex = Assert.ThrowsAny<Exception>(() => Analyze(elems, supports, loaded));
            Assert.Contains("rigid body modes", ex.Message);
        }

        [Fact]
        public void SelfWeight_MaximumDisplacementIsTheMidSpanDeflection()
        {
            // A section built here, so that the expected value can read its A, Iyy and material
            // directly.
            var cs = new CroSec_Trapezoid("Test", "Rectangle", "", null, Material_Default.Instance().steel, 30, 15, 15);
            List<Point3> nodes;
            var elems = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(6, 0, 0)) }, new List<string> { "B" },
                new List<CroSec> { cs }, new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            // Simple span of 6: the first support also holds rotation about x, so the beam cannot
            // spin about its axis, and the second holds only y and z.
            var supports = new List<Support> {
                K.Support.Support(new Point3(0, 0, 0), new List<bool> { true, true, true, true, false, false }),
                K.Support.Support(new Point3(6, 0, 0), new List<bool> { false, true, true, false, false, false }) };

            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            // Gravity acting down in load case 0 is the only load, so the beam carries its
            // self-weight q = gamma · A.
            Model model = K.Model.AssembleModel(elems, supports, new List<Load> { new GravityLoad(new Vector3(0, 0, -1), 0) },
                out info, out mass, out cog, out msg, out runtimeWarning);
            List<double> disp, gravity, energy;
            K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);

            double q = cs.material.gamma() * cs.A;
            // disp[0] is compared with the midspan deflection 5 q L^4 / 384EI, where L^4 = 1296.
            // The comparison is a ratio, so the nine digits are relative.
            Assert.Equal(1, disp[0] / (5 * q * Math.Pow(6, 4) / (384 * cs.material.E(0) * cs.Iyy)), 9);
        }

        [Fact]
        public void Licence_IsRefusedForEveryModel()
        {
            // A valid, analysable model with no load, which the licence check is expected to
            // refuse.
            var model = Analyze(Beams(true, ("B", new Point3(0, 0, 0), new Point3(5, 0, 0))),
                new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) },
                new List<Load>());

            string message;
            // The refusal must come with a non-blank explanation.
            Assert.False(Quadaria.Licenses.License.license_is_valid(model, out message));
            Assert.False(string.IsNullOrWhiteSpace(message));
        }
    }
}
