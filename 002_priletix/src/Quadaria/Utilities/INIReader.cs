#region Using directives
using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Quadaria.Utilities;
using System.Drawing;

#endregion

namespace Quadaria.Utilities
{
    /// <summary>
    /// A singleton that reads project related settings from a 'quadaria.ini' file.
    /// </summary>
    public class INIReader {
        /// <summary>
        /// The next Instance call reads a file again. Objects that already copied values keep them.
        /// </summary>
        public static void ClearSingleton() {
            instance = null;
        }

        static INIReader instance;

        private Dictionary<string, string> _values;
        public Dictionary<string, string> Values
        {
            get { return _values; }
            set { _values = value; }
        }
        public string warning = "";
        /// <summary>
        /// Used when limit_parallel is absent or not an invariant-culture number.
        /// </summary>
        public static double default_limit_parallel = 0.99999995;


        /// <summary>
        /// Opens, parses and sets values derived from a .ini file. 
        /// </summary>
        /// <param name="path">the path to the file</param>
        private INIReader(string path) {
            _values = new Dictionary<string, string>();

            // With no file, values stay empty, every default-taking getter returns its default,
            // and limit_parallel is not pushed.
            if (!File.Exists(path))
            {
                warning = "File " + path + " not found. \nDefault values will be used instead of ini-file values.";
                return;
            }

            List<String> lines = new List<String>();
            using (StreamReader r = new StreamReader (path))
            {
                while (!r.EndOfStream)
                    lines.Add (r.ReadLine().TrimEnd());
            }

            readValues(lines);
            // Runs only after a file was read.
            setInitialValues();
        }

        /// <summary>
        /// Set given default values
        /// </summary>
        private void setInitialValues()
        {
            // setting limit parallel
            double lim_para = asDouble("limit_parallel", default_limit_parallel);
            priletix.CooSysConst.getInstance().limit_parallel = lim_para;

        }

        /// <summary>
        /// Read values from the .ini file following the pattern: 
        /// name of entry | separation character | name of value | <new-line>
        /// </summary>
        /// <param name="lines">list of lines the .ini file consists of</param>
        private void readValues(List<string> lines)
        {
            const string comments = @"#;";
            string empty_line = @"(\s*" +
                    "[" + comments + "]" +
                   "(?<comment>.*))?";
            // Accepts 'entry = value' with an optional trailing comment starting at '#' or ';'.
            // The value must be non-empty and cannot contain '='. Lines breaking this are skipped
            // silently. Example: 'limit_parallel = 0.9999 ; note' gives entry 'limit_parallel' and
            // value '0.9999'.
            Regex mut_lin = new Regex(@"^[ \t]*(?<entry>([^=])+)=(?<value>([^=" +
                    comments +
                   @"])+)" +
                      empty_line +
                      @"$");

            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line == "") continue;
                if (Regex.IsMatch(line, @"^[ \t]*[" + comments + @"]"))
                {
                    continue;
                }

