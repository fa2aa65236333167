/*
 * Turns grouped shells into reinforcement optimizer wrappers and sums up their results. build must
 * run first and returns how many cross sections were invalid. update then writes the optimized
 * sections into the model. Until update has run, reinfMass and nCrushedConcrete throw.
 */
using System;
using System.Collections.Generic;

using priletix;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Models;

namespace Quadaria.Algorithms
{
    public class RCOptiElements
    {
        public IReadOnlyList<RCOptiElement> elems { get => elems_;}
        
        public int build(priletix.Model febmodel, ElementsGroupedByClass elem_grps,
            double util_target, double gamma_mc, double gamma_ms)
        {
            int failed_crosecs = 0;
            // Resetting the flag here means that after a rebuild, reinfMass and nCrushedConcrete
            // throw again until update is called.
            updated_ = false;
            for (int i = 0; i < elem_grps.shell_sets.Count; ++i)
            {
                List<ModelShell> shells = elem_grps.shell_sets[i];

                // Sets with an index below number_of_shell_grps are user groups that share one
                // optimizer. Later sets are split so that each shell gets its own RCOptiShell,
                // built with as_group false. For example, with 3 sets and number_of_shell_grps 1,
                // set 0 yields one wrapper and sets 1 and 2 yield one wrapper per shell.
                if (i < elem_grps.number_of_shell_grps)
                {
                    RCOptiShell opti_shell = new RCOptiShell(shells);
                    failed_crosecs += opti_shell.build(febmodel, true,
                        util_target, gamma_mc, gamma_ms);
                    // build appends to elems_ and never clears it, so the wrappers keep the order
                    // in which the sets are visited.
                    elems_.Add(opti_shell);
                }
                else
                {
                    foreach (ModelShell shell in shells)
                    {
                        List<ModelShell> single_shell_group = new List<ModelShell>() {shell};
                        RCOptiShell opti_shell = new RCOptiShell(single_shell_group);
                        failed_crosecs += opti_shell.build(febmodel, false,
                            util_target, gamma_mc, gamma_ms);
                        elems_.Add(opti_shell);
                    }
                }
            }
            return failed_crosecs;
        }

        public void update(Models.Model model)
        {
            // Gives the model its own element and cross-section list objects before the wrappers
            // replace entries. Any other holder of the previous lists keeps the old entries.
            model.elems = new List<ModelElement>(model.elems);
            model.crosecs = new List<CroSec>(model.crosecs);

            foreach (RCOptiElement elem in elems)
                elem.update(model);

            updated_ = true;
        }

        public double reinfMass()
        {
            if (!updated_)
                throw new Exception("RCOptiElements needs to be updated before " +
                                    "the mass of reinforcement can be calculated.");

            double tot_mass = 0.0;
            foreach (RCOptiElement elem in elems)
                tot_mass += elem.reinfMass();
            return tot_mass;
        }

        public int nCrushedConcrete()
        {
            if (!updated_)
                throw new Exception("RCOptiElements needs to be updated before " +
                                    "the number of faces with crushed concrete can be calculated.");
            int count = 0;
            foreach (RCOptiElement elem in elems)
                count += elem.nConcreteCrushed();
            return count;
        }

        List<RCOptiElement> elems_ = new List<RCOptiElement>();
        bool updated_ = false;
    }
}
