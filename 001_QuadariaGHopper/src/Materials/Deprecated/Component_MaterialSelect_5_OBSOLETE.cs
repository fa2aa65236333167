/*
 * Selects materials from the connected material list, or from a MaterialProperties.csv table in
 * the plugin folder when that input gives nothing. SolveInstance picks candidates by list index,
 * by case-insensitive name, by a regular expression after a leading '&', or all of them for an
 * empty name. It then narrows them with two drop-downs, first by trait 0 and then by trait 1, and
 * attaches beam identifiers and an optional colour to clones before output. Changing a drop-down
 * expires the solution so the selection is recomputed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Materials.Deprecated
{
    public class Component_MaterialSelect_5_OBSOLETE : GH_ExtendableComponent
    {
        /// <summary>
        /// Lists the distinct trait-0 values of the candidates; created in Setup and rebuilt on
        /// each solve.
        /// </summary>
        MenuDropDown _familyDrop;
        /// <summary>
        /// Lists the distinct trait-1 values of the materials left after the family filter, so its
        /// items depend on the family choice.
        /// </summary>
        MenuDropDown _nameDrop;

        public Component_MaterialSelect_5_OBSOLETE() : base(
          "Material Selection (Quadaria3D)", "MatSelect",
          "Lets you select a materials by name or regular expression from a list of materials.",
          CategoryName.name(),
          SubCategoryName.material())
        {
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(
              new Param_FemMaterial(),
              "Materials",
              "Mat",
              "Input list of materials to select from",
              GH_ParamAccess.list);
            Params.Input[0].Optional = true;
            pManager.AddGenericParameter(
              "Name or list index of material",
              "Name|Ind",
              "Name of material to select (e.g. 'S235 # Steel') or index of cross section in list. " +
              "Material names are converted to lower case. " +
              "Everything that comes after '#' is a comment",
              GH_ParamAccess.item);
            Params.Input[1].Optional = true;
            pManager.AddGenericParameter(
              "Elements|Identifiers",
              "Elems|Ids",
              "Identifiers of beams of beams with identifiers to attach a material to.",
              GH_ParamAccess.list);
            Params.Input[2].Optional = true;
            pManager.AddColourParameter(
              "Color",
              "Color",
              "Colour of the material.",
              GH_ParamAccess.item);
            Params.Input[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(
              new Param_FemMaterial(),
              "Material",
              "Mat",
              "Material properties");
        }

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            MenuPanel panel = new MenuPanel(0, "panel_select") { Name = "Controls the range of selected materials.", Header = "Controls the range of selected materials." };

            GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "menu_select") { Name = "Select", Header = "Widgets to control the range of selected materials." };

            MenuStaticText text1 = new MenuStaticText()
            {
                Text = "Family",
                Header = "Select the family of materials."
            };

            _familyDrop = new MenuDropDown(2, "dropdown_family", "family")
            {
                VisibleItemCount = 5,
                Header = "Set here the family of materials.\n"
            };
            // Each handler only expires the solution, so the new drop-down value takes effect in
            // the next SolveInstance.
            _familyDrop.ValueChanged += new ValueChangeEventHandler(_typeDrop__valueChanged);

            MenuStaticText text2 = new MenuStaticText()
            {
                Text = "Name",
                Header = "Select the name of the material."
            };

            _nameDrop = new MenuDropDown(4, "dropdown_grades", "grades")
            {
                VisibleItemCount = 5,
                Header = "Set here the grade of material.\n"
            };
            _nameDrop.ValueChanged += new ValueChangeEventHandler(_gradeDrop__valueChanged);

            panel.AddControl(text1);
            panel.AddControl(_familyDrop);
            panel.AddControl(text2);
            panel.AddControl(_nameDrop);
            menu.AddControl(panel);
            attr.AddMenu(menu);
        }


        private void _typeDrop__valueChanged(object sender, EventArgs e)
        {
            ExpireSolution(true);
        }


        private void _gradeDrop__valueChanged(object sender, EventArgs e)
        {
            ExpireSolution(true);
        }

        private void _familyDrop__valueChanged(object sender, EventArgs e)
        {
            ExpireSolution(true);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
        }

        private void updateDropDownMenu(MenuDropDown _DDList, List<string> _mats)
        {
            // The old index is kept only if it still points inside the rebuilt list. When items
            // exist, item 0 is '---all---', so index i stands for _mats[i-1]. For example, a saved
            // index of 3 with two traits gives 3 items, and since 3 is not less than 3 it is not
            // restored.
            var lastVal = _DDList.Value;
            _DDList.Clear();
            // With no traits the drop-down stays cleared, without even the '---all---' item.
            if (_mats.Count > 0)
            {
                _DDList.AddItem("---all---", "---all---");
                for (int i = 0; i < _mats.Count; i++)
                {
                    _DDList.AddItem(_mats[i], _mats[i]);
                }
                if (_DDList.Items.Count > lastVal)
                {
                    _DDList.Value = lastVal;
                }
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<FemMaterial> mats = new List<FemMaterial>();
            List<GH_FemMaterial> _materials = new List<GH_FemMaterial>();
            // The table file is read only when the material input yields no data. Any failure
            // while locating or parsing it ends the solve with no output.
            if (!(DA.GetDataList(0, _materials)))
            {
                try
                {
                    string matPath = Utils.PluginPath();
                    string quadariaDir = Utils.quadariaDir();
                    string materialTablePath = System.IO.Path.Combine(matPath, quadariaDir, "MaterialProperties.csv");
                    mats = FemMaterial.readMaterialTable(materialTablePath);
                }
                catch (Exception)
                {
                    return;
                }
            }
            else
            {
                mats = FromGH.Values(_materials);
            }

            List<IGH_Goo> _objects = new List<IGH_Goo>();
            DA.GetDataList(2, _objects);
            List<string> _ids;
            // Identifiers from the Elems|Ids input end up in _ids, which are attached to the
            // selected materials below.
            GHUtils.readElementIDs(_objects, out _ids, true);

            GH_Colour _color = new GH_Colour();
            // Stays null when no colour is connected, and that null is then assigned to every
            // output material.
            Color? col = null;
            if (DA.GetData(3, ref _color)) { col = _color.Value; }

            List<FemMaterial> selMats = new List<FemMaterial>();
            // Starts as an empty string, so an unconnected Name|Ind input is treated as that
            // value.
            IGH_Goo matSpec = new GH_String("");
            DA.GetData(1, ref matSpec);
            string nameSpec = "";
            int indSpec = 0;
            // The integer conversion is tried first, so input that converts to an integer selects
            // by position and is never matched against names. For example, 2 picks the third
            // material.
            if (GHUtils.convert(matSpec, ref indSpec))
            {
                selMats.Add(mats[indSpec]);
            }
            else if (GHUtils.convert(matSpec, ref nameSpec))
            {
                // Text after '#' is treated as a comment, per the input description. An empty
                // remainder selects clones of every material.
                nameSpec = Utils.removeComment(nameSpec);
                if (nameSpec == "")
                {
                    foreach (FemMaterial m in mats)
                    {
                        selMats.Add((FemMaterial)m.Clone());
                    }
                }
                else if (!nameSpec.StartsWith("&"))
                {
                    // Exact match ignoring case, so 'S235' and 's235' select the same materials;
                    // all materials sharing that name are kept.
                    foreach (FemMaterial m in mats)
                    {
                        if (m.name.ToLower() == nameSpec.ToLower())
                        {
                            selMats.Add((FemMaterial)m.Clone());
                        }
                    }
                }
                else
                {
                    Regex reg_exp;
                    // Drops the leading '&', so '&^S2' becomes the pattern '^S2', which is matched
                    // against the names without lower-casing.
                    string pattern = nameSpec.Substring(1, nameSpec.Length - 1);
                    try
                    {
                        reg_exp = new Regex(pattern);
                    }
                    catch (Exception e)
                    {
                        // An invalid pattern is rethrown with the pattern text included, so the
                        // message shows what was typed.
                        throw new Exception("Error in regular expression '" + pattern + "':\n" + e.Message + "\n");
                    }
                    foreach (FemMaterial m in mats)
                    {
                        if (reg_exp.IsMatch(m.name))
                        {
                            selMats.Add((FemMaterial)m.Clone());
                        }
                    }
                }
                // Zero matches is an error for both name and pattern input.
                if (selMats.Count == 0)
                {
                    throw new Exception("Could not find material that matches '" + nameSpec + "'");
                }
            }
            else
            {
                // Input that is neither an integer nor a string is rejected.
                throw new Exception("Wrong type in input-plug 'Name|Ind'");
            }

            // Family filter first, then name: the name drop-down is rebuilt from the
            // family-filtered list, so a previous name index is checked against the new list size.
            selMats = preselectMaterial(selMats, 0, _familyDrop);
            selMats = preselectMaterial(selMats, 1, _nameDrop);

            // A single material receives every identifier. It is cloned again and cloneBeamIDs is
            // called before any identifier is added.
            if (selMats.Count == 1)
            {
                selMats[0] = (FemMaterial)selMats[0].Clone();
                selMats[0].cloneBeamIDs();
                foreach (string _id in _ids)
                {
                    selMats[0].AddBeamId(_id);
                }
                selMats[0].color = col;
            }
            else
            {
                // With several materials, identifier i goes to material i, so _ids is passed to
                // blowUp with the material count before being indexed up to that count.
                Utils.blowUp(_ids, selMats.Count);
                for (int i = 0; i < selMats.Count; i++)
                {
                    selMats[i] = (FemMaterial)selMats[i].Clone();
                    selMats[i].cloneBeamIDs();
                    selMats[i].AddBeamId(_ids[i]);
                    selMats[i].color = col;
                }
            }


            DA.SetDataList(0, ToGH.Values(selMats));
        }

        /// <summary>
        /// Filters mats by the trait at trait_ind. It collects distinct trait values in first-seen
        /// order, refreshes the drop-down with them and, unless '---all---' at index 0 is selected,
        /// keeps only materials with the chosen value. For example, traits steel, concrete, steel
        /// give items '---all---', steel, concrete, and index 2 keeps the concrete materials.
        /// </summary>
        List<FemMaterial> preselectMaterial(List<FemMaterial> mats, int trait_ind, MenuDropDown _DDList)
        {

            // Used only as a set, so _traits has no duplicates and keeps first-seen order.
            Dictionary<string, bool> existantNdx = new Dictionary<string, bool>();
            List<string> _traits = new List<string>();
            foreach (FemMaterial m in mats)
            {
                string trait = m.trait(trait_ind);
                bool wasthere;
                if (!existantNdx.TryGetValue(trait, out wasthere))
                {
                    existantNdx[trait] = true;
                    _traits.Add(trait);
                }
            }

            updateDropDownMenu(_DDList, _traits);

            // Index 0 returns the same list instance, unfiltered.
            if (_DDList.Value != 0)
            {
                List<FemMaterial> newmats = new List<FemMaterial>(mats.Count);
                // Subtracting one skips the '---all---' item.
                string selectedType = _traits[_DDList.Value - 1];
                foreach (FemMaterial m in mats)
                {
                    if (selectedType == m.trait(trait_ind))
                    {
                        newmats.Add(m);
                    }
                }
                return newmats;
            }
            return mats;
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{3E34DC4C-D070-4A32-A9B9-A62C93377696}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.MaterialSelection; }
        }
    }
}
