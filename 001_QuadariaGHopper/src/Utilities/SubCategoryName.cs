/*
 * Supplies the sub-tab names used to group the components within the category. The digit prefixes
 * give the tabs their order when they are sorted by name. A leading space sorts ahead of any
 * digit, so "License" and "Params" come first. The class has no access modifier, so it is internal
 * to the assembly.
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
using Grasshopper.Kernel.Special;

namespace Quadaria.GHopper.Utilities
{
  class SubCategoryName
  {
    public static string license() { return " License"; }
    public static string parameter() { return " Params"; }
    public static string model() { return "1.Model"; }
    public static string load() { return "2.Load"; }
    public static string crosec() { return "3.Cross Section"; }
    public static string material() { return "4.Material"; }
    public static string algorithms() { return "5.Algorithms"; }
    public static string results() { return "6.Results"; }
    public static string export() { return "7.Export"; }
    public static string utilities() { return "8.Utilities"; }
  }
}
