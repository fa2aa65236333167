using System;
using System.Collections.Generic;
using System.Drawing;

using Quadaria.Materials;
using Quadaria.Utilities;
using Quadaria.CrossSections;

namespace SynoRo.Factories
{
	public class FactoryCrossSection
	{
		/// <summary>
		/// Returns the table even if reading fails; read's message is passed back in info.
		/// </summary>
		public CroSecTable ReadCrossSectionTable(
			string path,
			out string info)
		{
			var csTable = new CroSecTable();
			info = csTable.read(path);
			return csTable;
		}

		/// <summary>
		/// Standard circular hollow section
		/// </summary>
		/// <param name="diameter">default diameter: 11.43 cm</param>
		/// <param name="thickness">default thickness: 0.4 cm</param>
		/// <param name="material">material of the cross section</param>
		/// <param name="family">default family: RO</param>
		/// <param name="name">default name: RO114.3/4</param>
		/// <param name="country">default country: Germany</param>
		/// <param name="color">color of the cross section</param>
		public CroSec_Circle CircularHollow(
			double diameter = 11.43,
			double thickness = 0.4,
			FemMaterial material = null,
			string family = "RO",
			string name = "RO114.3/4",
			string country = "Germany",
			Color? color = null
			)
		{
			// The defaults describe RO114.3/4: 11.43 cm diameter, 0.4 cm wall.
			return new CroSec_Circle(
				family,         // table
				name,           // name
				country,        // country
				color,          // color
				material,       // material
				diameter,       // diameter
				thickness       // thickness
				);
		}

		/// <summary>
		/// Default family, name and country match CircularHollow, not a box section.
		/// </summary>
		public CroSec_Box Box(
			double height = 10.0,
			double uf_width = 5.0,
			double lf_width = 5.0,
			double uf_thick = 0.4,
			double lf_thick = 0.4,
			double w_thick = 0.4,
			double r_fillet = 6.0 / 1000.0,
			double r1_fillet = -1.0,
			FemMaterial material = null,
			string family = "RO",
			string name = "RO114.3/4",
			string country = "Germany",
			Color? color = null
			)
		{
			return new CroSec_Box(
				family,         // table
				name,           // name
				country,        // country
				color,          // color
				material,       // material
				height,         // h
				uf_width,       // wu
				lf_width,       // wl
				uf_thick,       // tu
				lf_thick,       // tl
				w_thick,        // tw
				r_fillet,       // rf
				r1_fillet       // r1
				);
		}



		/// <summary>
		/// Reinforced conrete shell constructor
		/// </summary>
		/// <param name="concretThick">Thickness of shell in cm</param>
		/// <param name="concretEccent">Eccentricity of shell in cm</param>
		public CroSec_Shell ReinforcedConcreteStandardShellConst(
			double concretThick = 20.0,
			double concretEccent = 0.0,
			List<double> reinfThick = null,
			List<double> reinfCover = null,
			double reinfOri = 0.0,
			FemMaterial concrete = null,
			FemMaterial reinf = null,
			string family = "",
			string name = "",
			string country = "",
			Color? color = null)
		{
			// Inputs are in cm and converted to base units with unit_x.
			var cro = UnitsConversionFactories.CrossConvToBase();

			var unit_x = cro.cm();
			// Four reinforcement layers; blowUp fills short lists up to four.
			reinfThick = reinfThick ?? new List<double> { 0.0, 0.0, 0.0, 0.0 };
			Utils.blowUp(reinfThick, 4);

			// Positive cover is measured from one face and negative from the other, so the two
			// sides mirror.
			reinfCover = reinfCover ?? new List<double> { 3.5, 4.5, -4.5, -3.5 };
			Utils.blowUp(reinfCover, 4);

			// Layer directions in degrees added to reinfOri: 0 and 90 on each side.
			List<double> reinfOrientation = new List<double> { 0, 90, 90, 0 };

			// definition of reinforced shell cross-section data
			// reinforcement mesh in one layer in x-direction
			reinf = reinf ?? Material_Default.Instance().reinf_steel;
			concrete = concrete ?? Material_Default.Instance().concr;
			// First layer is the full concrete section; the four reinforcement layers follow.
			List<ShellLayer> layers =
				new List<ShellLayer>
				{
					new ShellLayer(
					unit_x.toBase(concretThick),
					unit_x.toBase(concretEccent),
					concrete,
					0,
					true)
				};
			for (int i = 0; i < 4; i++)
			{
				// Layer offset is eccentricity plus half thickness toward the cover's side minus
				// cover; e.g. 20 cm thick with cover 3.5 gives 0 + 10 - 3.5 = 6.5 cm.
				double concreteEccentricity = unit_x.toBase(concretEccent + (Math.Sign(reinfCover[i]) * (concretThick * 0.5)) - reinfCover[i]);
				double thck = unit_x.toBase(reinfThick[i]);

				ShellLayer layer = new ShellLayer(
					thck,
					concreteEccentricity,
					reinf,
					Utils.ToRad(reinfOri + reinfOrientation[i]),
					false);
				layers.Add(layer);
			}
			var ced = new List<CroSec_Shell_ElemData> { new CroSec_Shell_ElemData(layers) };
			var cs = new CroSec_Shell(family, name, country, color, ced);
			return cs;
		}



		/// <summary>
		/// Shell cross section constructor
		/// </summary>
		/// <param name="material">Material of cross section</param>
		/// <param name="height">Thickness of shell in cm</param>
		/// <param name="ecce_z">Eccentricity of shell in cm</param>
		public CroSec_Shell ShellConst(
			double height = 20.0,
			double ecce_z = 0.0,
			FemMaterial material = null,
			string family = "",
			string name = "",
			string country = "",
			Color? color = null)
		{
			// Single-layer shell: one material, one eccentricity, one height, given in cm.
			var unit_x = UnitsConversionFactories.CrossConvToBase().cm();
			var cs = new CroSec_Shell(family, name, country, color, new List<FemMaterial> { material },
			new List<double> { unit_x.toBase(ecce_z) },
			new List<double> { unit_x.toBase(height) });
			return cs;
		}/*end ShellConstFactory*/
	}
}
