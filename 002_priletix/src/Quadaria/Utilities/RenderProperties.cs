/*
 * Gathers drawing settings for annotations and force plots in one immutable object. Scale factors
 * and the unit conversion come from the caller. Every text height, offset, color and number format
 * is read once, at construction, from the INIReader singleton, with a built-in default for each.
 * Changes to the ini file after construction therefore have no effect on an existing instance.
 */
using Quadaria.Utilities;
using System.Drawing;
using Quadaria.CrossSections;

namespace Quadaria.Utilities {
  /// <summary>
  /// All setters are private, so values are fixed once the constructor finishes.
  /// </summary>
  public sealed class RenderProperties {
    public UnitConversion Unit_conversion { get; private set; }

    public int Annotation_offset { get; private set; }

    public string Reaction_number_fmt { get; private set; }
    public string Load_number_fmt { get; private set; }

    public int Node_text_height { get; private set; }
    public int Node_text_offset { get; private set; }
    public Color Node_text_color { get; private set; }


    public int ElemID_text_height { get; private set; }
    public int ElemID_text_offset { get; private set; }
    public Color ElemID_text_color { get; private set; }

    public int Crosec_text_height { get; private set; }
    public int Crosec_text_offset { get; private set; }
    public Color Crosec_text_color { get; private set; }

    public int Material_text_height { get; private set; }
    public int Material_text_offset { get; private set; }
    public Color Material_txt_color { get; private set; }

    public int NII_text_height { get; private set; }
    public int NII_text_offset { get; private set; }
    public Color NII_text_color { get; private set; }
    public string NII_text_number_fmt { get; private set; }

    public int Crosec_force_text_height { get; private set; }
    public int Crosec_force_text_offset { get; private set; }
    public Color Crosec_force_text_color { get; private set; }
    public string Crosec_force_number_fmt { get; private set; }

    public double Max_abs_force_factor { get; private set; }
    public double Force_scale { get; private set; }
    public double Load_scale { get; private set; }
    public double Reaction_scale { get; private set; }

    /// <summary>
    /// The four scale values are stored unchanged; nothing here checks their sign or range.
    /// </summary>
    public RenderProperties(UnitConversion unit_conversion,
                            double max_abs_force_factor,
                            double force_scale,
                            double load_scale,
                            double reaction_scale
                            ) {

      Unit_conversion = unit_conversion;
      Max_abs_force_factor = max_abs_force_factor;
      Force_scale = force_scale;
      Load_scale = load_scale;
      Reaction_scale = reaction_scale;

      // asInt returns the default when the key is missing or its value is not an integer, so a bad
      // entry falls back quietly.
      Annotation_offset = INIReader.Instance().asInt("annotation_offset", 20);

      // Format strings are meant for string.Format; asString removes double quotes, so a quoted
      // ini value such as "{0:f2}" arrives without them.
      Reaction_number_fmt = INIReader.Instance().asString("reaction_number_fmt", "{0:f}");
      Load_number_fmt = INIReader.Instance().asString("load_number_fmt", "{0:f}");

      Node_text_height = INIReader.Instance().asInt("node_text_height", 20);
      Node_text_offset = INIReader.Instance().asInt("node_text_offset", 20);
      // Color.FromName still returns a Color for an unknown name, so the Black default applies
      // only when the key is missing.
      Node_text_color = INIReader.Instance().asColor("node_text_color", System.Drawing.Color.Black);

      ElemID_text_height = INIReader.Instance().asInt("elemID_text_height", 20);
      ElemID_text_offset = INIReader.Instance().asInt("elemID_text_offset", 20);
      ElemID_text_color = INIReader.Instance().asColor("elemID_text_color", System.Drawing.Color.Black);

      Crosec_text_height = INIReader.Instance().asInt("crosec_text_height", 20);
      // Cross-section, material and NII labels default to a -20 offset, while node, element ID and
      // cross-section force labels default to +20.
      Crosec_text_offset = INIReader.Instance().asInt("crosec_text_offset", -20);
      Crosec_text_color = INIReader.Instance().asColor("crosec_text_color", System.Drawing.Color.Black);

      Material_text_height = INIReader.Instance().asInt("material_text_height", 20);
      Material_text_offset = INIReader.Instance().asInt("material_text_offset", -20);
      Material_txt_color = INIReader.Instance().asColor("material_text_color", System.Drawing.Color.Black);

      NII_text_height = INIReader.Instance().asInt("NII_text_height", 20);
      NII_text_offset = INIReader.Instance().asInt("NII_text_offset", -20);
      NII_text_color = INIReader.Instance().asColor("NII_text_color", System.Drawing.Color.Black);
      // The key is NII_number_fmt, not NII_text_number_fmt, and ini keys are matched
      // case-sensitively.
      NII_text_number_fmt = INIReader.Instance().asString("NII_number_fmt", "{0:f}");

      Crosec_force_text_height = INIReader.Instance().asInt("crosec_force_text_height", 20); 
      Crosec_force_text_offset = INIReader.Instance().asInt("crosec_force_text_offset", 20);
      Crosec_force_text_color = INIReader.Instance().asColor("crosec_force_text_color", System.Drawing.Color.Black);
      Crosec_force_number_fmt = INIReader.Instance().asString("crosec_force_number_fmt", "{0:f}");
    }
  }
}
