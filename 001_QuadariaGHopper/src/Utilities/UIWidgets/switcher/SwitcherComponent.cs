/*
 * Abstract base for switcher components on GH_ActiveObject that only forwards naming and category
 * strings to its base constructor.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI;

namespace Quadaria.GHopper.Utilities.UIWidgets.switcher
{
  public abstract class SwitcherComponent : GH_ActiveObject
  {
    public SwitcherComponent(String sName, String sAbbreviation, String sDescription,
                             String sCategory, String sSubCategory)
      : base(sName, sAbbreviation, sDescription, sCategory, sSubCategory)
      {}
  }
}
