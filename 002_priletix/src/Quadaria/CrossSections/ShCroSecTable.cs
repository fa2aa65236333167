using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using Quadaria.Geometry;
using cu = Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Models;
using System.Globalization;
using Quadaria.Utilities;
using Quadaria.Materials;

namespace Quadaria.CrossSections
{
    /// <summary>
    /// This class reads a CrossSecTable as csv file and turns it
    /// into a data structure in Quadaria.
    /// The units are translated into Quadarias base unit system.
    /// </summary>
    public class CroSecTableRow {
        public bool verified;

        public string country = "";
        public string name = "";
        public string family = "";
        public string shape = "";

        private string[] props_caps = {"zs", "A", "Ay", "Az", "Iyy", "Wely_upper", "Wely_lower", "Wply", "iy", "Izz", "Welz", "Wplz", "iz", "Ipp", "Wt", "Cw", "alpha_y", "alpha_z", "alpha_lt"};

        private System.Nullable<double>[] _dims;
        private System.Nullable<double>[] _props;
        
        public System.Nullable<int> product;
                
        // unit conversions

        private double[] dims_conv
        {
            get
            {
                cu.UnitsConversionFactory conv_u = UnitsConversionFactories.CrossConvToBase();

                // conversions should reflect the definition in ShCroSecTable
                cu.UnitConversion u_len       = conv_u.cm();
                cu.UnitConversion u_thick     = conv_u.mm();

                
                double[] conv_dims = new double[]{
                        u_thick.toBase(1.0),  // alpha
                        u_thick.toBase(1.0),  // beta
                        u_thick.toBase(1.0),  // gamma
                        u_thick.toBase(1.0),  // t_alpha
                        u_thick.toBase(1.0),  // t_gamma
                        u_thick.toBase(1.0),  // t_delta
                        u_thick.toBase(1.0),  // t_beta
                        u_len.toBase(1.0),  // height
                        u_len.toBase(1.0),  // b_upper
                        u_len.toBase(1.0),  // b_lower
                 };

                return conv_dims;
            }
        }

      

        private double[] props_conv {
            get {
                cu.UnitsConversionFactory conv_u = UnitsConversionFactories.CrossConvToBase();
                
                // conversions should reflect the definition in ShCroSecTable
                cu.UnitConversion u_len    = conv_u.cm();
                cu.UnitConversion u_arex2  = conv_u.cm2();
                cu.UnitConversion u_arex3  = conv_u.cm3();
                cu.UnitConversion u_arex4  = conv_u.cm4();
                cu.UnitConversion u_arex6  = conv_u.cm6();

                double[] conv_props = new double[]{
                        u_len.toBase(1.0),    // zs
                        u_arex2.toBase(1.0),  // A
                        u_arex2.toBase(1.0),  // Ay
                        u_arex2.toBase(1.0),  // Az
                        u_arex4.toBase(1.0),  // Iy
                        u_arex3.toBase(1.0),  // Wel_y_up
                        u_arex3.toBase(1.0),  // Wel_y_low
                        u_arex3.toBase(1.0),  // Wplz
                        u_len.toBase(1.0),    // iy
                        u_arex4.toBase(1.0),  // Iz
                        u_arex3.toBase(1.0),  // Wel_z
                        u_arex3.toBase(1.0),  // Wpl_z
                        u_len.toBase(1.0),    // iz
                        u_arex4.toBase(1.0),  // It
                        u_arex3.toBase(1.0),  // Wt
                        u_arex6.toBase(1.0),  // Cw
                        1.0,                   // alpha_y
                        1.0,                   // alpha_z
                        1.0                    // alpha_LT
                 };

                return conv_props;
            }
        }


        // assigning and typing

        public System.Nullable<double>[] dims {
            set{ _dims = value; }
            get{ return _dims; }
        }
        public System.Nullable<double>[] props {
            set{ _props = value; }
            get{ return _props; }
        }
        

        // tuning parameters

        public static double max_verifiy_delta = 0.1;

        /// <summary>
        /// Strings to be used as heading in a csv-file containing CroSecTableRows.
        /// </summary>
        /// <returns></returns>
        public string captionHeadings() {
            string s = "\"#\";\"country\";\"family\";\"name\";\"shape\";" +
                // alpha beta gamma tg td1 td2 tb h bu bl
                "\"h\";\"t_web\";\"b_upper\";\"t_upper\";\"b_lower\";\"t_lower\";\"r\";"+
                // ex ey ez zs
                "\"ex\";\"ey\";\"ez\";\"zs\";"+
                // A Ay Az Iy Wely_u Wely_l Wply i_y Iz Wel_z Wpl_z i_z It Wt Cw alpha_y alpha_z alpha_lt
                "\"A\";\"A_y\";\"A_z\";\"Iy\";\"Wy_u\";\"Wy_l\";\"Wply\";\"i_y\";"+
                "\"Iz\";\"Wz\";\"Wplz\";\"i_z\";"+
                "\"It\";\"Wt\";\"Cw\";"+
                "\"alpha_y\";\"alpha_z\";\"alpha_lt\";\"Product\"";
            return s;
        }

