/*
 * Builds small beam models with the shared toolkit, runs them through Grasshopper components with
 * GhHost.Solve and reads the results back with GhHost.Out. The expected values are element
 * listings or counts. Assemble turns id-tagged line segments into IPE200 beams, fixed at the start
 * of the first segment and loaded by a unit downward point load at the end of the last one.
 * Elements flattens a model into "id: x,y,z ..." strings so that geometry can be compared as text.
 * The mapping tests run in two stages: a stitch or shape component yields a Mapping, which goes
 * with a model and a list of numbers into Component_Mapper. The other tests cover felting,
 * intersection, duplicate removal, simplification followed by an analysis, and the XML and DStV
 * writers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Exporters;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.Mappings;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Utilities.Mappings;
using Rhino.Geometry;
using SynoRo;
using Xunit;

namespace Quadaria.Tests
{
    /// <summary>
    /// Mappings (stitches, shape interpolation), element felting, line intersection, removal of
    /// duplicates, model simplification and the DStV export, solved as the host solves them.
    /// </summary>
    public class MappingTests
    {
        /// <summary>
        /// One toolkit instance, shared by every helper and test of the class; the class keeps no
        /// other state.
        /// </summary>
        static readonly Toolkit K = new Toolkit();

        /// <summary>
        /// Each tuple becomes one beam carrying that id, all with the IPE200 section. A support
        /// with fixed conditions goes at the start point of the first tuple and a load of (0, 0,
        /// -1) at the end point of the last, so the order of the tuples chooses where the model is
        /// held and loaded. The optional element sets go to AssembleModel as its last argument.
        /// </summary>
        static Model Assemble(IEnumerable<(string id, Point3 a, Point3 b)> lines, List<ElemSet> sets = null)
        {
            List<Point3> nodes;
            // Only the cross sections of the table are kept; the info text is discarded and its
            // variable is reused for AssembleModel's info output.
            var table = K.CroSec.ReadCrossSectionTable(TestData.Path("crosecs.csv"), out string info).crosecs;
            // The filtered list holds the IPE200 row alone and is passed once for all the lines.
            var elems = K.Part.LineToBeam(lines.Select(l => new Line3(l.a, l.b)).ToList(), lines.Select(l => l.id).ToList(),
                table.Where(c => c.name == "IPE200").ToList(), new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            var supports = new List<Support> { K.Support.Support(lines.First().a, K.Support.SupportFixedConditions) };
            var loads = new List<Load> { K.Load.PointLoad(lines.Last().b, new Vector3(0, 0, -1)) };
            // The two nulls fill the positional parameters in front of the sets; mass, centre of
            // gravity, messages and warning are not checked.
            return K.Model.AssembleModel(elems, supports, loads, out info, out double mass, out Point3 cog, out string msg, out bool warning,
                null, null, sets);
        }

        // The elements of a model as "id: x,y,z x,y,z" in the model's order.
        static List<string> Elements(Model model)
        {
            // The elements and their node indices are read only after this call, so the listing
            // shows the model as fe2model leaves it.
            model.fe2model();
            return model.elems.Select(e => e.id + ": " + string.Join(" ", e.node_inds.Select(i =>
            {
                Point3 p = model.nodes[i].pos;
                // The "0.###" format keeps at most three decimals and drops trailing zeros, so
                // (1.5, 0, 0) prints as "1.5,0,0". string.Format follows the current culture, so
                // the expected strings with decimal points assume a culture that writes points.
                return string.Format("{0:0.###},{1:0.###},{2:0.###}", p.X, p.Y, p.Z);
            }))).ToList();
        }

        /// <summary>
        /// Each row names a stitch unit and the two "S" beams it should produce. For the Simple
        /// Stitch, the mapper parameters pair up as (0.75, 0.1) and (0.25, 0.5) along set A and set
        /// B, each of length 2. That puts the first beam from x = 1.5 on A to x = 0.2 on B, and the
        /// second from x = 0.5 to x = 1.
        /// </summary>
        [Theory]
        [InlineData("Simple Stitch", "S: 1.5,0,0 0.2,1,0", "S: 0.5,0,0 1,1,0")]
        [InlineData("Stacked Stitch", "S: 0.5,0,0 0.2,1,0", "S: 1.5,0,0 1,1,0")]
        [InlineData("Proxy Stitch", "S: 1.5,0,0 1.42,1,0", "S: 0.5,0,0 0.5,1,0")]
        public void Stitch_ConnectsTwoBeamSetsByTheGivenNumberOfBeams(string unit, string first, string second)
        {
            var sets = new List<ElemSet> { new ElemSet("SA"), new ElemSet("SB") };
            sets[0].add("A");
            sets[1].add("B");
            // A is made of two unit segments meeting at (1, 0, 0), and B is one segment of length
            // 2 along y = 1, so both sets span x = 0..2.
            var model = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(1, 0, 0)), ("A", new Point3(1, 0, 0), new Point3(2, 0, 0)),
                ("B", new Point3(0, 1, 0), new Point3(2, 1, 0)) }, sets);
            var stitch = new Component_Stitch();
            // The unit must be switched before solving, because it decides which inputs the
            // component expects.
            stitch.SwitchUnit(unit);
            // The first inputs are the two sets and the number of stitch beams, 2.
            var settings = new List<object> { sets.Select(s => new GH_ElemSet(s)).ToList(), 2 };
            // Only the Proxy Stitch takes the two extra numbers, and they go in front of the id,
            // so the list is built in the order that unit reads its inputs.
            if (unit == "Proxy Stitch")
                settings.AddRange(new object[] { 0.1, 0.1 });
            // The stitch beams get the id "S", by which the assertions pick them out.
            settings.Add("S");
            var mapping = GhHost.Out<Mapping>(GhHost.Solve(stitch, settings.ToArray()), 0);

            // Four parameters are given for the two stitch beams.
            var mapper = GhHost.Solve(new Component_Mapper(), new GH_Model(model), new List<GH_Mapping> { new GH_Mapping(mapping) },
                new List<double> { 0.75, 0.1, 0.25, 0.5 });

            var elements = Elements(GhHost.Out<Model>(mapper, 0));
            Assert.Equal(new[] { first, second }, elements.Where(e => e.StartsWith("S")).ToArray());
            // A count of 7 fits the original beams cut at the stitch ends. A's two segments are
            // each cut once, at x = 0.5 and x = 1.5, giving 4; B is cut at two points, giving 3.
            // This holds for all three rows.
            Assert.Equal(7, elements.Count(e => !e.StartsWith("S")));
        }

        [Fact]
        public void InterShape_MovesTheNodesTowardsTheShapeByTheParameter()
        {
            var flat = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(2, 0, 0)) });
            var arched = Assemble(new[] { ("A", new Point3(0, 0, 1), new Point3(2, 0, 3)) });

            // The arched model alone defines the shape that the mapping moves towards.
            var mapping = GhHost.Out<Mapping>(GhHost.Solve(new Component_InterShape(), new List<GH_Model> { new GH_Model(arched) }), 0);
            var mapper = GhHost.Solve(new Component_Mapper(), new GH_Model(flat), new List<GH_Mapping> { new GH_Mapping(mapping) },
                new List<double> { 0.25 });

            // With parameter 0.25, each node moves a quarter of the way to the arched position: z
            // = 0.25·1 = 0.25 at x = 0 and z = 0.25·3 = 0.75 at x = 2.
            Assert.Equal(new[] { "A: 0,0,0.25 2,0,0.75" }, Elements(GhHost.Out<Model>(mapper, 0)));
        }

        /// <summary>
        /// Beam B crosses above A with a gap of 0.005, inside the limit of 0.01. Without a beam id,
        /// both beams are split and share one node near z = 0.003. With id "C", each beam keeps its
        /// own height and a short element C joins (1,0,0) to (1,0,0.005).
        /// </summary>
        [Theory]
        [InlineData("", "A: 0,0,0 1,0,0.003|B: 1,-1,0.005 1,0,0.003|A: 1,0,0.003 2,0,0|B: 1,0,0.003 1,1,0.005")]
        [InlineData("C", "A: 0,0,0 1,0,0|B: 1,-1,0.005 1,0,0.005|A: 1,0,0 2,0,0|B: 1,0,0.005 1,1,0.005|C: 1,0,0 1,0,0.005")]
        public void ElementFelting_ConnectsBeamsThatPassWithinTheLimitDistance(string beamId, string expected)
        {
            var model = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(2, 0, 0)), ("B", new Point3(1, -1, 0.005), new Point3(1, 1, 0.005)) });

            // The inputs are the model, the limit distance 0.01, a second number 0.001, three
            // empty inputs and the id of the connecting beams last.
            var felting = GhHost.Solve(new Component_ElementFelting(), new GH_Model(model), 0.01, 0.001, null, null, null, beamId);

            Assert.Equal(expected.Split('|'), Elements(GhHost.Out<Model>(felting, 0)));
        }

        [Fact]
        public void LineLineIntersection_CrossingLinesMeetAtTheirCommonPoint()
        {
            // The lines y = x/2 and y = 2 − x/2 cross at (2, 1, 0).
            var lines = new List<Line> { new Line(new Point3d(0, 0, 0), new Point3d(4, 2, 0)), new Line(new Point3d(0, 2, 0), new Point3d(4, 0, 0)) };

            var component = GhHost.Solve(new Component_LineLineIntersection(), lines, 0.01);

            var points = GhHost.Out(component, 0).Cast<Point3d>().ToList();
            // Two points are returned for the two lines, and each must lie at the crossing.
            Assert.Equal(2, points.Count);
            Assert.All(points, p => Assert.True(p.DistanceTo(new Point3d(2, 1, 0)) < 1e-9));
            // Output 1 holds 4 items, which fits each line cut in two at the crossing.
            Assert.Equal(4, GhHost.Out(component, 1).Count);
        }

        [Fact]
        public void RemoveDuplicatePoints_MergesPointsWithinTheLimitAndKeepsThoseBeyond()
        {
            // With a limit of 0.01, the points at 0.004 and 0.009 from the origin merge into it,
            // while the one at 0.02 stays.
            var points = new List<Point3d> { new Point3d(0, 0, 0), new Point3d(0.004, 0, 0), new Point3d(0.02, 0, 0), new Point3d(0, 0, 0.009) };

            var component = GhHost.Solve(new Component_Remove_Point(), points, 0.01);

            Assert.Equal(new[] { new Point3d(0, 0, 0), new Point3d(0.02, 0, 0) }, GhHost.Out(component, 0).Cast<Point3d>().ToArray());
            // Output 2 lists the indices of the removed input points.
            Assert.Equal(new[] { 1, 3 }, GhHost.Out(component, 2).Cast<int>().ToArray());
        }

        [Fact]
        public void RemoveDuplicateLines_DropsLinesBetweenTheSamePoints()
        {
            var lines = new List<Line> { new Line(new Point3d(0, 0, 0), new Point3d(1, 0, 0)), new Line(new Point3d(1.002, 0, 0), new Point3d(0, 0, 0)),
                new Line(new Point3d(1, 0, 0), new Point3d(1, 1, 0)), new Line(new Point3d(1, 1, 0), new Point3d(1, 1.004, 0)) };

            var component = GhHost.Solve(new Component_Remove_Lines(), lines, 0.005);

            Assert.Equal(2, GhHost.Out(component, 0).Count);
            Assert.Equal(new[] { 1, 3 }, GhHost.Out(component, 2).Cast<int>().ToArray());
        }

        [Fact]
        public void SimplifyModel_JoinsBeamsThroughNodesWithTwoConnections()
        {
            // The chain (0,0,0)–(1,0,0)–(2,0,0)–(2,1,0) has two inner nodes, each joining exactly
            // two beams of id A, including the corner at (2,0,0).
            var model = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(1, 0, 0)), ("A", new Point3(1, 0, 0), new Point3(2, 0, 0)),
                ("A", new Point3(2, 0, 0), new Point3(2, 1, 0)) });

            var simplified = GhHost.Out<Model>(GhHost.Solve(new Component_SimplifyModel(), new GH_Model(model)), 0);

            // This listing reads elems and nodes directly, without the fe2model call that Elements
            // makes.
            Assert.Equal(new[] { "A: 0,0,0 2,1,0" }, simplified.elems.Select(e => e.id + ": " + string.Join(" ", e.node_inds.Select(i =>
                string.Format("{0:0.###},{1:0.###},{2:0.###}", simplified.nodes[i].pos.X, simplified.nodes[i].pos.Y, simplified.nodes[i].pos.Z)))));

            // begun in the middle of the chain, the lines give the same element
            var fromTheMiddle = Assemble(new[] { ("A", new Point3(1, 0, 0), new Point3(2, 0, 0)), ("A", new Point3(1, 0, 0), new Point3(0, 0, 0)),
                ("A", new Point3(2, 0, 0), new Point3(2, 1, 0)) });
            // Here the second segment is reversed and the list starts mid-chain, yet
            // simplification must still give one element from (0,0,0) to (2,1,0).
            Assert.Equal(new[] { "A: 0,0,0 2,1,0" }, Elements(GhHost.Out<Model>(GhHost.Solve(new Component_SimplifyModel(), new GH_Model(fromTheMiddle)), 0)));

            // the analysis takes the straight cantilever of length sqrt(5): tip deflection P L^3 / 3EI
            var analysed = K.Algorithms.AnalyzeThI(simplified, out List<double> disp, out List<double> gravity, out List<double> energy, out string warning);
            // Displacements of load case 0.
            NodalDisp.solve(analysed, 0, out List<Vector3> trans, out List<Vector3> rot);
            var cs = (CroSec_Beam)simplified.elems[0].crosec;
            // With P = 1 and L³ = (√5)³ = 5√5, the formula −P L³ / (3 E I) becomes −5√5 / (3 E
            // Iyy). It is compared to 9 decimals at node index 3, so the tip must keep that index.
            Assert.Equal(-5 * Math.Sqrt(5) / (3 * cs.material.E() * cs.Iyy), trans[3].Z, 9);
        }

        [Fact]
        public void ExportXml_WritesTheMaterialsThermalExpansion()
        {
            var model = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(2, 0, 0)) });
            var xml = new StringWriter();
            new Quadaria.Exporters.Deprecated.ModelXMLExport().export(model, xml);
            // The expected attribute text is built from alphaT() through default double-to-string
            // formatting.
            Assert.Contains("\" thermexp = \"" + model.materials[0].alphaT() + "\"", xml.ToString());
        }

        [Fact]
        public void ExportDStV_WritesNodesBeamsAndTheAliasOfTheSection()
        {
            // The end z = 3.0005 checks that a fractional millimetre is written in full.
            var model = Assemble(new[] { ("A", new Point3(0, 0, 0), new Point3(2, 0, 0)), ("B", new Point3(2, 0, 0), new Point3(2, 0, 3.0005)) });
            // A unique temporary name keeps parallel runs from sharing the file.
            string path = Path.Combine(Path.GetTempPath(), "quadaria-export-" + Guid.NewGuid() + ".stp");

            // a user's culture with decimal commas leaves the exchange format's decimal points
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The German culture writes decimal commas; the finally block restores the thread's
            // culture even if Solve throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { GhHost.Solve(new Component_ModelExportDSTV(), new GH_Model(model), path); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

            string[] lines = File.ReadAllLines(path);
            // The file is deleted right after reading, before any assertion can fail.
            File.Delete(path);
            Assert.Equal("ISO-10303-21;", lines.First());
            Assert.Equal("END-ISO-10303-21;", lines.Last());
            // Three nodes: the beams share the node at (2, 0, 0).
            Assert.Equal(3, lines.Count(l => l.Contains("=NODE(")));
            // Coordinates are written in millimetres with a decimal point despite the culture:
            // 3.0005 m becomes 3000.5.
            Assert.Contains(lines, l => l.Contains("=VERTEX($,2000,0,3000.5,$);"));
            Assert.Equal(2, lines.Count(l => l.Contains("=ELEMENT(") && l.Contains(".BEAM.")));
            // Both beams share one section entry, written under the spaced alias 'IPE 200' rather
            // than the table name IPE200.
            Assert.Single(lines, l => l.Contains("=CROSS_SECTION(0,.I.,$,'IPE 200'"));
        }
    }
}
