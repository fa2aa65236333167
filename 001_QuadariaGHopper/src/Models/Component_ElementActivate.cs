/*
 * Grasshopper component that reads a model and a list of booleans, converts the booleans to plain
 * values and passes both to ElementActivate.solve. That call returns a new model through an out
 * parameter. The new model is wrapped in a GH_Model and sent to the single output. A missing model
 * ends the solve with no output.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Models;

namespace Quadaria.GHopper.Models
{
    public class Component_ElementActivate : GH_Component
    {
        public Model structure;

        public Component_ElementActivate()
          : base("Element Activation (Quadaria3D)", "Activate", "Activates the elements of a model according to "
                + "the activation list. Uses soft kill approach for inactive elements.",
                Quadaria.GHopper.Utilities.CategoryName.name(),
                Quadaria.GHopper.Utilities.SubCategoryName.model())
        {
            this.Hidden = true; // sets the initial state of the component to hidden
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model whose elements shall be activated/deactivated", GH_ParamAccess.item);
            // List access means the whole boolean list reaches one SolveInstance call instead of
            // one value per run.
            pManager.AddBooleanParameter("Is active", "Is active", "Boolean value for each "
              + "member of the model. 'True' means active, 'false' means passive. In case there "
              + "are less entries than model elements the  remaining elements are set active.",
              GH_ParamAccess.list);
        }


        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model with response calculated using 'soft kill' approach on inactive elements.");
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Model model = null;
            DA.GetData(0, ref model); // get model
            if (model == null)
                return;
            List<GH_Boolean> active_is = new List<GH_Boolean>(); // get active beams list
            // If input 1 has no data, GetDataList leaves the list empty, so an empty list reaches
            // solve.
            DA.GetDataList(1, active_is);
            List<bool> actives = Quadaria.GHopper.Utilities.FromGH.Values(active_is);
            Model newmodel;
            // The result arrives through the out parameter and is wrapped in a fresh GH_Model for
            // output 0.
            ElementActivate.solve(model.Value, actives, out newmodel);
            DA.SetData(0, new GH_Model(newmodel));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper stores this GUID in saved definitions to find the component, so it must
            // stay unchanged.
            get { return new Guid("{0F92A43D-BE72-41FD-8200-EC3D4FE4A0F6}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.ActiveModel; }
        }
    }
}
