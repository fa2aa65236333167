/*
 * Adds a cross-section offset to a single beam element. The incoming element must be a
 * BuilderBeam, or else an error naming the iteration is raised and no output is set. The local and
 * global eccentricity vectors are read in the centimetre-based unit given by
 * UnitsConversionFactories and converted to base units. They are then written to the object
 * returned by Clone rather than to the incoming element, and that object is the output.
 */
using System;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Supports;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Geometry;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Elements
{
    public class Component_Beam_Eccent : GH_Component
    {
        #region fields
        protected static bool default_local = true;
        #endregion

        #region Constructors
        public Component_Beam_Eccent() : base("Eccentricity on Beam (Quadaria3D)",
			"Eccent-Beam", "Sets the eccentricity of a cross section relative" +
			" to the element axis in global coordinates.",
			CategoryName.name(), 
			SubCategoryName.crosec()) 
		{
            Hidden = true;
        }

        #endregion

        #region Methods
        public override System.Guid ComponentGuid {
            get {return new System.Guid ("{B789AE25-73DE-4A9E-A9A3-E2C905F0C5B6}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

        protected override Bitmap Icon {
            get { return Properties.Resources.EccentricityOnBeam; }
        }

        protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager)
        {
            // The conversion's unit label is built into the input names and descriptions, so the
            // displayed unit follows the configured conversion.
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            pManager.AddParameter (new Param_Element (), "Beam", "Beam", "Beam to add eccentricity to.", GH_ParamAccess.item);
            pManager.AddVectorParameter ("Local eccentricity " + conv.cm().unitB, 
				"EcceLoc", 
				"Vector of eccentricity in " + conv.cm().unitB + " with respect to beam axis in local beam coordinates", 
				GH_ParamAccess.item);
            Params.Input [1].Optional = true;
            pManager.AddVectorParameter ("Global eccentricity " + conv.cm().unitB, 
				"EcceGlo", 
				"Vector of eccentricity in " + conv.cm().unitB + " with respect to beam axis in global coordinates", 
				GH_ParamAccess.item);
            Params.Input [2].Optional = true;
        }

        protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager) {
            pManager.RegisterParam (new Param_Element (), "Beam", "Beam", "Beam with eccentricity");
        }

        protected override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess DA) 
		{
            // These zero vectors act as defaults. GetData leaves them unchanged when an optional
            // input is empty, so an absent eccentricity is stored as zero.
            Rhino.Geometry.Vector3d pEccErlLoc = new Rhino.Geometry.Vector3d (0, 0, 0);
            Rhino.Geometry.Vector3d pEccErlGlo = new Rhino.Geometry.Vector3d (0, 0, 0);

            GH_Element gHEle = null;
            if (!DA.GetData (0, ref gHEle)) {
                return;
            }

            // Only beams take eccentricity. Any other element kind stops here with an error that
            // names the current iteration index.
            if (!(gHEle.Value is BuilderBeam)) {
                string msg = "Element with index " + DA.Iteration.ToString () + ": is not a beam.";
                this.AddRuntimeMessage (GH_RuntimeMessageLevel.Error, msg);
                return;
            }
                
            DA.GetData (1, ref pEccErlLoc);
            DA.GetData (2, ref pEccErlGlo);
            
            // clone beam
            BuilderBeam bE = (BuilderBeam) (gHEle.Value).Clone ();

            // set eccentricities
            UnitConversion conv = UnitsConversionFactories.Conv().cm();
            // Both vectors are always assigned. An unconnected input therefore replaces any
            // eccentricity the cloned beam carried with the converted zero vector.
            bE.ecce_loc = conv.toBase (pEccErlLoc.Convert());
            bE.ecce_glo = conv.toBase (pEccErlGlo.Convert());

            DA.SetData (0, new GH_Element (bE));
        }
        #endregion
    }
}