        /// <summary>
        /// String to be used as unit description in a csv-file containing CroSecTableRows.
        /// </summary>
        /// <returns></returns>
        public string captionUnits() {
            string s = "\"#\";\"-\";\"-\";\"-\";\"-\";" +
                "\"mm\";\"mm\";\"mm\";\"mm\";\"mm\";\"mm\";\"mm\";"+
                "\"cm\";\"cm\";\"cm\";\"cm\";"+
                "\"cm2\";\"cm2\";\"cm2\";\"cm4\";\"cm3\";\"cm3\";\"cm3\";\"cm\";"+
                "\"cm4\";\"cm3\";\"cm3\";\"cm\";"+
                "\"cm4\";\"cm3\";\"cm6\";"+
                "\"-\";\"-\";\"-\";\"-\"";
            return s;
        }

        /// <summary>
        /// List<string> is supposed to contain the fields of
        /// a csv-file of a list of cross sections with shear layers.
        /// </summary>
        /// <param name="row"></param>
        /// <returns>verifiable = true</returns>
        public bool readFromTable(List<string> row) {
            double[] d = dims_conv;
            double[] p = props_conv;
            // each line must have at least 5 entries,
            // the first 4 for country, family, name and shape
            // the rest for the dimensions and properties of the cross section
            if (row.Count < 6 + d.Length + p.Length) {
                for (int i = row.Count; i <= 6 + d.Length + p.Length; i++) {
                    row.Add("");
                }
            }

            verified = (row[0].Trim() == "");
            country = row[1];
            family  = row[2];
            name    = row[3].Replace(" ",string.Empty);
            shape   = row[4];
            int n = 5;
            
            if (family.Trim() == "") {
                throw new Exception("Cross section without family name encountered.");
            }
            if (name.Trim() == "") {
                throw new Exception("Cross section without name encountered.");
            }
            if (shape.Trim() == "") {
                throw new Exception("Cross section without shape identifier (e.g. 'I', 'O',...) encountered.");
            }

            // read dimensions
            _dims = new System.Nullable<double>[d.Length];
            for (int i = 0; i < d.Length; i++) {
                _dims[i] = CSVReader.ToDouble(row[i + n]);
                if (_dims[i].HasValue) {
                    _dims[i] *= d[i];
                }
            }
            n += d.Length;

            // read properties
            _props = new System.Nullable<double>[p.Length];
            for (int i = 0; i < p.Length; i++) {
                _props[i] = CSVReader.ToDouble(row[i + n]);
                if (_props[i].HasValue) {
                    _props[i] *= p[i];
                }
            }
            n += p.Length;

            product = (int?)CSVReader.ToLong(row[n]);

            return true;
        }

        public string ToString(int nround = -1)
        {
            // German culture changes the decimal delimiter to ','. 
            // Therefore a new numberformatinfo is needed.
            NumberFormatInfo nmfo = new NumberFormatInfo();
            nmfo.NumberDecimalSeparator = ".";

            // copying the contents of this cross-section table row to a string.
            string s = ";";

            s += "\"" + country + "\";"; 
            s += "\"" + family  + "\";";
            s += "\"" + name    + "\";";
            s += "\"" + shape   + "\";";

            double[] d = dims_conv;
            double[] p = props_conv;

            // writing the dimensions
            for (int i = 0; i < _dims.Length; i++) {
                if (_dims[i].HasValue) {
                    if (nround < 0) {
                        s += ((double)_dims[i] / d[i]).ToString(nmfo);
                    } else {
                        s += ((double)Math.Round((double)_dims[i] / d[i], nround)).ToString(nmfo);
                    }
                }
                s += ";";
            }
            for (int i = _dims.Length; i < d.Length; i++) {
                s += ";";
            }


            // writing the properties
            for (int i = 0; i < _props.Length; i++) {
                if (_props[i].HasValue) {
                    if (nround < 0) {
                        s += ((double)_props[i] / p[i]).ToString(nmfo);
                    } else {
                        s += ((double)Math.Round((double)_props[i] / p[i], nround)).ToString(nmfo);
                    }
                }
                s += ";";
            }
            for (int i = _props.Length; i < p.Length; i++) {
                s += ";";
            }

            s += product.ToString();

            return s;

        }



