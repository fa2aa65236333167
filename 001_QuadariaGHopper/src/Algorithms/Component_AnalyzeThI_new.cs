/*
 * Runs a first-order analysis like Component_AnalyzeThI, but lets the user choose between a direct
 * and an iterative solver through a radio-button menu on the extendable component. Setup builds
 * the menu and sets solver_type to match the initially active button. The group's ValueChanged
 * handler refreshes that list and expires the solution, so SolveInstance reruns with the new
 * choice. SolveInstance passes only solver_type[0], the state of the direct button, to
 * ThIAnalyze_new.solve, then outputs the model and per-load-case results. Displacements are
 * converted with the metre factory.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_AnalyzeThI_new : GH_ExtendableComponent
    {
        public Component_AnalyzeThI_new()
            : base(
                "AnalyzeThI (Quadaria3D)", "AnalyzeThI",
                @"Calculates the deflections of a given model using first order theory for small deflections.",
                CategoryName.name(),
                SubCategoryName.algorithms())
        { Hidden = true; }

        /// <summary>
        /// _group is created in Setup and later read by OnComponentLoaded and the change handler,
        /// so Setup must have run before either of them.
        /// </summary>
        MenuRadioButtonGroup _group;
        /// <summary>
        /// Setup sets this to [true, false] to match the initially active direct button. It is
        /// later replaced by the group's pattern.
        /// </summary>
        List<bool> solver_type;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model",
                "Model for which to calculate deflections",
                GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            pManager.RegisterParam(new Param_Model(),
                "Calculated model", "Model",
                "Model with displacements calculated");
            pManager.Register_DoubleParam("Maximum displacement " + conv.m().unitB, "Disp",
                "Maximum displacement " + conv.m().unitB +
                " of each load-case of the model at end-points and mid-points of elements");
            pManager.Register_DoubleParam("Resulting force of gravity " + conv.kN().unitB, "G",
                "Resulting force of gravity " + conv.kN().unitB + " of each load-case of the model");
            pManager.Register_DoubleParam("Elastic energy " + conv.kNm().unitB, "Energy",
                "Internal elastic energy " + conv.kNm().unitB + " of each load-cases of the model");
        }

        /// <summary>
        /// Once the component has loaded, this replaces the Setup default with the group's current
        /// pattern.
        /// </summary>
        protected override void OnComponentLoaded() { solver_type = _group.GetPattern(); }

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            solver_type = new List<bool>(); solver_type.Add(true); solver_type.Add(false);

            // create the option menu
            GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "solver");
            menu.Name = "Solver";

            MenuPanel pan = new MenuPanel(0, "solver_panel");
            pan.Name = "TypeOfSolver";
            pan.Header = "Type of solver to be used for calculating the results.";

            _group = new MenuRadioButtonGroup(2, "solver_radio_group");
            _group.ValueChanged += _group__valueChanged;
            // With both the minimum and maximum number of active buttons set to 1, exactly one
            // button must be selected.
            _group.MaxActive = _group.MinActive = 1;

            MenuRadioButton b1 = new MenuRadioButton(0, "rb_direct", "direct",
                    MenuRadioButton.Alignment.Horizontal);
            // b1 starts active, which matches the true at index 0 of solver_type set above.
            b1.Name = "direct"; b1.Active = true;
            MenuRadioButton b2 = new MenuRadioButton(1, "rb_iterative", "iterative",
                    MenuRadioButton.Alignment.Horizontal);
            b2.Name = "iterative";

            // The buttons are added direct first, then iterative, which is why index 0 of
            // solver_type is read as the direct flag.
            _group.AddButton(b1); _group.AddButton(b2);

            pan.AddControl(_group);
            menu.AddControl(pan);
            attr.AddMenu(menu);
        }

        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup grp = (MenuRadioButtonGroup)sender;
            solver_type = grp.GetPattern();

            // ExpireSolution(true) triggers a new solve, so the outputs follow the radio choice
            // without any change to the inputs.
            ExpireSolution(true);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // try to get the model
            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;

            string msg;
            if (!License.license_is_valid(mdl, out msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // check if the given model is fit for calulation
            if (!mdl.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, gh_mdl.Value.fitForCalculationMsg());
                return;
            }

            List<double> max_disp, g, energy;            

            try {
                // This solver returns no info string, so no warnings are raised. An exception ends
                // the run with an error and no outputs.
                ThIAnalyze_new.solve(mdl, solver_type[0], out max_disp, out g, out energy, out mdl);
            }
            catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message); return; }
            
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            DA.SetData(0, new GH_Model(mdl));
            // Displacement uses the m factory, which matches the m label given to the Disp output
            // at registration.
            DA.SetDataList(1, conv.m().toUnit(max_disp));
            DA.SetDataList(2, conv.kN().toUnit(g));
            DA.SetDataList(3, conv.kNm().toUnit(energy));
        }
        
        public override Guid ComponentGuid
        {
            get
            { return new Guid("{0152D7E7-E3B4-45BA-A815-A7001BC0AE31}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar panels. Existing definitions can
            // still load it.
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.AnalyseThI; }
        }
    }
}
