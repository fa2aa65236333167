/*
 * Grasshopper parameter that holds structural models (GH_Model), previews them in the Rhino
 * viewport and bakes them. preview turns one model into viewport drawings. It computes scales from
 * the model's loads and its characteristic length, packs them into a RenderArg and hands each
 * element, load or support to ElementRenderer or to the support helpers in this class. Which parts
 * are drawn is decided by flags in the model's display settings (m.dp), and one flag combination
 * ends the drawing early. Raw Model objects are cast into GH_Model; interactive prompting is
 * cancelled, so values can only arrive through wires or persistence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Supports;

namespace Quadaria.GHopper.Models
{
    public class Param_Model : GH_PersistentGeometryParam<GH_Model>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        /// <summary>
        /// Preview starts visible because m_hidden is set to false here.
        /// </summary>
        public Param_Model() : base(
            new GH_InstanceDescription(
                "Model (Quadaria3D)", "Model",
                "Structural model.",
                CategoryName.name(),
                SubCategoryName.parameter())
        )
        {
            gd = new Quadaria.Models.Model();
            m_hidden = false;
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Builds the help page shown for this parameter from a title, a description and one
        /// coloured remark.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var HF = new GH_HtmlFormatter(this)
            {
                Title = "Model (Quadaria3D)",
                Description = "Contains all the data of a structure which "
                              + "can be analyzed using the Finite Element Method.",
                ContactURI = "info@fem-vendor.example"
            };
            HF.AddRemark("A model contains nodes, elements, supports and loads. "
                         +
                         "When sent through analysis components results are added " +
                         "which can be visualized or retrieved numerically.",
                         GH_HtmlFormatterPalette.Black,
                         GH_HtmlFormatterPalette.Red);
            return HF.HtmlFormat();
        }

        /// <summary>
        /// Each stored item that implements IGH_BakeAwareData is baked with the document's default
        /// attributes. Its new object id is added to obj_ids only when baking succeeds; other items
        /// are skipped silently.
        /// </summary>
        public void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids)
        {
            ObjectAttributes att = doc.CreateDefaultAttributes();

            foreach (var d in m_data)
            {
                var bake_aware = d as IGH_BakeAwareData;
                Guid gid;
                if (bake_aware != null && bake_aware.BakeGeometry(doc, att, out gid))
                    obj_ids.Add(gid);
            }
        }

        /// <summary>
        /// att is overwritten at the start, so each item is baked with the document's default
        /// attributes, exactly as in the overload above.
        /// </summary>
        public void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids)
        {
            att = doc.CreateDefaultAttributes();

            foreach (var d in m_data)
            {
                var bake_aware = d as IGH_BakeAwareData;
                Guid gid;
                if (bake_aware != null && bake_aware.BakeGeometry(doc, att, out gid))
                    obj_ids.Add(gid);
            }
        }

        /// <summary>
        /// All drawing happens in this mesh pass, because DrawViewportWires is empty. Null entries
        /// are skipped, and the parameter's selection state is passed on for each model.
        /// </summary>
        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            foreach (GH_Model data in m_data)
            {
                if (data == null)
                {
                    continue;
                }

                preview(data.Value, args, Attributes.Selected);
            }
        }

        public void DrawViewportWires(IGH_PreviewArgs args)
        {
        }

        /// <summary>
        /// Baking is offered whenever at least one value is stored, whether or not any item is
        /// bake-aware.
        /// </summary>
        public bool IsBakeCapable => m_data.IsEmpty == false;

        bool IGH_BakeAwareObject.IsBakeCapable => m_data.IsEmpty == false;

        protected override Bitmap Icon => Properties.Resources.ParamsModel;

        public override Guid ComponentGuid => new Guid("{5413B5B9-5001-417c-B351-6C33E80DBCBD}");

        protected override GH_Model InstantiateT()
        {
            return new GH_Model();
        }

        /// <summary>
        /// Only a Quadaria Model is wrapped into a GH_Model; for any other object null is returned,
        /// so this cast does not apply.
        /// </summary>
        protected override GH_Model PreferredCast(object data)
        {
            if (data is Quadaria.Models.Model)
            {
                return new GH_Model((Quadaria.Models.Model) data);
            }
            return null;
        }

        /// <summary>
        /// Both prompts cancel, so the parameter's menu cannot pick models interactively.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<GH_Model> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref GH_Model value)
        {
            return GH_GetterResult.cancel;
        }

        // obligatory graphic function preview
        bool m_hidden;

        /// <summary>
        /// The public property and the explicit interface property below share the same m_hidden
        /// field.
        /// </summary>
        public bool Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        bool IGH_PreviewObject.Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        /// <summary>
        /// Always reports preview capability; whether anything is drawn depends on the stored data
        /// and on Hidden.
        /// </summary>
        public bool IsPreviewCapable => true;

        bool IGH_PreviewObject.IsPreviewCapable => true;

        /// <summary>
        /// The clipping box comes from the base class's Preview_ComputeClippingBox.
        /// </summary>
        public BoundingBox ClippingBox => Preview_ComputeClippingBox();

        BoundingBox IGH_PreviewObject.ClippingBox => Preview_ComputeClippingBox();

        public Quadaria.Models.Model gd;

        /// <summary>
        /// Draws one model for the load case selected in its display settings. Loads and reactions
        /// are scaled so that the largest load maps to the model's characteristic length: with
        /// length 10 and largest load 5, LoadLengthFactor is 2, and a loadScale of 1.5 gives
        /// load_scale 3. Shell items are drawn first. When cross-section force numbers are on, the
        /// method draws them and returns; otherwise every remaining item is drawn only when
        /// modelView and its own flag are set.
        /// </summary>
        public void preview(Quadaria.Models.Model m, IGH_PreviewArgs args, bool selected)
        {
            // This world-to-screen transform maps 3D points to screen pixels, so text labels keep
            // a constant size and offset on screen.
            Rhino.Geometry.Transform GH_TransformationMatrice =
                args.Viewport.GetTransform(Rhino.DocObjects.CoordinateSystem.World,
                                           Rhino.DocObjects.CoordinateSystem.Screen);

            // All display switches and scale factors below are read from the model's own display
            // settings.
            ModelDisp d = m.dp;

            // Load case whose results are shown, for example in element tag positions and reaction
            // arrows.
            int current_lc = d.basic.visibleLoadCase;
            double max_abs_load = m.maxAbsLoad();

            double LoadLengthFactor = m.characteristicLength() / max_abs_load;
            double load_scale = d.basic.loadScale * LoadLengthFactor;
            double reaction_scale = d.basic.reactScale * LoadLengthFactor;

            // calculate states for maximal characteristic cross section forces
            double force_scale = 0d;
            List<ElementStates> element_states = null;
            // Runs only when beam view and force numbers are both on. For each visible, active
            // element the states for the current load case are fetched, and maxCroSecForceOutput
            // receives the running maximum, so max_forceCharac ends as the largest value over
            // those elements. force_scale then maps that maximum to the characteristic length.
            if (d.beamView && d.beam.displayCroSecForcesNumbers)
            {
                element_states = new List<ElementStates>(m.elems.Count);

                double max_forceCharac = 0;
                foreach (ModelElement ele in m.elems)
                    if (ele.is_visible && ele.is_active)
                    {
                        ElementStates cur_ele_states = ele.getElementStates(m, current_lc, true);
                        element_states.Add(cur_ele_states);
                        max_forceCharac = ele.maxCroSecForceOutput
                            (
                             m,
                             max_forceCharac,
                             cur_ele_states);
                    }
                force_scale = m.characteristicLength() / max_forceCharac;
            }

            // Bundles the kN conversion and the scales computed above; RenderArg then carries them
            // together with the preview args, model, load case and screen transform to every
            // ElementRenderer call.
            RenderProperties render_props = new RenderProperties
                (UnitsConversionFactories.Conv().kN(),
                 force_scale, LoadLengthFactor, load_scale, reaction_scale);

            // rendering arguments
            RenderArg rargs = new RenderArg(args, m, current_lc,
                                            GH_TransformationMatrice,
                                            render_props);

            // shells would be rendered before the beams
            if (d.shellView)
            {
                // collectPrincStress fills the point and direction lists in parallel for the
                // chosen shell layer, so index i in each list belongs to the same point. Each
                // direction is drawn as an arrow from its point, scaled by princScale: red for Xi
                // and green for Eta.
                if (d.shell.epsPrinc || d.shell.sigPrinc)
                {
                    // draw the principle directions first
                    List<Point3> principleDirectionPoints = new List<Point3>();
                    List<Vector3> principleDirections_Xi = new List<Vector3>(); // principle directions in the gauss point
                    List<Vector3> principleDirections_Eta = new List<Vector3>();
                    List<double> principleStressesXi = new List<double>(); // normal + shearstresses
                    List<double> principleStressesEta = new List<double>();

                    d.collectPrincStress(m,
                                         d.shell.layerInd,
                                         principleDirectionPoints,
                                         principleDirections_Xi,
                                         principleDirections_Eta,
                                         principleStressesXi,
                                         principleStressesEta);

                    for (int i = 0; i < principleDirectionPoints.Count; i++)
                    {
                        Line3 line1 = new Line3
                        (principleDirectionPoints[i],
                         principleDirectionPoints[i] + principleDirections_Xi[i]*d.shell.princScale);

                        Line3 line2 = new Line3
                        (principleDirectionPoints[i],
                         principleDirectionPoints[i] + principleDirections_Eta[i]*d.shell.princScale);

                        args.Display.DrawArrow(line1.Convert(), Color.Red);
                        args.Display.DrawArrow(line2.Convert(), Color.Green);
                    }
                }

                // Local axes are drawn for every element in the model, without a visibility or
                // activity check.
                if (d.shell.displayLocalAxes)
                {
                    foreach (ModelElement ele in m.elems)
                        ElementRenderer.Render(ele, rargs, ElementRenderChannel.ax);
                }
            }

            // Element forces diagrams
              if (d.beamView && d.beam.displayCroSecForcesNumbers)
            {
                foreach (ModelElement ele in m.elems)
                    if (ele.is_visible && ele.is_active)
                        ElementRenderer.Render(ele, rargs, ElementRenderChannel.fNum);
                // This return makes force-number display exclusive: supports, loads, joints and
                // tags are not drawn for this model while it is on.
                return;
            }

            // skip all unnecessary elements
            if (!d.modelView)
                return;

            // From here each item type has its own flag; with modelView off, none of them are
            // drawn.
            if (d.basic.displayEccent)
                foreach (ModelElement ele in m.elems)
                    ElementRenderer.Render(ele, rargs, ElementRenderChannel.ecc);

            if (d.basic.displaySupport)
                foreach (Support sup in m.supports)
                    DrawSupports(sup, m.nodes, rargs);

            if (d.basic.displayJoints)
                foreach (ModelElement ele in m.elems)
                    ElementRenderer.Render(ele, rargs, ElementRenderChannel.joi);

            if (d.basic.displayLocalAxes)
                foreach (ModelElement ele in m.elems)
                    ElementRenderer.Render(ele, rargs, ElementRenderChannel.ax);

            // Reactions are drawn only once forcesReady reports results, and always with their
            // numbers.
            if (d.basic.displayReact && m.forcesReady())
                foreach (Support sup in m.supports)
                    drawSupportReactionForces(sup, true, max_abs_load, rargs);

            // Loads are drawn in this order: gravity, point loads, point masses, then loads
            // attached to elements.
            if (d.basic.displayLoad)
            {
                foreach (GravityLoad gravload in m.gravities.Values)
                    ElementRenderer.Render(gravload, rargs);

                foreach (PointLoad pointload in m.ploads)
                    ElementRenderer.Render(pointload, rargs);

                foreach (PointMass pm in m.pmass)
                    ElementRenderer.Render(pm, rargs);

                foreach (ModelElement ele in m.elems)
                    ElementRenderer.Render(ele, rargs, ElementRenderChannel.lod);
            }

            // Text height, offset and colour come from the INI reader, with defaults of 20, 20 and
            // black.
            if (d.basic.displayNodeTags)
            {
                int text_height = INIReader.Instance().asInt("node_text_height", 20);
                int text_offset = INIReader.Instance().asInt("node_text_offset", 20);
                var text_color = INIReader.Instance().asColor("node_text_color", Color.Black);

                // Hidden nodes are skipped, but i still advances, so each label shows the node's
                // index in m.nodes. The displaced position is moved to screen pixels, and the
                // offset is added to its Y value.
                for (int i = 0; i < m.nodes.Count; i++)
                {
                    if (!m.nodes[i].is_visible)
                    {
                        continue;
                    }
                    Point3 po = m.nodes[i].pos_disp;
                    po.Transform(GH_TransformationMatrice.Convert());
                    args.Display.Draw2dText(i.ToString(), text_color, new Point2d(po.X, po.Y + text_offset), true, text_height);
                }
            }

            if (d.basic.displayElemID)
            {
                foreach (var ele in m.elems)
                    if (ele.is_visible)
                        ElementRenderer.DrawId(ele, rargs);
            }

            // The offset is subtracted from Y here, so the default of -20 gives po.Y - (-20) =
            // po.Y + 20 pixels.
            if (d.basic.displayElemTags)
            {
                int text_height = INIReader.Instance().asInt("elemID_text_height", 20);
                int text_offset = INIReader.Instance().asInt("elemID_text_offset", -20);
                var text_color = INIReader.Instance().asColor("elemID_text_color", Color.Black);

                for (int i = 0; i < m.elems.Count; i++)
                {
                    if (!m.elems[i].is_visible)
                    {
                        continue;
                    }
                    // Tags sit at the displaced midpoint of the element for the current load case.
                    Point3 po = m.elems[i].midpoint_disp(m, current_lc);
                    po.Transform(GH_TransformationMatrice.Convert());
                    args.Display.Draw2dText(i.ToString() ?? "", text_color, new Point2d(po.X, po.Y - text_offset), true, text_height);
                }
            }

            // Cross-section names, material names and the values drawn through the nii channel are
            // shown for visible elements only.
            if (d.basic.displayCSName)
                foreach (ModelElement ele in m.elems)
                    if (ele.is_visible)
                        ElementRenderer.DrawCSType(ele, rargs);

            if (d.basic.displayMatName)
                foreach (ModelElement ele in m.elems)
                    if (ele.is_visible)
                        ElementRenderer.DrawMatType(ele, rargs);

            if (d.basic.displayNIINums)
                foreach (ModelElement ele in m.elems)
                    if (ele.is_visible)
                        ElementRenderer.Render(ele, rargs, ElementRenderChannel.nii);
        }

        /// <summary>
        /// Draws the support symbols at the displaced position of the support's node, oriented by
        /// the support's local axes and sized by supportScale. Nothing is drawn when the node is
        /// hidden. Green and purple are passed as the symbol colours.
        /// </summary>
        public void DrawSupports(Quadaria.Supports.Support s, 
                                 IReadOnlyList<Quadaria.Nodes.Node> nodes,
                                 RenderArg rargs)
        {
            if (!nodes[s.node_ind].is_visible)
                return;

            Point3d po = nodes[s.node_ind].pos_disp.Convert();

            Color[] colors = {Color.Green, Color.Purple};
            Vector3d[] localAxis = new Vector3d[3];
            localAxis[0] = s.local_coosys.XAxis.Convert();
            localAxis[1] = s.local_coosys.YAxis.Convert();
            localAxis[2] = s.local_coosys.ZAxis.Convert();

            GHUtils.drawSupportSymbols(
                rargs.GHPreview, rargs.Display.basic.supportScale, colors,
                s.Condition, po, localAxis);
        }

        /// <summary>
        /// Draws the bearing reaction forces.
        /// </summary>
        /// <param name="with_numbers">If true, the numerical value of a reaction is given next to its arrow.</param>
        public void drawSupportReactionForces
            (
             Quadaria.Supports.Support s,    
             bool with_numbers,
             double MaxAbsLoad,
             RenderArg rargs)
        {
            // skaling of the arrows
            double arrowLength = rargs.Props.Reaction_scale;

            // define start
            Point3 pos = rargs.Model.nodes[s.node_ind].pos_disp;

            // create transformation matrix for the text output
            Rhino.Geometry.Transform M = new Rhino.Geometry.Transform();
            // When with_numbers is false, M keeps its default value and is never used. Otherwise
            // it maps world points to camera coordinates for placing the text.
            if (with_numbers)
                M = rargs.GHPreview.Viewport.GetTransform(
                                                           Rhino.DocObjects
                                                                .CoordinateSystem
                                                                .World,
                                                           Rhino.DocObjects
                                                                .CoordinateSystem
                                                                .Camera);

            // transform reaction forces
            Vector3[] resultForce = new Vector3[2];

            // Translational (index 0) and rotational (index 1) reactions for the current load
            // case, each in the support's local axes.
            resultForce[0] = s.transReactForceLocal(rargs.Model, rargs.Lc_num);
            resultForce[1] = s.rotReactForceLocal(rargs.Model, rargs.Lc_num);

            // colors of the reaction forces
            Color[] colors = {Color.DarkGreen, Color.Purple};

            // local coordinate axis
            Vector3[] localAxis = {s.local_coosys.XAxis, s.local_coosys.YAxis, s.local_coosys.ZAxis};

            // loop over translational/rotational and three components
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                {
                    // don't draw vanishing arrows
                    if (resultForce[i][j] == 0)
                        continue;

                    // The arrow starts at the node shifted backwards along the force, so it points
                    // into the node in the direction of the reaction. Example: a component of 2
                    // along local X with arrowLength 0.5 starts 1 unit on the -X side of the node.
                    Point3 endPos = new Point3(pos);
                    endPos -= resultForce[i][j]*arrowLength*localAxis[j];

                    // draw arrow in Rhino 3D
                    Line3 arrowLine = new Line3(endPos, pos);
                    // Dark green marks translational reactions and purple marks rotational ones,
                    // chosen by i.
                    rargs.GHPreview.Display.DrawArrow(arrowLine.Convert(), colors[i]);

                    if (with_numbers)
                    {
                        // draw text next to arrow
                        Point3 textPos = new Point3(endPos);
                        // Text is anchored at the arrow's start point, not at the node.
                        textPos.Transform(M.Convert());

                        int moveText = 20;
                        // The number is formatted with the render properties' reaction format,
                        // shifted 20 in Y from the transformed start point and drawn at height 20.
                        String resultString = String.Format(rargs.Props.Reaction_number_fmt, resultForce[i][j]);
                        rargs.GHPreview.Display.Draw2dText(resultString, colors[i],
                                                           new Point2d(textPos.X, textPos.Y + moveText), true, 20);
                    }
                }
        }
    }
}