                Match m = mut_lin.Match(line);
                if (m.Success)
                {

                    var entry = m.Groups["entry"].Value.Trim();
                    var value = m.Groups["value"].Value.Trim(); ;

                    // Keys are case-sensitive, and a later line overrides an earlier one with the
                    // same key.
                    _values[entry] = value;

                }

            }
        }
        /// <summary>
        /// Lazy initialization: the .ini file will be opened at first time usage.
        /// </summary>
        /// <param name="path">the path to .ini file</param>
        /// <returns></returns>
        public static INIReader Instance(string path)
        {
            // The path matters only on first use. Afterwards the existing instance is returned
            // whatever path is given.
            if (instance == null)
            {
                instance = new INIReader(path);
            }
            return instance;
        }

        /// <summary>
        /// Lazy initialization from 'quadaria_user.ini', or 'quadaria.ini' if the former does not exist.
        /// </summary>
        /// <returns></returns>
        public static INIReader Instance() {
            if (instance == null) {

                // A user file takes precedence over quadaria.ini.
                string path = Path.Combine(Utils.PluginPath(), Utils.quadariaDir(),"quadaria_user.ini");
                if (!File.Exists(path))
                {
                path = Path.Combine(Utils.PluginPath(), Utils.quadariaDir(),"quadaria.ini");
                }
                return Instance(path);
            }
            return instance;

        }


        /// <summary>
        /// Retrieve entry value as sting
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>string</returns>
        public string asString(string key)
        {
            // A missing key throws KeyNotFoundException. The default-taking overloads turn any
            // exception into the default.
            string res = _values[key];
            res = res.Replace("\"", "");
            return res;
        }

        /// <summary>
        /// Retrieve entry value as sting
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default sting value</param>
        /// <returns>string</returns>
        public string asString(string key, string default_value)
        {
            try
            {
                return asString(key);
            }
            catch
            {
                return default_value;
            }
        }

        /// <summary>
        /// Retrieve entry value as Boolean
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>Boolean</returns>
        public Boolean asBool(string key)
        {
            string res = _values[key];
            res = res.Trim().ToUpper();
            // Only 'true', in any case, reads as true. Other text gives false, not an error.
            return (res == "TRUE");
        }

        /// <summary>
        /// Retrieve entry value as Boolean
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default Boolean value</param>
        /// <returns>Boolean</returns>
        public Boolean asBool(string key, Boolean default_value)
        {
            try
            {
                return asBool(key);
            }
            catch
            {
                return default_value;
            }
        }

        /// <summary>
        /// Retrieve entry value as integer
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>integer</returns>
        public int asInt(string key)
        {
            // Parsed with the current culture, unlike asDouble.
            int res = int.Parse(_values[key]);
            return res;
        }

        /// <summary>
        /// Retrieve entry value as integer
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default integer value</param>
        /// <returns>integer</returns>
        public int asInt(string key, int default_value)
        {
            try
            {
                return asInt(key);
            }
            catch
            {
                return default_value;
            }
        }

        /// <summary>
        /// Retrieve entry value as double.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>double</returns>
        public double asDouble(string key)
        {
            // Invariant culture, so the decimal separator is '.' whatever the machine settings
            // are.
            double res = double.Parse(_values[key], CultureInfo.InvariantCulture);
            return res;
        }

        /// <summary>
        /// Retrieve entry value as double.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default double value</param>
        /// <returns>double</returns>
        public double asDouble(string key, double default_value)
        {
            try
            {
                return asDouble(key);
            }
            catch
            {
                return default_value;
            }
        }

        /// <summary>
        /// Retrieve entry value as list of doubles.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>list of doubles</returns>
        public List<double> asDoubleList(string key, List<double>  default_values)
        {
            // Elements are comma-separated, so decimals must use '.'. One bad element returns a
            // copy of the whole default list.
            try {
                List<double> res = new List<double>();
                string[] values = _values[key].Split(',');
                foreach (string value in values)
                {
                    double val = double.Parse(value, CultureInfo.InvariantCulture);
                    res.Add(val);
                }
                return res;
            }
            catch {
                return new List<double>(default_values);            
            }
        }

        /// <summary>
        /// Retrieve entry value as colour.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>colour</returns>
        public System.Drawing.Color asColor(string key) {

            System.Drawing.Color res;
            string value = _values[key].Trim();
            res = Color.FromName(value);

            return res;            
        }

        /// <summary>
        /// Retrieve entry value as colour.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default colour value</param>
        /// <returns>colour</returns>
        public System.Drawing.Color asColor(string key,
                                             System.Drawing.Color default_value)
        {
            try
            {
                return asColor(key);
            }
            catch
            {
                return default_value;
            }
        }

        /// <summary>
        /// Retrieve entry value as list of colours.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <returns>list of colours</returns>
        public List<System.Drawing.Color> asColorList(string key)
        {
            List<System.Drawing.Color> res = new List<Color>();
            string value = _values[key];

            string[] colors = value.Split('|');
            // Matches '(r, g, b)' with one to three digits each. Other parts are looked up as
            // colour names, and unknown names give ARGB 0. Components over 255 make FromArgb
            // throw. Example: 'Red|(0,128,255)' gives red and an opaque blue.
            Regex crgb = new Regex(@"\([ \t]*(\d{3}|\d{2}|\d{1})[ \t]*,[ \t]*(\d{3}|\d{2}|\d{1})[ \t]*,[ \t]*(\d{3}|\d{2}|\d{1})[ \t]*\)");
            foreach (string c in colors)
            {
                Match m = crgb.Match(c);
                if (m.Success)
                {
                    int r = Convert.ToInt32(m.Groups[1].Value.Trim());
                    int g = Convert.ToInt32(m.Groups[2].Value.Trim());
                    int b = Convert.ToInt32(m.Groups[3].Value.Trim());
                    res.Add(Color.FromArgb(255, r,g,b));
                }
                else
                {
                    res.Add(Color.FromName(c.Trim()));
                }
            }
            return res;
        }


        /// <summary>
        /// Retrieve entry value as list of colours.
        /// </summary>
        /// <param name="key">name of entry</param>
        /// <param name="default_value">default list of colours</param>
        /// <returns>list of colours</returns>
        public List<System.Drawing.Color> asColorList(string key,
                            List<System.Drawing.Color> default_value)
        {
            try
            {
                return asColorList(key);
            }
            catch
            {
                // Returns the caller's list itself, not a copy as asDoubleList does.
                return default_value;
            }
        }
    }

}
