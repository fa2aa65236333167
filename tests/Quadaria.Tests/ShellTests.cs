/*
 * Checks shell models against closed-form plate, beam and membrane results, both as toolkit calls
 * and through the shell components solved by GhHost. Plate, RhinoPlate and Shells build triangle
 * meshes from Grid and Triangles, and Analyze assembles and solves them, using the same face
 * numbering everywhere. The strip, tension and turned models are built lazily once and shared by
 * many tests. Other tests build their own meshes with the same helpers. Component tests switch a
 * unit or set a radio button before Solve and then read numbered outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Algorithms;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using SynoRo;
using Xunit;
using RLine = Rhino.Geometry.Line;
using RPoint = Rhino.Geometry.Point3d;

namespace Quadaria.Tests
{
    /// <summary>
    /// Shell models built and analysed with the toolkit, as a user's script does, and the shell
    /// components solved as the host solves them, against closed-form results. Two models serve
    /// most tests: a plate strip (x = 0..4, y = 0..1, 10 cm, simply supported at x = 0 and 4) under
    /// a downward pressure of 2, and a membrane (x = 0..2, y = 0..1, 1 cm) pulled along x by 30.
    /// </summary>
    public class ShellTests
    {
        /// <summary>
        /// One toolkit instance, shared by all helpers, models and tests.
        /// </summary>
        static readonly Toolkit K = new Toolkit();
        /// <summary>
        /// L is the strip's span, P its downward pressure and H its thickness in m. F is the total
        /// pull on the membrane and T its thickness in m.
        /// </summary>
        const double L = 4, P = 2, H = 0.1, F = 30, T = 0.01;

        // Grid of nx by ny quads on (x, y) in [0, lx] x [0, ly], z = slope x, each split into two triangles.
        static IEnumerable<Point3> Grid(double lx, double ly, int nx, int ny, double slope = 0)
            => from j in Enumerable.Range(0, ny + 1) from i in Enumerable.Range(0, nx + 1)
               select new Point3(lx * i / nx, ly * j / ny, slope * lx * i / nx);

        /// <summary>
        /// a is the lower-left vertex of quad (i, j) in rows of nx + 1 vertices. Each quad gives
        /// two counter-clockwise triangles across its diagonal from a to a + nx + 2, so face
        /// 2·(j·nx + i) + t belongs to that quad. For nx = 2, quad (0, 0) gives faces (0, 1, 4) and
        /// (0, 4, 3).
        /// </summary>
        static IEnumerable<int[]> Triangles(int nx, int ny)
            => from j in Enumerable.Range(0, ny) from i in Enumerable.Range(0, nx)
               let a = j * (nx + 1) + i
               from t in new[] { new[] { a, a + 1, a + nx + 2 }, new[] { a, a + nx + 2, a + nx + 1 } }
               select t;

        /// <summary>
        /// Vertex index j·(nx + 1) + i comes from Grid's order, which is the order Triangles
        /// assumes.
        /// </summary>
        static Mesh3 Plate(double lx, double ly, int nx, int ny, double slope = 0)
        {
            var mesh = new Mesh3();
            foreach (Point3 p in Grid(lx, ly, nx, ny, slope)) mesh.AddVertex(p);
            foreach (int[] t in Triangles(nx, ny)) mesh.AddFace(t[0], t[1], t[2]);
            return mesh;
        }

        /// <summary>
        /// The same grid and triangles as Plate, as a Rhino mesh for components that take Rhino
        /// meshes.
        /// </summary>
        static Rhino.Geometry.Mesh RhinoPlate(double lx, double ly, int nx, int ny, double slope = 0)
        {
            var mesh = new Rhino.Geometry.Mesh();
            foreach (Point3 p in Grid(lx, ly, nx, ny, slope)) mesh.Vertices.Add(p.X, p.Y, p.Z);
            foreach (int[] t in Triangles(nx, ny)) mesh.Faces.AddFace(t[0], t[1], t[2]);
            return mesh;
        }

        // Steel with G = E/2, that is Poisson's ratio 0, so that a plate strip bends like a beam.
        static FemMaterial NoPoisson()
        {
            var steel = Material_Default.Instance().steel;
            // E/2 goes in for both shear moduli; weight and yield strength are taken over from the
            // default steel.
            return new FemMaterial_Isotrop("Test", "NoPoisson", steel.E(), steel.E() / 2, steel.E() / 2, steel.gamma(), steel.fy(0), 0, null);
        }

        // h in m; the toolkit takes the height of a shell section in cm
        static List<BuilderElement> Shells(Mesh3 mesh, double h)
        {
            List<Point3> nodes;
            // The whole mesh becomes one shell element with id "S", which element modifiers find
            // by that id; h·100 converts m to cm.
            return K.Part.MeshToShell(new List<Mesh3> { mesh }, new List<string> { "S" }, new List<CroSec> { K.CroSec.ShellConst(h * 100, 0, NoPoisson()) },
                new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
        }

        /// <summary>
        /// Every vertex that passes the predicate gets the same six condition flags.
        /// </summary>
        static List<Support> SupportsAt(Mesh3 mesh, Func<Point3, bool> at, params bool[] conditions)
            => mesh.Vertices.Where(at).Select(p => K.Support.Support(p, conditions.ToList())).ToList();

        /// <summary>
        /// The warning from AnalyzeThI comes back to the caller, which is how the rigid-body-mode
        /// test reads it.
        /// </summary>
        static Model Analyze(List<BuilderElement> elems, List<Support> supports, List<Load> loads, out string warning)
        {
            string info, msg;
            double mass;
            Point3 cog;
            bool runtimeWarning;
            Model model = K.Model.AssembleModel(elems, supports, loads, out info, out mass, out cog, out msg, out runtimeWarning);
            List<double> disp, gravity, energy;
            return K.Algorithms.AnalyzeThI(model, out disp, out gravity, out energy, out warning);
        }

        static Model StripModel(params BuilderElement[] modifiers)
        {
            // 16 by 2 quads give 64 triangles with a width of 0.25 along x.
            var mesh = Plate(L, 1, 16, 2);
            // The end at x = 0 fixes the first three flags and the end at x = L only the second
            // and third, so the ends differ only in the first flag.
            var supports = SupportsAt(mesh, v => v.X == 0, true, true, true, false, false, false);
            supports.AddRange(SupportsAt(mesh, v => v.X == L, false, true, true, false, false, false));
            // The mesh load of −P along z acts over the whole mesh.
            var load = K.Load.MeshLoad(new List<Vector3> { new Vector3(0, 0, -P) }, mesh);
            string warning;
            // Modifiers come after the shells in the element list.
            return Analyze(Shells(mesh, H).Concat(modifiers).ToList(), supports, new List<Load> { load }, out warning);
        }

        static Model TensionModel(params BuilderElement[] modifiers)
        {
            // 4 by 2 quads of 0.5 by 0.5 give 16 faces.
            var mesh = Plate(2, 1, 4, 2);
            var supports = SupportsAt(mesh, v => v.X == 0, true, false, true, false, false, false);
            supports.AddRange(SupportsAt(mesh, v => v.X > 0, false, false, true, false, false, false));
            // An extra support at the origin with the first three flags set is added to the ones
            // from SupportsAt.
            supports.Add(K.Support.Support(new Point3(0, 0, 0), new List<bool> { true, true, true, false, false, false }));
            // The three vertices at x = 2 get F/4, F/2 and F/4 at y = 0, 0.5 and 1, which is 7.5 +
            // 15 + 7.5 = 30 in total, spread as for a uniform edge pull.
            var loads = mesh.Vertices.Where(v => v.X == 2)
                .Select(v => (Load)K.Load.PointLoad(v, new Vector3(F / 2 * (v.Y == 0 || v.Y == 1 ? 0.5 : 1), 0, 0))).ToList();
            string warning;
            return Analyze(Shells(mesh, T).Concat(modifiers).ToList(), supports, loads, out warning);
        }

        /// <summary>
        /// Built on first use and shared across tests, so a test must not change these models.
        /// </summary>
        static readonly Lazy<Model> strip = new Lazy<Model>(() => StripModel());
        static readonly Lazy<Model> tension = new Lazy<Model>(() => TensionModel());
        // The membrane with the local x-axes of its shells turned by 45 degrees.
        static readonly Lazy<Model> turned = new Lazy<Model>(() => TensionModel(GhHost.Out<BuilderElement>(GhHost.Solve(
            Unit(new Component_OrientateElem(), "Shell"), null, "S", new List<Rhino.Geometry.Vector3d> { new Rhino.Geometry.Vector3d(1, 1, 0) }), 0)));

        static double Deflection(Model model, double x, double y)
        {
            List<Vector3> trans, rot;
            NodalDisp.solve(model, 0, out trans, out rot);
            // A vertex is matched within 1e-9 in x and y; if none matches, FindIndex gives −1 and
            // the indexer throws.
            return trans[model.nodes.FindIndex(n => Math.Abs(n.pos.X - x) < 1e-9 && Math.Abs(n.pos.Y - y) < 1e-9)].Z;
        }

        /// <summary>
        /// Midspan deflection of a simply supported beam of unit width, −5 P L⁴ / (384 E I) with I
        /// = h³/12. The numerator is 5·2·256 = 2560.
        /// </summary>
        static double StripDeflection(double h) => -5 * P * Math.Pow(L, 4) / (384 * NoPoisson().E() * h * h * h / 12);

        static T Unit<T>(T host, string unit) where T : GH_SwitcherComponent
        {
            host.SwitchUnit(unit);
            return host;
        }

        // A source line through the shell at (x, y).
        static GH_Line Source(double x, double y) => new GH_Line(new RLine(new RPoint(x, y, -1), new RPoint(x, y, 1)));

        static List<RLine> Lines(GH_Component c, int output) => GhHost.Out(c, output).Cast<RLine>().ToList();

        /// <summary>
        /// Every line must stay at height y in the plane, and together the lines must span x0 to
        /// x1, to 6 decimals.
        /// </summary>
        static void AssertAlongX(List<RLine> lines, double y, double x0, double x1)
        {
            Assert.All(lines, l => { Assert.Equal(y, l.From.Y, 6); Assert.Equal(y, l.To.Y, 6); });
            Assert.Equal(x0, lines.Min(l => Math.Min(l.From.X, l.To.X)), 6);
            Assert.Equal(x1, lines.Max(l => Math.Max(l.From.X, l.To.X)), 6);
        }

        [Fact]
        public void PlateStrip_UnderUniformLoad_BendsLikeABeam()
        {
            var model = strip.Value;
            double w = StripDeflection(H);
            // Within 1 % of the beam value; Poisson's ratio 0 lets the strip bend like a beam.
            Assert.Equal(w, Deflection(model, L / 2, 0.5), Math.Abs(0.01 * w));

            List<List<double>> nxx, nyy, nxy, mxx, myy, mxy, vx, vy;
            // Results are indexed [load case][face].
            K.Results.ShellForcesLocal(model, null, 0, out nxx, out nyy, out nxy, out mxx, out myy, out mxy, out vx, out vy);
            // faces 14, 17, 46 and 49 have their centroids at L/2 -+ L/48
            double x = L / 2 - L / 48, m = P * x * (L - x) / 2;
            // Face 14 is the first triangle of quad i = 7, whose x-values are 1.75, 2 and 2, so
            // its centroid lies at 1.9167. That gives x(L − x) ≈ 3.993 and m ≈ 3.99 per unit
            // width, negative as compared.
            foreach (int i in new[] { 14, 17, 46, 49 })
                Assert.Equal(-m, mxx[0][i], 0.01 * m);
        }

        [Fact]
        public void MeshToShell_MakesAShellOfEachMesh()
        {
            // The first mesh has 2 by 1 quads and the second one sloped quad; the cross sections
            // input is left empty.
            var c = GhHost.Solve(new Component_MeshToShell(), new List<Rhino.Geometry.Mesh> { RhinoPlate(2, 1, 2, 1), RhinoPlate(1, 1, 1, 1, 1) },
                null, new List<string> { "A", "B" });

            var shells = GhHost.Out(c, 0).Cast<BuilderShell>().ToList();
            Assert.Equal(new[] { "A", "B" }, shells.Select(e => e.id).ToArray());
            // 2·2 and 1·2 triangles.
            Assert.Equal(new[] { 4, 2 }, shells.Select(e => e.mesh.Faces.Count).ToArray());
            // 6 + 4 vertices, less the 2 that are shared.
            Assert.Equal(8, GhHost.Out(c, 1).Count);  // the two meshes share the edge at x = 0
        }

        [Fact]
        public void ToolkitMeshToShell_TellsTheCallersLoggerOfTheFacesItRemoves()
        {
            var mesh = new Mesh3();
            foreach (var p in new[] { new Point3(0, 0, 0), new Point3(1, 0, 0), new Point3(2, 0, 0), new Point3(0, 1, 0) }) mesh.AddVertex(p);
            mesh.AddFace(0, 1, 3);
            // All three vertices lie on the x-axis.
            mesh.AddFace(0, 1, 2);  // no area
            var logger = new MessageLogger();
            List<Point3> nodes;
            // No ids and no cross sections are given; only the logger's message is checked.
            K.Part.MeshToShell(new List<Mesh3> { mesh }, null, null, logger, out nodes);

            Assert.Contains("1 degenerate face(s)", logger.message());
        }

        [Fact]
        public void MeshToShell_ReportsTheQuadsItSplits()
        {
            var quad = new Rhino.Geometry.Mesh();
            foreach (Point3 p in Grid(2, 1, 1, 1)) quad.Vertices.Add(p.X, p.Y, p.Z);
            // A single quad over Grid's four vertices, taken counter-clockwise.
            quad.Faces.AddFace(0, 1, 3, 2);

            var c = GhHost.Solve(new Component_MeshToShell(), new List<Rhino.Geometry.Mesh> { quad });

            Assert.Contains("Number of quads split to triangles: 1", GhHost.Out<string>(c, 2));
            // The one quad becomes two triangles in a single shell.
            Assert.Equal(2, GhHost.Out<BuilderShell>(c, 0).mesh.Faces.Count);
        }

        [Fact]
        public void ShellView_LegendSpansTheChosenResult()
        {
            var view = new Component_ShellView();
            view.FindControl<MenuRadioButtonGroup>("radiogrp_render").SetActive(3);  // first principal stress
            // The membrane is under uniform tension, so every face carries the same first
            // principal stress.
            GhHost.Solve(view, new GH_Model(tension.Value));

            Assert.Equal(1, GhHost.Out(view, 1).Count);
            // 30 / (1 · 0.01) = 3000 per m² is converted through the kN/cm² conversion factor.
            double sig = F / (1 * T) * UnitsConversionFactories.Conv().kN_cm2().toUnit(1);
            // The first tag is skipped and blank tags are dropped. Since the field is uniform,
            // every tag left must carry the one stress value; double.Parse reads them in the
            // current culture.
            var values = GhHost.Out(view, 3).Cast<string>().Skip(1).Where(t => t.Trim() != "").ToList();
            Assert.NotEmpty(values);
            Assert.All(values, tag => Assert.Equal(sig, double.Parse(tag), 6));
        }

        [Fact]
        public void ShellView_Utilisation_ColoursEachVertexWithItsOwnValue()
        {
            // The strip in two halves: the second half takes its nodes at x = 2 from the first, so its
            // nodes are not numbered in the order of its vertices. A half-turn about the strip's centre takes
            // each half onto the other, and so must it take their colours.
            var halves = new[] { 0.0, L / 2 }.Select(x0 =>
            {
                var m = new Mesh3();
                // Each half is 2 by 1 with 8 by 2 quads, shifted by x0; both halves share the
                // vertices at x = 2.
                foreach (Point3 p in Grid(L / 2, 1, 8, 2)) m.AddVertex(new Point3(p.X + x0, p.Y, 0));
                foreach (int[] t in Triangles(8, 2)) m.AddFace(t[0], t[1], t[2]);
                return m;
            }).ToList();
            List<Point3> nodes;
            var section = K.CroSec.ShellConst(H * 100, 0, NoPoisson());
            // Each half becomes its own shell, A and B, with the same section.
            var shells = K.Part.MeshToShell(halves, new List<string> { "A", "B" }, new List<CroSec> { section, section },
                new MessageLogger(), out nodes).Cast<BuilderElement>().ToList();
            // Each half is held at its own outer end, with the same flags as StripModel.
            var supports = SupportsAt(halves[0], v => v.X == 0, true, true, true, false, false, false);
            supports.AddRange(SupportsAt(halves[1], v => v.X == L, false, true, true, false, false, false));
            string warning;
            // Both halves get the same downward pressure, so the loading is symmetric under the
            // half-turn.
            var model = Analyze(shells, supports, halves.Select(m => (Load)K.Load.MeshLoad(new List<Vector3> { new Vector3(0, 0, -P) }, m)).ToList(), out warning);

            var view = new Component_ShellView();
            view.FindControl<MenuRadioButtonGroup>("radiogrp_render").SetActive(1);  // utilisation
            GhHost.Solve(view, new GH_Model(model));

            var meshes = GhHost.Out(view, 1).Cast<Rhino.Geometry.Mesh>().ToList();  // A bottom, A top, B bottom, B top
            // The half-turn takes (x, y) to (4 − x, 1 − y), so vertex (i, j) of A matches vertex
            // (8 − i, 2 − j) of B, that is index j·9 + i against (2 − j)·9 + 8 − i.
            for (int j = 0; j <= 2; j++)
                for (int i = 0; i <= 8; i++)
                    Assert.Equal(meshes[0].VertexColors[j * 9 + i], meshes[2].VertexColors[(2 - j) * 9 + 8 - i]);
        }

        [Fact]
        public void ColorRange_OfNegativeValues_RunsThroughTheColoursAsOfPositiveOnes()
        {
            var colours = new List<System.Drawing.Color> { System.Drawing.Color.Yellow, System.Drawing.Color.Red,
                System.Drawing.Color.White, System.Drawing.Color.Blue, System.Drawing.Color.LimeGreen };
            // Both ranges span a width of 1 with the same colours; one lies below zero and one
            // above.
            ColorRange negative = new ColorRange(-2, -1, false, colours), positive = new ColorRange(1, 2, false, colours);

            // The value −2 must get the colour of 1, −1.5 that of 1.5, and −1 that of 2, so each
            // range runs from its lower end.
            Assert.Equal(new[] { 1.0, 1.5, 2.0 }.Select(v => positive.colorAt(v)), new[] { -2.0, -1.5, -1.0 }.Select(v => negative.colorAt(v)));
        }

        [Fact]
        public void ShellForces_LocalAndPrincipal_GiveTheMembraneForce()
        {
            var local = GhHost.Solve(Unit(new Component_ShellForces(), "Local"), new GH_Model(tension.Value));
            // A pull of 30 over a width of 1 gives 30 per unit width in every face, and 0 in the
            // other direction.
            Assert.All(GhHost.Out(local, 1).Cast<double>(), n => Assert.Equal(F, n, 6));
            Assert.All(GhHost.Out(local, 2).Cast<double>(), n => Assert.Equal(0, n, 6));

            var principal = GhHost.Solve(Unit(new Component_ShellForces(), "Principal"), new GH_Model(tension.Value));
            // The principal unit must give the same pair, because the local axes already lie along
            // the pull.
            Assert.All(GhHost.Out(principal, 1).Cast<double>(), n => Assert.Equal(F, n, 6));
            Assert.All(GhHost.Out(principal, 2).Cast<double>(), n => Assert.Equal(0, n, 6));
        }

        [Fact]
        public void ShellLineResults_ForceFlow_FollowsThePull()
        {
            // The stream starts where the source line at (1.1, 0.4) pierces the membrane, with the
            // direction vector (1, 0, 0).
            var c = GhHost.Solve(Unit(new Component_ShellLineResults(), "ForceFlow"), new GH_Model(tension.Value), null,
                new List<Rhino.Geometry.Vector3d> { new Rhino.Geometry.Vector3d(1, 0, 0) }, null, new List<GH_Line> { Source(1.1, 0.4) });
            // The flow runs at y = 0.4 across the whole length, from x = 0 to x = 2.
            AssertAlongX(Lines(c, 1), 0.4, 0, 2);
        }

        [Fact]
        public void ShellLineResults_IsoLines_CrossTheStripWhereTheStressHasTheValue()
        {
            var c = Unit(new Component_ShellLineResults(), "IsoLines");
            // bottom fibre: sig1 = 6 m / h^2; m = 3 where x (L - x) P / 2 = 3, at x = 1 and x = 3
            double sig = 6 * 3 / (H * H) * UnitsConversionFactories.Conv().kN_cm2().toUnit(1);
            // The first input of −1.0 and the final true are passed as they are; the stress list
            // holds the single value being traced.
            GhHost.Solve(c, new GH_Model(strip.Value), -1.0, new List<double> { sig }, null, null, true);

            var lines = GhHost.Out(c, 1).Cast<Rhino.Geometry.PolylineCurve>().Select(l => l.ToPolyline()).ToList();
            Assert.Equal(2, lines.Count);
            foreach (var l in lines)
            {
                // A polyline that starts left of midspan belongs to x = 1, otherwise to x = 3; the
                // tolerance 0.0625 is a quarter of the face width of 0.25.
                double x = l[0].X < 2 ? 1 : 3;  // within a quarter of a face width
                Assert.All(l, p => Assert.Equal(x, p.X, 0.25 / 4));
                // Each line crosses the full strip width of 1.
                Assert.Equal(1, l.Max(p => p.Y) - l.Min(p => p.Y), 9);
            }
            Assert.All(GhHost.Out(c, 2).Cast<double>(), v => Assert.Equal(sig, v, 9));
        }

        [Fact]
        public void ShellLineResults_PrincipalMoments_RunAlongTheSpan()
        {
            var c = GhHost.Solve(Unit(new Component_ShellLineResults(), "PrincMoment"), new GH_Model(strip.Value),
                new List<GH_Line> { Source(1.1, 0.4) });
            // Output 2 is taken, with output 1 not checked.
            var lines = Lines(c, 2);  // second principal moment: the sagging one
            // straight along x where the moments are not small (they vanish at the supports)
            Assert.All(lines.Where(l => l.From.X > 1 && l.From.X < 3), l => Assert.Equal(0.4, l.From.Y, 0.01));
            // The lines must reach within 0.5 of both supports at x = 0 and x = L.
            Assert.True(lines.Min(l => l.From.X) < 0.5 && lines.Max(l => l.From.X) > L - 0.5);
        }

        [Fact]
        public void ShellLineResults_PrincipalStresses_FollowThePullAndCrossIt()
        {
            var c = GhHost.Solve(Unit(new Component_ShellLineResults(), "PrincStress"), new GH_Model(tension.Value), null,
                new List<GH_Line> { Source(1.1, 0.4) });
            // The first principal lines follow the pull along y = 0.4.
            AssertAlongX(Lines(c, 1), 0.4, 0, 2);
            var second = Lines(c, 2);
            Assert.All(second, l => Assert.Equal(1.1, l.From.X, 6));
            // The second lines stay at x = 1.1 and cross the full width of 1.
            Assert.Equal(1, second.Max(l => Math.Max(l.From.Y, l.To.Y)) - second.Min(l => Math.Min(l.From.Y, l.To.Y)), 6);
        }

        [Fact]
        public void ShellVectorResults_PrincipalStress_IsThePullAlongItsDirection()
        {
            // The turned model's local axes are at 45 degrees, yet the principal values and
            // directions must not depend on them.
            var c = GhHost.Solve(Unit(new Component_ShellVectorResults(), "PrincStress"), new GH_Model(turned.Value));
            double sig = F / (1 * T) * UnitsConversionFactories.Conv().kN_cm2().toUnit(1);
            // One vector per face: 4·2·2 = 16.
            Assert.Equal(16, GhHost.Out(c, 1).Count);
            Assert.All(GhHost.Out(c, 4).Cast<double>(), s => Assert.Equal(sig, s, 9));
            Assert.All(GhHost.Out(c, 5).Cast<double>(), s => Assert.Equal(0, s, 9));
            // The first principal vector has length sig and points along ±x, the direction of the
            // pull.
            Assert.All(GhHost.Out(c, 2).Cast<Rhino.Geometry.Vector3d>(), v => Assert.Equal(sig, Math.Abs(v.X), 9));
        }

        [Fact]
        public void ShellVectorResults_PrincipalForces_AreThePullAlongItsDirection()
        {
            var c = GhHost.Solve(Unit(new Component_ShellVectorResults(), "PrincForce"), new GH_Model(tension.Value));
            Assert.All(GhHost.Out(c, 2).Cast<Rhino.Geometry.Vector3d>(), v => Assert.Equal(F, Math.Abs(v.X), 6));
            // The second principal force vanishes, so its vectors have length 0.
            Assert.All(GhHost.Out(c, 3).Cast<Rhino.Geometry.Vector3d>(), v => Assert.Equal(0, v.Length, 6));
        }

        [Fact]
        public void UserIsoLine_RunsWhereTheFieldHasTheValue()
        {
            var model = tension.Value;
            // Each node's value is its x-coordinate, so the value at the source point (0.7, 0.3)
            // is 0.7; the last input, true, is passed as it is.
            var c = GhHost.Solve(new Component_UserIsoLines(), new GH_Model(model), model.nodes.Select(n => n.pos.X).ToList(),
                new List<GH_Line> { Source(0.7, 0.3) }, null, true);

            Assert.Equal(0.7, GhHost.Out<double>(c, 2), 9);
            Grasshopper.Kernel.Data.IGH_Structure curves = c.Params.Output[1].VolatileData, values = c.Params.Output[2].VolatileData;
            // Values and curves must sit under the same tree paths, pairing each curve with its
            // value.
            Assert.Equal(Enumerable.Range(0, values.PathCount).Select(values.get_Path), Enumerable.Range(0, curves.PathCount).Select(curves.get_Path));
            var line = GhHost.Out<Rhino.Geometry.PolylineCurve>(c, 1).ToPolyline();
            Assert.All(line, p => Assert.Equal(0.7, p.X, 9));
            // The iso line x = 0.7 crosses the membrane from y = 0 to y = 1.
            Assert.Equal(new[] { 0.0, 1.0 }, new[] { line.Min(p => p.Y), line.Max(p => p.Y) });
        }

        [Fact]
        public void UserStreamLine_FollowsTheGivenVectors()
        {
            var model = tension.Value;
            // A field of (1, 0, 0) at every node gives a stream line along y = 0.4.
            var c = GhHost.Solve(new Component_UserStreamLines(), new GH_Model(model),
                model.nodes.Select(n => new Rhino.Geometry.Vector3d(1, 0, 0)).ToList(), new List<GH_Line> { Source(1.1, 0.4) });
            AssertAlongX(Lines(c, 1), 0.4, 0, 2);

            // a field turning about (1.5, 0.5) on a 3 x 1 shell: the stream line is a circle, once round
            var mesh = Plate(3, 1, 12, 4);
            string warning;
            // All six flags are set at every vertex and there are no loads; the model only carries
            // the mesh on which the field is given.
            model = Analyze(Shells(mesh, T), SupportsAt(mesh, v => true, true, true, true, true, true, true), new List<Load>(), out warning);
            c = GhHost.Solve(new Component_UserStreamLines(), new GH_Model(model),
                model.nodes.Select(n => new Rhino.Geometry.Vector3d(0.5 - n.pos.Y, n.pos.X - 1.5, 0)).ToList(), new List<GH_Line> { Source(1.875, 0.5) });
            var circle = Lines(c, 1);
            // The line must close: its last end meets its first start within 1e-9.
            Assert.Equal(0, circle[0].From.DistanceTo(circle.Last().To), 9);
            Assert.All(circle, l => Assert.Equal(0.375, l.From.DistanceTo(new RPoint(1.5, 0.5, 0)), 0.00375));
            // The perimeter is 2π·0.375 ≈ 2.356, with a tolerance of 0.01.
            Assert.Equal(2 * Math.PI * 0.375, circle.Sum(l => l.Length), 0.01);
        }

        [Fact]
        public void ApproximatePrincipalStrains_OfTheStretchedMembrane()
        {
            var view = GhHost.Solve(new Component_ModelView(), new GH_Model(tension.Value));
            // Output 3 of the model view holds the model as displayed, including its displacement
            // scale.
            var deformed = GhHost.Out(view, 3)[0] as Model;
            var c = GhHost.Solve(new Component_ApproximatePrincipalStrains(), new GH_Model(tension.Value), deformed,
                new List<RPoint> { new RPoint(1.1, 0.4, 0) }, 1.0);

            // Strain 3000 / E, scaled as the view scales its displacements. With Poisson's ratio 0
            // there is no strain across the pull, so the second principal vector has length 0.
            double eps = F / (1 * T) / NoPoisson().E() * deformed.dp.basic.dispScale;
            var vt1 = GhHost.Out<Rhino.Geometry.Vector3d>(c, 2);
            Assert.Equal(eps, vt1.X, 1e-9);
            Assert.Equal(0, GhHost.Out<Rhino.Geometry.Vector3d>(c, 3).Length, 1e-9);
        }

        [Fact]
        public void DisassembleMeshLoad_PointLoadsSumToPressureTimesArea()
        {
            var c = GhHost.Solve(new Component_DisassembleMeshLoad(), new GH_Load(strip.Value.mloads[0]));
            var loads = GhHost.Out(c, 0).Cast<PointLoad>().ToList();
            // The strip's 17 by 3 grid has 51 vertices.
            Assert.Equal(51, loads.Count);
            // The point loads sum to −P·L·1 = −8.
            Assert.Equal(-P * L * 1, loads.Sum(l => l.force.Z), 9);
        }

        [Fact]
        public void MeshLoadUnit_ProjectedOnAnInclinedShell_ActsOnTheAreaSeenAlongTheLoad()
        {
            var host = Unit(new Component_Load(), "MeshLoad -Const.");
            // Radio button 2 is set before solving, so the load acts on the projected area.
            host.FindControl<MenuRadioButtonGroup>("radiogrp_orientation").SetActive(2);  // global projected
            // The load mesh has a slope of 0.5, so its area is 2·√1.25 ≈ 2.24, while its plan area
            // is 2.
            var load = GhHost.Out<Load>(GhHost.Solve(host, new Rhino.Geometry.Vector3d(0, 0, -P), RhinoPlate(2, 1, 2, 1, 0.5)), 0);

            var mesh = Plate(2, 1, 2, 1, 0.5);
            string warning;
            var model = Analyze(Shells(mesh, H), SupportsAt(mesh, v => v.X == 0, true, true, true, true, true, true), new List<Load> { load }, out warning);
            List<Point3> pos;
            List<Vector3> forces, moments;
            Vector3 sumF, sumM;
            Reaction.solve(model, 0, out pos, out forces, out moments, out sumF, out sumM);
            // Reactions balance the load on the plan area, P·2·1 = 4, pointing up; the inclined
            // area would give more.
            Assert.Equal(P * 2 * 1, sumF.Z, 9);
        }

        [Fact]
        public void ModifyElement_ShellHeight_ChangesTheBending()
        {
            // Sets a height of 5 cm on the element with id "S"; the first input is left empty.
            var modifier = GhHost.Out<BuilderElement>(GhHost.Solve(Unit(new Component_ModifyElem(), "Shell"), null, "S", 5.0), 0);
            double w = StripDeflection(0.05);
            // Halving h from 0.1 to 0.05 m raises the deflection eightfold, through I = h³/12.
            Assert.Equal(w, Deflection(StripModel(modifier), L / 2, 0.5), Math.Abs(0.01 * w));
        }

        [Fact]
        public void OrientateElement_ShellXAxis_TurnsTheLocalForces()
        {
            // local x along (1, 1, 0), local y along (-1, 1, 0)
            List<List<double>> nxx, nyy, nxy, mxx, myy, mxy, vx, vy;
            K.Results.ShellForcesLocal(turned.Value, null, 0, out nxx, out nyy, out nxy, out mxx, out myy, out mxy, out vx, out vy);
            // A stress σx = F turned by 45 degrees gives nx′ = F cos² 45° = F/2, ny′ = F/2 and
            // nx′y′ = −F sin 45° cos 45° = −F/2 in every face.
            Assert.All(nxx[0], n => Assert.Equal(F / 2, n, 6));
            Assert.All(nyy[0], n => Assert.Equal(F / 2, n, 6));
            Assert.All(nxy[0], n => Assert.Equal(-F / 2, n, 6));
        }

        [Fact]
        public void BESOShell_RemovesShellsDownToTheTargetMass()
        {
            // The inputs are the strip model, two empty inputs, a target of 0.7 and the number 20.
            var c = GhHost.Solve(new Component_BESOShell(), new GH_Model(strip.Value), null, null, 0.7, 20);
            // the strip has 64 faces of volume L * 1 * H / 64; BESO keeps as many as fit into 70 %
            double volume = GhHost.Out(c, 3).Cast<double>().Last(), face = L * 1 * H / 64;
            // Output 3 lists a volume per step, and the last is compared. Each face holds
            // 4·1·0.1/64 = 0.00625; floor(0.7·64) = 44 faces stay, giving 0.275.
            Assert.Equal(Math.Floor(0.7 * 64) * face, volume, 1e-9);
            // A face counts as removed when its section height has dropped below H.
            Func<object, List<int>> killed = m => Enumerable.Range(0, 64).Where(i => ((ModelShell)((Model)m).elems[0]).crosec.getHeight(i) < H).ToList();
            // 64 − 44 = 20 removed faces.
            Assert.Equal(64 - Math.Floor(0.7 * 64), killed(GhHost.Out(c, 0)[0]).Count);
            // the first step takes away the faces that work least: those next to the two supports
            var mesh = Plate(L, 1, 16, 2);
            // The removed faces are located by their centroids in a plain copy of the strip mesh
            // with the same face numbering.
            var x = killed(GhHost.Out(c, 1)[0]).Select(i => mesh.faceCOG(i).X).ToList();
            // The first step's removed faces lie within 0.5 of both supports, and none lies
            // between.
            Assert.True(x.Any(v => v < 0.5) && x.Any(v => v > L - 0.5) && x.All(v => v < 0.5 || v > L - 0.5));
        }

        [Fact]
        public void ShellsAndBeams_InOneModel_CarryTheirWeight()
        {
            var mesh = Plate(2, 1, 4, 2);
            List<Point3> nodes;
            // With no section given, the beam takes the one section that model.crosecs holds for
            // beams.
            var beams = K.Part.LineToBeam(new List<Line3> { new Line3(new Point3(2, 0, 0), new Point3(2, 1, 0)) }, new List<string> { "B" },
                null, new MessageLogger(), out nodes).Cast<BuilderElement>();
            string warning;
            // Only gravity acts, and every vertex at x = 0 has all six flags set.
            var model = Analyze(Shells(mesh, H).Concat(beams).ToList(), SupportsAt(mesh, v => v.X == 0, true, true, true, true, true, true),
                new List<Load> { new GravityLoad(new Vector3(0, 0, -1), 0) }, out warning);

            List<Point3> pos;
            List<Vector3> forces, moments;
            Vector3 sumF, sumM;
            Reaction.solve(model, 0, out pos, out forces, out moments, out sumF, out sumM);
            var beam = model.crosecs.OfType<CroSec_Beam>().Single();
            // The reactions must carry the shell's weight, γ·0.1·2·1, plus the beam's weight,
            // γ·A·1.
            Assert.Equal(NoPoisson().gamma() * H * 2 * 1 + beam.material.gamma() * beam.A * 1, sumF.Z, 9);
        }

        [Fact]
        public void Plate_OnPointSupportsOnly_IsReportedWithItsRigidBodyModes()
        {
            var mesh = Plate(2, 2, 2, 2);
            // Only the third flag is set at each corner.
            var supports = SupportsAt(mesh, v => (v.X == 0 || v.X == 2) && (v.Y == 0 || v.Y == 2), false, false, true, false, false, false);
            string warning;
            Analyze(Shells(mesh, H), supports, new List<Load> { K.Load.PointLoad(new Point3(1, 1, 0), new Vector3(0, 0, -1)) }, out warning);
            // Supports that act along z alone leave the in-plane motions free, two translations
            // and the turn about z, which are the 3 modes reported.
            Assert.Contains("3 rigid body modes", warning);

            var inPlane = new List<Load> { K.Load.PointLoad(new Point3(1, 1, 0), new Vector3(1, 0, 0)) };
            // A load in the plane acts on those free modes, and the analysis then throws instead
            // of warning.
            var ex = Assert.ThrowsAny<Exception>(() => Analyze(Shells(mesh, H), supports, inPlane, out warning));
            Assert.Contains("rigid body modes", ex.Message);
        }
    }
}
