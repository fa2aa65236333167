using System;
using System.Collections.Generic;

using priletix;
using Quadaria.Utilities;
using Quadaria.Models;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// A static class for global methods for doing a linear analysis of models.
    /// </summary>
    public static class ThIAnalyze
    {
        /// <summary>
        ///  First order analysis
        /// </summary>
        public static void solve(
            Models.Model in_model,
            out List<double> lc_max_disp,
            out List<double> lc_gravity_force,
            out List<double> lc_elastic_energy,
            out string warning,
            out Models.Model model)
        {
            // Returns empty lists and an empty warning if the model has no load cases.
            warning = "";
            lc_max_disp = new List<double>();
            lc_gravity_force = new List<double>();
            lc_elastic_energy = new List<double>();

            // Make a deep clone of the input model
            model = in_model.Clone();
            model.deepCloneFEModel();

            // Create the solver.
            Deform solver = new Deform(model.febmodel);
            Response response = new Response(solver);

            // Update the nodal displacements
            Utils.handleError(response.updateNodalDisplacements(), solver);

            // In case of shells check wether there are free rigid body modes, if the number of kinematic modes is > 0
            if (solver.nKinematicModes() > 0)
            {
                // Wording is singular for 1 mode and plural otherwise.
                if (solver.nKinematicModes() == 1)
                {
                    warning += "There is 1 rigid body mode in the system.";
                }
                else
                {
                    warning +=
                        "There are " + solver.nKinematicModes().ToString() + " rigid body modes in the system.";
                }
                string rigid_body_explanation =
                    " This means some parts can move freely without causing deformation.\n" +
                    " Try to use the \'Eigen Modes\'-component and activate the display of local coordinate axes: The first eigen-mode will be the rigid body motion.\n" +
                    " If this does not help, check whether you have a pinned support directly attached to a hinge. A hinge introduces an extra node which may cause the problem.\n" +
                    " When analyzing a flat shell structure one has to lock the rotation perpendicular to the plate in at least one node.\n\n";

                warning += rigid_body_explanation;
            }

            // Update representations of forces
            Utils.handleError(response.updateMemberForces(), solver);

            // Get the max global deformation over all load cases
            model.maxDisp = 0;
            for (int lc_ind = 0; lc_ind < model.numLC; ++lc_ind)
            {
                double max_disp = response.maxDisplacement(lc_ind);
                model.maxDisp = Math.Max(model.maxDisp, max_disp);
                lc_max_disp.Add(max_disp);

                // Get the total weight of all elements
                double gravity_force = solver.deadWeight(lc_ind);
                lc_gravity_force.Add(gravity_force);

                // A new visitor is created for the new state
                EnergyVisitor energy_visitor = new EnergyVisitor(
                    model.febmodel, model.febmodel.state(lc_ind), lc_ind);
                energy_visitor.visit(model.febmodel);
                double energy = energy_visitor.elasticEnergy();
                lc_elastic_energy.Add(energy);
            }

            // Set up rendering mode for result rendering
            model.result_type = "LoadCase";

            // This is needed in order to sucessfully discard the C++ objects
            GC.KeepAlive(solver);
            GC.KeepAlive(response);
        }
    }


    /// <summary>
    /// Like ThIAnalyze but without the rigid-body check. direct_solver is not used in this method.
    /// </summary>
    public static class ThIAnalyze_new
    {
        public static
            void
            solve(
            Quadaria.Models.Model in_model,
            bool direct_solver,
            out List<double> lc_max_disp,
            out List<double> lc_gravity_force,
            out List<double> lc_elastic_energy,
            out Quadaria.Models.Model model)
        {
            lc_max_disp = new List<double>();
            lc_gravity_force = new List<double>();
            lc_elastic_energy = new List<double>();

            // Make a deep clone of the input model
            model = in_model.Clone();
            model.deepCloneFEModel();

            // Create the solver.
            Deform solver = new Deform(model.febmodel);
            Response response = new Response(solver);

            // Update representations of forces
            Quadaria.Utilities.Utils.handleError(response.updateMemberForces(), solver);

            // Get the max global deformation over all load cases

            model.maxDisp = 0;
            for (int lc_ind = 0; lc_ind < model.numLC; ++lc_ind)
            {
                double max_disp = response.maxDisplacement(lc_ind);
                model.maxDisp = Math.Max(model.maxDisp, max_disp);
                lc_max_disp.Add(max_disp);

                // Get the total weight of all elements
                double gravity_force = solver.deadWeight(lc_ind);
                lc_gravity_force.Add(gravity_force);

                // A new visitor is created for the new state
                priletix.EnergyVisitor energy_visitor = new priletix.EnergyVisitor(
                    model.febmodel, model.febmodel.state(lc_ind), lc_ind);

                energy_visitor.visit(model.febmodel);                
                double energy = energy_visitor.elasticEnergy();
                lc_elastic_energy.Add(energy);
            }

            // Set up rendering mode for result rendering
            model.result_type = "LoadCase";

            // This is needed in order to sucessfully discard the C++ objects
            GC.KeepAlive(solver);
            GC.KeepAlive(response);
        }
    }
}
