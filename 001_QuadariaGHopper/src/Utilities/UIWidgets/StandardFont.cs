/*
 * Static accessors that return Grasshopper's adjusted standard and large fonts from GH_FontServer.
 */
using Grasshopper.Kernel;
using System.Drawing;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  public class StandardFont
  {
    public static Font font()
    {
      return GH_FontServer.StandardAdjusted;
    }

    public static Font largeFont()
    {
      return GH_FontServer.LargeAdjusted;
    }
  }
}
