/*
 * Wraps a shell BESO solver as a Grasshopper component with a switchable evaluation unit. The main
 * inputs occupy indices 0 to 4, and the seven Settings inputs of the evaluation unit follow at 5
 * to 11, read back by position in SolveInstance_. Before calling BESOShell.solve, it derives the
 * evolutionary ratio ER when the given one is negative and records the result in a log string. The
 * solver receives that log by reference, and it is returned as Info. The solver's model history
 * and its objective and volume histories are wrapped into Grasshopper lists, and an exception from
 * the solver becomes an error message with no outputs set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;

using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.Algorithms;
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.Models;
using Quadaria.GHopper.Loads;
using Quadaria.Joints;
using Quadaria.Results;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_BESOShell : GH_SwitcherComponent
    {
        static int default_loadcase = 0;
        static string default_beamId = "";
        /// <summary>
        /// ER and Rmin default to negative values; a negative ER makes SolveInstance_ compute one,
        /// while Rmin is passed to the solver unchanged.
        /// </summary>
        static double default_ER = -1;
        static double default_ARmax = 0.05;
        static int default_Nhist = 3;
        static double default_Conv = 0.01;
        static int default_MIter = 10;
        static double default_Rmin = -1.0;
        static double default_Rexp = 1.0;
        /// <summary>
        /// Default thickness that the solver receives for soft-killed shell elements.
        /// </summary>
        static double default_KillThick = 0.00001;

        public Component_BESOShell() : base("BESO for Shells (Quadaria3D)", "BESOShell", "Bidirectional Evolutionary Structural Optimization for shell structures.", CategoryName.name(), SubCategoryName.algorithms()) { }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be optimized", GH_ParamAccess.item);
            pManager.AddTextParameter("Elem Ids", "ElemIds", "List of identifiers of shells that take part in cross section design. By default all are included.", GH_ParamAccess.list, default_beamId); Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("LCases", "LCases", "List of load cases that are considered for BESO", GH_ParamAccess.list, default_loadcase); Params.Input[2].Optional = true;
            // Unlike the other inputs, the target ratio gets no default value and is not marked
            // optional.
            pManager.AddNumberParameter("Target mass ratio", "TargetRatio", "Target Ratio of remaining mass to initial mass of all elements that take part in the BESO (also inactive elements count).", GH_ParamAccess.item);
            // Besides limiting the iterations, MaxIter is the divisor in the default ER formula.
            pManager.AddIntegerParameter("MaxIter", "MaxIter", "Maximum number of iterations", GH_ParamAccess.item, default_MIter); Params.Input[4].Optional = true;
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "BSEOModel", "Model", "Model after BESO.");
            pManager.RegisterParam(new Param_Model(), "ModelHistory", "ModelHist", "History of model-evolution");
            pManager.Register_DoubleParam("CHistory", "CHist", "History of objective function values");
            pManager.Register_DoubleParam("VHistory", "VHist", "History of volume values");
            pManager.Register_StringParam("Info", "Info", "Information regarding the optimization process.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
            EvaluationUnit unit = new EvaluationUnit(
                name:"BESO for Shells (Quadaria3D)", 
                nickname:"BESOShell", 
                description:"Bidirectional Evolutionary Structural Optimization for shell structures.", 
                icon: Quadaria.Properties.Resources.BESODesignerShells);
            mngr.RegisterUnit(unit);

            // The unit inputs map in registration order to indices 5 (ER), 6 (ARmax), 7 (Nhist), 8
            // (Conv), 9 (Rmin), 10 (Rexp) and 11 (KillThick); reordering them here shifts the
            // reads in SolveInstance_.
            unit.RegisterInputParam(
                new Param_Number(),
                "ER", "ER",
                "Evolutionary volume ratio: V(k+1) = V(k)*(1+-ER). If ER<0 (the default) then ER is set to (1-TargetRatio)/MaxIter+ARmax/2.",
                GH_ParamAccess.item, new GH_Number(default_ER));
            unit.Inputs[0].Parameter.Optional = true;
            
            unit.RegisterInputParam(
                new Param_Number(),
                "ARmax", "ARmax",
                "Ratio between maximum number of elements to be added per step and all elements.",
                GH_ParamAccess.item, new GH_Number(default_ARmax));
            unit.Inputs[1].Parameter.Optional = true;
            
            unit.RegisterInputParam(
                new Param_Integer(),
                "Nhist", "Nhist",
                "Number of iterations between the steps which are used for calculating the convergence criteria.",
                GH_ParamAccess.item, new GH_Integer(default_Nhist));
            unit.Inputs[2].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Conv", "Conv",
                "Relative change of the mass between two iterations Nhist cycles apart below which convergence is assumed.",
                GH_ParamAccess.item, new GH_Number(default_Conv));
            unit.Inputs[3].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Rmin", "Rmin",
                "Radius of influence [m] for determining the element sensitivity. "+
                "If Rmin<0 (the default) then Rmin is set to the characteristic element length "+
                "which is calculated as (total Area/number of elements)^(0.5)*2.",
                GH_ParamAccess.item, new GH_Number(default_Rmin));
            unit.Inputs[4].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Rexp", "Rexp",
                "Exponent for weighting the distance from nodes to element centers for the calculation of sensitivities.",
                GH_ParamAccess.item, new GH_Number(default_Rexp));
            unit.Inputs[5].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "KillThick", "KillThick",
                "Shell thickness used for soft kill of shell elements.",
                GH_ParamAccess.item, new GH_Number(default_KillThick));
            unit.Inputs[6].Parameter.Optional = true;

            // All seven unit inputs are placed in one collapsed Settings menu, hidden until the
            // user expands it.
            GH_ExtendableMenu optional_settings = 
                new GH_ExtendableMenu(0, "menu_settings")
                {
                    Name = "Settings"
                };
            optional_settings.Collapse();
            unit.AddMenu(optional_settings);

            optional_settings.RegisterInputPlug(unit.Inputs[0]);
            optional_settings.RegisterInputPlug(unit.Inputs[1]);
            optional_settings.RegisterInputPlug(unit.Inputs[2]);
            optional_settings.RegisterInputPlug(unit.Inputs[3]);
            optional_settings.RegisterInputPlug(unit.Inputs[4]);
            optional_settings.RegisterInputPlug(unit.Inputs[5]);
            optional_settings.RegisterInputPlug(unit.Inputs[6]);
        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            // A null unit means no evaluation unit is active; nothing is computed and only this
            // error is shown.
            if (unit != null) SolveInstance_(DA);
            else AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this " +
                "component a newer version is available. Please use that. Outdated " +
                "Quadaria-components may show strange behavior.");
        }
        protected void SolveInstance_(IGH_DataAccess DA)
        {
            GH_Model ghmod = null;
            // Without a model the method returns at once and every output stays empty.
            if (!DA.GetData(0, ref ghmod)) return;
            Model mod = ghmod.Value;
            if (!mod.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, mod.fitForCalculationMsg());
                return;
            }

            List<GH_String> ElemIds = new List<GH_String>();
            DA.GetDataList(1, ElemIds);
            // The element identifiers are passed on as read; the registered default supplies one
            // identifier when nothing is connected.
            List<string> elemIds = ElemIds.Values();

            List<GH_Integer> LCases = new List<GH_Integer>();
            // When no load case arrives, load case 0 is used alone.
            if (!DA.GetDataList(2, LCases)) LCases.Add(new GH_Integer(default_loadcase));
            List<int> loadcases = LCases.Values();

            // The target ratio is read early because the default ER formula below needs it.
            GH_Number ghVF = new GH_Number();
            DA.GetData(3, ref ghVF);
            
            GH_Integer ghMIter = new GH_Integer(default_MIter);
            DA.GetData(4, ref ghMIter);
            
            // ARmax is read from index 6 before ER at index 5 because the ER formula needs its
            // value.
            GH_Number ghARmax = new GH_Number(default_ARmax);
            DA.GetData(6, ref ghARmax);

            string log = "The following BESO parameters were calculated:";
            GH_Number ghER = new GH_Number(default_ER);
            DA.GetData(5, ref ghER);
            double ER = ghER.Value;
            if(ER < 0)
            {
                // For example, TargetRatio 0.5, MaxIter 10 and ARmax 0.05 give ER = 0.5 / 10 +
                // 0.05 / 2 = 0.075.
                ER = (1 - ghVF.Value)/ghMIter.Value + ghARmax.Value/2;
                // The log gets a line only when ER was computed; otherwise Info starts with the
                // header alone, plus whatever the solver appends.
                log += "\nER = " + ER.ToString();
            }
            
            GH_Integer ghNhist = new GH_Integer(default_Nhist);
            DA.GetData(7, ref ghNhist);
            
            GH_Number ghConv = new GH_Number(default_Conv);
            DA.GetData(8, ref ghConv);
            
            GH_Number ghRmin = new GH_Number(default_Rmin);
            DA.GetData(9, ref ghRmin);
            
            GH_Number ghRexp = new GH_Number(default_Rexp);
            DA.GetData(10, ref ghRexp);
            
            GH_Number ghKillThick = new GH_Number(default_KillThick);
            DA.GetData(11, ref ghKillThick);

            List<Model> mod_hist;
            List<double> Chist, Vhist;
            try
            {
                // MaxIter, target ratio, ER, ARmax, Nhist, Conv, Rmin, Rexp and KillThick are
                // passed as plain values after the element identifiers. The optimized model comes
                // back through out mod, replacing the local reference to the input model.
                BESOShell.solve(mod, elemIds, ghMIter.Value, ghVF.Value, ER, ghARmax.Value, 
                                ghNhist.Value, ghConv.Value, ghRmin.Value, ghRexp.Value, ghKillThick.Value,
                                loadcases, ref log, out mod, out mod_hist, out Chist, out Vhist);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }

            // Each model, objective value and volume value is wrapped into its Grasshopper type so
            // that the histories can be set as lists.
            List<GH_Model> new_ghmod_hist = new List<GH_Model>();
            foreach(Model m in mod_hist)
                new_ghmod_hist.Add(new GH_Model(m));

            List<GH_Number> new_Chist = new List<GH_Number>();
            foreach(double c in Chist)
                new_Chist.Add(new GH_Number(c));

            List<GH_Number> new_Vhist = new List<GH_Number>();
            foreach(double v in Vhist)
                new_Vhist.Add(new GH_Number(v));

            // Outputs are set in registration order: final model, model history, objective
            // history, volume history and the log as Info.
            DA.SetData(0, new GH_Model(mod));
            DA.SetDataList(1, new_ghmod_hist);
            DA.SetDataList(2, new_Chist);
            DA.SetDataList(3, new_Vhist);
            DA.SetData(4, new GH_String(log));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{E202D8E6-D196-4AC2-9F67-A2F12EF54F4E}"); }
        }
        public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }
        protected override Bitmap Icon { get { return Quadaria.Properties.Resources.BESODesignerShells; } }
    }
}
