/*
 * Writes non-standard cross sections, point loads and supports as DSTV instructions for RSTAB,
 * using English section tags. Each buildNonStandardCroSec overload picks a section kind from the
 * shape's dimensions. It builds a designation from a tag method and a number array, then passes
 * both to croSecDataLine from BuilderDSTV. The tag methods are virtual, so a subclass can change
 * the words while keeping the layout. The version string stored by the constructor switches the
 * tag spelling, the moment scaling and the source of support rotations. Point loads and supports
 * turn model indices into instance ids through _node_inst and _loadcase_inst.
 */
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.CrossSections;

namespace Quadaria.Exporters
{
    public class BuilderDSTV_EnglishRStab : BuilderDSTV
    {
        /// <summary>
        /// Every tag method follows this pattern: the base word, plus one trailing space when
        /// version equals "RSTAB8". Any other version string, null included, leaves the word
        /// unchanged.
        /// </summary>
        protected virtual string customCircle_tag() {
            string res = "Circle";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customCircularTube_tag()
        {
            string res = "Pipe";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        /// <summary>
        /// This gives the same "SB" word as customBox_tag, but the two are separate virtual
        /// methods, so a subclass can change one without the other.
        /// </summary>
        protected virtual string customTrapezoid_tag() {
            string res = "SB";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customRectangle_tag() {
            string res = "Rectangle";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customBox_tag() {
            string res = "SB";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customSpring_tag() {
            string res = "Spring";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customRectangleBox_tag() {
            string res = "TO";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customHollowRib_tag() {
            string res = "HR";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customBoxB_tag() {
            string res = "BOX(B)";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customSymI_tag() {
            string res = "IS";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected virtual string customI_tag() {
            string res = "IU";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }

        /// <summary>
        /// Running number for the displacement NODAL_ACTION lines written by buildSupport. It
        /// starts at 1 and keeps counting across every support handled by this instance, while
        /// point-load actions write "$" in that place.
        /// </summary>
        private int action_nr = 1;

        /// <summary>
        /// The version set here is read by every tag method, by buildPointLoad and by buildSupport,
        /// so it must be in place before any build call.
        /// </summary>
        public BuilderDSTV_EnglishRStab(string _version) {
            version = _version;
        }

        /// <summary>
        /// Each overload returns the data line for one shape kind. The mark, the tag and the order
        /// of numbers differ by branch, and branches without plate data pass an empty array.
        /// </summary>
        protected override string buildNonStandardCroSec(CroSec_Circle cr, int crosec_num)
        {
            // A wall at least half the height thick fills the circle, so it is exported as solid.
            // For example, height 0.2 with thick 0.01 gives 0.01 < 0.1 and a pipe; thick 0.1 is
            // not less than 0.1 and gives a solid circle.
            if (cr.thick < cr.getHeight() * 0.5)
            {
                // hollow section
                string mark = ".RO.";
                double[] sectionData = { cr.getHeight(), cr.thick };
                string designation = croSecDesignation(customCircularTube_tag(), sectionData);
                // The middle entry is null, so the plate data leaves a gap between the diameter
                // and the wall thickness.
                double?[] steelPlateData = { cr.getHeight(), null, cr.thick };
                return croSecDataLine(crosec_num, mark, designation, cr.name, steelPlateData);
            }
            else
            {
                // solid section
                string mark = ".SO.";
                double[] sectionData = { cr.getHeight() };
                string designation = croSecDesignation(customCircle_tag(),  sectionData);
                double?[] steelPlateData = { cr.getHeight() };
                return croSecDataLine(crosec_num, mark, designation, cr.name, steelPlateData);
            }
        }

        protected override string buildNonStandardCroSec(CroSec_Trapezoid cr, int crosec_num)
        {
            // Only exact equality of the flange widths makes the trapezoid a rectangle. Any
            // difference, however small, sends it to the trapezoid branch, which passes no plate
            // data.
            if (cr.uf_width == cr.lf_width)
            {
                string mark = ".B.";
                // The rectangle designation lists width then height, while its plate data lists
                // height then width.
                double[] sectionData = { cr.uf_width, cr.getHeight() };
                string designation = croSecDesignation(customRectangle_tag(), sectionData);
                double?[] steelPlateData = { cr.getHeight(), cr.uf_width };
                return croSecDataLine(crosec_num, mark, designation, cr.name, steelPlateData);
            }
            else
            {
                string mark = ".SO.";
                double[] sectionData = { cr.uf_width, cr.lf_width, cr.getHeight() };
                string designation = croSecDesignation(customTrapezoid_tag(), sectionData);
                return croSecDataLine(crosec_num, mark, designation, cr.name, new double?[] { });
            }
        }
        protected override string buildNonStandardCroSec(CroSec_Box cr, int crosec_num)
        {
            // Equal upper and lower widths give a rectangular hollow section. The web thickness is
            // written twice, once for each web.
            if (cr.uf_width == cr.lf_width)
            {
                // THIN WALL BOX - RECTANGULAR HOLLOW SECTION (WITH EQUISPACED WEBS)
                string mark = ".M.";
                double[] sectionData = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.w_thick, cr.uf_thick, cr.lf_thick };
                string designation = croSecDesignation(customRectangleBox_tag(), sectionData);
                
                double?[] steelPlateData = { cr.getHeight(), cr.uf_width, cr.w_thick};
                return croSecDataLine(crosec_num, mark, designation, cr.name, steelPlateData);
            }
            else if (cr.w_thick == cr.lf_thick)
            {
                // Reached only for unequal flange widths with a web as thick as the lower flange;
                // this shape is written as a hollow rib.
                string mark = ".SO.";
                // The fifth entry is the upper width reduced by 0.001 so that it differs from the
                // first entry; for uf_width 0.3 the values are 0.3 and 0.299. The change is logged
                // once for each such section.
                double[] sectionData = { cr.uf_width, cr.uf_thick, cr.getHeight() - cr.uf_thick,
                    cr.w_thick, cr.uf_width - 0.001, cr.lf_width };
                logErrorMsg("Adapted cross section dimensions of cross section " + cr.name + " so that 'bf' is not equal 'at'.");
                string designation = croSecDesignation(customHollowRib_tag(), sectionData);
                return croSecDataLine(crosec_num, mark, designation, cr.name, new double?[] { });
            }
            else
            {
                // All remaining boxes use the BOX(B) tag with seven values, the last fixed at 0,
                // and pass no plate data.
                string mark = ".SO.";
                double[] sectionData = { cr.uf_width, cr.uf_thick, cr.w_thick, cr.getHeight(), cr.lf_width, cr.lf_thick, 0 };
                string designation = croSecDesignation(customBoxB_tag(), sectionData);
                return croSecDataLine(crosec_num, mark, designation, cr.name, new double?[] { });
            }
        }
        protected override string buildNonStandardCroSec(CroSec_I cr, int crosec_num)
        {
            // The section counts as symmetric only when both widths and both thicknesses match
            // exactly. The unsymmetric branch lists the upper flange thickness before the web
            // thickness, the reverse of the symmetric order, and adds the lower flange and two
            // zeros.
            if (cr.uf_width == cr.lf_width && cr.uf_thick == cr.lf_thick)
            {
                string mark = ".I.";
                double[] sectionData = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.uf_thick, 0 };
                string designation = croSecDesignation(customSymI_tag(), sectionData);

                double?[] steelPlateData = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.uf_thick, 0 };
                return croSecDataLine(crosec_num, mark, designation, cr.name, steelPlateData);
            }
            else
            {
                string mark = ".I.";
                double[] sectionData = { cr.getHeight(), cr.uf_width, cr.uf_thick, cr.w_thick, cr.lf_width, cr.lf_thick, 0, 0 };
                string designation = croSecDesignation(customI_tag(), sectionData);
                return croSecDataLine(crosec_num, mark, designation, cr.name, new double?[] { });
            }
        }

        protected override string buildNonStandardCroSec(CroSec_Spring cr, int crosec_num)
        {
            // custom shape: spring
            string mark = ".SO.";
            // The spring constants in cr.c are used directly as the designation numbers.
            string designation = croSecDesignation(customSpring_tag(), cr.c);
            return croSecDataLine(crosec_num, mark, designation, cr.name, new double?[] { });
        }

        /// <summary>
        /// Writes one NODAL_ACTION per nonzero force or moment component for each targeted load
        /// case. Zero components produce no line, so a load with all zeros writes nothing.
        /// </summary>
        public override void buildPointLoad(Quadaria.Loads.PointLoad p)
        {
            int node_id;

            // A missing node is logged and the whole load is skipped.
            if (!_node_inst.ContainsKey(p.node_ind))
            {
                logErrorMsg("Error when exporting point load: node[" + p.node_ind.ToString() + "] was not found.");
                return;
            }
            else
                node_id = _node_inst[p.node_ind];

            // A negative load case means all load cases. With three registered load cases,
            // loadcase -1 gives ids 0 to 2, while loadcase 2 gives only 2.
            int start_id = p.loadcase < 0 ? 0 : p.loadcase;
            int end_id = p.loadcase < 0 ? _loadcase_inst.Count - 1 : p.loadcase;

            // Forces are multiplied by 1000. Moments are multiplied by 1000, or by 1000000 for
            // RSTAB8, so a moment of 2.5 becomes 2500, or 2500000 under RSTAB8.
            double forceScalingFactor = 1000;
            double momentScalingFactor = 1000;

            if (version == "RSTAB8")
                momentScalingFactor = 1000000;

            for (int i = start_id; i <= end_id; i++)
            {
                // The first missing load case is logged and ends the method. Later load cases in
                // the range get no lines, while lines already added for earlier ones stay.
                if (!_loadcase_inst.ContainsKey(i))
                {
                    logErrorMsg("Error when exporting point load: loadcase[" + i.ToString() + "] was not found.");
                    return;
                }

                int load_id = _loadcase_inst[i];

                // Moments are written with the same .FORCE. keyword as forces; only the component
                // name, such as .MX., tells them apart.
                if (p.force.X != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() +
                         ",.WCS.,.UX.,.FORCE.," + (p.force.X * forceScalingFactor).ToString() + ");");
                if (p.force.Y != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() +
                        ",.WCS.,.UY.,.FORCE.," + (p.force.Y * forceScalingFactor).ToString() + ");");
                if (p.force.Z != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() +
                        ",.WCS.,.UZ.,.FORCE.," + (p.force.Z * forceScalingFactor).ToString() + ");");
                if (p.moment.X != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() + 
                        ",.WCS.,.MX.,.FORCE.," + (p.moment.X * momentScalingFactor).ToString() + ");");
                if (p.moment.Y != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() + 
                        ",.WCS.,.MY.,.FORCE.," + (p.moment.Y * momentScalingFactor).ToString() + ");");
                if (p.moment.Z != 0)
                    addInstruction("NODAL_ACTION($,(#" + node_id.ToString() + "),#" + load_id.ToString() + 
                        ",.WCS.,.MZ.,.FORCE.," + (p.moment.Z * momentScalingFactor).ToString() + ");");
            }               
        }
        /// <summary>
        /// Writes one BOUNDARY_CONDITION line for the support node, then any prescribed
        /// displacements as NODAL_ACTION lines.
        /// </summary>
        public override void buildSupport(Support s)
        {
            int node_id;
            if (!_node_inst.ContainsKey(s.node_ind))
            {
                logErrorMsg("Error when exporting support: node[" + s.node_ind.ToString() + "] was not found.");
                return;
            }
            else
                node_id = _node_inst[s.node_ind];
            // building up the string describing the fixity of the support
            string cond = "";
            // The six flags of s.Condition, in order, each become a constrained or free entry with
            // a trailing comma, so the list ends in a comma before the closing "$)".
            for (int i = 0; i < 6; i++)
                cond += s.Condition[i] ? "LAGER_TYP(.CONSTRAINED.)," : "LAGER_TYP(.FREE.),";
            // RSTAB8 takes the rotations from euler_rotations; every other version takes them from
            // globalRotationsDeg.
            Vector3 rot_deg;
            if (version == "RSTAB8") { rot_deg = s.euler_rotations(); }
            else { rot_deg = s.globalRotationsDeg(); }
            // adding support node to the product
            addInstruction("BOUNDARY_CONDITION($,#" + node_id.ToString() + "," + 
                rot_deg.X.ToString() + "," + rot_deg.Y.ToString() + "," + rot_deg.Z.ToString() + "," + cond + "$);");
            // adding the prescribed displacment if it exists and repesctively the rotation
            int start_id = s.loadcase < 0 ? 0 : s.loadcase;
            // The load-case range works as for point loads: a negative value means every
            // registered load case from 0 to Count-1.
            int end_id = s.loadcase < 0 ? _loadcase_inst.Count - 1 : s.loadcase;
            string[] names = { "UX", "UY", "UZ", "MX", "MY", "MZ" };
            for (int i = 0; i < 6; i++)
            {
                // Only a constrained direction with a nonzero value gets displacement lines, one
                // for each load case in the range.
                if (s.Condition[i] && s._displacement[i] != 0)
                {
                    for (int lc = start_id; lc <= end_id; ++lc)
                    {
                        int load_id = _loadcase_inst[lc];
                        // Indices 0 to 2 are translations, scaled by 1000; indices 3 to 5 are
                        // rotations and go through Utils.ToDeg. A UX displacement of 0.005 thus
                        // becomes 5.
                        if (0 <= i && i <= 2)
                            addInstruction("NODAL_ACTION(" + (action_nr++).ToString() + ",(#" + node_id.ToString() + "),#" + load_id.ToString() + ",.WCS.,." + names[i] + ".,.DISPLACEMENT.," + (s._displacement[i] * 1000).ToString() + ");");
                        else
                            addInstruction("NODAL_ACTION(" + (action_nr++).ToString() + ",(#" + node_id.ToString() + "),#" + load_id.ToString() + ",.WCS.,." + names[i] + ".,.DISPLACEMENT.," + Utils.ToDeg(s._displacement[i]).ToString() + ");");
                    }
                }  
            }
        }
    }
}
