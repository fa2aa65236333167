using System.Collections.Generic;
using Quadaria.Algorithms;
using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.Results;

namespace SynoRo.Factories
{
    public class FactoryAlgorithms
    {

        /// <summary>
        /// Equilibrium analysis of structurals system
        /// </summary>
        /// <param name="model">Model containing structures information</param>
        /// <param name="maxDisplacement">Maximum deformation at each node</param>
        /// <param name="gravityForce">Maximum gravity force of the model</param>
        /// <param name="elasticEnergy">Total elastic energy of the model</param>
        /// <param name="warning">Report of errors or warnings</param>
		public virtual Model AnalyzeThI(
			Model model,
			out List<double> maxDisplacement,
			out List<double> gravityForce,
			out List<double> elasticEnergy,
			out string warning)
		{
			// Thin wrapper: the solver produces a new model returned alongside the out values.
			Model outmodel;
			ThIAnalyze.solve(model, out maxDisplacement, out gravityForce, out elasticEnergy, out warning, out outmodel);
			return outmodel;
		}


		/// <summary>
		/// Optimize cross sections (CEN norm)
		/// </summary>
		/// <param name="model">Model containing structures information</param>
		/// <param name="crosecs">List of cross sections</param>
		/// <param name="maxDisplacements">Maximum deformation at each node</param>
		/// <param name="compliances">Maximum force of the model</param>
		/// <param name="message">Report of failure of optimization</param>
		public virtual Model OptiCroSec(
			Model model, 
			IReadOnlyList<CroSec> crosecs, 
			out List<double> maxDisplacements, 
			out List<double> compliances, 
			out string message,
			int ulsIter = 5,
			double targetUtil = 1.0,
			int slsIter = 5,
			double maxDeformLimit = -1,
	    /// <param name="nSamples">Number of linear buckling evaluations at dertimining elevation of critical failure load</param>
	    int nSamples = 3,
	    bool elastDesign = true, 
	    bool bisectionSearch = true,
	/// <param name="elemIds">list of element ids subject to optimization; optimize all if elemids is empty
			  ///</param>
			  List<string> elemIds = null,
			  /// <param name="elemGrpIds">list of beamset ids subject to optimization; optimize all if elemGrpIds is empty
			  ///</param>
			  List<string> elemGrpIds = null,
			  double gammaM0 = 1d,
			  double gammaM1 = 1d
		)
		{
			// Empty id lists mean every element and every group is optimised.
			elemIds = elemIds ?? new List<string>();
			elemGrpIds = elemGrpIds ?? new List<string>();

			Model outmodel;
			// Argument order differs from this method's signature, so keep the mapping aligned
			// when parameters change.
			OptiCroSecEC3.solve(model, nSamples, elastDesign, ulsIter, slsIter, maxDeformLimit, targetUtil, elemIds, elemGrpIds, crosecs, bisectionSearch, gammaM0, gammaM1,
				out maxDisplacements, out compliances, out message,
				out outmodel);
			return outmodel;
		}


		/// <summary>
		/// Optimize reinforcement of a shell structure
		/// </summary>
		/// <param name="model">Model containing structures information</param>
		/// <param name="maxDisplacements">Maximum deformation at each node</param>
		/// <param name="compliances">Maximum force of the model</param>
		/// <param name="message">Report of failure of optimization</param>
		/// <param name="reinfMass">Mass of the reinforcement</param>
		public virtual Model OptiReinf(
			Model model, 
			out List<double> maxDisplacements, 
			out List<double> compliances, 
			out string message,
			out double reinfMass,
			double targetUtil = 1.0,
			/// <param name="elemIds">list of element ids subject to optimization; optimize all if elemids is empty
			/// </param>
			List<string> elemIds = null,
			/// <param name="elemGrpIds">list of beamset ids subject to optimization; optimize all if elemGrpIds is empty
			/// </param>
			List<string> elemGrpIds = null,
			double gammaMC = 1.5, 
			double gammaMS = 1.15)
		{
			// Unlike OptiCroSec, a null elemIds here becomes a list holding one empty string, not
			// an empty list.
			elemIds = elemIds ?? new List<string>() { "" };
			elemGrpIds = elemGrpIds ?? new List<string>();

			Model outmodel;
			Quadaria.Algorithms.OptiReinf.solve(model, targetUtil, elemIds, elemGrpIds, gammaMC, gammaMS,
				out maxDisplacements, out compliances, out message,
				out reinfMass,
				out outmodel);
			return outmodel;
		}

		// Natural Vibrations
		/// <summary>
		/// Analyze eigenmodes of a beamstructure
		/// </summary>
		/// <param name="in_model">Model containing the structure to analyse.</param>
		/// <param name="from_shape_ind">is the numbering of the first eigenmode to compute (default=1)</param>
		/// <param name="shapes_num">is the number of eigenmodes to be computed exceeding from_shape_ind (default=5)</param>
		/// <param name="max_iter">is the maximum number of iterations to perform in the eigenmode analysis (default=60)</param>
		/// <param name="eps">is the tolerance used for encountering convergence (default=0.001)</param>
		/// <param name="disp">is a list containing displacements such a force and moment induced by the weight of the masses. If no displacements are provided (disp is an empty list) a generalized eigenvalue problem is solved. If displacements are provided, and eigenvalue problem instead of a generalized eigenvalue problem is solved.</param>
		/// <param name="scaling">Method for scaling the eigenmodes</param>
		/// <param name="nat_frequencies">Natural frequencies corresponding to identified vibration modes.</param>
		/// <param name="modal_masses">Modal masses corresponding to identified vibration modes.</param>
		/// <param name="participation_facs">direction vector from generalized participation factors.</param>
		/// <param name="participation_facs_disp">contains generalized participation factors for the displacements. Slot "participation_facs_disp" is the empty list if no displacement vectors were provided.</param>
		/// <param name="out_model">Model holding the structural information plus identified eigenvalues.</param>
		public virtual Model NaturalVibes(
		    Model in_model,
		    int from_shape_ind,
		    int shapes_num,
		    int max_iter,
		    double eps,
		    List<double> disp,
		    EigenShapesScalingType scaling,
			out List<double> nat_frequencies,
		    out List<double> modal_masses,
		    out List<Vector3> participation_facs,
		    out List<double> participation_facs_disp,
		    out Model out_model)
		{
			// out_model is both an out parameter and the return value.
			Quadaria.Algorithms.NaturalVibes.solve(in_model, from_shape_ind, shapes_num, max_iter, eps, disp, scaling, out nat_frequencies, out modal_masses, out participation_facs, out participation_facs_disp, out out_model);
			return out_model;
		}

	}
}
