/*
 * Computes design utilization for selected elements over one load case or all of them, using the
 * priletix checking classes on the model's finite-element data. Utilization.solve refreshes member
 * forces itself and then checks elements one by one into UtilizationResults.
 * Utilization_Beam.solve fills one shared force collection, checks elements in parallel into a
 * concurrent dictionary, and restores selection order before UtilizationResults_Beam.addItems.
 * Utilization_Shell.solve stores one list per shell, with one value per underlying finite element.
 * The two solves that report class 4 cross sections list at most 20 individually. GC.KeepAlive
 * calls keep the priletix objects reachable until the end of their use.
 */
using System;
using System.Collections.Generic;

namespace Quadaria.Results
{
	public static class Utilization
	{
		/// <summary>
		/// A negative ret_lc_ind selects all load cases. Each active selected element adds one
		/// entry to every value list, in selection order. Inactive elements add nothing.
		/// </summary>
		public static void solve(Models.Model model, List<string> ret_elem_ids, int ret_lc_ind, int res_num, bool elast_design, double gamma_m0, double gamma_m1, bool with_details, out UtilizationResults model_util, out string msg)
		{
			model.check_results_availability();
			msg = "";
			int sup_n_crosec_4 = 0;
			const int max_n_crosec_4 = 20;

			// Member forces are recomputed here, before the readiness check below. deform and resp
			// are kept alive until the method returns.
			priletix.Deform deform = new priletix.Deform(model.febmodel);
			priletix.Response resp = new priletix.Response(deform);
			resp.updateMemberForces();

			// Assigned before the early return, so the caller always receives a results object,
			// which is empty if forces are not ready.
			model_util = new UtilizationResults();

			if (!model.febmodel.memberForcesReady())
				return;

			// For example, ret_lc_ind 3 gives the range [3, 4), which is only load case 3.
			// ret_lc_ind -1 gives 0 up to numLC - 1.
			int lc_ind_begin = 0, lc_ind_end = model.numLC;
			if (ret_lc_ind >= 0) {
				lc_ind_begin = ret_lc_ind;
				lc_ind_end = ret_lc_ind + 1;
			}

			// update
			priletix.VectInt lcs = new priletix.VectInt ();
			// Each index is validated before it is added to the load case list passed to priletix.
			for (int lc_ind = lc_ind_begin; lc_ind < lc_ind_end; ++lc_ind) {
				model.check_loadcase_index (lc_ind);
				lcs.Add(lc_ind);
			}

			// res_num only sets the detail level, with a minimum of 2. For example, res_num -5
			// gives 5, and res_num 0 or 1 gives 2.
			int cs_index_detail = Math.Max(2, Math.Abs(res_num));
			priletix.ActionVisitor avis = new priletix.ActionVisitor (model.febmodel, lcs, cs_index_detail);
			// Actions are computed for every element of the finite-element model, not just the
			// selected ones.
			avis.visit (model.febmodel.elements ());

			priletix.BucklingLength bkl_len = new priletix.BucklingLength (model.febmodel);

			List<int> ret_elem_inds = model.element_selector.select (ret_elem_ids);
			foreach (int ret_elem_ind in ret_elem_inds) {
				if (!model.elems [ret_elem_ind].is_active)
					continue;

				priletix.Element priletix_elem = model.febmodel.element (model.elems [ret_elem_ind].fe_id);

				// The cross-section state constructors take a collection, so the single element is
				// wrapped in a one-item vector.
				priletix.VectElem priletix_elems = new priletix.VectElem ();
				priletix_elems.Add (priletix_elem);

				// setup beam check

				priletix.ElementCroSec cro_sec = priletix_elem.crosec ();

				// Traced arithmetic: fy(0) of 235000 gives eps 1.0, and 355000 gives about 0.814.
				double eps = Math.Sqrt (235000.0 / model.elems [ret_elem_ind].crosec.material.fy (0));
				double fab_dist_zg = 0;
				// Only ModelBeam elements supply zg. Any other element passes 0 and is later
				// reported with its overall value only.
				Quadaria.Elements.ModelBeam mbeam = model.elems [ret_elem_ind] as Quadaria.Elements.ModelBeam;
				if (mbeam != null)
					fab_dist_zg = mbeam.zg;
				bool is_prone_to_buckle = model.elems [ret_elem_ind].canBuckle;

				priletix.CroSecStateVisitor_EC3 cscheck_visitor = new priletix.CroSecStateVisitor_EC3 ();

				priletix.CroSecState cscheck_state;
				// The elastic and plastic states take identical arguments, so only the design
				// model changes.
				if (elast_design) {
					cscheck_state = new priletix.ElasticCroSecState_EC3 (
						priletix_elems, is_prone_to_buckle, 1.0, gamma_m0, gamma_m1,
						fab_dist_zg,
						eps);
				} else {
					cscheck_state = new priletix.PlasticCroSecState_EC3 (
						priletix_elems, is_prone_to_buckle, 1.0, gamma_m0, gamma_m1,
						fab_dist_zg,
						eps);
				}
				double util = cscheck_state.utilization (avis, bkl_len, cro_sec);

				// Elements that are not beams record the overall utilization with all component
				// factors set to 0 and empty details.
				if (mbeam == null) {
					model_util.util.Add (util);
					model_util.util_N.Add (0);
					model_util.util_My.Add (0);
					model_util.util_Mz.Add (0);
					model_util.util_Vz.Add (0);
					model_util.util_Vy.Add (0);
					model_util.util_Mt.Add (0);
					model_util.details.Add ("");
				} else {
					// Accepting the visitor fills its util and calc members, which every line
					// below reads.
					cscheck_state.accept (cscheck_visitor);
					model_util.util.Add (cscheck_visitor.util.util ());
					// The bending direction with the larger utilization supplies the N, My and Mz
					// factors, and a tie goes to Z. For example, Y at 0.7 and Z at 0.9 stores Z's
					// factors.
					if (cscheck_visitor.util.bending_Y.util () > cscheck_visitor.util.bending_Z.util ()) {
						model_util.util_N.Add (cscheck_visitor.util.bending_Y.fac_N);
						model_util.util_My.Add (cscheck_visitor.util.bending_Y.fac_My);
						model_util.util_Mz.Add (cscheck_visitor.util.bending_Y.fac_Mz);
					} else {
						model_util.util_N.Add (cscheck_visitor.util.bending_Z.fac_N);
						model_util.util_My.Add (cscheck_visitor.util.bending_Z.fac_My);
						model_util.util_Mz.Add (cscheck_visitor.util.bending_Z.fac_Mz);
					}
					model_util.util_Vz.Add (cscheck_visitor.util.shear.fac_Vz);
					model_util.util_Vy.Add (cscheck_visitor.util.shear.fac_Vy);
					model_util.util_Mt.Add (cscheck_visitor.util.shear.fac_Mt);

					// Every class 4 section is counted, but only the first 20 get their own
					// message. With 25 of them, msg holds 20 lines here plus the total line after
					// the loop.
					if (cscheck_visitor.calc.crosec_class == 4) {
						++sup_n_crosec_4;
						if (sup_n_crosec_4 <= max_n_crosec_4) {
							msg += "Cross section class 4 detected at element #" + ret_elem_ind.ToString () + ". May lead to local buckling.\n";
						}
					}

					Utilities.UnitsConversionFactory ucf = Utilities.UnitsConversionFactories.Conv();
					Utilities.UnitConversion r_kNm = ucf.kNm();
					Utilities.UnitConversion r_kN = ucf.kN();

					// Details form a single semicolon-joined string of key:value pairs. Forces and
					// moments are converted to the configured units and shown with up to two
					// decimals, while factors are shown with up to four.
					if (with_details) {
						List<string>sl = new List<string>(23);
						sl.Add("EN 1993-1-1");
						sl.Add("elem:" + ret_elem_ind.ToString());
						sl.Add("crosec-class:" + cscheck_visitor.calc.crosec_class.ToString());
						sl.Add("N_Rd:" + String.Format("{0:0.##}", r_kN.toUnit(cscheck_visitor.calc.N_Rd)) + r_kN.unitB);
						sl.Add("Vy_Rd:" + String.Format("{0:0.##}", r_kN.toUnit(cscheck_visitor.calc.Vy_Rd)) + r_kN.unitB);
						sl.Add("Vz_Rd:" + String.Format("{0:0.##}", r_kN.toUnit(cscheck_visitor.calc.Vz_Rd)) + r_kN.unitB);
						sl.Add("Mt_Rd:" + String.Format("{0:0.##}", r_kNm.toUnit(cscheck_visitor.calc.Mt_Rd)) + r_kNm.unitB);
						sl.Add("My_Rd:" + String.Format("{0:0.##}", r_kNm.toUnit(cscheck_visitor.calc.My_Rd)) + r_kNm.unitB);
						sl.Add("Mz_Rd:" + String.Format("{0:0.##}", r_kNm.toUnit(cscheck_visitor.calc.Mz_Rd)) + r_kNm.unitB);
						sl.Add("Mcr:" + String.Format("{0:0.##}", r_kNm.toUnit(cscheck_visitor.calc.Mcr)) + r_kNm.unitB);
						sl.Add("Ncr_y:" + String.Format("{0:0.##}", r_kN.toUnit(cscheck_visitor.calc.Ncr_y)) + r_kN.unitB);
						sl.Add("Ncr_z:" + String.Format("{0:0.##}", r_kN.toUnit(cscheck_visitor.calc.Ncr_z)) + r_kN.unitB);
						sl.Add("psi_y:" + String.Format("{0:0.####}", cscheck_visitor.calc.psi_y));
						sl.Add("Cmy:" + String.Format("{0:0.####}", cscheck_visitor.calc.Cmy));
						sl.Add("Cmz:" + String.Format("{0:0.####}", cscheck_visitor.calc.Cmz));
						sl.Add("CmLT:" + String.Format("{0:0.####}", cscheck_visitor.calc.CmLT));
						sl.Add("chi_y:" + String.Format("{0:0.####}", cscheck_visitor.calc.chi_y));
						sl.Add("chi_z:" + String.Format("{0:0.####}", cscheck_visitor.calc.chi_z));
						sl.Add("chi_LT_mod:" + String.Format("{0:0.####}", cscheck_visitor.calc.chi_LT_mod));
						sl.Add("kyy:" + String.Format("{0:0.####}", cscheck_visitor.calc.kyy));
						sl.Add("kzz:" + String.Format("{0:0.####}", cscheck_visitor.calc.kzz));
						sl.Add("kyz:" + String.Format("{0:0.####}", cscheck_visitor.calc.kyz));
						sl.Add("kzy:" + String.Format("{0:0.####}", cscheck_visitor.calc.kzy));
						string sres = string.Join(";", sl);
						model_util.details.Add(sres);
					}
				}

				GC.KeepAlive(priletix_elem);
				GC.KeepAlive(priletix_elems);

				GC.KeepAlive(cscheck_visitor);
				GC.KeepAlive(cscheck_state);
			}

			// The total line is added only when some class 4 messages were left out.
			if (sup_n_crosec_4 > max_n_crosec_4) {
				msg += "In total there were " + sup_n_crosec_4.ToString () + " cross sections of class 4.\n";
			}

			GC.KeepAlive(bkl_len);
			GC.KeepAlive(avis);

			GC.KeepAlive(resp);
			GC.KeepAlive(deform);
		}
	}

