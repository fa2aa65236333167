/*
 * Checks the geometrically nonlinear solvers and the second-order solver against closed-form
 * equilibria. Expected values come from small helpers: ArchLoad gives the apex load at which the
 * arch is in equilibrium for a given deflection, Solve finds a root by bisection, and LimitLoad
 * bisects the slope of ArchLoad to find the peak of the load path. Cantilever derives its tip load
 * from the beam's bending stiffness. The component tests run Component_NonlinAnalyze through
 * GhHost and read the deformed model from output 0 and the load factors from output 4.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.Algorithms;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    /// <summary>
    /// Geometrically nonlinear and second-order analysis against closed-form equilibria: a two-bar
    /// truss arch (half span 1, rise 0.1, apex load P), a straight cable under a central load and a
    /// cantilever; the units of the nonlinear analysis component are solved as the host solves them.
    /// </summary>
    public class NonlinearTests
    {
        static readonly Toolkit K = new Toolkit();
        /// <summary>
        /// Fixes the first three of the six support conditions and leaves the last three free.
        /// </summary>
        static readonly List<bool> Pinned = new List<bool> { true, true, true, false, false, false };
        /// <summary>
        /// Fixes only the second condition at the apex; the arch lies in y = 0, so this holds the
        /// apex in its plane.
        /// </summary>
        static readonly List<bool> InPlane = new List<bool> { false, true, false, false, false, false };
        const double H = 0.1;

        // Two trusses from (-1,0,0) and (1,0,0) to the apex (0,0,rise) under a downward apex load.
        static Model Truss(double rise, double load)
        {
            Point3 a = new Point3(-1, 0, 0), c = new Point3(0, 0, rise), b = new Point3(1, 0, 0);
            List<Point3> nodes;
            var elems = K.Part.LineToBeam(new List<Line3> { new Line3(a, c), new Line3(c, b) },
                new List<string> { "L", "R" }, null, new MessageLogger(), out nodes, false).Cast<BuilderElement>().ToList();
            var supports = new List<Support> { K.Support.Support(a, Pinned), K.Support.Support(b, Pinned), K.Support.Support(c, InPlane) };
            string info, msg;
            double mass;
            Point3 cog;
            bool warning;
            return K.Model.AssembleModel(elems, supports, new List<Load> { K.Load.PointLoad(c, new Vector3(0, 0, -load)) },
                out info, out mass, out cog, out msg, out warning);
        }

        /// <summary>
        /// The bars get no cross-sections (null), so EA comes from the model's first material and
        /// first section, and both bars share it.
        /// </summary>
        static double EA(Model model) => model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).A;

        // A cantilever of n beams along x (length L), clamped at x = 0, with a tip load given for
        // its bending stiffness EI about y.
        const double L = 5;
        static Model Cantilever(int n, Func<double, Vector3> tipLoad)
        {
            var lines = Enumerable.Range(0, n).Select(i => new Line3(new Point3(i * L / n, 0, 0), new Point3((i + 1) * L / n, 0, 0))).ToList();
            List<Point3> nodes;
            var elems = K.Part.LineToBeam(lines, new List<string> { "B" }, null, new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            var supports = new List<Support> { K.Support.Support(new Point3(0, 0, 0), K.Support.SupportFixedConditions) };
            string info, msg;
            double mass;
            Point3 cog;
            bool warning;
            // The model is assembled once without loads only to read EI, so the tip load can be
            // scaled to the beam's own stiffness before the real assembly.
            var probe = K.Model.AssembleModel(elems, supports, new List<Load>(), out info, out mass, out cog, out msg, out warning);
            double ei = probe.materials[0].E() * ((CroSec_Beam)probe.crosecs[0]).Iyy;
            return K.Model.AssembleModel(elems, supports, new List<Load> { K.Load.PointLoad(new Point3(L, 0, 0), tipLoad(ei)) },
                out info, out mass, out cog, out msg, out warning);
        }

        static Vector3 Tip(Model model)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            // Uses a tolerance instead of exact equality because node positions come from i * L /
            // n.
            return trans[model.nodes.FindIndex(nd => Math.Abs(nd.pos.X - L) < 1e-9)];
        }

        // Apex load of the arch in equilibrium at the apex deflection w (engineering strain).
        static double ArchLoad(double ea, double w)
        {
            // l0 is the unstretched bar length and l is the length at deflection w.
            double l0 = Math.Sqrt(1 + H * H), l = Math.Sqrt(1 + (H - w) * (H - w));
            // EA times the engineering strain (l0 - l) / l0 gives the bar force, (H - w) / l is
            // its vertical share, and two bars carry the load. At w = 0 and at w = H (flat bars)
            // the load is 0, so it peaks in between.
            return 2 * ea * (l0 - l) / l0 * (H - w) / l;
        }

        static double Solve(Func<double, double> f, double lo, double hi)
        {
            // Each of the 200 steps keeps the half whose ends differ in sign, so f(lo) and f(hi)
            // must differ in sign at the start.
            for (int i = 0; i < 200; ++i)
            {
                double mid = 0.5 * (lo + hi);
                if (Math.Sign(f(mid)) == Math.Sign(f(lo))) lo = mid; else hi = mid;
            }
            return 0.5 * (lo + hi);
        }

        static double LimitLoad(double ea)
        {
            // Central difference of ArchLoad with step 1e-9; its zero between 1e-6 and H is the
            // deflection at the limit load.
            double w = Solve(x => ArchLoad(ea, x + 1e-9) - ArchLoad(ea, x - 1e-9), 1e-6, H);
            return ArchLoad(ea, w);
        }

        static double ApexDeflection(Model model)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            int apex = model.nodes.FindIndex(n => Math.Abs(n.pos.X) < 1e-9);
            return -trans[apex].Z;
        }

        [Fact]
        public void NewtonRaphson_ArchDeflectsAsItsExactEquilibriumAndMoreThanLinear()
        {
            var probe = Truss(H, 1);
            // Half the limit load keeps the arch on the rising branch, where Newton-Raphson can
            // reach the full load.
            double ea = EA(probe), p = 0.5 * LimitLoad(ea);
            var model = Truss(H, p);

            List<double> disp, energy, lambdas;
            string info;
            Model result;
            NonlinAnalyze_NewtonRaph.solve(model, 1, 5, 50, 1e-9, 50, 0.01, out disp, out energy, out lambdas, out info, out result);

            double w = ApexDeflection(result);
            // The root is sought only up to 0.42 H. For this shallow arch the load peaks near
            // 0.423 H, so the bracket selects the rising-branch solution.
            Assert.Equal(Solve(x => ArchLoad(ea, x) - p, 0, 0.42 * H), w, 9);
            Assert.Equal(1.0, lambdas.Last(), 12);
            // Linear apex stiffness of two bars is 2 EA H^2 / l0^3, with l0^3 = (1 + H^2)^1.5.
            double linear = p * Math.Pow(1 + H * H, 1.5) / (2 * ea * H * H);
            Assert.True(w > 1.15 * linear);
        }

        [Fact]
        public void SecondOrder_CompressionAmplifiesTheDeflectionOfACantilever()
        {
            double p = 0, k = 0;
            // p = pi^2 EI / (8 L^2) is half the Euler load pi^2 EI / (4 L^2) of a cantilever. The
            // lambda sets p and k while Cantilever runs, and applies -p along x as compression
            // with a unit load in z.
            var model = Cantilever(8, ei => { p = Math.PI * Math.PI * ei / (8 * L * L); k = Math.Sqrt(p / ei); return new Vector3(-p, 0, -1); });

            List<double> disp, gravity, energy;
            Model result;
            string warning;
            AnalyzeThII.solve(model, 0, 1e-12, 50, false, out disp, out gravity, out energy, out result, out warning);

            // half the buckling load: tip deflection (H / (P k)) (tan(kL) - kL), k = sqrt(P / EI)
            Assert.Equal(1, Tip(result).Z / (-(Math.Tan(k * L) - k * L) / (p * k)), 4);
            // An empty warning means the second-order run reported nothing.
            Assert.Equal("", warning);
        }

        // Tip displacement of LargeDeform.solve on a cantilever with a tip load of 0.1 in y and 0.2 in z.
        static Vector3 LargeDeformTip(double target, out Model model, out double maxDisp)
        {
            model = Cantilever(4, ei => new Vector3(0, 0.1, 0.2));
            Model result;
            LargeDeform.solve(model, target, 5, out maxDisp, out result);
            // The tip index comes from the undeformed model and is used in both models, so both
            // must keep the same node order.
            int tip = model.nodes.FindIndex(nd => Math.Abs(nd.pos.X - L) < 1e-9);
            return result.nodes[tip].pos - model.nodes[tip].pos;
        }

        [Fact]
        public void LargeDeform_SmallTipLoadBendsTheCantileverAsLinearTheory()
        {
            Model model;
            double maxDisp;
            Vector3 tip = LargeDeformTip(-1, out model, out maxDisp);

            // P L^3 / 3 EI about each axis
            var cs = (CroSec_Beam)model.crosecs[0];
            double e = model.materials[0].E(), l3 = L * L * L;
            Assert.Equal(1, tip.Y / (0.1 * l3 / (3 * e * cs.Izz)), 4);
            Assert.Equal(1, tip.Z / (0.2 * l3 / (3 * e * cs.Iyy)), 4);
            // The tip moves farthest on a cantilever, so maxDisp equals its displacement length.
            Assert.Equal(tip.Length, maxDisp, 9);
        }

        [Fact]
        public void LargeDeform_TargetDeflectionScalesTheLoad()
        {
            Model model;
            double maxDisp;
            Vector3 tip = LargeDeformTip(0.3, out model, out maxDisp);

            // maxDisp is checked only to three decimals against the 0.3 target.
            Assert.Equal(0.3, maxDisp, 3);
            Assert.Equal(maxDisp, tip.Length, 9);
        }

        // The nonlinear analysis component with one of its units, as the host solves it.
        static GH_Component Nonlinear(string unit, Model model, params object[] settings)
        {
            var component = new Component_NonlinAnalyze();
            component.SwitchUnit(unit);
            // The model is the first input and the unit's settings follow in order.
            return GhHost.Solve(component, new object[] { new GH_Model(model) }.Concat(settings).ToArray());
        }

        static List<double> Lambdas(GH_Component component) => GhHost.Out(component, 4).Cast<double>().ToList();

        [Fact]
        public void NewtonRaphsonUnit_BentCantileverFollowsTheElastica()
        {
            // With P = EI / L^2, P L^2 / EI = 1; 16 beams let the mesh follow the large curvature.
            var component = Nonlinear("NewtonRaphson", Cantilever(16, ei => new Vector3(0, 0, -ei / (L * L))), 1, 5, 50, 1e-9);

            // tip load P = EI / L^2: deflection 0.30172 L, shortening 0.05643 L (elastica)
            Vector3 tip = Tip(GhHost.Out<Model>(component, 0));
            Assert.Equal(-0.30172, tip.Z / L, 3);
            Assert.Equal(-0.05643, tip.X / L, 3);
        }

        [Fact]
        public void NewtonRaphsonUnit_ReportsTheLimitLoadWhenTheIterationsRunOut()
        {
            double pmax = LimitLoad(EA(Truss(H, 1)));

            // 1.5 times the limit load cannot be reached on the rising branch, so the iterations
            // stop early.
            var component = Nonlinear("NewtonRaphson", Truss(H, 1.5 * pmax), 1, 5, 50, 1e-9, 50, 0.01);

            // The applied load is 1.5 pmax, so the limit point lies at a load factor of 1 / 1.5 ≈
            // 0.667. The range leaves 0.0125 below it for the last accepted step.
            Assert.InRange(Lambdas(component).Last(), 1 / 1.5 - 0.0125, 1 / 1.5);
            Assert.Contains("load factor", GhHost.Messages(component, GH_RuntimeMessageLevel.Warning));
        }

        [Fact]
        public void ArcLengthUnit_SnapsThroughTheLimitPointToTheInvertedArch()
        {
            double ea = EA(Truss(H, 1)), p = 1.5 * LimitLoad(ea);

            var component = Nonlinear("ArcLength", Truss(H, p), 1, 0.1, 50, 5, 1e-9, 200);

            var lambdas = Lambdas(component);
            Assert.Equal(1.0, lambdas.Last(), 12);
            // Past w = H the bars point downward, so equilibrium needs an upward load until the
            // inverted shape at w = 2 H; a negative factor shows the path went through that range.
            Assert.Contains(lambdas, l => l < 0);
            // The bracket 2 H to 4 H selects the solution beyond the inverted shape, where the
            // load rises again.
            Assert.Equal(Solve(x => ArchLoad(ea, x) - p, 2 * H, 4 * H), ApexDeflection(GhHost.Out<Model>(component, 0)), 9);
        }

        [Fact]
        public void DynamicRelaxationUnit_StraightCableSagsAsTheCableEquationSays()
        {
            // Rise 0 turns the two bars into a straight cable of unit half spans.
            var cable = Truss(0, 0.1);
            double ea = EA(cable);

            var component = Nonlinear("Dynamic Relaxation", cable, 1, 1, 20000, 1e-9, 5, 0.01, 0.5);

            // central load P = 2 N sin(a) with N = EA (l - 1)
            double w = Solve(x => 2 * ea * (Math.Sqrt(1 + x * x) - 1) * x / Math.Sqrt(1 + x * x) - 0.1, 0, 0.5);
            Assert.Equal(w, ApexDeflection(GhHost.Out<Model>(component, 0)), 7);
        }
    }
}
