/*
 * Draws a structural model into the Grasshopper viewport preview: element overlays such as support
 * symbols, eccentricities, local axes, second-order normal force labels and cross-section force
 * labels, and load symbols for gravity, point, point-mass, distributed, imperfection, strain and
 * temperature loads. Two private visitors do the work, one for elements and one for loads, each
 * held in a static field and reached through the two Render overloads. Every drawing call reads
 * and writes one shared RenderArg: Render(ModelElement…) stores the requested channel in it, and
 * DrawElementLoads stores the owning element in LoadElement before handing each element load to
 * the load visitor. Positions come either from the model's node list or from states evaluated on
 * the finite element model, whose displacements are scaled by the display scale before drawing.
 */
using Quadaria.Geometry;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.CrossSections;
using Quadaria.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.Elements
{
    /// <summary>
    /// Stateless apart from the two static visitor instances, so one instance of each visitor
    /// serves every call; everything per-call travels in the RenderArg passed in.
    /// </summary>
    public class ElementRenderer
    {
        /// <summary>
        /// Draws one aspect of an element, chosen by channel; a null element draws nothing and
        /// leaves renderArgs untouched.
        /// </summary>
        public static void Render(ModelElement e, RenderArg renderArgs, ElementRenderChannel channel) {
            if (e != null) {
                // The element visitor reads the channel back from renderArgs, so it must be stored
                // before Accept; it stays set on the shared argument after the call returns.
                renderArgs.Channel = channel;
                e.Accept(renderer, renderArgs);
            }
        }

        /// <summary>
        /// Draws one load through the load visitor; element loads need renderArgs.LoadElement set
        /// beforehand, as DrawElementLoads does.
        /// </summary>
        public static void Render(Load l, RenderArg renderArgs) {
            if (l != null) { l.Accept(lrenderer, renderArgs); }
        }

        /// <summary>
        /// Shared element visitor; it has no fields, so sharing it across calls keeps no state
        /// between them.
        /// </summary>
        static ElementRenderer._ElementRenderer renderer = new ElementRenderer._ElementRenderer();

        static ElementRenderer._LoadRenderer lrenderer = new ElementRenderer._LoadRenderer();

        /// <summary>
        /// Turns each load type into preview geometry; loads are drawn only when their load case
        /// matches the one shown, where -1 on either side means "all load cases".
        /// </summary>
        sealed class _LoadRenderer : ModelLoadVisitor<RenderArg>
        {
            /// <summary>
            /// Gravity is drawn at the global origin rather than at a node: an arrow from (0,0,0)
            /// to the scaled force vector, with the magnitude printed at the arrowhead.
            /// </summary>
            public void VisitGravityLoad(GravityLoad load, RenderArg arg) {
                // Example: showing case 2 draws loads of case 2 and loads with case -1; showing -1
                // draws every load.
                if (arg.Lc_num == -1 || arg.Lc_num == load.loadcase || load.loadcase == -1) { // draw loadcase?
                    Point3d p;
                    p = new Point3d();
                    // A zero force vector draws nothing, neither arrow nor label.
                    if (load.force.Length > 0.0) {
                        Vector3d v = (load.force * arg.Props.Load_scale).Convert();
                        Point3d p2 = p + v;
                        Line line = new Line(p, p2);
                        arg.GHPreview.Display.DrawArrow(line, load.charColor());

                        if (arg.Display.basic.displayLoadNums) { // draw number
                            GHUtils.drawAnnotation(arg.GHPreview, p2, arg.Transform,
                                arg.Props.Load_number_fmt, load.force.Length, load.charColor(),
                              arg.Props.Annotation_offset);
                        }
                    }
                }
            }

            /// <summary>
            /// Draws a straight-line element's imperfection as two polylines sampled at its cross
            /// sections: one is the chord tilted by psi0, the other adds the parabolic bow from
            /// kappa0 on top of it.
            /// </summary>
            public void VisitImperfectionLoad(Imperfection load, RenderArg arg) {
                ModelElement element = arg.LoadElement;
                Model model = arg.Model;
                if (arg.Lc_num == -1 || arg.Lc_num == load.loadcase || load.loadcase == -1) { // draw loadcase?
                    Color c = load.charColor();
                    // Both end points are shifted by the element's total eccentricity so the
                    // polylines follow the eccentric axis, not the node-to-node line.
                    Vector3 ecc_raw = element.totalEccentricity(model);
                    Point3 nodepos0 = model.nodes[element.node_inds[0]].pos + ecc_raw;
                    Point3 nodepos1 = model.nodes[element.node_inds[1]].pos + ecc_raw;



                    // A zero-length element has no direction to build a local offset from, so
                    // nothing is drawn.
                    if (nodepos0 == nodepos1) {
                        return;
                    }

                    // direct_raw spans the element; char_length is its length L and is used to
                    // turn the angle and curvature into lengths.
                    Vector3 direct_raw = nodepos1 - nodepos0;
                    double char_length = direct_raw.Length;
                    // here assume element is StraightLine
                    priletix.Element el = model.febmodel.element(element.fe_id);
                    // Indices 1 and 2 of the local system are the two transverse axes; index 0 is
                    // not used for the offsets.
                    Vector3[] localcoosys = element.localCoSys(el);

                    // The Z component is applied along local axis 1 and the Y component with
                    // reversed sign along local axis 2, so both transverse angles become one
                    // offset direction per unit length.
                    Vector3 p_raw = localcoosys[1] * load.psi0.Z - localcoosys[2] * load.psi0.Y;

                    // Same mapping for the curvature; its result is later multiplied by L twice to
                    // become a length.
                    Vector3 kappa_raw =
                  localcoosys[1] * load.kappa0.Z - localcoosys[2] * load.kappa0.Y;
                    // Combined with kappa_raw in the loop, the bow offset at relative position x
                    // is kappa·L²·(x² − x): zero at both ends and −kappa·L²/4 at midspan.
                    Vector3 kappaEndV_raw = -kappa_raw * char_length;
                    // The drawn offsets use a tenth of the load scale; e.g. Load_scale 50 gives
                    // fscale 5.
                    double fscale = arg.Props.Load_scale * 0.1;
                    p_raw = fscale * p_raw;
                    kappa_raw = fscale * kappa_raw;
                    kappaEndV_raw = fscale * kappaEndV_raw;


                    // The cast assumes a straight-line element; the number of cross sections sets
                    // how finely both polylines are sampled.
                    int num_sections = ((ModelElementStraightLine)element).nCroSec(model);
                    // Fewer than two sections leaves no segment to draw, and would also make the
                    // step below divide by zero.
                    if (num_sections < 2) {
                        return;
                    }

                    // line numbering starting with one to be consistent with beam characteristics
                    double step = 1.0 / (num_sections - 1);
                    // Sampling starts one step in because the first point, at xrel 0, is nodepos0
                    // itself; e.g. 5 sections give step 0.25 and points at 0.25, 0.5, 0.75 and
                    // 1.0.
                    double xrel = step;


                    // Both polylines start at the first node, since the tilt and the bow are both
                    // zero there.
                    Point3 last_0 = nodepos0;
                    Point3 last_1 = nodepos0;
                    // idx_csi only counts iterations; the position comes from xrel, which is
                    // advanced by step at the end of each pass.
                    for (int idx_csi = 1; idx_csi < num_sections; ++idx_csi) {
                        // At xrel 1 this reaches nodepos1 plus L·p_raw, so the tilt grows linearly
                        // from the first node to the far end.
                        Point3 curr_0 =
                          nodepos0 + xrel * (direct_raw + char_length * p_raw);
                        // curr_1 from first derivative of curr_0
                        Point3 curr_1 =
                          curr_0 + xrel * char_length * (kappaEndV_raw + xrel * char_length * kappa_raw);

                        // Each pass draws one segment of each polyline from the previous sample to
                        // the current one.
                        Line l0ine = new Line(last_0.Convert(), curr_0.Convert());
                        Line l1ine = new Line(last_1.Convert(), curr_1.Convert());

                        arg.GHPreview.Display.DrawLine(l0ine, c);
                        arg.GHPreview.Display.DrawLine(l1ine, c);

                        last_0 = curr_0;
                        last_1 = curr_1;
                        xrel += step;
                    }
                    // The labels go at the midpoint of the bowed polyline: the expression is
                    // exactly curr_1 evaluated at xrel 0.5.
                    if (arg.Display.basic.displayLoadNums) { // draw number
                        // Only the curvature label is unit-converted; the conversion gives the
                        // length unit name and the value per that unit.
                        UnitConversion metre = UnitsConversionFactories.Conv()._m();
                        Point3d annotatePosition = (nodepos0 + 0.5 * direct_raw + char_length * 0.5 * (p_raw + kappaEndV_raw + 0.5 * char_length * kappa_raw)).Convert();
                        // Load_number_fmt is used for two placeholders, so it must be a single
                        // composite format item such as "{0:F3}" that the concatenation turns into
                        // a two-argument format.
                        string tempAnnotationString =
                          String.Format("psi0Y|Z=<" + arg.Props.Load_number_fmt + "," + arg.Props.Load_number_fmt + ">[rad]",
                                        // no unit transform for angles
                                        load.psi0.Y, load.psi0.Z);

                        GHUtils.drawAnnotation(arg.GHPreview, annotatePosition, arg.Transform,
                          tempAnnotationString,
                          load.charColor(),
                          arg.Props.Annotation_offset - 40);

                        // Curvature is shown per thousand length units: e.g. 0.002 per metre
                        // prints as 2 followed by "/1000m", using the unit name the conversion
                        // provides.
                        tempAnnotationString =
                          String.Format("kappa0Y|0Z=<" + arg.Props.Load_number_fmt + "," + arg.Props.Load_number_fmt
                                        + ">/1000" + metre.unitB,
                                        metre.toUnit(load.kappa0.Y) * 1000.0, metre.toUnit(load.kappa0.Z) * 1000.0);

                        // The psi0 label sits 40 and the kappa0 label 20 below the standard
                        // annotation offset, so the two lines do not overlap.
                        GHUtils.drawAnnotation(arg.GHPreview, annotatePosition, arg.Transform,
                          tempAnnotationString, load.charColor(),
                          arg.Props.Annotation_offset - 20);

                    }
                }
            }

            public void VisitMeshLoad(MeshLoad l, RenderArg arg) {
            }

            public void VisitMeshPointLoad(Mesh_PointLoad l, RenderArg arg) {
            }

            public void VisitMeshUniformDistLoad(Mesh_UniformlyDistLoad l, RenderArg arg) {
            }

            /// <summary>
            /// Draws a nodal force as an arrow ending at the displaced node and a nodal moment as a
            /// double-headed arrow, each labelled with its magnitude.
            /// </summary>
            public void VisitPointLoad(PointLoad load, RenderArg arg) {
                Model model = arg.Model;
                // Loads on hidden nodes are skipped before the load-case test.
                if (!model.nodes[load.node_ind].is_visible) return;
                if (arg.Lc_num == -1 || arg.Lc_num == load.loadcase || load.loadcase == -1) { // draw loadcase?
                    // pos_disp is the displaced node position, so the arrow follows the deformed
                    // shape.
                    Point3d p = model.nodes[load.node_ind].pos_disp.Convert();
                    if (load.force.Length > 0.0) {
                        Vector3d v = (load.force * arg.Props.Load_scale).Convert();
                        // For a local load the scaled vector is rotated by the node's current
                        // rotation taken from the finite element model under the superimposed
                        // displacement factors, so it turns with the node.
                        if (load.local) {
                            if (load.loadcase < 0) model.febmodel.lcNum();
                            priletix.Node n = model.febmodel.node(load.node_ind);
                            priletix.Quaternion quat = n.rotation(model.febmodel, model.superimpFacsDisplacements);
                            priletix.Vec3d forceval = new priletix.Vec3d(v.X, v.Y, v.Z);
                            priletix.Vec3d rot_force = quat.rotatedVector(forceval);
                            v.X = rot_force.x(); v.Y = rot_force.y(); v.Z = rot_force.z();
                        }
                        // The arrow runs from p0 = p − v to p, so its head touches the node and
                        // its length is the force times Load_scale.
                        Point3d p0 = p - v;
                        Line line = new Line(p0, p);
                        arg.GHPreview.Display.DrawArrow(line, load.charColor());
                        if (arg.Display.basic.displayLoadNums) { // draw number
                            GHUtils.drawAnnotation(arg.GHPreview, p0, arg.Transform, arg.Props.Load_number_fmt,
                              load.force.Length, load.charColor(),
                              arg.Props.Annotation_offset);
                        }
                    }
                    // Moments use Force_scale, not Load_scale, so force and moment arrows can be
                    // sized independently; the moment vector is not rotated for local loads.
                    if (load.moment.Length > 0.0) {
                        Vector3 raw_moment = load.moment * arg.Props.Force_scale;
                        Vector3d v = raw_moment.Convert();
                        Point3d p0 = p - v;
                        Line line = new Line(p0, p);
                        arg.GHPreview.Display.DrawArrow(line, load.momentColor());
                        // The second arrow starts at the same tail and stops 10% short of the
                        // node, so the two heads sit close together and read as a moment symbol.
                        v *= 0.1;
                        line = new Line(p0, p - v);
                        arg.GHPreview.Display.DrawArrow(line, load.momentColor());
                        if (arg.Display.basic.displayLoadNums) { // draw number
                            GHUtils.drawAnnotation(arg.GHPreview, p0, arg.Transform,
                              arg.Props.Load_number_fmt, load.moment.Length, load.momentColor(),
                              arg.Props.Annotation_offset);
                        }
                    }
                }
            }

            /// <summary>
            /// Draws a point mass as a sphere at the displaced node whose volume equals mass
            /// divided by Rho; no load-case filter applies.
            /// </summary>
            public void VisitPointMassLoad(PointMass l, RenderArg arg) {
                Model model = arg.Model;
                Point3d p =
                  model.nodes[l.node_ind].pos_disp.Convert();
                // r = (3V/(4π))^(1/3) with V = mass/Rho; e.g. mass 7850 and Rho 7850 give V = 1
                // and r ≈ 0.62.
                double radius = Math.Pow(l.mass() / l.Rho * 3.0 / 4.0 / Math.PI, 1.0 / 3.0);
                Sphere sphere = new Sphere(p, radius);
                arg.GHPreview.Display.DrawSphere(sphere, l.charColor());
                if (arg.Display.basic.displayLoadNums) { // draw number
                    GHUtils.drawAnnotation(arg.GHPreview, p, arg.Transform,
                      arg.Props.Load_number_fmt, l.mass(), Color.DarkGreen,
                      arg.Props.Annotation_offset);
                }
            }

            /// <summary>
            /// Strain and temperature loads share one drawing routine.
            /// </summary>
            public void VisitStrainLoad(StrainLoad l, RenderArg arg) {
                DrawStrainLoad(l, arg);
            }

            /// <summary>
            /// TemperatureLoad is passed as a StrainLoad, so it draws with the same shape and its
            /// own annotation texts and scale factors.
            /// </summary>
            public void VisitTemperatureLoad(TemperatureLoad l, RenderArg arg) {
                DrawStrainLoad(l, arg);
            }

            /// <summary>
            /// Draws a distributed load as a line offset from the element by the scaled load
            /// vector, the element line itself, and arrows from the offset line back onto the
            /// element.
            /// </summary>
            public void VisitUniformDistLoad(UniformlyDistLoad load, RenderArg arg) {
                ModelElement element = arg.LoadElement;
                Model model = arg.Model;
                if (arg.Lc_num == -1 || arg.Lc_num == load.loadcase || load.loadcase == -1) { // draw loadcase?
                    Color c = load.charColor();
                    Vector3 ecc_raw = element.totalEccentricity(model);
                    // End points are shifted by the total eccentricity, as for imperfections.
                    Point3d nodepos0 = model.nodes[element.node_inds[0]].pos.Convert() + ecc_raw.Convert();
                    Point3d nodepos1 = model.nodes[element.node_inds[1]].pos.Convert() + ecc_raw.Convert();

                    // Three orientation modes: local axes, global axes, and otherwise a
                    // per-component projected form.
                    if (load.q_orient == LoadOrientation.local) { // load applied to local coords
                        priletix.Element el = model.febmodel.element(element.fe_id);
                        Vector3[] localcoosys = element.localCoSys(el);
                        // Q's X, Y and Z components are taken along local axes 0, 1 and 2 and
                        // summed into one global vector.
                        Vector3d v = (localcoosys[0] * load.Q.X + localcoosys[1] *
                                        load.Q.Y + localcoosys[2] * load.Q.Z).Convert();
                        v *= arg.Props.Load_scale; // apply factor
                        // Subtracting v places the offset line on the side the load comes from, so
                        // the arrows drawn along +v end on the element.
                        Point3d p0 = nodepos0 - v;
                        Point3d p1 = nodepos1 - v;
                        Line line = new Line(p0, p1);
                        arg.GHPreview.Display.DrawLine(line, c);
                        line = new Line(nodepos0, nodepos1);
                        arg.GHPreview.Display.DrawLine(line, c);
                        line = new Line(p0, v);
                        // One arrow per cross section, spaced evenly along the offset line; see
                        // CreateLoadArrows.
                        arg.GHPreview.Display.DrawArrows(CreateLoadArrows(load, arg.Model, element, p0, p1, v), c);

                        if (arg.Display.basic.displayLoadNums) {
                            GHUtils.drawAnnotation(arg.GHPreview, 0.5 * (p0 + p1), arg.Transform,
                              arg.Props.Load_number_fmt, load.Q.Length, c,
                              arg.Props.Annotation_offset);
                        }
                    } else if (load.q_orient == LoadOrientation.global) { // load applied to global coords
                        // In global mode Q is used as a global vector directly, with no local
                        // rotation.
                        Vector3d v = (load.Q * arg.Props.Load_scale).Convert();
                        Point3d p0 = nodepos0 - v;
                        Point3d p1 = nodepos1 - v;
                        Line line = new Line(p0, p1);
                        arg.GHPreview.Display.DrawLine(line, c);
                        line = new Line(nodepos0, nodepos1);
                        arg.GHPreview.Display.DrawLine(line, c);
                        line = new Line(p0, v);
                        arg.GHPreview.Display.DrawArrows(CreateLoadArrows(load, arg.Model, element, p0, p1, v), c);
                        if (arg.Display.basic.displayLoadNums) {
                            GHUtils.drawAnnotation(arg.GHPreview, 0.5 * (p0 + p1), arg.Transform,
                              arg.Props.Load_number_fmt, load.Q.Length, c,
                              arg.Props.Annotation_offset);
                        }
                    } else { // lines perpendicular to chosen direction axis: same methode as above but without orientation consideration
                        // Each nonzero component is drawn separately as a band projected onto a
                        // line that is constant in that coordinate.
                        for (int qdim = 0; qdim < 3; qdim++) {
                            if (load.Q[qdim] != 0.0) {
                                Point3d p0 = nodepos0;
                                Point3d p1 = nodepos1;
                                double val = 0.0;
                                // Negative components flatten to the higher end coordinate and
                                // positive ones to the lower; e.g. Q.Z < 0 with nodes at z = 0 and
                                // z = 3 puts both points at z = 3.
                                if (load.Q[qdim] < 0.0) val = Math.Max(p0[qdim], p1[qdim]);
                                else val = Math.Min(p0[qdim], p1[qdim]);
                                // p0 and p1 are Point3d copies, so changing one coordinate leaves
                                // nodepos0 and nodepos1 unchanged for the next component.
                                p0[qdim] = val; p1[qdim] = val;
                                // v holds only this component; in the example above v.Z is
                                // negative, so p00 and p11 lie above z = 3 and the arrows point
                                // down onto the flattened line.
                                Vector3d v = new Vector3d(0, 0, 0); v[qdim] = load.Q[qdim] * arg.Props.Load_scale;
                                Point3d p00 = p0 - v;
                                Point3d p11 = p1 - v;
                                Line line = new Line(p00, p11);
                                arg.GHPreview.Display.DrawLine(line, c);
                                line = new Line(p0, p1);
                                arg.GHPreview.Display.DrawLine(line, c);
                                line = new Line(p00, v);
                                // The label below prints the full Q length, not just this
                                // component.
                                arg.GHPreview.Display.DrawArrows(CreateLoadArrows(load, arg.Model, element, p00, p11, v), c);

                                if (arg.Display.basic.displayLoadNums) {
                                    GHUtils.drawAnnotation(arg.GHPreview, 0.5 * (p00 + p11), arg.Transform,
                                      arg.Props.Load_number_fmt, load.Q.Length, c,
                                      arg.Props.Annotation_offset);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches each element type to the drawings its channel asks for; channels a type does
        /// not list draw nothing for it.
        /// </summary>
        sealed class _ElementRenderer : ModelElementVisitor<RenderArg>
        {


            /// <summary>
            /// Beams handle every channel; the support symbols are built inline from finite element
            /// states at both ends.
            /// </summary>
            public void VisitBeam(ModelBeam e, RenderArg arg) {
                switch (arg.Channel) {
                    case ElementRenderChannel.NULL:
                        break;
                    case (ElementRenderChannel.NII_NUMS):
                        DrawNIINums(e, arg);
                        break;
                    case (ElementRenderChannel.ECCENTRICITIES):
                        DrawEccentricities(e, arg);
                        break;
                    case (ElementRenderChannel.BEAM_SUPPORT_SYMBS):
                        // Beams without a joint, hidden or inactive beams, and models without a
                        // finite element model draw no support symbols.
                        if (e.joint == null || !e.is_visible || !e.is_active) {
                            break;
                        }
                        if ((arg.Model.febmodel == null)) {
                            break;
                        }
                        priletix.Element el = arg.Model.febmodel.element(e.fe_id);
                        // The two evaluation points are the start and the end of the element,
                        // measured along its characteristic length.
                        double[] globpos = new double[] { 0.0, el.characteristicLength() };
                        for (int pos = 0; pos < 2; ++pos) {
                            // The state at each end gives the displaced position and the local
                            // system there, for the load case shown.
                            priletix.PointState state = e.scaledState(el, globpos[pos],
                                                                 arg.Lc_num, arg.Model);
                            // The displacement is scaled by the display scale so the symbol sits
                            // where the deformed element is drawn.
                            state.scaleDisp(arg.Model.dp.basic.dispScale);
                            priletix.Vec3d p = state.pos();
                            Point3d loc = new Point3d(p.x(), p.y(), p.z());
                            Quadaria.Geometry.Vector3[] localcoo;
                            // The local system of the end state orients the symbol, so it turns
                            // with the deformed element.
                            localcoo = e.localCoSys(state);
                            Color[] joint_cond_color =
                              new Color[2] { Color.HotPink, Color.LightGoldenrodYellow };

                            Vector3d[] v_localcoo = new Vector3d[localcoo.Length];
                            for (int i = 0; i < v_localcoo.Length; ++i) v_localcoo[i] = localcoo[i].Convert();

                            // joint.condition(pos) selects the release condition of end 0 or end
                            // 1; the two colours are passed to the symbol routine.
                            GHUtils.drawSupportSymbols(arg.GHPreview,
                              arg.Display.basic.jointsScale, joint_cond_color,
                              e.joint.condition(pos), loc, v_localcoo);
                        }
                        break;
                    case (ElementRenderChannel.ELEMENT_LOAD_SYMBS):
                        DrawElementLoads(e, arg);
                        break;
                    case (ElementRenderChannel.LOCAL_COORDINATE_SYSTEM):
                        DrawLocalCoordinateSystem(e, arg);
                        break;
                    case (ElementRenderChannel.CROSEC_FORCE_NUM):
                        DrawCrosecForceNumbers(e, arg);
                        break;

                }
            }



            /// <summary>
            /// Shells only draw their element loads and their per-element local axes.
            /// </summary>
            public void VisitShell(ModelShell e, RenderArg arg) {
                switch (arg.Channel) {
                    case (ElementRenderChannel.NULL):
                        break;
                    case (ElementRenderChannel.ELEMENT_LOAD_SYMBS):
                        DrawElementLoads(e, arg);
                        break;
                    case (ElementRenderChannel.LOCAL_COORDINATE_SYSTEM):
                        DrawLocalCoordinateSystem(e, arg);
                        break;
                }
            }

            /// <summary>
            /// Springs draw an arc-like circle at each end as their joint symbol, in dark green.
            /// </summary>
            public void VisitSpring(ModelSpring e, RenderArg arg) {
                switch (arg.Channel) {
                    case (ElementRenderChannel.NULL):
                        break;
                    case (ElementRenderChannel.NII_NUMS):
                        DrawNIINums(e, arg);
                        break;
                    case (ElementRenderChannel.ECCENTRICITIES):
                        DrawEccentricities(e, arg);
                        break;
                    case (ElementRenderChannel.BEAM_SUPPORT_SYMBS):
                        if (!e.is_visible || !e.is_active) break;
                        // With a zero joint scale all three circle points would coincide, so
                        // nothing is drawn.
                        if (arg.Display.basic.jointsScale == 0.0) break;
                        // Local axes come from the node positions; axis 0 sets how far the circle
                        // extends and axis 1 sets its height.
                        Quadaria.Geometry.Vector3[] localcords = e.localCoSys(arg.Model.nodes);
                        double guideLength = arg.Display.basic.jointsScale * 0.2;
                        // e.g. with jointsScale 1, guideLength is 0.2 and the circle passes
                        // through the node, a point 0.4 along axis 0, and the midpoint raised 0.2
                        // along axis 1: its centre is at 0.2 along the axis and its radius 0.2.
                        for (int pos = 0; pos < 2; pos++) {
                            Quadaria.Geometry.Point3 basep = arg.Model.nodes[e.node_inds[pos]].pos_disp;
                            Quadaria.Geometry.Point3 p1;
                            // At end 0 the circle extends along +axis 0, at end 1 along −axis 0,
                            // so the two ends mirror each other.
                            if (pos == 0) {
                                p1 = basep + localcords[0] * guideLength * 2;
                            } else {
                                p1 = basep - localcords[0] * guideLength * 2;
                            }
                            double guideHeight = arg.Display.basic.jointsScale * 0.2;
                            Quadaria.Geometry.Point3 p5 = 0.5 * (basep + p1) + localcords[1] * guideHeight;
                            // Rhino's three-point Circle constructor builds the circle through
                            // basep, p1 and p5.
                            Circle circle = new Circle(basep.Convert(), p1.Convert(), p5.Convert());
                            arg.GHPreview.Display.DrawCircle(circle, Color.DarkGreen, 15);
                        }
                        break;
                    case (ElementRenderChannel.ELEMENT_LOAD_SYMBS):
                        DrawElementLoads(e, arg);
                        break;
                    case (ElementRenderChannel.LOCAL_COORDINATE_SYSTEM):
                        DrawLocalCoordinateSystem(e, arg);
                        break;
                    case (ElementRenderChannel.CROSEC_FORCE_NUM):
                        DrawCrosecForceNumbers(e, arg);
                        break;
                }
            }

            /// <summary>
            /// Trusses use the same end-circle symbol as springs, in dark orange.
            /// </summary>
            public void VisitTruss(ModelTruss e, RenderArg arg) {
                switch (arg.Channel) {
                    case (ElementRenderChannel.NULL):
                        break;
                    case (ElementRenderChannel.NII_NUMS):
                        DrawNIINums(e, arg);
                        break;
                    case (ElementRenderChannel.ECCENTRICITIES):
                        DrawEccentricities(e, arg);
                        break;
                    case (ElementRenderChannel.BEAM_SUPPORT_SYMBS):
                        // Unlike springs, the truss case does not test for a zero joint scale
                        // before building the circle.
                        if (!e.is_visible || !e.is_active) break;
                        Quadaria.Geometry.Vector3[] localcords = e.localCoSys(arg.Model.nodes);
                        double guideLength = arg.Display.basic.jointsScale * 0.2;
                        for (int pos = 0; pos < 2; pos++) {
                            Quadaria.Geometry.Point3 basep = arg.Model.nodes[e.node_inds[pos]].pos_disp;
                            Quadaria.Geometry.Point3 p1;
                            if (pos == 0) {
                                p1 = basep + localcords[0] * guideLength * 2;
                            } else {
                                p1 = basep - localcords[0] * guideLength * 2;
                            }
                            double guideHeight = arg.Display.basic.jointsScale * 0.2;
                            Quadaria.Geometry.Point3 p5 = 0.5 * (basep + p1) + localcords[1] * guideHeight;
                            Circle circle = new Circle(basep.Convert(), p1.Convert(), p5.Convert());
                            arg.GHPreview.Display.DrawCircle(circle, Color.DarkOrange, 15);
                        }
                        break;
                    case (ElementRenderChannel.ELEMENT_LOAD_SYMBS):
                        DrawElementLoads(e, arg);
                        break;
                    case (ElementRenderChannel.LOCAL_COORDINATE_SYSTEM):
                        DrawLocalCoordinateSystem(e, arg);
                        break;
                    case (ElementRenderChannel.CROSEC_FORCE_NUM):
                        DrawCrosecForceNumbers(e, arg);
                        break;
                }
            }

        }

        //####################################GENERAL DRAW METHODES#############################################
        public static void DrawId(ModelElement e, RenderArg args) {
            // Draws the element id as screen text above the displaced element midpoint; an empty
            // id draws nothing.
            if (e.id != "") {
                // The midpoint is taken from the displaced shape for the load case shown.
                Quadaria.Geometry.Point3 p = e.midpoint_disp(args.Model, args.Lc_num);
                // Transforming with args.Transform maps the world point into screen coordinates,
                // so its X and Y can place 2D text.
                p.Transform(args.Transform.Convert());
                // The id offset is subtracted from Y while the cross-section, material and NII
                // offsets are added, putting the id on the opposite side of the midpoint.
                args.GHPreview.Display.Draw2dText(e.id,
                  args.Props.ElemID_text_color, new Point2d(p.X, p.Y - args.Props.ElemID_text_offset),
                  true, args.Props.ElemID_text_height);
            }
        }

        /// <summary>
        /// Same placement as DrawId for the cross-section name, offset the other way; an empty name
        /// draws nothing.
        /// </summary>
        public static void DrawCSType(ModelElement e, RenderArg args) {
            if (e.crosec.name != "") {
                Quadaria.Geometry.Point3 p = e.midpoint_disp(args.Model, args.Lc_num);
                p.Transform(args.Transform.Convert());
                args.GHPreview.Display.Draw2dText(e.crosec.name,
                  args.Props.Crosec_text_color, new Point2d(p.X, p.Y + args.Props.Crosec_text_offset),
                  true, args.Props.Crosec_text_height);
            }
        }

        /// <summary>
        /// Same placement for the material name of the element's cross section.
        /// </summary>
        public static void DrawMatType(ModelElement e, RenderArg args) {
            if (e.crosec.material.name != "") {
                Quadaria.Geometry.Point3 p = e.midpoint_disp(args.Model, args.Lc_num);
                p.Transform(args.Transform.Convert());
                args.GHPreview.Display.Draw2dText(e.crosec.material.name,
                  args.Props.Material_txt_color, new Point2d(p.X, p.Y + args.Props.Material_text_offset),
                  true, args.Props.Material_text_height);
            }
        }

        /// <summary>
        /// Labels the element's nII value at the midpoint, converted into the display unit with
        /// that unit's name appended.
        /// </summary>
        private static void DrawNIINums(ModelElementStraightLine e, RenderArg args) {
            // Elements whose nII is exactly zero get no label.
            if (e.nII != 0.0) {
                Quadaria.Geometry.Point3 p = e.midpoint_disp(args.Model, args.Lc_num);
                p.Transform(args.Transform.Convert());
                UnitConversion conv = args.Props.Unit_conversion;
                // NII_text_number_fmt must be a composite format with a single placeholder, since
                // it receives one argument.
                string str = "NII=" + string.Format(args.Props.NII_text_number_fmt,
                                                    conv.toUnit(e.nII)) + conv.unitB;
                args.GHPreview.Display.Draw2dText(str,
                  args.Props.NII_text_color, new Point2d(p.X, p.Y + args.Props.NII_text_offset),
                  true, args.Props.NII_text_height);
            }
        }

        /// <summary>
        /// Shows eccentric offsets: at each end a cyan line from the displaced node to the state
        /// position, and a blue line between the two displaced nodes.
        /// </summary>
        private static void DrawEccentricities(ModelElementStraightLine e, RenderArg args) {
            // Elements without eccentricity, hidden elements and inactive elements draw nothing.
            if (!e.hasEccent || !e.is_visible || !e.is_active) return;
            priletix.Element el = args.Model.febmodel.element(e.fe_id);
            // Evaluation positions are the element start and the end at its characteristic length,
            // matching node_inds[0] and node_inds[1].
            List<double> evalpos = new List<double>(2);
            evalpos.Add(0.0); evalpos.Add(el.characteristicLength());
            List<Point3d> ballPos = new List<Point3d>(2);
            for (int pos = 0; pos < 2; pos++) {
                Point3d basePos = args.Model.nodes[e.node_inds[pos]].pos_disp.Convert();
                ballPos.Add(basePos);
                // The state position includes the scaled displacement, so the cyan line ends on
                // the displaced eccentric axis.
                priletix.PointState state = e.scaledState(el, evalpos[pos], args.Lc_num, args.Model);
                state.scaleDisp(args.Model.dp.basic.dispScale);
                priletix.Vec3d ecc = state.pos();

                Point3d eccpos = new Point3d(ecc.x(), ecc.y(), ecc.z());
                args.GHPreview.Display.DrawLine(basePos, eccpos, Color.Cyan);
            }
            // ballPos holds the two node positions collected in the loop; the blue line joins
            // them.
            args.GHPreview.Display.DrawLine(ballPos[0], ballPos[1], Color.Blue);
        }

        /// <summary>
        /// Passes each load attached to the element to the load visitor; hidden or inactive
        /// elements draw none of their loads.
        /// </summary>
        private static void DrawElementLoads(ModelElement e, RenderArg arg) {
            if (!e.is_visible || !e.is_active) {
                return;
            }
            foreach (ElementLoad lf in e.Elem_loads) {
                // Element-based load visitors read the owning element from arg.LoadElement, so it
                // has to be set before every Render call.
                arg.LoadElement = e;
                Render(lf, arg);
            }
        }

        /// <summary>
        /// Draws the local axes of a straight-line element as red, green and blue arrows at its
        /// displaced midpoint.
        /// </summary>
        private static void DrawLocalCoordinateSystem(ModelElementStraightLine e, RenderArg arg)
        {
            if (!e.is_visible || !e.is_active) {
                return;
            }
            if (arg.Model.febmodel == null) {
                return;
            }
            priletix.Element el = arg.Model.febmodel.element(e.fe_id);
            // The midpoint is half the element length as reported for this finite element.
            double centerpos = (e.elementLength(el)) * 0.5;
            // The midpoint state supplies both the displaced position and the rotated local
            // system.
            priletix.PointState state = e.scaledState(el, centerpos, arg.Lc_num, arg.Model);
            state.scaleDisp(arg.Model.dp.basic.dispScale);
            priletix.Vec3d p = state.pos();
            Point3d p0 = new Point3d(p.x(), p.y(), p.z());
            Color[] colors = new Color[3]{
        Color.Red,
        Color.Green,
        Color.Blue
      };


            // Index 0, 1 and 2 of the local system are drawn in red, green and blue respectively.
            Vector3[] localcoos = e.localCoSys(state);
            for (int cosdim = 0; cosdim < 3; cosdim++) {
                Vector3 vec_raw = localcoos[cosdim];
                // localAxisScale sets each arrow's length; the line is built from a point and a
                // direction vector, so it starts at the midpoint.
                vec_raw *= arg.Display.basic.localAxisScale;
                Line line = new Line(p0, vec_raw.Convert());
                arg.GHPreview.Display.DrawArrow(line, colors[cosdim]);
            }
        }

        // draw coordinate systems with position and orientation for all layers 
        public static void DrawLocalCoordinateSystem(ModelShell e, RenderArg arg) {
            //shells
            if (!e.is_visible || !e.is_active) {
                return;
            }
            // Shells draw local axes per finite element of their triangle mesh, optionally moved
            // onto one layer of the cross section.
            if (arg.Model.febmodel == null) {
                return;
            }
            // The cast to the shell cross section is needed only when a layer is chosen, to read
            // the per-element layer data.
            Quadaria.CrossSections.CroSec_Shell crosec =
                e.crosec as Quadaria.CrossSections.CroSec_Shell;

            Color[] colors = new Color[3]{
                Color.Red,
                Color.Green,
                Color.Blue
            };

            // The mesh comes from the finite element model; its element index also indexes
            // crosec.elem_crosecs.
            priletix.ShellMesh mesh = arg.Model.febmodel.triMesh(e.fe_id);

            for (int elemind = 0; elemind < mesh.numberOfElems(); ++elemind) {
                priletix.CooSys co;
                Point3 pos;
                // For each mesh element the call fills in the displaced local system and its
                // origin.
                e.dispLocalCoordinateSystem(mesh.elem(elemind), out co,
                                            out pos, arg.Model);

                bool draw = true;
                // layerInd −1 draws the axes at the mid-surface; any other value moves them onto
                // that layer.
                if (arg.Display.shell.layerInd != -1) {
                    Quadaria.CrossSections.CroSec_Shell_ElemData crosecData =
                        crosec.elem_crosecs[elemind];
                    // Elements with too few layers for the chosen index are skipped instead of
                    // drawn.
                    if (crosecData.layers.Count > arg.Display.shell.layerInd) {
                        ShellLayer layer = crosecData.layers[arg.Display.shell.layerInd];
                        priletix.Vec3d normal = co.axis(2);
                        Vector3 normalV = new Vector3(normal);
                        // The origin moves along the normal (axis 2) by the layer eccentricity
                        // plus half its height times fiberPosition; e.g. eccent 0, height 0.02 and
                        // fiberPosition 1 shift it by 0.01.
                        pos = pos + (layer.eccent
                                       + layer.height * 0.5
                                       * arg.Display.shell.fiberPosition) * normalV;
                        // The system is turned about its own z axis by the layer direction, so the
                        // arrows show the layer's fibre orientation.
                        co = co.rotated(new priletix.Vec3d(0.0, 0.0, layer.direct));
                    } else {
                        draw = false;
                    }
                }
                if (draw) {
                    for (int dir = 0; dir < 3; ++dir) {
                        priletix.Vec3d forc = co.axis(dir);
                        forc.scale(arg.Display.shell.localAxisScale);
                        // Each arrow runs from the origin to the origin plus the scaled axis
                        // vector.
                        Point3d p1 = new Point3d(forc.x() + pos.X, forc.y() + pos.Y, forc.z() + pos.Z);
                        Line line = new Line(pos.Convert(), p1);
                        arg.GHPreview.Display.DrawArrow(line, colors[dir]);
                    }
                }
            }

        }

        // draw normal and shear forces as well as moments at the cross section points
        private static void DrawCrosecForceNumbers(ModelElementStraightLine e, RenderArg arg) {
            // Writes the six section-force components as numbers next to each cross-section point;
            // inactive elements draw nothing, while hidden ones are still labelled.
            if (!e.is_active) return;

            // For each of the six components, the first array picks which axis of the state's
            // coordinate system to offset the label along and the second gives its sign; only the
            // last component is reversed.
            int[] crosecForceCoosysInd = new int[6] { 2, 1, 2, 2, 2, 1 };
            double[] crosecForceDir = new double[6] { 1.0, 1.0, 1.0, 1.0, 1.0, -1.0 };
            // States are fetched for the load case shown; base_points, coosys and states share the
            // same index.
            ElementStates allCroSecForces = e.getElementStates(arg.Model, arg.Lc_num, true);
            // Each component is drawn only if its flag in displayCroSecForces is set.
            for (int dim = 0; dim <= 5; ++dim) {
                if (arg.Display.beam.displayCroSecForces[dim]) {
                    // iterating through cross sections of a beam element
                    for (int idx = 0; idx < allCroSecForces.nStates(); ++idx) {
                        Point3d p = new Point3d(allCroSecForces.base_points[idx].Convert());
                        // The label moves from the base point along the chosen axis by force ×
                        // croSecForcesScale × Max_abs_force_factor, so larger forces sit farther
                        // from the element.
                        p += arg.Display.beam.croSecForcesScale * crosecForceDir[dim] * arg.Props.Max_abs_force_factor * (allCroSecForces.states[idx].force(dim) * (allCroSecForces.coosys[idx][crosecForceCoosysInd[dim]].Convert()));
                        Point3d transformedPoint = new Point3d(p);
                        transformedPoint.Transform(arg.Transform);
                        Point3d baseTransform = allCroSecForces.base_points[idx].Convert();
                        baseTransform.Transform(arg.Transform);

                        int textOffset = 0;
                        // Comparing screen Y of the offset point and of its base pushes the text
                        // further in the direction it already moved, away from the element.
                        if (transformedPoint.Y > baseTransform.Y) {
                            textOffset = arg.Props.Crosec_force_text_offset;
                        } else {
                            textOffset = -arg.Props.Crosec_force_text_offset;
                        }

                        // The printed value is the raw force, without unit conversion.
                        string s = String.Format(arg.Props.Crosec_force_number_fmt,
                                                   allCroSecForces.states[idx].force(dim));
                        arg.GHPreview.Display.Draw2dText(s,
                          arg.Props.Crosec_force_text_color,
                          new Point2d(transformedPoint.X, transformedPoint.Y + textOffset), true, arg.Props.Crosec_force_text_height);
                    }
                }
            }
        }

        //###############################################END GENERAL DRAW METHODES#######################################################
        //#############################################################################################################################
        //#############################################################################################################################
        //#############################################START SPECIAL METHODES#########################################################

        // strin load drawing methode
        private static Point3d DrawLoadLine(StrainLoad l, Grasshopper.Kernel.IGH_PreviewArgs args,
          Quadaria.Geometry.Line3 baseLine, Vector3 load, double forceScale) {
            // Draws a three-sided band over baseLine: up from the start, across, and down to the
            // end; the height is the load direction times forceScale times the first Eps0 entry.
            Vector3 force = load * forceScale * l.Eps0[0]; // first eps0/Kappa0 x value is force

            // Both ends get the same offset, so the top edge stays parallel to the base line.
            Point3d start1 = baseLine.PointAtStart.Convert(), end1 =
              baseLine.PointAtStart.Convert() + force.Convert();
            Point3d start2 = baseLine.PointAtEnd.Convert(), end2 =
              baseLine.PointAtEnd.Convert() + force.Convert();
            // The base line itself is not drawn, which leaves the band open on the element side.
            Line line = new Line(start1, end1);
            args.Display.DrawLine(line, l.charColor(), 3);
            line = new Line(end1, end2);
            args.Display.DrawLine(line, l.charColor(), 3);
            line = new Line(end2, start2);
            args.Display.DrawLine(line, l.charColor(), 3);

            // The returned midpoint of the top edge is where callers place annotations.
            return 0.5 * (end1 + end2);
        }

        /// <summary>
        /// Draws a strain or temperature load on a straight-line element or on a shell; other
        /// element types draw nothing.
        /// </summary>
        private static void DrawStrainLoad(StrainLoad l, RenderArg arg)
        {
            // Unlike the other loads this uses the display load scale times the load's own
            // DispScaleFactor, not Props.Load_scale.
            double forceScale = arg.Display.basic.loadScale * l.DispScaleFactor;
            ModelElement element = arg.LoadElement;
            if (arg.Lc_num == -1 ||
                arg.Lc_num == l.loadcase ||
                l.loadcase == -1) // draw loadcase?
            {
                // Straight elements get one band along local axis 2 over their eccentric axis.
                if (element is ModelElementStraightLine) {
                    priletix.Element el = arg.Model.febmodel.element(element.fe_id);

                    Quadaria.Geometry.Vector3[] localcoosys = element.localCoSys(el);

                    Quadaria.Geometry.Vector3 ecc_raw =
                      element.totalEccentricity(arg.Model);
                    // The Quadaria points are converted to Rhino points and back into a Line3, so
                    // the band starts and ends at the eccentric node positions.
                    Point3d nodepos0 =
                      (arg.Model.nodes[element.node_inds[0]].pos +
                       ecc_raw).Convert();
                    Point3d nodepos1 =
                      (arg.Model.nodes[element.node_inds[1]].pos +
                       ecc_raw).Convert();

                    Point3d tmp =
                      DrawLoadLine(l, arg.GHPreview,
                                   new Quadaria.Geometry.Line3(nodepos0.Convert(),
                                                              nodepos1.Convert()),
                                   localcoosys[2],
                                   forceScale);

                    if (arg.Display.basic.displayLoadNums) {
                        // The uniform part shows Eps0 times AnnoScaleFactor with its unit; the
                        // format string is built from the load's own label texts around
                        // Load_number_fmt.
                        GHUtils.drawAnnotation(arg.GHPreview, tmp, arg.Transform,
                          String.Format(l.AnnoTextShortUniform + "=" +
                            arg.Props.Load_number_fmt +
                           l.AnnoTextUnitUniform, l.Eps0 * l.AnnoScaleFactor),
                          l.charColor(),
                          arg.Props.Annotation_offset);

                        // The linear part shows Kappa0 unscaled, 20 units further along the
                        // annotation offset so the two labels stack.
                        GHUtils.drawAnnotation(arg.GHPreview, tmp, arg.Transform,
                          String.Format(l.AnnoTextShortLinear + "=" +
                            arg.Props.Load_number_fmt +
                            l.AnnoTextUnitLinear,
                            l.Kappa0), l.charColor(),
                          arg.Props.Annotation_offset + 20);
                    }
                } else if (element is ModelShell) {
                    // Shells get one band per triangle edge, raised along that face's normal.
                    Quadaria.Geometry.IMesh mesh =
                      (element as ModelShell).mesh;
                    Point3d average = new Point3d(0, 0, 0);
                    int count = 0;

                    // Each face draws its edges in the order A→B, B→C, C→A; edges shared by two
                    // faces are drawn once for each face.
                    foreach (Face3 face in mesh.Faces) {
                        Vector3 normal = mesh.faceNormal(face);

                        Point3 pos0 = mesh.Vertices[face.A];
                        Point3 pos1 = mesh.Vertices[face.B];

                        // The returned top-edge midpoints are summed so the labels can go at their
                        // mean.
                        average += DrawLoadLine(l, arg.GHPreview,
                                                new Quadaria.Geometry.Line3(pos0,
                                                                           pos1),
                                                normal,
                                                forceScale);

                        pos0 = pos1;
                        pos1 = mesh.Vertices[face.C];

                        average += DrawLoadLine(l, arg.GHPreview,
                                                new Quadaria.Geometry.Line3(pos0,
                                                                           pos1),
                                                normal,
                                                forceScale);

                        pos0 = pos1;
                        pos1 = mesh.Vertices[face.A];
                        average += DrawLoadLine(l, arg.GHPreview,
                                                new Quadaria.Geometry.Line3(pos0,
                                                                           pos1),
                                                normal,
                                                forceScale);
                        // Three midpoints are added per face, so count tracks the number of summed
                        // points.
                        count += 3;
                    }

                    // average ends as the mean of all top-edge midpoints; for a single face it is
                    // the centroid of the raised triangle.
                    average /= count;
                    if (arg.Display.basic.displayLoadNums) {
                        // The shell labels wrap the unit texts in square brackets, unlike the
                        // straight-element labels.
                        GHUtils.drawAnnotation(arg.GHPreview, average, arg.Transform,
                          String.Format(l.AnnoTextShortUniform + "=" +
                            arg.Props.Load_number_fmt + "[" +
                            l.AnnoTextUnitUniform + "]"
                           ,
                            l.Eps0 * l.AnnoScaleFactor), l.charColor(),
                          arg.Props.Annotation_offset);

                        GHUtils.drawAnnotation(arg.GHPreview, average, arg.Transform,
                          String.Format(l.AnnoTextShortLinear + "=" +
                            arg.Props.Load_number_fmt + "[" + l.AnnoTextUnitLinear + "]",
                            l.Kappa0), l.charColor(),
                          arg.Props.Annotation_offset + 20);
                    }
                }
            }
        }

        private static Line[] CreateLoadArrows(UniformlyDistLoad load,
          Model model, ModelElement elem,
          Point3d pi, Point3d pk, Vector3d dir) {
            // Coincident ends give no arrows.
            if (pi == pk) return new Line[0];
            // One arrow is drawn per cross section of the straight-line element; fewer than two
            // sections gives none.
            int num_arrows = (elem as ModelElementStraightLine).nCroSec(model);
            if (num_arrows < 2) return new Line[0];

            Line[] arrows = new Line[num_arrows];
            // Arrows are spaced evenly from pi to pk inclusive; e.g. 5 sections give start points
            // at 0, ¼, ½, ¾ and the whole length.
            Vector3d step = (pk - pi) / (num_arrows - 1);
            for (int idx = 0; idx < num_arrows; ++idx) {
                // Each arrow starts at its point and runs along dir, so with pi = node − v it ends
                // on the element line.
                arrows[idx] = new Line(pi, dir);
                pi += step;
            }
            return arrows;
        }
        //###########################################################END SPECIAL METHODES########################################
    }
}