	/// <summary>
	/// Holds beam results as parallel lists, where one index across every list describes the same
	/// element. details is filled only when details were requested.
	/// </summary>
	public class UtilizationResults_Beam
	{
		public UtilizationResults_Beam()
		{
		}

		/// <summary>
		/// Appends a zero result. elem_ind is used only to label the details line, for example
		/// "elem:7\n".
		/// </summary>
		public void addDefault(int elem_ind, bool with_details)
		{
			// default
			sig_max.Add(0.0);
			sig_min.Add(0.0);
			tau_max.Add(0.0);
			util.Add(0.0);
			util_N.Add(0.0);
			util_My.Add(0.0);
			util_Mz.Add(0.0);
			util_Vz.Add(0.0);
			util_Vy.Add(0.0);
			util_Mt.Add(0.0);
			if(with_details) {
				details.Add("elem:"+elem_ind+"\n");
			}
		}

		/// <summary>
		/// Appends one entry per item, in the order of items. The count and msg start fresh on
		/// every call. Up to max_n_crosec_4 class 4 sections get their own message, and a total
		/// line is added when more are found.
		/// </summary>
		public void addItems(List<UtilizationResults_Item> items, bool with_details, int max_n_crosec_4, out int n_crosec_4, out string msg)
		{
			n_crosec_4 = 0; msg = "";
			foreach(UtilizationResults_Item i in items) {
				if (i.crosec_class == 4) {
					++n_crosec_4;
					if (n_crosec_4 <= max_n_crosec_4) {
						msg += "Cross section class 4 detected at element #" + i.elem_ind.ToString () + ". May lead to local buckling.\n";
					}
				}

				sig_max.Add(i.sig_max);
				sig_min.Add(i.sig_min);
				tau_max.Add(i.tau_max);
				util.Add(i.util);
				util_N.Add(i.util_N);
				util_My.Add(i.util_My);
				util_Mz.Add(i.util_Mz);
				util_Vz.Add(i.util_Vz);
				util_Vy.Add(i.util_Vy);
				util_Mt.Add(i.util_Mt);
				if (with_details)
					details.Add(i.details);
			}
			if (n_crosec_4 > max_n_crosec_4) {
				msg += "In total there were " + n_crosec_4.ToString () + " cross sections of class 4.\n";
			}
		}