        /// <summary>
        /// Verify cross-sectional properties given in an external
        /// csv file (meant for true valued properties) against
        /// the caluculated properties.
        /// </summary>
        /// <param name="_props"></param>
        public virtual string verifyProps(System.Nullable<double>[] _props) {
            String msg = "";
            for (int i = 0; i < Math.Min(_props.Length, props.Length); i++) {
                double sv = _props[i].GetValueOrDefault();
                if (props[i].HasValue && sv != 0) {
                    double dv = props[i].GetValueOrDefault();
                    double deltaRel = Math.Abs(sv - dv) / sv;
                    if (deltaRel > max_verifiy_delta) {
                        msg += "cross section '" + name
                            + "': property '" + props_caps[i]
                            + "' in table deviates by "
                            + String.Format("{0:0.0%}", deltaRel)
                            + " from calculated value.\n";
                    }
                }
            }
            return msg;
        }
    }

    public class CroSecTable : CSVReader {
        public List<CroSec> crosecs {
            get { return _crosecs; }
        }
        private List<CroSec> _crosecs  = new List<CroSec>();

        public CroSecTable() { }


        /// <summary>
        /// Reads a cross section table as csv file containing only t-shaped, l-shaped,
        /// i-shaped, z- and c- shaped Crosec.CroSec objects.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string read(string path) {
            string ext = Path.GetExtension(path).ToLower();
            if(Path.GetExtension(path).ToLower()==".dat") {
                // de-serializing
                var formatter = new System.Runtime.Serialization.Formatters
                    .Binary.BinaryFormatter();
                formatter.Binder = new ActiveTypeBinder();
                using(FileStream fs = File.OpenRead(path)) {
                    _crosecs = (List<CroSec>)
                        formatter.Deserialize(fs);
                }
                return "";
            } else if (Path.GetExtension(path).ToLower() == ".bin") {
                using(FileStream fs = File.OpenRead(path)) {
                    BinaryReader br = new BinaryReader(fs);
                    _crosecs = CroSecReaderWriter.read(br);
                }
                return "";
            }
            return read(path, -1);
        }
        
        public string read(string path, int fieldID) {
            string msg = "";
            int i = itemsTable.Count;
            read(path, fieldID, true, true);
            CroSecTableRow te = new CroSecTableRow();
            for (; i < itemsTable.Count; i++) {
                if (te.readFromTable(itemsTable[i])) {
                    CroSec cs = buildCroSecFromTableRow(te, ref msg);
                    _crosecs.Add(cs);
                } else {
                    msg += "Could not read data from row " + lineNumber(i).ToString() + ".\n";
                }
            }
            return msg;
        }

