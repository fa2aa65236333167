/*
 * Each test switches a load component to one unit, solves it through GhHost with positional inputs
 * and takes the single Load from output 0. Most tests then put that load on one fixed beam,
 * analysed by Analyze, and compare a node displacement or the sum of the reactions with a closed
 * form. The rest check the Load's own fields or the component's runtime messages. Current and
 * obsolete components go through the same helpers, and tests that need global orientation set the
 * radio group after switching the unit and before solving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Loads.Deprecated;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using Rhino.Geometry;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    /// <summary>
    /// The load units of the load switchers, solved as the host solves them; each load goes into a
    /// simply supported beam (x = 0..4, two elements "A" and "B", free to slide at x = 4) that the
    /// toolkit analyses, against closed-form results.
    /// </summary>
    public class LoadsTests
    {
        static readonly Toolkit K = new Toolkit();
        /// <summary>
        /// L is the span; the beam is split into two 2 m elements, so x = 2 is both midspan and an
        /// element node.
        /// </summary>
        const double L = 4;

        static Load Solve(GH_SwitcherComponent host, string unit, params object[] inputs)
        {
            // Switching first matters: the unit chosen decides which inputs exist, and Global must
            // find its radio group in that unit.
            host.SwitchUnit(unit);
            // Single throws when output 0 is empty, so tests that expect no load read the output
            // directly instead of using this helper.
            return GhHost.Out<Load>(GhHost.Solve(host, inputs), 0);
        }

        static Model Analyze(params Load[] loads)
        {
            List<Point3> nodes;
            var lines = new List<Line3> { new Line3(new Point3(0, 0, 0), new Point3(2, 0, 0)), new Line3(new Point3(2, 0, 0), new Point3(L, 0, 0)) };
            // A null section list leaves the section to the builder; EI and the gravity test read
            // it back from the model.
            var elems = K.Part.LineToBeam(lines, new List<string> { "A", "B" }, null, new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            // The left support holds the translations and the twist. The right one holds y and z
            // only, so any axial elongation appears as x displacement at x = L.
            var supports = new List<Support> {
                K.Support.Support(new Point3(0, 0, 0), new List<bool> { true, true, true, true, false, false }),
                K.Support.Support(new Point3(L, 0, 0), new List<bool> { false, true, true, false, false, false }) };
            string info, msg, warning;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, loads.ToList(), out info, out mass, out cog, out msg, out runtimeWarning);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        /// <summary>
        /// Only the first material and section are used; both elements share them.
        /// </summary>
        static double EI(Model model) => model.materials[0].E() * ((CroSec_Beam)model.crosecs[0]).Iyy;

        static Vector3 Displacement(Model model, double x)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            // The node is found within 1e-9 of x. FindIndex returns -1 when none matches, and the
            // indexer then throws.
            return trans[model.nodes.FindIndex(n => Math.Abs(n.pos.X - x) < 1e-9)];
        }

        static Vector3 ReactionSum(Model model)
        {
            List<Point3> pos;
            List<Vector3> forces, moments;
            Vector3 sumF, sumM;
            Reaction.solve(model, 0, out pos, out forces, out moments, out sumF, out sumM);
            // Only the summed reaction force of load case 0 is returned; positions and moments are
            // discarded.
            return sumF;
        }

        // A flat 4 x 1 mesh around the beam (normal +Z), split into two faces at x = 2.
        static Mesh Plate()
        {
            // Vertices come in pairs at x = 0, 2, 4: even indices at y = -0.5, odd at y = +0.5.
            var mesh = new Mesh();
            foreach (double x in new[] { 0.0, 2.0, L })
            {
                mesh.Vertices.Add(x, -0.5, 0);
                mesh.Vertices.Add(x, 0.5, 0);
            }
            // The order 0, 2, 3, 1 runs counter-clockwise seen from +Z, which gives the +Z normal.
            // Each face is 2 m by 1 m, area 2.
            mesh.Faces.AddFace(0, 2, 3, 1);
            mesh.Faces.AddFace(2, 4, 5, 3);
            return mesh;
        }

        /// <summary>
        /// Activates the second button of the named group; the tests that call it rely on that
        /// meaning global orientation.
        /// </summary>
        static void Global(GH_SwitcherComponent host, string group) => host.FindControl<MenuRadioButtonGroup>(group).SetActive(1);

        [Fact]
        public void Gravity_ReactionsEqualTheWeightOfTheBeam()
        {
            var model = Analyze(Solve(new Component_Load(), "Gravity"));

            double weight = model.materials[0].gamma() * ((CroSec_Beam)model.crosecs[0]).A * L;
            // The reactions push up against the downward weight, so their Z sum equals gamma * A *
            // L with a positive sign.
            Assert.Equal(weight, ReactionSum(model).Z, 9);
        }

        [Fact]
        public void PointLoad_AtMidspanGivesPL3Over48EI()
        {
            // The two nulls skip inputs 1 and 2; the position goes into input 3 as a point at
            // midspan.
            var model = Analyze(Solve(new Component_Load(), "Point", new Vector3d(0, 0, -10), null, null, new Point3d(2, 0, 0)));

            Assert.Equal(-10 * Math.Pow(L, 3) / (48 * EI(model)), Displacement(model, 2).Z, 9);
        }

        [Fact]
        public void PointLoad_PositionThatIsNoPointNorIndexIsAnError()
        {
            var host = new Component_Load();
            host.SwitchUnit("Point");
            // A string in the position input is neither a point nor an index.
            GhHost.Solve(host, new Vector3d(0, 0, -10), null, null, "midspan");

            Assert.Empty(GhHost.Out(host, 0));
            Assert.Contains("Pos|Ind", GhHost.Messages(host, GH_RuntimeMessageLevel.Error));
        }

        [Fact]
        public void MissingRequiredInput_IsReportedAndGivesNoLoad()
        {
            var host = new Component_Load();
            host.SwitchUnit("Point");
            // Only the force is given; a missing position is a warning, not an error.
            GhHost.Solve(host, new Vector3d(0, 0, -10));

            Assert.Empty(GhHost.Out(host, 0));
            Assert.Contains("Pos|Ind", GhHost.Messages(host, GH_RuntimeMessageLevel.Warning));
        }

        [Fact]
        public void UniformLineLoad_MidspanDeflectionIs5qL4Over384EI()
        {
            var model = Analyze(Solve(new Component_Load(), "Uniform Line", new Vector3d(0, 0, -5)));

            // 5qL^4 / (384 EI) with q = 5 and L = 4.
            Assert.Equal(-5 * 5 * Math.Pow(L, 4) / (384 * EI(model)), Displacement(model, 2).Z, 9);
        }

        [Fact]
        public void InitialStrain_NumberElongatesTheBeams()
        {
            var model = Analyze(Solve(new Component_Load(), "InitialStrain", 0.5));

            // The input 0.5 produces a strain of 0.5e-3, so the free end moves 0.5e-3 * 4 = 0.002.
            Assert.Equal(0.5e-3 * L, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Temperature_ElongatesBy_alphaT_T_L()
        {
            var model = Analyze(Solve(new Component_Load(), "Temperature", 20.0));

            Assert.Equal(model.materials[0].alphaT() * 20 * L, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Imperfection_KeepsInclinationCurvatureAndBeams()
        {
            var load = (Imperfection)Solve(new Component_Load(), "Imperfection",
                new Vector3d(0, 0.01, 0), new Vector3d(0, 0, 0.002), new List<string> { "A", "B" }, 1);

            Assert.Equal(0.01, load.psi0.Y, 12);
            Assert.Equal(0.002, load.kappa0.Z, 12);
            Assert.Equal(new[] { "A", "B" }, load.beamIds);
            Assert.Equal(1, load.loadcase);
        }

        [Fact]
        public void MeshLoadConst_ReactionsEqualPressureTimesArea()
        {
            var host = new Component_Load();
            host.SwitchUnit("MeshLoad -Const.");
            Global(host, "radiogrp_orientation");
            // A pressure of -2 on the 4 m² plate gives a total reaction of 2 * 4 * 1 = 8 in +Z.
            var model = Analyze(Solve(host, "MeshLoad -Const.", new Vector3d(0, 0, -2), Plate()));

            Assert.Equal(2 * L * 1, ReactionSum(model).Z, 6);
        }

        [Fact]
        public void MeshLoadVar_EachFaceCarriesItsOwnPressureAlongItsLocalZ()
        {
            var model = Analyze(Solve(new Component_Load(), "MeshLoad -Variable",
                new List<Vector3d> { new Vector3d(0, 0, -1), new Vector3d(0, 0, -2) }, Plate()));

            // Face 0 carries 1 and face 1 carries 2, each on 2 m², so the reactions sum to 6.
            Assert.Equal(1 * 2 + 2 * 2, ReactionSum(model).Z, 6);
        }

        [Fact]
        public void Pretension_Depr3_ShortensTheBeams()
        {
            var model = Analyze(Solve(new Component_Load_1_OBSOLETE(), "Pretension", 0.5));

            // Pretension of 0.5 shortens the beam by 0.5e-3 * L.
            Assert.Equal(-0.5e-3 * L, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Strain_Depr3_ActsOnTheGivenElementOnly()
        {
            var model = Analyze(Solve(new Component_Load_2_OBSOLETE(), "InitialStrain", 0.5, "A"));

            // Only element A (2 m) is strained and B slides freely with it, so the end moves by
            // 0.5e-3 * 2.
            Assert.Equal(0.5e-3 * 2, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Temperature_Depr3_ElongatesBy_alphaT_T_L()
        {
            var model = Analyze(Solve(new Component_Load_1_OBSOLETE(), "Temperature", 30.0, "B"));

            // Only element B (2 m) is heated, so the elongation uses a length of 2, not L.
            Assert.Equal(model.materials[0].alphaT() * 30 * 2, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Imperfection_Depr3_KeepsInclinationCurvatureAndBeam()
        {
            // This obsolete unit takes a single beam id as a string, not a list.
            var load = (Imperfection)Solve(new Component_Load_1_OBSOLETE(), "Imperfection",
                new Vector3d(0.01, 0, 0), new Vector3d(0, 0.003, 0), "A");

            Assert.Equal(0.01, load.psi0.X, 12);
            Assert.Equal(0.003, load.kappa0.Y, 12);
            Assert.Equal(new[] { "A" }, load.beamIds);
        }

        [Fact]
        public void UniformLineLoad_Depr3_GlobalLoadGivesClosedFormDeflection()
        {
            var host = new Component_Load_3_OBSOLETE();
            host.SwitchUnit("Uniform Line");
            // Obsolete version 3 names its orientation group radiogrp_orient.
            Global(host, "radiogrp_orient");
            var load = (UniformlyDistLoad)Solve(host, "Uniform Line", new Vector3d(0, 0, -3));
            var model = Analyze(load);

            Assert.Equal(LoadOrientation.global, load.q_orient);
            Assert.Equal(-3 * 5 * Math.Pow(L, 4) / (384 * EI(model)), Displacement(model, 2).Z, 9);
        }

        [Fact]
        public void MeshLoad_Depr2_LocalPressureActsAgainstTheFaceNormal()
        {
            var model = Analyze(Solve(new Component_Load_1_OBSOLETE(), "Mesh Load", new Vector3d(0, 0, 2), Plate()));

            // A local +2 acts against the +Z face normal, so it gives the same 8 as a global -2.
            Assert.Equal(2 * L * 1, ReactionSum(model).Z, 6);
        }

        [Fact]
        public void MeshLoad_Depr3_EachFaceCarriesItsOwnPressure()
        {
            var model = Analyze(Solve(new Component_Load_3_OBSOLETE(), "Mesh Load",
                new List<Vector3d> { new Vector3d(0, 0, 1), new Vector3d(0, 0, 3) }, Plate()));

            // The pressures 1 and 3 act on 2 m² each, so the reactions sum to 8.
            Assert.Equal(1 * 2 + 3 * 2, ReactionSum(model).Z, 6);
        }

        [Fact]
        public void MeshLoad_Depr4_GlobalLoadReactionsEqualPressureTimesArea()
        {
            var host = new Component_Load_4_OBSOLETE();
            host.SwitchUnit("MeshLoad -Const.");
            Global(host, "radiogrp_orientation");
            var model = Analyze(Solve(host, "MeshLoad -Const.", new Vector3d(0, 0, -2), Plate()));

            Assert.Equal(2 * L * 1, ReactionSum(model).Z, 6);
        }

        [Fact]
        public void Strain_Depr4_ActsOnTheListedElements()
        {
            var model = Analyze(Solve(new Component_Load_4_OBSOLETE(), "InitialStrain", 1.0, new List<string> { "B" }));

            // An input of 1.0 on element B alone gives 1e-3 * 2 at the free end.
            Assert.Equal(1e-3 * 2, Displacement(model, L).X, 9);
        }

        [Fact]
        public void Temperature_Depr4_ElongatesBy_alphaT_T_L()
        {
            var model = Analyze(Solve(new Component_Load_4_OBSOLETE(), "Temperature", -10.0));

            // A negative temperature shortens the beam, so the end moves in -X.
            Assert.Equal(model.materials[0].alphaT() * -10 * L, Displacement(model, L).X, 9);
        }
    }
}