		public List<double> sig_max = new List<double>();
		public List<double> sig_min = new List<double>();
		public List<double> tau_max = new List<double>();
		public List<double> util = new List<double>();
		public List<double> util_N = new List<double>();
		public List<double> util_My = new List<double>();
		public List<double> util_Mz = new List<double>();
		public List<double> util_Vz = new List<double>();
		public List<double> util_Vy = new List<double>();
		public List<double> util_Mt = new List<double>();
		public List<string> details = new List<string>();
	}

	/// <summary>
	/// Holds one element's results. Every value starts at zero, and details stays null unless
	/// details were requested, in which case it starts as "elem:N\n".
	/// </summary>
	public class UtilizationResults_Item
	{
		public string details;

		public int elem_ind = 0;

		public double sig_max = 0.0;
		public double sig_min = 0.0;
		public double tau_max = 0.0;
		public double util = 0.0;
		public double util_N = 0.0;
		public double util_My = 0.0;
		public double util_Mz = 0.0;
		public double util_Vz = 0.0;
		public double util_Vy = 0.0;
		public double util_Mt = 0.0;
		public int crosec_class = 0;

		public UtilizationResults_Item(int elem_ind_, bool with_details)
		{
			elem_ind = elem_ind_;
			if (with_details)
				details = "elem:" + elem_ind_.ToString () + "\n";
		}
	}

