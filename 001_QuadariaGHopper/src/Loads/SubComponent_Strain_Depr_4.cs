/*
 * Sub-component that provides an initial axial strain load inside the switcher load components.
 * Its unit takes a required strain value, an optional list of element identifiers and an optional
 * load case, and SolveInstance reads them by the same indices 0 to 2. The strain is converted to
 * base units and placed in the first two components of the vector handed to StrainLoad.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads
{
    public class SubComponent_Strain_Depr_4 : SubComponent
    {
        private static int default_loadcase = 0;
        private static string default_beam_id = "";

        public override string name() { return "InitialStrain"; }
        public override string display_name() { return "InitialStrain"; }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit eu = new EvaluationUnit(
               GH_name: name(),
               GH_displayname: display_name(),
               description: "Sets strain loads on elements.");
            eu.Icon = Quadaria.Properties.Resources.PreTen;
            mngr.RegisterUnit(eu);

            UnitConversion convLoad = UnitsConversionFactories.Conv().mystrain();

            // Eps0 is neither optional nor given a default, so no load is produced until a value
            // is supplied.
            eu.RegisterInputParam(
                new Param_Number(),
                "Eps0", 
                "Eps0",
                $"Initial axial strain {convLoad.unitB} imposed on element. Elongation is positive.",
                GH_ParamAccess.item);

            // List access, so one unit can target several elements.
            eu.RegisterInputParam(
                new Param_String(),
                "Element Identifiers",
                "ElemIds",
                "Identifiers of elements to which the pretension applies",
                GH_ParamAccess.list,
                new GH_String(default_beam_id));
            eu.Inputs[1].Parameter.Optional = true;

            eu.RegisterInputParam(
                new Param_Integer(),
                "LCase",
                "LCase",
                "Index of loadcase",
                GH_ParamAccess.item,
                new GH_Integer(default_loadcase));
            eu.Inputs[2].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Remark;
            double eps = 0;
            // Without a strain value the method returns early, the output stays unset and msg
            // stays empty.
            if (!DA.GetData(0, ref eps)) return;
            // This conversion is what changes the value; the factory call at registration only
            // supplies the label.
            eps = UnitsConversionFactories.Conv().mystrain().toBase(eps);

            var elem_ids = new System.Collections.Generic.List<string>();
            // The return value is ignored; if no identifiers arrive, the list simply stays empty.
            DA.GetDataList(1, elem_ids);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // Example: a base-unit strain of 0.002 gives the vector (0.002, 0.002, 0), followed by
            // a default Vector3 and the load case.
            DA.SetData(0, new GH_Load(new StrainLoad(elem_ids, new Quadaria.Geometry.Vector3(eps, eps, 0), new Quadaria.Geometry.Vector3(), lcase.Value)));
        }
    }
}
