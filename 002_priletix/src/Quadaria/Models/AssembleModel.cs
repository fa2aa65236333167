/*
 * Builds a Model from points, elements, supports, loads, cross sections, materials, element sets
 * and joints. It then reports the builder's diagnostics and the model's mass and centre of
 * gravity. Materials are first merged so that equal materials become one copy carrying all their
 * element IDs, and the distance limit is converted to base units before ModelBuilder gets it.
 * Builder warnings, unused element loads and duplicate supports are gathered in one MessageLogger,
 * whose text becomes msg and sets runtime_warning.
 */
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using System.Collections.Generic;

namespace Quadaria.Models
{
    public static class AssembleModel
    {
        #region public static methods

        /// <summary>
        /// Function for assembling model from different components.
        /// </summary>
        public static void solve(
                             IReadOnlyList<Point3> in_points,
                             IReadOnlyList<BuilderElement> in_elems,
                             IReadOnlyList<Support> in_supports,
                             List<Load> in_loads,
                             IReadOnlyList<CroSec> in_crosecs,
                             IReadOnlyList<FemMaterial> in_materials,
                             IReadOnlyList<ElemSet> in_beamsets,
                             IReadOnlyList<Joint> in_joints,
                             double limit_dist,
                             out Model model,
                             out string info,
                             out double mass,
                             out Point3 cog,
                             out string msg,
                             out bool runtime_warning)
        {

            msg = "";
            runtime_warning = false;


            MessageLogger messageLogger = new MessageLogger();

            UnitsConversionFactory cf = UnitsConversionFactories.Conv();
            UnitConversion m = cf.m();
            // limit_dist arrives in the current length unit and is converted with the metre
            // conversion to the base unit before it is handed to ModelBuilder.
            limit_dist = m.toBase(limit_dist);

            Dictionary<FemMaterial, List<string>> materialIdMap 
                = new Dictionary<FemMaterial, List<string>>();
            List<string> elemIds;
            // Materials are grouped by the dictionary's equality on FemMaterial. The first of each
            // group is cloned, and cloneBeamIDs is called on the copy before its elemIds list
            // becomes the entry's value. The element IDs of later equal materials are appended to
            // that list, and repeated IDs are kept as they are.
            foreach (FemMaterial mat in in_materials)
            {
                if (materialIdMap.TryGetValue(mat, out elemIds))
                {
                    elemIds.AddRange(mat.elemIds);
                }
                else
                {
                    FemMaterial matCopy = (FemMaterial)mat.Clone();
                    matCopy.cloneBeamIDs();
                    materialIdMap.Add(matCopy, matCopy.elemIds);
                }
            }

            List<FemMaterial> materialsWithIds = new List<FemMaterial>();
            materialsWithIds.AddRange(materialIdMap.Keys);

            ModelBuilder mb = new ModelBuilder(limit_dist);

            model = mb.build(
                in_points,
                materialsWithIds,
                in_crosecs,
                in_supports,
                in_loads,
                in_elems,
                in_beamsets,
                in_joints,
                messageLogger
            );

            if (mb.warning != "")
            {
                messageLogger.add(mb.warning);
            }

            if (mb.unused_loads_inds_.Count > 0)
            {
                // Only the count of unused loads is reported; for example, three indices give
                // "There are 3 unused element loads."
                if (mb.unused_loads_inds_.Count == 1)
                    messageLogger.add("There is one unused element load.");
                else
                    messageLogger.add("There are " + mb.unused_loads_inds_.Count.ToString() +
                                   " unused element loads.");
            }

            if (mb.duplicate_supports_inds_.Count > 0)
            {
                messageLogger.add(
                    mb.duplicate_supports_inds_, 
                    "Support with index ",
                    "Supports with the following indexes: ");

                if (mb.duplicate_supports_inds_.Count == 1)
                {
                    messageLogger.add(
                        "There is already a support defined at the same position. " +
                        "In case you sum up the reactions of all supports this will " +
                        "lead to a wrong resultant reaction force.");
                }
                else
                {
                    messageLogger.add(
                        "There are already supports defined at the same position. " +
                        "In case you sum up the reactions of all supports this will " +
                        "lead to a wrong resultant reaction force.");
                }
            }

            // runtime_warning is set only when some message was logged; msg is empty on entry, so
            // it ends up equal to the logger's text.
            if (messageLogger.hasMessage())
            {
                runtime_warning = true;
                msg += messageLogger.message();
            }

            info = mb.info;

            // Mass and centre of gravity are taken from the finished model, after all warnings are
            // collected.
            model.massAndCOG(model, out mass, out cog);
        }

        #endregion
    }
}
