/*
 * Wraps shells for reinforcement design. build creates native optimizer elements over the
 * TriShell3D elements in each shell's FE index range. It makes either one optimizer for the whole
 * group or one per FE element, and records null for any whose initial cross section is invalid.
 * After the optimizer has run, update reads the optimized layer heights back and replaces each
 * affected model element with a clone carrying a new shell cross section. It also accumulates the
 * reinforcement mass and the count of crushed concrete faces. The entry order in
 * priletix_rc_opti_elems is what links update to build.
 */
using System.Collections.Generic;

using priletix;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Wraps one or more ModelShells. build fills priletix_rc_opti_elems, one entry per optimizer, and
    /// update writes the optimized heights back.
    /// </summary>
    public class RCOptiShell : RCOptiElement
    {
        public RCOptiShell(List<ModelShell> shells)
        {
            opti_shells = shells;
        }

        public override int nConcreteCrushed() { return n_concrete_crushed_; }

        // If as_group is false, a separate optimizer-instance is made for each element
        public override int build(priletix.Model febmodel,
            bool as_group, double util_target, double gamma_mc, double gamma_ms)
        {
            int failed_crosecs = 0;

            // Makes one optimization instance to handle all shells in the group
            if (as_group)
            {
                VectTriShell3D shells = new VectTriShell3D();
                foreach (ModelShell shell_set in opti_shells)
                {
                    for (int feind = shell_set.fe_ind_begin; feind < shell_set.fe_ind_end; ++feind)
                    {
                        TriShell3D sh = febmodel.element(feind).asTriShell3D();
                        // FE elements in the range that are not TriShell3D are skipped, so the
                        // vector can hold fewer shells than there are FE indices.
                        if (sh != null)
                        {
                            // Clearing swigCMemOwn means this managed wrapper no longer frees the
                            // native shell object when collected; the object is handed to the
                            // native optimizer below.
                            sh.swigCMemOwn = false;
                            shells.Add(sh);
                        }
                    }
                }

                // Make the reinforcement optimizer element
                RCOptiElementShell_Marti rc_opti =
                    new RCOptiElementShell_Marti(shells, util_target, gamma_mc, gamma_ms);

                if (rc_opti.initialCrossSectionIsValid())
                {
                    // allow garbage collection of Model which owns RCOptiElementShell_Marti
                    rc_opti.swigCMemOwn = false;
                    priletix_rc_opti_elems.Add(rc_opti);
                }
                else
                {
                    // dispose unnecessary instance
                    rc_opti.Dispose();
                    // The null placeholder keeps exactly one entry per group, so update finds
                    // index 0 and returns early. An invalid group counts every mesh face of every
                    // shell as failed; for example, shells with 12 and 8 faces add 20.
                    priletix_rc_opti_elems.Add(null);

                    // count every shell element in a group
                    foreach (ModelShell opti_shell in opti_shells)
                        failed_crosecs += opti_shell.mesh.Faces.Count;
                }
            }
            // We make one optimization instance for each single shell
            else
            {
                foreach (ModelShell shell_set in opti_shells)
                {
                    for (int feind = shell_set.fe_ind_begin; feind < shell_set.fe_ind_end; ++feind)
                    {
                        // Each FE element gets its own vector and optimizer, so the list receives
                        // one entry per TriShell3D, in index order.
                        VectTriShell3D shells = new VectTriShell3D(1);
                        TriShell3D sh = febmodel.element(feind).asTriShell3D();
                        if (sh != null)
                        {
                            sh.swigCMemOwn = false;
                            shells.Add(sh);

                            RCOptiElementShell_Marti rc_opti =
                                new RCOptiElementShell_Marti(shells, util_target, gamma_mc, gamma_ms);

                            if (rc_opti.initialCrossSectionIsValid())
                            {
                                rc_opti.swigCMemOwn = false;
                                priletix_rc_opti_elems.Add(rc_opti);
                            }
                            else
                            {
                                // dispose unnecessary instance
                                rc_opti.Dispose();
                                priletix_rc_opti_elems.Add(null);
                                // In this branch an invalid section counts as a single failure,
                                // unlike the group branch.
                                failed_crosecs++;
                            }
                        }
                    }
                }
            }
            return failed_crosecs;
        }

        public override void update(Models.Model model)
        {
            reinf_mass_ = 0.0;
            n_concrete_crushed_ = 0;

            // A single entry comes either from a group build or from a non-group build that found
            // one TriShell3D. Both cases write heights at index 0 of one cross section.
            if (priletix_rc_opti_elems.Count == 1)
            {
                priletix.CSOptiElement opti_elem = priletix_rc_opti_elems[0];
                if (opti_elem == null)
                    return;

                n_concrete_crushed_ = opti_elem.nConcreteCrushed();
                Surface3DCroSec opti_crosec = opti_elem.optiCrosec().asSurface3DCroSec();

                if (opti_crosec == null)
                    return;

                opti_crosec.swigCMemOwn = false;
                // The section is cloned from the first shell and assigned to every shell in the
                // group, so all of those shells share this one object.
                CroSec_Shell new_crosec = (CroSec_Shell) opti_shells[0].crosec.Clone();
                new_crosec.clearElemIds();
                new_crosec.clearAndSetDefault();

                List<double> csec_heights = new List<double>(5);
                double concrete_weight = 0;
                for (int i = 0; i < opti_crosec.numberOfLayers(); ++i)
                {
                    double height = opti_crosec.layer(i).height();
                    // Negative heights count as zero in the weight sum, and layer 0 is left out of
                    // it. The raw height is still passed to setHeights. Example: heights 0.2,
                    // 0.001 and -0.0002, with gamma 80 on every layer, give a weight of 0.001*80 =
                    // 0.08 per unit area, from layer 1 only.
                    double pheight = height > 0 ? height : 0;
                    if (i > 0)
                        concrete_weight += pheight * opti_crosec.layer(i).material().gamma();
                    csec_heights.Add(height);
                }

                new_crosec.setHeights(0, csec_heights);

                // replace the old cross-sections with the new ones
                foreach (ModelShell shell_set in opti_shells)
                {
                    // Each shell adds its area times the summed layer weight; the total is divided
                    // by gravity at the end.
                    reinf_mass_ += shell_set.area() * concrete_weight;

                    /*
                     * Replace only shell cross section specified 
                     * by through shell_set.ind element id.
                     */
                    model.elems[shell_set.ind] = model.elems[shell_set.ind].Clone();
                    model.elems[shell_set.ind].crosec = new_crosec;
                }
            }
            else
            {
                // temp_ind walks priletix_rc_opti_elems in the same order build filled it. If build
                // skipped a non-shell element, the indices shift.
                int temp_ind = 0;
                // Each shell gets its own cloned section. Every FE element's heights are written
                // into it at that element's offset from fe_ind_begin.
                foreach (ModelShell shell_set in opti_shells)
                {
                    CroSec_Shell new_crosec = (CroSec_Shell) shell_set.crosec.Clone();
                    new_crosec.clearElemIds();
                    new_crosec.clearAndSetDefault();

                    for (int feind = shell_set.fe_ind_begin; feind < shell_set.fe_ind_end; ++feind)
                    {
                        // temp_ind advances once per FE index, including null entries, so a null
                        // placeholder keeps later entries aligned.
                        priletix.CSOptiElement opti_elem = priletix_rc_opti_elems[temp_ind++];
                        // A null entry means the initial section was invalid; that face keeps the
                        // heights that clearAndSetDefault left.
                        if (opti_elem == null)
                        {
                        }
                        else
                        {
                            n_concrete_crushed_ += opti_elem.nConcreteCrushed();
                            Surface3DCroSec opti_crosec = opti_elem.optiCrosec().asSurface3DCroSec();
                            if (opti_crosec == null) 
                                continue;

                            opti_crosec.swigCMemOwn = false;

                            // For example, fe_ind_begin 40 and feind 42 give index 2, which is
                            // used for both setHeights and area.
                            int local_layer_ind = feind - shell_set.fe_ind_begin;
                            List<double> csec_heights = new List<double>(5);
                            double concrete_weight = 0;
                            // The loop bound is the layer count of the cloned section's first
                            // entry, not opti_crosec.numberOfLayers() as in the group branch.
                            for (int i = 0; i < new_crosec.elem_crosecs[0].layers.Count; ++i)
                            {
                                double height = opti_crosec.layer(i).height();
                                double pheight = height > 0 ? height : 0;
                                csec_heights.Add(height);
                                if (i > 0)
                                    concrete_weight += pheight * opti_crosec.layer(i).material().gamma();
                            }

                            new_crosec.setHeights(local_layer_ind, csec_heights);
                            reinf_mass_ += shell_set.area(local_layer_ind) * concrete_weight;
                        }
                    }

                    /*
                     * Replace shell cross sections specified 
                     * by through shell_set.ind element id.
                     */
                    model.elems[shell_set.ind] = model.elems[shell_set.ind].Clone();
                    model.elems[shell_set.ind].crosec = new_crosec;
                }
            }

            // Regard the gravity constant of the model's unit when computing mass.
            double gravity = INIReader.Instance().asDouble("gravity", 10);
            UnitsConversionFactory count_convs = UnitsConversionFactories.CrossConvToBase();
            UnitConversion fm3 = count_convs.m();
            // Dividing by the gravity value (read with a default of 10, then passed through the
            // factory's m() conversion to base) turns the accumulated weight into mass.
            reinf_mass_ /= fm3.toBase(gravity);
        }

        public override double reinfMass() { return reinf_mass_; }

        protected List<ModelShell> opti_shells;

        /// <summary>
        /// Both fields are reset at the start of update, so calling it again does not count twice.
        /// </summary>
        double reinf_mass_ = 0;
        int n_concrete_crushed_ = 0;
    }
}