	/// <summary>
	/// Runs the beam check with one shared force collection and buckling data, checking elements in
	/// parallel and then returning the results in selection order.
	/// </summary>
	public static class Utilization_Beam
	{
		/// <summary>
		/// Called concurrently from Parallel.ForEach. It writes only to res_ and to its own item.
		/// An inactive element produces no entry.
		/// </summary>
		private static void check_element (Models.Model model, int elem_ind, bool with_details, bool elast_design, priletix.CSForceCollection cs_force_collection, priletix.BucklingLength bkl_len, double gamma_m0, double gamma_m1, Utilities.UnitsConversionFactory ucf, System.Collections.Concurrent.ConcurrentDictionary<Elements.ModelElement, UtilizationResults_Item> res_)
		{
			if (!model.elems[elem_ind].is_active)
				return;

			var item_res = new UtilizationResults_Item (elem_ind, with_details);
			// The item is stored before the check, so an active element that is not a ModelTruss
			// keeps this zero item. The fields below are filled through the same reference.
			res_ [model.elems [elem_ind]] = item_res;

			Elements.ModelTruss mbeam = model.elems [elem_ind] as Elements.ModelTruss;
			if (mbeam == null)
				return;
			
			double eps = Math.Sqrt (235000.0 / mbeam.crosec.material.fy (0));
			double fab_dist_zg = mbeam.zg;

			priletix.UtilChecker utilc;
			// The checker type follows the design mode. Buckling lengths are passed only when the
			// element can buckle, and null is passed otherwise.
			if (elast_design) {
				if (mbeam.canBuckle) {
					utilc = new priletix.UtilChecker_EC3_Elastic (cs_force_collection, bkl_len, gamma_m0, gamma_m1);
				} else {
					utilc = new priletix.UtilChecker_EC3_Elastic (cs_force_collection, null, gamma_m0, gamma_m1);
				}
			} else {
				if (mbeam.canBuckle) {
					utilc = new priletix.UtilChecker_EC3_Plastic (cs_force_collection, bkl_len, gamma_m0, gamma_m1);
				} else {
					utilc = new priletix.UtilChecker_EC3_Plastic (cs_force_collection, null, gamma_m0, gamma_m1);
				}
			}

			priletix.Element priletix_elem = model.febmodel.element (mbeam.fe_id);
			priletix.ElementCroSec cro_sec = priletix_elem.crosec ();
			// Runs the check on this element before accept copies the checker's results into
			// cscheck_visitor.
			double util = utilc.visitForUtilization (priletix_elem, cro_sec);

			priletix.UtilCheckerVisitor_EC3 cscheck_visitor = new priletix.UtilCheckerVisitor_EC3 ();
			utilc.accept (cscheck_visitor);
			item_res.util = cscheck_visitor.util.util ();
			// As in Utilization.solve, the larger bending direction supplies the N and moment
			// factors, and a tie goes to Z.
			if (cscheck_visitor.util.bending_Y.util () > cscheck_visitor.util.bending_Z.util ()) {
				item_res.util_N = cscheck_visitor.util.bending_Y.fac_N;
				item_res.util_My = cscheck_visitor.util.bending_Y.fac_My;
				item_res.util_Mz = cscheck_visitor.util.bending_Y.fac_Mz;
			} else {
				item_res.util_N = cscheck_visitor.util.bending_Z.fac_N;
				item_res.util_My = cscheck_visitor.util.bending_Z.fac_My;
				item_res.util_Mz = cscheck_visitor.util.bending_Z.fac_Mz;
			}
			item_res.util_Vz = cscheck_visitor.util.shear.fac_Vz;
			item_res.util_Vy = cscheck_visitor.util.shear.fac_Vy;
			item_res.util_Mt = cscheck_visitor.util.shear.fac_Mt;

			// Kept so that addItems can count and report class 4 sections after the parallel pass.
			item_res.crosec_class = cscheck_visitor.calc.crosec_class;

			Utilities.UnitConversion r_kNm = ucf.kNm ();
			Utilities.UnitConversion r_kN = ucf.kN ();
			Utilities.UnitConversion r_kN_cm2 = ucf.kN_cm2 ();

			// Stresses are converted to the configured stress unit before being stored.
			item_res.sig_max = r_kN_cm2.toUnit (cscheck_visitor.util.stresses.sig_xx_max);
			item_res.sig_min = r_kN_cm2.toUnit (cscheck_visitor.util.stresses.sig_xx_min);
			item_res.tau_max = r_kN_cm2.toUnit (cscheck_visitor.util.stresses.tau_max);

			// Same layout as the sequential details, plus the sample point index after the
			// element.
			if (with_details) {
				List<string> sl = new List<string> (23);
				sl.Add ("EN 1993-1-1");
				sl.Add ("elem:" + elem_ind.ToString ());
				sl.Add ("sample point:" + cscheck_visitor.calc.sample_point_ind.ToString());
				sl.Add ("crosec-class:" + cscheck_visitor.calc.crosec_class.ToString ());
				sl.Add ("N_Rd:" + String.Format ("{0:0.##}", r_kN.toUnit (cscheck_visitor.calc.N_Rd)) + r_kN.unitB);
				sl.Add ("Vy_Rd:" + String.Format ("{0:0.##}", r_kN.toUnit (cscheck_visitor.calc.Vy_Rd)) + r_kN.unitB);
				sl.Add ("Vz_Rd:" + String.Format ("{0:0.##}", r_kN.toUnit (cscheck_visitor.calc.Vz_Rd)) + r_kN.unitB);
				sl.Add ("Mt_Rd:" + String.Format ("{0:0.##}", r_kNm.toUnit (cscheck_visitor.calc.Mt_Rd)) + r_kNm.unitB);
				sl.Add ("My_Rd:" + String.Format ("{0:0.##}", r_kNm.toUnit (cscheck_visitor.calc.My_Rd)) + r_kNm.unitB);
				sl.Add ("Mz_Rd:" + String.Format ("{0:0.##}", r_kNm.toUnit (cscheck_visitor.calc.Mz_Rd)) + r_kNm.unitB);
				sl.Add ("Mcr:" + String.Format ("{0:0.##}", r_kNm.toUnit (cscheck_visitor.calc.Mcr)) + r_kNm.unitB);
				sl.Add ("Ncr_y:" + String.Format ("{0:0.##}", r_kN.toUnit (cscheck_visitor.calc.Ncr_y)) + r_kN.unitB);
				sl.Add ("Ncr_z:" + String.Format ("{0:0.##}", r_kN.toUnit (cscheck_visitor.calc.Ncr_z)) + r_kN.unitB);
				sl.Add ("psi_y:" + String.Format ("{0:0.####}", cscheck_visitor.calc.psi_y));
				sl.Add ("Cmy:" + String.Format ("{0:0.####}", cscheck_visitor.calc.Cmy));
				sl.Add ("Cmz:" + String.Format ("{0:0.####}", cscheck_visitor.calc.Cmz));
				sl.Add ("CmLT:" + String.Format ("{0:0.####}", cscheck_visitor.calc.CmLT));
				sl.Add ("chi_y:" + String.Format ("{0:0.####}", cscheck_visitor.calc.chi_y));
				sl.Add ("chi_z:" + String.Format ("{0:0.####}", cscheck_visitor.calc.chi_z));
				sl.Add ("chi_LT_mod:" + String.Format ("{0:0.####}", cscheck_visitor.calc.chi_LT_mod));
				sl.Add ("kyy:" + String.Format ("{0:0.####}", cscheck_visitor.calc.kyy));
				sl.Add ("kzz:" + String.Format ("{0:0.####}", cscheck_visitor.calc.kzz));
				sl.Add ("kyz:" + String.Format ("{0:0.####}", cscheck_visitor.calc.kyz));
				sl.Add ("kzy:" + String.Format ("{0:0.####}", cscheck_visitor.calc.kzy));
				string sres = string.Join (";", sl);
				item_res.details = sres;
			}

			GC.KeepAlive(priletix_elem);
			GC.KeepAlive(cscheck_visitor);
			GC.KeepAlive(utilc);
		}