        /* constructing Crosec-object from read csv file */
        public CroSec buildCroSecFromTableRow(CroSecTableRow tr, ref string msg) {
            CroSec cs;

            FemMaterial mat = null;
            System.Nullable<Color> col = new System.Nullable<Color>();

            switch (tr.shape) {

                case "S":
                    cs = new CroSec_Spring(); break;

                case "I":
                    cs = new CroSec_I(tr.family, tr.name, tr.country, col, mat); break;
                case "T":
                    cs = new CroSec_T(tr.family, tr.name, tr.country, col, mat); break;
                case "[]":
                    cs = new CroSec_Box(tr.family, tr.name, tr.country, col, mat); break;
                case "V":
                    cs = new CroSec_Trapezoid(tr.family, tr.name, tr.country, col, mat); break;
                case "O":
                    cs = new CroSec_Circle(tr.family, tr.name, tr.country, col, mat); break;

                default: throw new Exception("Unknown cross section shape '" + tr.shape + "'.");
            }
            
            msg += cs.readFromTableRow(tr);

            cs.AddElemId("");
            return cs;

        }

    }

    /// <summary>
    /// This class reads a description of cross section name-
    /// aliases in a csv-file. The returned value is a dictionary
    /// quering for all known aliases of a cross section called
    /// "name".
    /// </summary>
    public class CroSecAliasNameTable : CSVReader {
        public Dictionary<string, List<string>> alias_names {
            get { return _alias_names; }
        }
        private Dictionary<string, List<string>> _alias_names
            = new Dictionary<string, List<string>>();

        public List<string> aliases(string name) {
            List<string> ans;
            if (_alias_names.TryGetValue(name, out ans)) {
                return ans;
            } else {
                return new List<string>();
            }
        }


        public CroSecAliasNameTable() { }

        public string read(string path) {
            return read(path, -1);
        }
        public string read(string path, int fieldID) {
            string msg = "";
            int i = itemsTable.Count;
            read(path, fieldID, true, true);
            for (; i < itemsTable.Count; i++) {
                List<string> row = itemsTable[i];
                string name = row[1].Replace(" ", string.Empty);
                List<string> aliases = new List<string>();
                for (int j = 2; j < row.Count; j++)
                {
                    if (row[j].Trim() == "") {
                        break;
                    }
                    aliases.Add(row[j]);
                }
                _alias_names[name] = aliases;
            }
            return msg;
        }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class CroSec_Trapezoid : CroSec_Box {
        // additional parameters to describe box shape
        new public const double default_height = 0.1;
        public const double default_lf_width = 0.05;
        public const double default_uf_width = 0.05;


        protected override Guid defaultGuid() {
            return new Guid("D51D3997-C584-48AA-94C5-84EFB8586FDF");
        }

        protected override void setDefaults() {
            base.setDefaults();
            UnitsConversionFactory convU = UnitsConversionFactories.CrossConvToBase();
            UnitConversion u = convU.m();
            _height_ = u.toBase(default_height);
            lf_width_ = u.toBase(default_lf_width);
            uf_width_ = u.toBase(default_uf_width);
            name_ = "Default_Trapezoid";
            family_ = "Default_Trapezoid";
            guid_ = defaultGuid();
        }

        // computing internal properties -- private constructor
        public CroSec_Trapezoid() : base() { }

        public CroSec_Trapezoid(
          string family, string name, string country,
          Color? color, FemMaterial material
        ) : base(family, name, country, color, material) { }

        // constructor with source data
        public CroSec_Trapezoid(
          string family, string name, string country,
          Color? color, FemMaterial material,
          double height,
          double lf_width, double uf_width)
          : base(family, name, country, color, material,
                height, lf_width, uf_width, -1, -1, -1, -1, -1) { }

        public override string shape() { return "V"; }

        public override void calculateProperties() {
            double width = lf_width + uf_width;
            double twidth = 0.5 * width;
            A = twidth * _height;

            // Moment of mass = A * _height * (2 * lf_width + uf_width) / width / 2 / 3
            _zs = _height * (2 * lf_width + uf_width) / width / 3;

            // Moment of inertia
            Iyy = _height * _height * _height * (lf_width * lf_width + 4 * lf_width * uf_width + uf_width * uf_width) / 36 / width;
            Izz = _height * width * (lf_width * lf_width + uf_width * uf_width) / 48;

            if (lf_width == uf_width) {
                // underestimates torsion const by max 5%
                double a = Math.Max(twidth, _height);
                double b = Math.Min(twidth, _height);
                Ipp = a * b * b * b / 3 * (1 - 0.63 * b / a * Math.Tanh(Math.PI * a / 2 / b));
                Wt = Ipp / b; // this is only an approximation
            } else {
                // Source: http://www.ingenieurkurse.de/festigkeitsberechnungen-kreisringquerschnitt.html
                double h = _height;
                double a = Math.Min(lf_width, uf_width);
                double b = Math.Max(lf_width, uf_width);
                if (b < h) {
                    double c = (b - a) / h;

                    double d = 0.10504 + (0.1 + (0.0848 + (0.06746 + 0.05153 * c) * c) * c) * c;
                    double e = 0.10504 + (-0.1 + (0.0848 + (-0.06746 + 0.05153 * c) * c) * c) * c;

                    Ipp = h / 12.0 * (a * a + b * b) * (a + b) - d * a * a * a * a - e * b * b * b * b;
                } else {
                    Ipp = Math.Pow((a + b) / 2.0, 3) / (1 + 0 * Math.Pow((b - a) / (b + a), 2)) * h / 3;
                }
                Wt = Ipp / b; // this is only an approximation
            }

            Wely_z_neg = -Iyy / (_height - _zs);
            Wely_z_pos = Iyy / _zs;

            Welz_y_neg = 2 * Izz / Math.Max(lf_width, uf_width);
            Welz_y_pos = -Welz_y_neg;

            // Beam gestalt of Brepbasics: lower width is lf_width and in local z direction
            // uppper width is uf_width and in global z direction
            // => widht(z) = lf_width * ( 1 - _zs / height ) + uf_width * _zs / height

            double widthOfzs = lf_width * (1 - _zs / _height) + uf_width * _zs / _height;

            // plastic shear y = zs * width(zs) * (width(zs) + lf_width)/2 * (width(zs) + 2*lf_width)/3/(width(zs) + lf_width) * 2
            // * 2: The connection between breps and rhino beams is turned around.

            double area_ofzs_andbelow = (lf_width + widthOfzs) * _zs * 0.5;
            double distance_to_center_areaysbelow = _zs / 3.0 * (widthOfzs + 2.0 * lf_width) / (widthOfzs + lf_width);
            Wply = area_ofzs_andbelow * distance_to_center_areaysbelow * 2;

            // plastic shear z
            // centroid y is at yyc = (2*ufw + lfw) / (3 * (ufw + lfw) ) * _height
            // Plastic Wz ^= width from yyc to ufw/2 + width yyc to +lfw/2
            // n = 0.5
            // Wpl = Area * [ufw / 2 - (ufw - lfw) * (3 ufw + 4 lfw) / 6 / (ufw + lfw)]

            double overall_Area = A / 2;
            double uf_halfwidth = uf_width / 2;
            double lf_halfwidth = lf_width / 2;
            double d1 = uf_halfwidth / 2 - (uf_halfwidth - lf_halfwidth) * (uf_halfwidth + 2 * lf_halfwidth) / (6 * (uf_halfwidth + lf_halfwidth));

            Wplz = overall_Area * d1 * 2;

            Ay = 5.0 / 6.0 * A;
            Az = Ay;
            alpha_y = 0.49;
            alpha_z = 0.49;

            // calculate slenderness
            calculate_iy_iz();
        }



        public override string ToString() {
            string s = "";
            if (name == "") {
                UnitsConversionFactory convU = UnitsConversionFactories.Conv();
                UnitConversion convU_len = convU.cm();
                UnitConversion convU_arex2 = convU.cm2();

                s = " Trapezoid: ";
                s += " height:" + String.Format("{0:0.##}", convU_len.toUnit(_height)) + convU_len.unitB;
                if (lf_width == uf_width) {
                    s += " Flange-width:" + String.Format("{0:0.##}", convU_len.toUnit(lf_width)) + convU_len.unitB;
                } else {
                    s += " Upper-width:" + String.Format("{0:0.##}", convU_len.toUnit(lf_width)) + convU_len.unitB;
                    s += " Lower-width:" + String.Format("{0:0.##}", convU_len.toUnit(uf_width)) + convU_len.unitB;
                }


                s += " zs:" + String.Format("{0:0.##}", convU_len.toUnit(_zs)) + convU_len.unitB;
                s += " A:" + String.Format("{0:0.#}", convU_arex2.toUnit(A)) + convU_arex2.unitB;
            }
            return ToString(s);
        }

        /* Sketch */

        public override void sketch(
                Mesh3 mesh, List<double> values,
                Point3 origin, Vector3[] axis,
                priletix.CroSecStrain strain,
                int n_faces) {

            if (n_faces == 0) return;

            // Lower Flange
            double dx;
            double dy;
            double dz;
            if (lf_width > 0) {
                dx = -lf_width / 2;
                dy = -_height + _zs;
                dz = lf_width / n_faces;

                for (int i = 0; i <= n_faces; i++) {
                    addMeshPoint(dx, dy, mesh, values, origin, axis, strain);
                    dx += dz;
                }
            }

            if (_height > 0) {

                // Upper Flange

                if (uf_width > 0) {
                    dx = uf_width / 2;
                    dy = _zs;
                    dz = -uf_width / n_faces;

                    for (int i = 0; i <= n_faces; i++) {
                        addMeshPoint(dx, dy, mesh, values, origin, axis, strain);
                        dx += dz;
                    }
                }

                // Web
                // Lower Flange - Upper Flange (right)

                dy = -_height + _zs;
                dx = lf_width / 2;
                dz = _height / n_faces;
                double delta_width = (uf_width - lf_width) / n_faces / 2;

                for (int i = 0; i <= n_faces; i++) {
                    addMeshPoint(dx, dy, mesh, values, origin, axis, strain);
                    dy += dz;
                    dx += delta_width;
                }

                // Upper Flange - Lower Flange (left)
                dy = _zs;
                dx = -uf_width / 2;
                delta_width = -delta_width;
                for (int i = 0; i <= n_faces; i++) {
                    addMeshPoint(dx, dy, mesh, values, origin, axis, strain);
                    dy -= dz;
                    dx -= delta_width;
                }
            }
        }


        public override List<int> sketchGroupSizes(int n_faces) {
            List<int> sizes = new List<int>();
            if (lf_width > 0)
                sizes.Add(n_faces);
            if (uf_width > 0)
                sizes.Add(n_faces);
            if (_height > 0) {
                sizes.Add(n_faces);
                sizes.Add(n_faces);
            }
            return sizes;
        }
    }
}
