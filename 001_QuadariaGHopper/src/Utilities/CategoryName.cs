/*
 * Supplies the one tab name under which the Grasshopper components here are registered; each
 * component passes CategoryName.name() as the category argument of its base constructor.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Results;

using System.Windows.Forms;

namespace Quadaria.GHopper.Utilities
{
    public class CategoryName
    {
        public static string name()
        {
            return "Quadaria3D";
        }
    }
}
