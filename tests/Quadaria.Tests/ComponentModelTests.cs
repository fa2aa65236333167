/*
 * Drives the plug-in's components the way the host does: inputs are set directly or wired from
 * another component's output, then ComputeData or GhHost.Solve runs them, and results are read
 * back through GhHost.Out. Most tests build parts with the Line to Beam, Support and Load
 * components and wire them into Assemble Model by its input indices. They then either inspect the
 * model or analyse it with the toolkit and compare the result with closed-form beam formulas.
 * Another group writes parameters and a switcher component into an XML archive and reads them into
 * fresh instances, checking that the data survive. The last groups check two vector utilities
 * against hand-worked values and call the toolkit's part and model methods directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.Mappings;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Utilities.Mappings;
using Rhino.Geometry;
using SynoRo;
using Xunit;
using Point3 = Quadaria.Geometry.Point3;
using Vector3 = Quadaria.Geometry.Vector3;
using Line3 = Quadaria.Geometry.Line3;

namespace Quadaria.Tests
{
    /// <summary>
    /// The model, element, support and joint components driven as the host drives them (inputs set or
    /// wired output to input, then solved), the parameters' archive round trip, the vector utilities
    /// and the toolkit's part and model methods.
    /// </summary>
    public class ComponentModelTests
    {
        /// <summary>
        /// Shared toolkit, used to analyse models and by the direct toolkit tests at the end.
        /// </summary>
        static readonly Toolkit K = new Toolkit();
        /// <summary>
        /// All six conditions held: three translations, then three rotations, the order the other
        /// patterns in these tests follow.
        /// </summary>
        static readonly List<bool> Fixed = new List<bool> { true, true, true, true, true, true };

        // ---------- helpers

        static LineCurve L(double x0, double y0, double z0, double x1, double y1, double z1) =>
            new LineCurve(new Point3d(x0, y0, z0), new Point3d(x1, y1, z1));

        /// <summary>
        /// Adds the output as a source of the input, as drawing a wire does; the receiving
        /// component still has to be computed afterwards.
        /// </summary>
        static void Wire(GH_Component from, int output, GH_Component to, int input) =>
            to.Params.Input[input].AddSource(from.Params.Output[output]);

        /// <summary>Line to Beam solved for the lines, with ids.</summary>
        static Component_LineToBeam Beams(LineCurve[] lines, string[] ids) =>
            GhHost.Solve(new Component_LineToBeam(), lines.ToList(), null, ids.ToList());

        /// <summary>
        /// The held degrees of freedom come from the radio group's pattern, so the pattern is set
        /// before the component is solved with the position.
        /// </summary>
        static Component_Support Support(Point3d pos, List<bool> pattern)
        {
            var c = new Component_Support();
            c.FindControl<MenuRadioButtonGroup>("radiogrp_conditions").SetPattern(pattern);
            return GhHost.Solve(c, pos);
        }

        /// <summary>
        /// SwitchUnit comes first because the Point unit supplies the inputs nicknamed Pos|Ind and
        /// Force. Their values go straight into volatile data on path 0, and ComputeData runs the
        /// component without GhHost.Solve.
        /// </summary>
        static Component_Load PointLoad(Point3d pos, Vector3d force)
        {
            var c = new Component_Load();
            c.SwitchUnit("Point");
            c.Params.Input.First(p => p.NickName == "Pos|Ind").AddVolatileData(new GH_Path(0), 0, pos);
            c.Params.Input.First(p => p.NickName == "Force").AddVolatileData(new GH_Path(0), 0, force);
            c.ComputeData();
            return c;
        }

        /// <summary>Assemble Model with the given components wired to its inputs (input index, component;
        /// output 0 of each component), optionally with points at input 0.</summary>
        static Component_AssembleModel Assemble(List<Point3d> points, params (int input, GH_Component from)[] wires)
        {
            // Points, when given, fill input 0 as one list on path 0. Each wired component feeds
            // its output 0 into the listed input, and several components may feed the same input.
            var c = new Component_AssembleModel();
            if (points != null) c.Params.Input[0].AddVolatileDataList(new GH_Path(0), points);
            foreach (var w in wires) Wire(w.from, 0, c, w.input);
            c.ComputeData();
            return c;
        }

        /// <summary>
        /// Assemble Model input indices used here; input 0 takes the points.
        /// </summary>
        const int Elems = 1, Supports = 2, Loads = 3, Joints = 6, Sets = 7;

        /// <summary>A 5 m cantilever along x, clamped at the origin, wired into Assemble Model with
        /// the given further components.</summary>
        static Component_AssembleModel Cantilever(params (int input, GH_Component from)[] more) =>
            Assemble(null, new[] { (Elems, (GH_Component)Beams(new[] { L(0, 0, 0, 5, 0, 0) }, new[] { "B" })),
                (Supports, (GH_Component)Support(new Point3d(0, 0, 0), Fixed)) }.Concat(more).ToArray());

        /// <summary>
        /// The model sits on output 0 of Assemble Model and of the model components wired after it.
        /// </summary>
        static Model ModelOf(GH_Component c) => GhHost.Out<Model>(c, 0);

        /// <summary>
        /// Runs the first-order analysis and returns the analysed model, which the result solvers
        /// read.
        /// </summary>
        static Model Analyze(Model model)
        {
            List<double> disp, gravity, energy;
            string warning;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        static Vector3 Displacement(Model model, int lc, int node)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, lc, out trans, out rot);
            return trans[node];
        }

        /// <summary>
        /// Index of the node within 1e-9 of the position, or -1; used instead of assuming the
        /// assembly's node order.
        /// </summary>
        static int NodeAt(Model model, double x, double y, double z) =>
            model.nodes.FindIndex(n => Math.Abs(n.pos.X - x) < 1e-9 && Math.Abs(n.pos.Y - y) < 1e-9 && Math.Abs(n.pos.Z - z) < 1e-9);

        /// <summary>
        /// E of the first material times Iyy of the first section, valid while every beam keeps the
        /// default section.
        /// </summary>
        static double EI(Model model) => model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).Iyy;

        /// <summary>
        /// Position of the element's i-th node.
        /// </summary>
        static Point3 P(Model model, ModelElement e, int i) => model.nodes[e.node_inds[i]].pos;

        /// <summary>
        /// digits is the number of decimal places Assert.Equal rounds to; 9 unless a test asks for
        /// less.
        /// </summary>
        static void Near(double x, double y, double z, Point3 p, int digits = 9)
        {
            Assert.Equal(x, p.X, digits);
            Assert.Equal(y, p.Y, digits);
            Assert.Equal(z, p.Z, digits);
        }

        static void Near(double x, double y, double z, Vector3 v, int digits = 9)
        {
            Assert.Equal(x, v.X, digits);
            Assert.Equal(y, v.Y, digits);
            Assert.Equal(z, v.Z, digits);
        }

        static void Near(double x, double y, double z, Vector3d v, int digits = 9)
        {
            Assert.Equal(x, v.X, digits);
            Assert.Equal(y, v.Y, digits);
            Assert.Equal(z, v.Z, digits);
        }

        // ---------- Elements

        [Fact]
        public void LineToBeam_JoinsLinesAtCommonEndpointsAfterTheGivenPoints()
        {
            // Two lines meeting at (2,0,0), plus one point given explicitly.
            var c = new Component_LineToBeam();
            // the unit's inputs follow the four fixed ones: Points is input 4, Bending input 9
            GhHost.Solve(c, new List<LineCurve> { L(0, 0, 0, 2, 0, 0), L(2, 0, 0, 2, 3, 0) }, null,
                new List<string> { "a", "b" }, null, new List<Point3d> { new Point3d(2, 3, 0) }, null, null, null, null, false);

            // Output 0 holds the beams in line order and output 1 the points: the given point
            // first, then the line ends, with the shared end (2,0,0) listed once, three in all.
            var beams = GhHost.Out(c, 0).Cast<BuilderBeam>().ToList();
            var pts = GhHost.Out(c, 1).Cast<Point3d>().ToList();
            Assert.Equal(new[] { "a", "b" }, beams.Select(b => b.id).ToArray());
            Assert.Equal(3, pts.Count);
            Assert.Equal(new Point3d(2, 3, 0), pts[0]);
            Assert.Single(pts, p => p == new Point3d(2, 0, 0));
            Near(2, 3, 0, beams[1].Pos.Points()[1]);
            // Bending false leaves every beam without bending stiffness.
            Assert.All(beams, b => Assert.False(b.bending_stiff));
        }

        [Fact]
        public void IndexToBeam_ConnectsTheModelPointsWithTheseIndices()
        {
            // Three model points go to Assemble Model at input 0, and the index beams refer to
            // them by position.
            var points = new List<Point3d> { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(1, 1, 0) };
            // Beam i runs from point 2 to point 0; its id comes at input 4.
            var ab = GhHost.Solve(new Component_IndexToBeam(), 2, 0, null, null, "i");
            var byDefault = GhHost.Solve(new Component_IndexToBeam(), null, null, null, null, "j");  // 0 to 1

            // Both index beams are wired into the same Elems input and keep their order there.
            Model model = ModelOf(Assemble(points, (Elems, ab), (Elems, byDefault)));

            Assert.Equal(2, model.elems.Count);
            Near(1, 1, 0, P(model, model.elems[0], 0));
            Near(0, 0, 0, P(model, model.elems[0], 1));
            Near(0, 0, 0, P(model, model.elems[1], 0));
            Near(1, 0, 0, P(model, model.elems[1], 1));
            // The selector maps id i to element 0 alone.
            Assert.Equal(new List<int> { 0 }, model.element_selector.select("i"));
        }

        [Fact]
        public void ConnectivityToBeam_MakesOneBeamPerEdgeOfTheIndexTree()
        {
            var c = new Component_ConnectivityToBeam();
            // node 0 -> 1, 2; node 1 -> 0, 2; node 2 -> 0, 1 (each edge listed from both ends)
            int[][] tree = { new[] { 1, 2 }, new[] { 0, 2 }, new[] { 0, 1 } };
            // Branch b of the index tree lists the nodes joined to node b.
            for (int b = 0; b < tree.Length; b++)
                c.Params.Input[0].AddVolatileDataList(new GH_Path(b), tree[b].ToList());
            // The ids at input 4 name the beams; one beam comes out per edge, although each edge
            // appears twice in the tree.
            GhHost.Solve(c, null, null, null, new List<string> { "e01", "e02", "e12" });

            var beams = GhHost.Out(c, 0).Cast<BuilderBeam>().ToList();
            Assert.Equal(new[] { "e01", "e02", "e12" }, beams.Select(b => b.id).ToArray());
            // Node indices of each beam in turn: 0–1, 0–2, 1–2.
            Assert.Equal(new[] { 0, 1, 0, 2, 1, 2 }, beams.SelectMany(b => b.Pos.Indexes()).ToArray());
        }

        [Fact]
        public void DisassembleElement_ReportsAxisJointsEccentricityAndLocalPlane()
        {
            // A 4 m column from (1,0,0) up z, given a local eccentricity of 3 at input 1 before it
            // is taken apart.
            var beam = Beams(new[] { L(1, 0, 0, 1, 0, 4) }, new[] { "col" });
            var ecc = new Component_Beam_Eccent();
            Wire(beam, 0, ecc, 0);
            GhHost.Solve(ecc, null, new Vector3d(0, 0, 3));
            var dis = new Component_DisassembleBeam();
            Wire(ecc, 0, dis, 0);
            dis.ComputeData();

            // Outputs read: 1 the id, 2 the axis curve, 4 the joint values (all -1, so no joint is
            // set), 9 the local eccentricity in the units it was given, and 6 the local plane,
            // with its origin at the start point and its x axis along the column.
            Assert.Equal("col", GhHost.Out<string>(dis, 1));
            Assert.Equal(4, GhHost.Out<Curve>(dis, 2).GetLength(), 9);
            Assert.Equal(Enumerable.Repeat(-1, 12), GhHost.Out(dis, 4).Select(Convert.ToInt32));
            Near(0, 0, 3, GhHost.Out<Vector3d>(dis, 9));
            var plane = GhHost.Out<Plane>(dis, 6);
            Assert.Equal(new Point3d(1, 0, 0), plane.Origin);
            Near(0, 0, 1, plane.XAxis);
        }

        [Theory]
        [InlineData(4, 1, 0, 0)]  // Z-Ori (1,0,0): local z, the plane's normal, follows it
        [InlineData(3, 0, 1, 0)]  // Y-Ori (1,0,0): local y follows it, so z = x × y = (0,1,0)
        public void DisassembleElement_LocalPlaneFollowsTheOrientationAsTheAnalysisDoes(int input, double nx, double ny, double nz)
        {
            // A column along z, whose local axes need turning; the vector (1,0,0) goes to input 4
            // or input 3, as the theory data choose.
            var beam = Beams(new[] { L(0, 0, 0, 0, 0, 5) }, new[] { "col" });
            var orient = new Component_OrientateElem();
            orient.SwitchUnit("Beam");
            Wire(beam, 0, orient, 0);
            orient.Params.Input[input].AddVolatileData(new GH_Path(0), 0, new Vector3d(1, 0, 0));
            orient.ComputeData();
            var dis = new Component_DisassembleBeam();
            Wire(orient, 0, dis, 0);
            dis.ComputeData();

            // The disassembled plane's normal and the third axis of the assembled element's local
            // system must agree, so display and analysis use the same orientation.
            Near(nx, ny, nz, GhHost.Out<Plane>(dis, 6).ZAxis);
            string info, msg; double mass; Point3 cog; bool warn;
            Model model = K.Model.AssembleModel(new List<BuilderElement> { GhHost.Out<BuilderElement>(orient, 0) }, new List<Support>(),
                new List<Load>(), out info, out mass, out cog, out msg, out warn);
            Near(nx, ny, nz, ((ModelElementStraightLine)model.elems[0]).localCoSys(model.nodes)[2]);
        }

        [Fact]
        public void BeamEccentricity_ConvertsCentimetresAndLeavesTheInputBeamAlone()
        {
            // Eccentricities are given in centimetres, local at input 1 and global at input 2, and
            // stored divided by 100: 5 becomes 0.05 and 2 becomes 0.02.
            var beam = Beams(new[] { L(0, 0, 0, 3, 0, 0) }, new[] { "b" });
            var ecc = new Component_Beam_Eccent();
            Wire(beam, 0, ecc, 0);
            GhHost.Solve(ecc, null, new Vector3d(0, 0, 5), new Vector3d(0, 2, 0));

            var shifted = GhHost.Out<BuilderBeam>(ecc, 0);
            Near(0, 0, 0.05, shifted.ecce_loc);
            Near(0, 0.02, 0, shifted.ecce_glo);
            // The beam on the Line to Beam output keeps a zero eccentricity, so the eccentricity
            // component changed a copy.
            Near(0, 0, 0, GhHost.Out<BuilderBeam>(beam, 0).ecce_loc);
        }

        [Fact]
        public void SelectElement_SplitsElementsIntoSelectedAndRejectedById()
        {
            // With ids a, b, a, selecting a picks the first and third beams, told apart by their
            // start x of 0 and 2.
            var beams = Beams(new[] { L(0, 0, 0, 1, 0, 0), L(1, 0, 0, 2, 0, 0), L(2, 0, 0, 3, 0, 0) }, new[] { "a", "b", "a" });
            var sel = new Component_SelectElem();
            Wire(beams, 0, sel, 0);
            GhHost.Solve(sel, null, new List<string> { "a" });

            Assert.Equal(new[] { 0.0, 2.0 }, GhHost.Out(sel, 0).Cast<BuilderBeam>().Select(b => b.Pos.Points()[0].X).ToArray());
            // Output 1 holds the beams that were not selected.
            Assert.Equal(new[] { "b" }, GhHost.Out(sel, 1).Cast<BuilderBeam>().Select(b => b.id).ToArray());
        }

        [Fact]
        public void ElementSet_MakesItsMembersSelectableByTheSetIdAndColoursThem()
        {
            var beams = Beams(new[] { L(0, 0, 0, 1, 0, 0), L(1, 0, 0, 2, 0, 0), L(2, 0, 0, 3, 0, 0) }, new[] { "a", "b", "c" });
            // Inputs in order: member ids, the set id S, a split length of 2.0 and the colour.
            var set = GhHost.Solve(new Component_ElemSet(), new List<string> { "a", "c" }, "S", 2.0, System.Drawing.Color.Red);

            var eset = GhHost.Out<ElemSet>(set, 0);
            Assert.Equal(2.0, eset.split_length, 12);
            Model model = ModelOf(Assemble(null, (Elems, beams), (Sets, set)));
            // The set id selects elements 0 and 2; the indices are sorted because their order is
            // not asserted.
            Assert.Equal(new List<int> { 0, 2 }, model.element_selector.select("S").OrderBy(i => i).ToList());
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), model.elems[2].color.Value.ToArgb());
            // Element 1 is outside the set, so its colour, which may be null, must not be red.
            Assert.NotEqual(System.Drawing.Color.Red.ToArgb(), model.elems[1].color?.ToArgb());
        }

        [Fact]
        public void PointMass_AddsItsMassAndShiftsTheCentreOfGravity()
        {
            var beam = Beams(new[] { L(0, 0, 0, 4, 0, 0) }, new[] { "b" });
            var without = Assemble(null, (Elems, beam));
            // Total mass m0 of the 4 m beam alone, read from output 2.
            double m0 = GhHost.Out<double>(without, 2);
            // A mass of 100 at the beam's end, fed through the Loads input.
            var mass = GhHost.Solve(new Component_PointMass(), 100.0, new Point3d(4, 0, 0));

            var with = Assemble(null, (Elems, beam), (Loads, mass));

            Assert.Equal(m0 + 100, GhHost.Out<double>(with, 2), 6);
            // The beam's mass acts at its middle, x = 2, so the centre of gravity on output 3
            // moves to (2 m0 + 100 · 4) / (m0 + 100).
            Assert.Equal((m0 * 2 + 100 * 4) / (m0 + 100), GhHost.Out<Point3d>(with, 3).X, 6);
        }

        // ---------- Supports and joints, by their effect on an analysed cantilever

        [Fact]
        public void Support_HoldsOnlyTheChosenDofsAtThePoint()
        {
            // the tip is held in z only: a load in y and z bends the cantilever in y alone
            var prop = Support(new Point3d(5, 0, 0), new List<bool> { false, false, true, false, false, false });
            // The extra support joins the clamp at the origin that Cantilever provides.
            Model model = Analyze(ModelOf(Cantilever((Supports, prop), (Loads, PointLoad(new Point3d(5, 0, 0), new Vector3d(0, 3, -16))))));

            Vector3 tip = Displacement(model, 0, NodeAt(model, 5, 0, 0));
            // The prop takes the whole z load at the tip, so the beam does not bend in z and the
            // tip reaction is 16.
            Assert.Equal(0, tip.Z, 12);
            // Bending in y uses Izz: the 3 in y gives 3 · 125 / 3EIzz.
            Assert.Equal(3 * 125 / (3 * model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).Izz), tip.Y, 9);
            List<Point3> pos; List<Vector3> forces, moments; Vector3 sumF, sumM;
            Reaction.solve(model, 0, out pos, out forces, out moments, out sumF, out sumM);
            Near(0, 0, 16, forces[pos.FindIndex(p => Math.Abs(p.X - 5) < 1e-9)], 6);
        }

        [Fact]
        public void PrescribedDisplacement_MovesTheSupportInItsLoadCase()
        {
            var presc = new Component_PrescribedDisp();
            presc.FindControl<MenuRadioButtonGroup>("radiogrp_conditions").SetPattern(new List<bool> { false, false, true, false, false, false });
            // The radio pattern holds z at the tip; input 2 gets load case 1 and input 3 the
            // displacement of -0.02.
            GhHost.Solve(presc, new Point3d(5, 0, 0), null, 1, new Vector3d(0, 0, -0.02));

            Model model = Analyze(ModelOf(Cantilever((Supports, presc))));

            int tip = NodeAt(model, 5, 0, 0);
            // In case 0 the prescribed support acts as a plain z support; in case 1 it moves the
            // tip by the given amount.
            Assert.Equal(0, Displacement(model, 0, tip).Z, 12);
            Assert.Equal(-0.02, Displacement(model, 1, tip).Z, 12);
            // the force that bends a cantilever's tip down by 2 cm
            List<Point3> pos; List<Vector3> forces, moments; Vector3 sumF, sumM;
            Reaction.solve(model, 1, out pos, out forces, out moments, out sumF, out sumM);
            // F = 3EI δ / L^3, with δ = -0.02 and L^3 = 125.
            Assert.Equal(-0.02 * 3 * EI(model) / 125, forces[pos.FindIndex(p => Math.Abs(p.X - 5) < 1e-9)].Z, 6);
        }

        [Fact]
        public void BeamJoints_ReleasesFromMenuAndPlugHingeTheBeamEnds()
        {
            var beams = Beams(new[] { L(0, 0, 0, 2, 0, 0), L(2, 0, 0, 4, 0, 0) }, new[] { "L", "R" });
            // L's start released through the plug, R's end through the menu: fixed-fixed becomes simply supported
            var start = GhHost.Solve(new Component_CroSec_Joint(), new List<string> { "L" }, null, null, null, null, new List<int> { 4, 5 });
            // The end joint takes its releases from the radio group for the second element end:
            // the last two of its six, the rotations, become entries 10 and 11.
            var end = new Component_CroSec_Joint();
            end.FindControl<MenuRadioButtonGroup>("radiogrp_group2").SetPattern(new List<bool> { false, false, false, false, true, true });
            GhHost.Solve(end, new List<string> { "R" });

            // The plug at input 5 listed 4 and 5, so those entries are released with 0 and the
            // others stay null.
            Assert.Equal(new double?[] { null, null, null, null, 0, 0, null, null, null, null, null, null }, GhHost.Out<Joint>(start, 0).c);
            Assert.Equal(new double?[] { null, null, null, null, null, null, null, null, null, null, 0, 0 }, GhHost.Out<Joint>(end, 0).c);
            Model model = Analyze(ModelOf(Assemble(null, (Elems, beams), (Supports, Support(new Point3d(0, 0, 0), Fixed)),
                (Supports, Support(new Point3d(4, 0, 0), Fixed)), (Loads, PointLoad(new Point3d(2, 0, 0), new Vector3d(0, 0, -10))),
                (Joints, start), (Joints, end))));

            // Both ends are now hinged, so the midpoint deflection is P L^3 / 48EI with L = 4.
            Assert.Equal(-10 * 64 / (48 * EI(model)), Displacement(model, 0, NodeAt(model, 2, 0, 0)).Z, 7);
        }

        // ---------- Model

        [Fact]
        public void AssembleModel_BuildsNodesElementsMassAndCentreOfGravityFromWiredParts()
        {
            // Beam a runs 2 along x and b rises 3 from a's end: 5 m of beam in all, on three
            // nodes.
            var beams = Beams(new[] { L(0, 0, 0, 2, 0, 0), L(2, 0, 0, 2, 0, 3) }, new[] { "a", "b" });
            var assemble = Assemble(null, (Elems, beams), (Supports, Support(new Point3d(0, 0, 0), Fixed)),
                (Loads, PointLoad(new Point3d(2, 0, 3), new Vector3d(1, 0, 0))));

            Model model = ModelOf(assemble);
            double mass = GhHost.Out<double>(assemble, 2);
            Assert.Equal(3, model.nodes.Count);
            Assert.Equal(2, model.elems.Count);
            Assert.Single(model.supports);
            Assert.Single(model.ploads);
            // The point load lands on the node at its position.
            Assert.Equal(NodeAt(model, 2, 0, 3), model.ploads[0].node_ind);
            // weight gamma*A*L in kN, as a mass in kg with the configured gravity
            double g = INIReader.Instance().asDouble("gravity", 10.0);
            Assert.Equal(model.materials[0].gamma() * ((CroSec_Beam)model.crosecs[0]).A * 5 * 1000 / g, mass, 9);
            var cog = GhHost.Out<Point3d>(assemble, 3);
            // Length-weighted centroid: a's middle at x = 1 over 2 m and b's at x = 2 over 3 m
            // give x = 8 / 5 = 1.6; only b is raised, with its middle at 1.5, so z = 4.5 / 5 =
            // 0.9.
            Assert.Equal((2 * 1 + 3 * 2) / 5.0, cog.X, 9);
            Assert.Equal(3 * 1.5 / 5.0, cog.Z, 9);
        }

        [Fact]
        public void DisassembleModel_GivesBackPointsBeamsSupportsLoadsAndLines()
        {
            var beams = Beams(new[] { L(0, 0, 0, 2, 0, 0), L(2, 0, 0, 2, 0, 3) }, new[] { "a", "b" });
            var assemble = Assemble(null, (Elems, beams), (Supports, Support(new Point3d(0, 0, 0), Fixed)),
                (Loads, PointLoad(new Point3d(2, 0, 3), new Vector3d(1, 0, 0))));
            // Outputs read: 1 points, 2 beams, 4 the support, 5 loads, 6 lines.
            var dis = new Component_DissembleModel();
            Wire(assemble, 0, dis, 0);
            dis.ComputeData();

            // The points are sorted because their output order is not asserted.
            Assert.Equal(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0), new Point3d(2, 0, 3) },
                GhHost.Out(dis, 1).Cast<Point3d>().OrderBy(p => p.X).ThenBy(p => p.Z).ToArray());
            Assert.Equal(new[] { "a", "b" }, GhHost.Out(dis, 2).Cast<BuilderBeam>().Select(b => b.id).ToArray());
            Near(2, 0, 3, GhHost.Out(dis, 2).Cast<BuilderBeam>().ElementAt(1).Pos.Points()[1]);
            Near(0, 0, 0, GhHost.Out<Support>(dis, 4).position);
            var load = (PointLoad)GhHost.Out(dis, 5).Single();
            Near(2, 0, 3, load.position);
            Near(1, 0, 0, load.force);
            Assert.Equal(new[] { 2.0, 3.0 }, GhHost.Out(dis, 6).Cast<Line>().Select(l => l.Length).ToArray());
        }

        [Fact]
        public void ModifyModel_MovesTheNodesAndTheAnalysisFollows()
        {
            var assemble = Cantilever((Loads, PointLoad(new Point3d(5, 0, 0), new Vector3d(0, 0, -10))));
            // Input 1 gives new node positions in node order, moving the tip from x = 5 to x = 2.
            var modify = new Component_ModifyModel();
            Wire(assemble, 0, modify, 0);
            GhHost.Solve(modify, null, new List<Point3d> { new Point3d(0, 0, 0), new Point3d(2, 0, 0) });

            Model moved = ModelOf(modify);
            Near(2, 0, 0, moved.nodes[1].pos);
            // The assembled model keeps its tip at 5, so the modified model is a separate object.
            Near(5, 0, 0, ModelOf(assemble).nodes[1].pos);
            Model analysed = Analyze(moved);
            // The cantilever is now 2 long: 10 · 8 / 3EI.
            Assert.Equal(-10 * 8 / (3 * EI(analysed)), Displacement(analysed, 0, 1).Z, 9);
        }

        [Fact]
        public void ElementActivation_SoftKillsTheDeactivatedElements()
        {
            var beams = Beams(new[] { L(0, 0, 0, 5, 0, 0), L(5, 0, 0, 10, 0, 0) }, new[] { "A", "B" });
            var assemble = Assemble(null, (Elems, beams), (Supports, Support(new Point3d(0, 0, 0), Fixed)),
                (Supports, Support(new Point3d(10, 0, 0), Fixed)), (Loads, PointLoad(new Point3d(5, 0, 0), new Vector3d(0, 0, -10))));
            // Input 2 gives one flag per element: A stays active and B is deactivated.
            var activate = new Component_ElementActivate();
            Wire(assemble, 0, activate, 0);
            GhHost.Solve(activate, null, new List<bool> { true, false });

            Model model = ModelOf(activate);
            Assert.Equal(new[] { true, false }, model.elems.Select(e => e.is_active).ToArray());
            // All of the assembled model's elements stay active, so activation changed a copy.
            Assert.True(ModelOf(assemble).elems.All(e => e.is_active));
            Model analysed = Analyze(model);
            // with B soft-killed only the cantilever A carries the load
            Assert.Equal(1, Displacement(analysed, 0, NodeAt(analysed, 5, 0, 0)).Z / (-10 * 125 / (3 * EI(analysed))), 4);
        }

        [Fact]
        public void ConnectedParts_PutsEachConnectedPartInItsOwnBranch()
        {
            // a and c meet at (1,0,0) and b touches neither, so two connected parts are expected.
            var beams = Beams(new[] { L(0, 0, 0, 1, 0, 0), L(5, 0, 0, 6, 0, 0), L(1, 0, 0, 1, 1, 0) }, new[] { "a", "b", "c" });
            var parts = new Component_ConnectedParts();
            Wire(Assemble(null, (Elems, beams)), 0, parts, 0);
            parts.ComputeData();

            var tree = parts.Params.Output[0].VolatileData;
            // the start x of each line, branch by branch
            var startXs = Enumerable.Range(0, tree.PathCount)
                .Select(b => tree.get_Branch(b).Cast<IGH_Goo>().Select(g => ((Line)g.ScriptVariable()).From.X).OrderBy(x => x).ToArray())
                .OrderBy(xs => xs[0]).ToList();
            // Lines within a branch, and the branches themselves, are sorted by start x because
            // their order is not asserted: the part with a and c starts at 0 and 1, b's at 5.
            Assert.Equal(2, startXs.Count);
            Assert.Equal(new[] { 0.0, 1.0 }, startXs[0]);
            Assert.Equal(new[] { 5.0 }, startXs[1]);
        }

        // ---------- Parameters and switchers through Write/Read

        static TParam RoundTrip<TParam>(TParam param) where TParam : GH_ISerializable
        {
            // Writes the object into an XML archive under the key p, reads the text into a new
            // archive and extracts it into a fresh instance of the same runtime type, built with
            // its parameterless constructor; the extraction must succeed.
            var archive = new GH_Archive();
            archive.AppendObject(param, "p");
            string xml = archive.Serialize_Xml();
            var read = new GH_Archive();
            read.Deserialize_Xml(xml);
            var fresh = (TParam)Activator.CreateInstance(param.GetType());
            Assert.True(read.ExtractObject(fresh, "p"));
            return fresh;
        }

        /// <summary>Internalises the value in the param, writes the param and reads it into a fresh one;
        /// the value the fresh param then gives.</summary>
        static TV Internalised<TV, TGoo>(GH_PersistentParam<TGoo> param, TV value) where TGoo : class, IGH_Goo
        {
            // The value becomes the param's persistent data. After the round trip, CollectData
            // turns the read persistent data into volatile data, whose single item is unwrapped
            // with ScriptVariable.
            param.SetPersistentData(value);
            var fresh = RoundTrip(param);
            fresh.CollectData();
            return (TV)fresh.VolatileData.AllData(true).Single().ScriptVariable();
        }

        [Fact]
        public void Parameters_KeepInternalisedPartsThroughWriteAndRead()
        {
            // Each kind of part goes through the round trip and is compared with what was written.
            var beam = GhHost.Out<BuilderBeam>(Beams(new[] { L(0, 0, 0, 2, 0, 1) }, new[] { "x" }), 0);
            var e = Internalised(new Param_Element(), beam);
            Assert.Equal("x", e.id);
            Near(2, 0, 1, e.Pos.Points()[1]);

            var s = Internalised(new Param_Support(),
                new Support(new Point3(1, 2, 3), new List<bool> { true, false, true, false, true, false }, Quadaria.Geometry.Plane3.Default));
            Near(1, 2, 3, s.position);
            Assert.Equal(new[] { true, false, true, false, true, false }, s.Condition);

            var l = Internalised(new Param_Load(), K.Load.PointLoad(new Point3(4, 0, 0), new Vector3(0, 0, -7), new Vector3(), 2));
            Near(0, 0, -7, l.force);
            Assert.Equal(2, l.loadcase);

            string info;
            // Row 1 of the test cross-section table is the one named IPE200.
            var table = K.CroSec.ReadCrossSectionTable(TestData.Path("crosecs.csv"), out info);
            var cs = (CroSec_Beam)Internalised(new Param_CrossSection(), table.crosecs[1]);
            Assert.Equal("IPE200", cs.name);
            Assert.Equal(((CroSec_Beam)table.crosecs[1]).A, cs.A, 12);

            // Row 2 of the test material table; E must come back the same for both arguments, 0
            // and 1.
            var glulam = K.Material.ReadMaterialTable(TestData.Path("materials.csv"))[2];
            var m = Internalised(new Param_FemMaterial(), glulam);
            Assert.Equal(glulam.E(0), m.E(0), 6);
            Assert.Equal(glulam.E(1), m.E(1), 6);

            // A joint with a 0 and a 5 entry and one element id; both the values and the ids must
            // come back.
            var joint = new Joint(new double?[] { null, null, null, null, 0, 5, null, null, null, null, null, null });
            joint.AddElemId("x");
            var j = Internalised(new Param_Joint(), joint);
            Assert.Equal(joint.c, j.c);
            Assert.Equal(new[] { "x" }, j.elemIds);

            // The mapping is checked only through numberOfParameters, which gives 6 for these
            // arguments.
            var stitch = Internalised(new Param_Mapping(), new SimpleStitch(3, new List<ElemSet> { new ElemSet("SA"), new ElemSet("SB") }, "S"));
            Assert.Equal(6, stitch.numberOfParameters());
        }

        [Fact]
        public void ModelParameter_KeepsAnInternalisedModelThatStillAnalyses()
        {
            // The whole cantilever model is internalised and read back, and only then analysed.
            Model model = ModelOf(Cantilever((Loads, PointLoad(new Point3d(5, 0, 0), new Vector3d(0, 0, -10)))));

            Model read = Analyze(Internalised(new Param_Model(), model));

            Assert.Equal(2, read.nodes.Count);
            // The read model gives the same tip deflection, 10 · 125 / 3EI.
            Assert.Equal(-10 * 125 / (3 * EI(read)), Displacement(read, 0, NodeAt(read, 5, 0, 0)).Z, 9);
        }

        [Fact]
        public void SwitcherComponent_KeepsItsSelectedUnitThroughWriteAndRead()
        {
            // A fresh Load component starts on another unit, so reading back Point shows that the
            // unit is written.
            var load = new Component_Load();
            load.SwitchUnit("Point");
            Assert.NotEqual("Point", new Component_Load().SelectedUnitName);

            var read = RoundTrip(load);

            Assert.Equal("Point", read.SelectedUnitName);
            // The read component rebuilt the Point unit's inputs with the same nicknames.
            Assert.Equal(load.Params.Input.Select(p => p.NickName), read.Params.Input.Select(p => p.NickName));
        }

        // ---------- Utilities (pure vector math)

        [Fact]
        public void LocalVector_ExpressesTheVectorInThePlaneAxes()
        {
            // The plane's axes are x = (0,1,0) and y = (-1,0,0), so its normal is (0,0,1); the
            // origin plays no part for a vector.
            var plane = new Plane(new Point3d(5, 5, 5), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0));
            var c = GhHost.Solve(new Component_LocalVector(), new Vector3d(1, 2, 3), plane);

            // Local components are dot products with the axes: (1,2,3)·(0,1,0) = 2,
            // (1,2,3)·(-1,0,0) = -1, and 3 along the normal.
            Near(2, -1, 3, GhHost.Out<Vector3d>(c, 0));
        }

        [Fact]
        public void PrincipalTransform_RotatesPrincipalValuesIntoTheProjectedDirection()
        {
            // Principal values 10 and 4, in directions turned 30° from x and y in the xy plane;
            // the fourth vector, (3,0,1), projected onto that plane points along x.
            double cos = Math.Cos(Math.PI / 6), sin = Math.Sin(Math.PI / 6);
            var c = GhHost.Solve(new Component_PrincipalTransform(),
                new Vector3d(10 * cos, 10 * sin, 0), new Vector3d(-4 * sin, 4 * cos, 0), new Vector3d(0, 0, 2), new Vector3d(3, 0, 1));

            // The tensor turned onto x: 10 cos²30° + 4 sin²30° = 7.5 + 1 = 8.5 at output 0, 10 ·
            // 0.25 + 4 · 0.75 = 5.5 at output 1, and (10 - 4) sin30° cos30° ≈ 2.6 at output 2.
            Assert.Equal(10 * cos * cos + 4 * sin * sin, GhHost.Out<double>(c, 0), 9);
            Assert.Equal(10 * sin * sin + 4 * cos * cos, GhHost.Out<double>(c, 1), 9);
            Assert.Equal((10 - 4) * sin * cos, GhHost.Out<double>(c, 2), 9);
        }

        // ---------- Toolkit

        [Fact]
        public void Toolkit_IndexToBeam_UsesTheIndicesAndTheDefaultSection()
        {
            // Beam from index 3 to index 1; with no section given, it takes the default beam
            // section instance itself.
            var beam = K.Part.IndexToBeam(3, 1, "t");

            Assert.Equal(new[] { 3, 1 }, beam.Pos.Indexes().ToArray());
            Assert.Equal("t", beam.id);
            Assert.Same(CroSec_Default.Instance().beam, beam.crosec);
        }

        [Fact]
        public void Toolkit_OrientateBeam_TurnsTheLocalAxesOfACopy()
        {
            List<Point3> nodes;
            var beam = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(3, 0, 0)) },
                new List<string> { "b" }, null, new MessageLogger(), out nodes)[0];

            // zOri (0,1,0) on a beam along x: local x stays (1,0,0) and local z turns to (0,1,0).
            var turned = K.Part.OrientateBeam(beam, zOri: new Vector3(0, 1, 0));

            var axes = turned.Ori.CooSys(turned.Pos, 0);
            Near(1, 0, 0, axes[0]);
            Near(0, 1, 0, axes[2]);
            // The beam passed in still has local z (0,0,1), so OrientateBeam returned a turned
            // copy.
            Near(0, 0, 1, beam.Ori.CooSys(beam.Pos, 0)[2]);
        }

        [Fact]
        public void Toolkit_DisassembleElement_ReportsPointsJointsEccentricityAndPlane()
        {
            List<Point3> nodes;
            var beam = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(0, 4, 0)) },
                new List<string> { "b" }, null, new MessageLogger(), out nodes)[0];
            // Local eccentricity of 0.01 in y, in metres; the disassembly reports it as 1, in
            // centimetres.
            beam.ecce_loc = new Vector3(0, 0.01, 0);
            // Only entry 3 is set, to 0; the reported joint values are -1 where the joint holds
            // null and the value itself elsewhere.
            beam.joint = new Joint(new double?[] { null, null, null, 0, null, null, null, null, null, null, null, null });

            IReadOnlyList<Point3> points; Line3 axis; CroSec crosec; List<double> joints; FemMaterial material;
            Vector3 ecceLoc, ecceGlo; Quadaria.Geometry.Plane3 plane; double bklY, bklZ, bklLT, zg; Vector3? xOri, zOri; double alpha;
            K.Part.DisassembleElement(beam, out points, out axis, out crosec, out joints, out material, out ecceLoc, out ecceGlo,
                out plane, out bklY, out bklZ, out bklLT, out zg, out xOri, out zOri, out alpha);

            Near(0, 4, 0, points[1]);
            Assert.Equal(4, axis.Length, 9);
            Assert.Equal(new double[] { -1, -1, -1, 0, -1, -1, -1, -1, -1, -1, -1, -1 }, joints);
            Near(0, 1, 0, ecceLoc);
            Near(0, 1, 0, plane.XAxis);
            // The material output is the cross section's own material instance.
            Assert.Same(crosec.material, material);
        }

        [Fact]
        public void Toolkit_ModelDisassemble_GivesBackTheAssembledParts()
        {
            // Beam b joins node indices 0 and 1. The support and the load also refer to nodes by
            // index, and the two points passed last give those nodes their positions.
            var beam = K.Part.IndexToBeam(0, 1, "b");
            var joint = new Joint(new double?[] { null, null, null, null, null, null, null, null, null, null, 0, null });
            joint.AddElemId("b");
            string info, msg; double mass; Point3 cog; bool warn;
            Model model = K.Model.AssembleModel(new List<BuilderElement> { beam },
                new List<Support> { K.Support.Support(0, K.Support.SupportFixedConditions) },
                new List<Load> { K.Load.PointLoad(1, new Vector3(0, 0, -1)) },
                out info, out mass, out cog, out msg, out warn, new List<Joint> { joint },
                new List<Point3> { new Point3(0, 0, 0), new Point3(0, 0, 3) });

            List<Point3> points; List<Line3> lines; List<Quadaria.Geometry.IMesh> meshes; List<BuilderBeam> beams; List<BuilderShell> shells;
            List<Support> supports; List<Load> loads; List<FemMaterial> materials; List<CroSec> crosecs; List<Joint> joints;
            // Disassemble hands back the parts built into the model: the index beam now ends at
            // (0,0,3) and has a 3 m line.
            K.Model.Disassemble(model, new MessageLogger(), out points, out lines, out meshes, out beams, out shells,
                out supports, out loads, out materials, out crosecs, out joints);

            Near(0, 0, 3, points[1]);
            Assert.Equal(3, lines.Single().Length, 9);
            Near(0, 0, 3, beams.Single().Pos.Points()[1]);
            Assert.Empty(shells);
            Near(0, 0, 0, supports.Single().position);
            Near(0, 0, 3, ((PointLoad)loads.Single()).position);
            // The joint comes back with the same entries.
            Assert.Equal(joint.c, joints.Single().c);
        }
    }
}