		/// <summary>
		/// Unlike Utilization.solve, this does not recompute member forces. It only checks whether
		/// they are ready and returns empty results otherwise.
		/// </summary>
		public static void solve(Models.Model model, List<string> ret_elem_ids, int ret_lc_ind, int res_num, bool elast_design,double gamma_m0, double gamma_m1, bool with_details, out UtilizationResults_Beam model_util, out string msg)
		{
			model.check_results_availability();
			msg = "";
			int sup_n_crosec_4 = 0;
			const int max_n_crosec_4 = 20;

			// Gives the out parameter a value for the early return. It is replaced by a new object
			// after the parallel pass.
			model_util = new UtilizationResults_Beam ();

			if (!model.febmodel.memberForcesReady())
				return;

			int lc_ind_begin = 0, lc_ind_end = model.numLC;
			if (ret_lc_ind >= 0) {
				lc_ind_begin = ret_lc_ind;
				lc_ind_end = ret_lc_ind + 1;
			}

			// update
			priletix.VectInt lcs = new priletix.VectInt ();
			for (int lc_ind = lc_ind_begin; lc_ind < lc_ind_end; ++lc_ind) {
				model.check_loadcase_index (lc_ind);
				lcs.Add(lc_ind);
			}

			// For example, res_num 7 gives a detail level of 7, and res_num 1 is raised to 2.
			int cs_index_detail = Math.Max(2, Math.Abs(res_num));
			var cs_force_collection = new priletix.CSForceCollection (model.febmodel, lcs, cs_index_detail);
			// Filled once here, then used by every parallel check.
			cs_force_collection.update ();

			priletix.BucklingLength bkl_len = new priletix.BucklingLength (model.febmodel);

			List<int> ret_elem_inds = model.element_selector.select (ret_elem_ids);

			// store the beam's utilization results in that
			// concurrent dict, first, without order.
			// We later extract the values into a proper list (see below).
			var ucf = Utilities.UnitsConversionFactories.Conv ();
			// Keys are element objects, so a duplicate index in the selection shares one item, and
			// the ordering loop adds that item twice.
			var res_items_parallel = new System.Collections.Concurrent.ConcurrentDictionary<Elements.ModelElement, UtilizationResults_Item> ();
			// Threads finish in no fixed order, which is why the dictionary is reordered below.
			// ucf is fetched once outside the loop.
			System.Threading.Tasks.Parallel.ForEach (ret_elem_inds, ret_elem_ind => {
				Results.Utilization_Beam.check_element (
							model, ret_elem_ind, with_details, elast_design,
							cs_force_collection, bkl_len, gamma_m0, gamma_m1, 
							ucf, res_items_parallel);
			});

			// we now ensure that those utilization results are ordered
			// as required by the order of the ret_elem_ids.
			var res_items = new List<UtilizationResults_Item> (res_items_parallel.Count);
			// Inactive elements have no dictionary entry and get a zero item instead. With details
			// on, its details read, for example, "elem:7\nis inactive".
			foreach (int ret_elem_ind in ret_elem_inds) {
				UtilizationResults_Item item_res;
				if (!res_items_parallel.TryGetValue (model.elems [ret_elem_ind], out item_res)) {
					item_res = new UtilizationResults_Item (ret_elem_ind, with_details);
					if (with_details)
						item_res.details += "is inactive";
				}
				res_items.Add (item_res);
			}

			model_util = new UtilizationResults_Beam ();
			// addItems recalculates the class 4 count and the message from the ordered items.
			model_util.addItems (res_items, with_details, max_n_crosec_4, out sup_n_crosec_4, out msg);

			GC.KeepAlive(bkl_len);
			GC.KeepAlive(cs_force_collection);
		}
	}

