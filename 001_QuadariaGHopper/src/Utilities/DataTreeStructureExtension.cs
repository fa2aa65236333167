/*
 * Extension methods that widen a DataTreeStructure so it can hold the largest branch sizes found
 * in one or more Grasshopper trees. Each call sets the branch count from the tree, then keeps the
 * larger of the existing and new item count per branch.
 */
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Results;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Utilities
{
    public static class DataTreeStructureExtension
    {
        public static void update<T>(this DataTreeStructure tree_struct, GH_Structure<T> tree) where T : IGH_Goo
        {
            tree_struct.setBranchCount(tree.Branches.Count);
            for (int i = 0; i < tree.Branches.Count; ++i)
                tree_struct.item_count[i] = tree_struct.item_count[i] > tree.Branches[i].Count
                  ? tree_struct.item_count[i] : tree.Branches[i].Count;

            // Slots at or beyond the tree's branch count get at least the item count of the tree's
            // last branch.
            if (tree.Branches.Count > 0)
            {
                int maxItemCnt = tree.Branches[tree.Branches.Count - 1].Count;
                for (int i = tree.Branches.Count; i < tree_struct.Count(); ++i)
                    tree_struct.item_count[i] = tree_struct.item_count[i] > maxItemCnt
                       ? tree_struct.item_count[i] : maxItemCnt;
            }
        }

        /// <summary>
        /// The trees are folded in one at a time, so the result holds the largest item count per
        /// branch across them; the branch count comes from setBranchCount with each tree in turn.
        /// </summary>
        public static void update<T>(this DataTreeStructure tree_struct, GH_Structure<T> tree1, GH_Structure<T> tree2, GH_Structure<T> tree3 = null) where T : IGH_Goo
        {
            update<T>(tree_struct, tree1);
            update<T>(tree_struct, tree2);
            if (tree3 != null)
                update<T>(tree_struct, tree3);
        }
    }
}