	/// <summary>
	/// Holds one inner list per shell element, with one value per underlying finite element.
	/// </summary>
	public class UtilizationResults_Shell
	{
		public UtilizationResults_Shell ()
		{
		}

		/// <summary>
		/// A non-shell element records a single 0.0 so that it still takes a slot.
		/// </summary>
		public void addDefault()
		{
			// default
			List<double> li = new List<double> ();
			li.Add(0.0);

			util.Add (li);
		}

		public List<List<double>> util = new List<List<double>>();
	}

	public static class Utilization_Shell
	{
		/// <summary>
		/// Inactive elements are skipped and add nothing. msg is always returned empty.
		/// </summary>
		public static void solve(Models.Model model, List<string> ret_elem_ids, int ret_lc_ind, out UtilizationResults_Shell model_util, out string msg)
		{
			model.check_results_availability();
			msg = "";

			model_util = new UtilizationResults_Shell ();

			if (!model.febmodel.memberForcesReady())
				return;

			int lc_ind_begin = 0, lc_ind_end = model.numLC;
			if (ret_lc_ind >= 0) {
				lc_ind_begin = ret_lc_ind;
				lc_ind_end = ret_lc_ind + 1;
			}

			// update
			priletix.VectInt lcs = new priletix.VectInt ();
			for (int lc_ind = lc_ind_begin; lc_ind < lc_ind_end; ++lc_ind) {
				model.check_loadcase_index (lc_ind);
				lcs.Add(lc_ind);
			}

			// The shell check requests detail level 0, whereas the beam check requests at least 2.
			int cs_index_detail = 0;
			var cs_force_collection = new priletix.CSForceCollection (model.febmodel, lcs, cs_index_detail);
			cs_force_collection.update ();

			priletix.BucklingLength bkl_len = new priletix.BucklingLength (model.febmodel);

			List<int> ret_elem_inds = model.element_selector.select (ret_elem_ids);
			foreach (int ret_elem_ind in ret_elem_inds) {
				if (!model.elems [ret_elem_ind].is_active)
					continue;

				Elements.ModelShell mshell = model.elems [ret_elem_ind] as Elements.ModelShell;
				if (mshell == null) {
					model_util.addDefault ();
					continue;
				}

				priletix.UtilChecker utilc;
				// Buckling lengths are given to the simple elastic checker only when the shell can
				// buckle.
				if (mshell.canBuckle) {
					utilc = new priletix.UtilChecker_EC3_Simple_Elastic (cs_force_collection, bkl_len);
				} else {
					utilc = new priletix.UtilChecker_EC3_Simple_Elastic (cs_force_collection);
				}

				List<double> res_mem_e = new List<double> ();

				// The end index is exclusive. For example, begin 10 and end 14 check finite
				// elements 10 to 13 and give four values.
				for (int i = mshell.fe_ind_begin; i < mshell.fe_ind_end; ++i) {
					priletix.Element priletix_elem = model.febmodel.element (i);
					priletix.ElementCroSec cro_sec = priletix_elem.crosec ();
					double d = utilc.visitForUtilization (priletix_elem, cro_sec);
					res_mem_e.Add (d);

					GC.KeepAlive(priletix_elem);
					GC.KeepAlive(cro_sec);
				}

				model_util.util.Add (res_mem_e);

				GC.KeepAlive(utilc);
			}

			GC.KeepAlive(bkl_len);
			GC.KeepAlive(cs_force_collection);
		}
	}
}
