/*
 * Models a box-shaped hollow cross-section whose upper and lower flanges may differ in width and
 * thickness. setDefaults and the constructors fill in the dimensions. calculateProperties then
 * derives a missing outer fillet radius and chooses closed-form tube formulas for a uniform wall
 * or general formulas otherwise. From these it stores the area, shear areas, inertias, section
 * moduli, torsion values and alpha factors. sketch and sketchGroupSizes emit up to four outlines
 * (two flanges, two webs) into a display mesh, and ToString describes unnamed profiles. FECroSecs
 * passes the stored values to a native priletix beam section, so it relies on calculateProperties
 * having run first.
 */
using System;
using System.Collections.Generic;

using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Materials;
using Quadaria.Utilities;
using Quadaria.Elements;

using priletix;
using Model = Quadaria.Models.Model;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace Quadaria.CrossSections
{
    /// <summary>
    /// Represents the Box shape BoxShape, Fig. B.1.2
    ///                              EN 10210-1  
    /// Steel Construction Tables, p.117, GC-H5
    /// </summary>
    [Serializable]
    [DataContract]
    public class CroSec_Box : CroSec_I
    {
        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CroSec_Box() { }

        #endregion


        #region setDefaults

        /// <summary>
        /// Fixed identifier that setDefaults assigns to the default box profile.
        /// </summary>
        protected override Guid defaultGuid()
        {
            return new Guid("B2053722-584D-400A-8F41-BBAA08F9108E");
        }

        /// <summary>
        /// Setting the defaults values for box-profiles.
        /// These values are in [m] or [m²] or [m³] or [m⁴].
        /// </summary>
        [NonSerialized]
        public const double default_height = 0.1;
        [NonSerialized]
        public const double default_lf_width = 0.05;
        [NonSerialized]
        public const double default_uf_width = 0.05;
        [NonSerialized]
        public const double default_lf_thick = 0.004;
        [NonSerialized]
        public const double default_uf_thick = 0.004;
        [NonSerialized]
        public const double default_w_thick = 0.004;
        /// <summary>
        /// Besides being the default inner fillet, this value is the wall-thickness threshold
        /// calculateProperties uses when it has to guess an outer radius.
        /// </summary>
        [NonSerialized]
        public const double default_fillet_r = 0.006;
        /// <summary>
        /// Calls the base defaults first, then overwrites every dimension with the box values, so a
        /// base default never survives for these fields.
        /// </summary>
        protected override void setDefaults()
        {
            base.setDefaults();

            // The defaults are written in metres and converted into the model's base length unit
            // before they are stored.
            UnitsConversionFactory f = UnitsConversionFactories.CrossConvToBase();
            UnitConversion mmConv = f.m();
            this._height_ = mmConv.toBase(default_height);
            this.lf_width_ = mmConv.toBase(default_lf_width);
            this.uf_width_ = mmConv.toBase(default_uf_width);
            this.lf_thick_ = mmConv.toBase(default_lf_thick);
            this.uf_thick_ = mmConv.toBase(default_uf_thick);
            this.w_thick_ = mmConv.toBase(default_w_thick);
            this.fillet_r_ = mmConv.toBase(default_fillet_r);
            // A negative outer radius means "not given", so calculateProperties derives it from
            // the inner radius and the wall thickness.
            this.fillet_r1_ = mmConv.toBase(-0.004);

            // The family is set to the same text as the name, so the default profile forms its own
            // family.
            name_ = "Default_Box";
            family_ = name_;
            guid_ = defaultGuid();
        }

        #endregion

        public CroSec_Box(String family, String name, String country,
                          Color? color, FemMaterial material)
          : base(family, name, country, color, material)
        {
            // A negative outer radius is the "derive later" signal that calculateProperties checks
            // for.
            fillet_r1_ = -0.001;
        }

        #region shape

        /// <summary>
        /// The same "[]" symbol prefixes the dimension text that ToString builds for unnamed
        /// profiles.
        /// </summary>
        public override String shape()
        {
            return "[]";
        }
        #endregion

        #region constructors

        /// <summary>
        /// New cros-section of box shape profile.
        /// </summary>
        /// <param name="_family">The cross-section family, e.g. C</param>
        /// <param name="_type">The cross-section name - depends on family</param>
        /// <param name="_country">The country - if the profile is defined only for one region</param>
        /// <param name="_material">The elastic material</param>
        /// <param name="_height">height in [cm]</param>
        /// <param name="_uf_width">upper flange width in [cm]</param>
        /// <param name="_lf_width">lower flange width in [cm]</param>
        /// <param name="_uf_thick">upper flange thickness in [cm]</param>
        /// <param name="_lf_thick">lower flange thickness in [cm]</param>
        /// <param name="_w_thick">web thickness in [cm]</param>
        /// <param name="_r_fillet">inner fillet radius in [mm]</param>
        /// <param name="_r1_fillet">outer fillet radius in [mm]</param>
        public CroSec_Box(String _family, String _type, String _country,
                Color? _color, FemMaterial _material,
                double _height, double _uf_width, double _lf_width,
                double _uf_thick, double _lf_thick, double _w_thick,
                double _r_fillet, double _r1_fillet = -1)
        : base(_family, _type, _country, _color, _material,
                _height, _uf_width, _lf_width, _uf_thick, _lf_thick,
                _w_thick, _r_fillet, _r1_fillet, 0.0)
        { }

        #endregion


        #region sketching support

        /// <summary>
        /// Stores a sketch of our box-profile in the provided mesh.
        /// </summary>
        /// <param name="mesh">a mesh</param>
        /// <param name="values">profile values like normal strain etc.</param>
        /// <param name="origin">the origin transposition vector</param>
        /// <param name="axis">rotation axis</param>
        /// <param name="strain">strain (e0, kappa_u, kappa_l) pair</param>
        /// <param name="n_faces">number of facets</param>
        public override void sketch(Mesh3 mesh, List<double> values, Point3 origin, Vector3[] axis, CroSecStrain strain, Int32 n_faces)
        {
            // Every step width below divides by n_faces, so zero facets produce no points at all.
            if (n_faces == 0)
                return;

            // The z coordinates put the top edge at +_zs and the bottom at _zs - _height, with x
            // centred on the profile axis.
            double xo, zo, dh, dx;

            // lower flange - front
            if (lf_thick > 0)
            {
                // The lower flange outline starts at the bottom-left corner and walks right along
                // the bottom edge in n_faces steps.
                xo = -lf_width / 2;
                zo = -_height + _zs;
                dx = lf_width / n_faces;

                // After this loop xo is one step past the right edge; the next loop subtracts
                // before adding, so it starts exactly at the right edge.
                for (int i = 0; i <= n_faces; ++i)
                {
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                    xo = xo + dx;
                }

                // The path moves up by the flange thickness and walks back leftward along the
                // inner face.
                zo = zo + lf_thick;

                for (int i = 0; i <= n_faces; ++i)
                {
                    xo = xo - dx;
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                }

                // Stepping back down to the starting corner closes the outline.
                zo = zo - lf_thick;
                addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
            }

            // upper flange  - back
            if (uf_thick > 0)
            {
                // The upper flange is traced the same way, but it starts at the top-right corner
                // and walks leftward with a negative step.
                xo = uf_width / 2;
                zo = _zs;
                dx = -uf_width / n_faces;

                for (int i = 0; i <= n_faces; ++i)
                {
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                    xo = xo + dx;
                }

                zo = zo - uf_thick;

                for (int i = 0; i <= n_faces; ++i)
                {
                    xo = xo - dx;
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                }

                zo = zo + uf_thick;
                addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
            }

            // web right
            if (w_thick > 0)
            {
                // The right web starts where the lower flange's inner face meets the outer edge.
                zo = -_height + _zs + lf_thick;
                xo = lf_width / 2;
                // Each step rises by one share of the clear height and shifts sideways by half the
                // width difference per step, so a sloped web links unequal flanges. For example, a
                // height of 0.1 with two 0.004 flanges and 4 facets gives a dh of 0.023.
                dh = (_height - lf_thick - uf_thick) / n_faces;
                dx = (uf_width - lf_width) / n_faces / 2;

                for (int i = 0; i <= n_faces; ++i)
                {
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                    zo = zo + dh;
                    xo = xo + dx;
                }
                // The path shifts inward by the web thickness, walks back down along the inner
                // face, and then returns outward to close the loop.
                xo = xo - w_thick;
                for (int i = 0; i <= n_faces; ++i)
                {
                    zo = zo - dh;
                    xo = xo - dx;
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                }
                xo = xo + w_thick;
                addMeshPoint(xo, zo, mesh, values, origin, axis, strain);

                // web left
                zo = _zs - uf_thick;
                // The left web is mirrored: it starts at the top-left inner corner and walks
                // downward.
                xo = -uf_width / 2;

                for (int i = 0; i <= n_faces; ++i)
                {
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                    zo = zo - dh;
                    xo = xo + dx;
                }
                xo = xo + w_thick;
                for (int i = 0; i <= n_faces; ++i)
                {
                    zo = zo + dh;
                    xo = xo - dx;
                    addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
                }
                xo = xo - w_thick;
                addMeshPoint(xo, zo, mesh, values, origin, axis, strain);
            }
        }

        /// <summary>
        /// Reports one entry per outline, in the same order and under the same thickness conditions
        /// that sketch uses. The web contributes two entries, one for each side.
        /// </summary>
        public override List<Int32> sketchGroupSizes(Int32 n_faces)
        {
            List<Int32> ns = new List<int>();

            // lower flange front
            if (lf_thick > 0) ns.Add(n_faces * 2 + 2);

            // upper flange back
            if (uf_thick > 0) ns.Add(n_faces * 2 + 2);

            // web right
            if (w_thick > 0) ns.Add(n_faces * 2 + 2);

            // web left
            if (w_thick > 0) ns.Add(n_faces * 2 + 2);

            return ns;
        }


        #endregion

        /// <summary>
        /// A, Iyy, Wply, Izz, Wplz, Wt: Box-profile
        ///                             Steel Construction Tables, pp. 123-124
        /// Wely / Welz: Working load factor
        ///              Steel Construction Tables, p. 120
        /// </summary>
        public override void calculateProperties()
        {
            // A positive inner fillet marks the profile as rolled, which later selects the 0.34
            // branch for alpha_y and alpha_z.
            if (fillet_r > 1e-20)
            {
                product = Production.rolled;
            }

            // The outer radius is derived only when it is still negative, so a value set
            // explicitly is kept.
            if (fillet_r1_ < 0.0)
            {
                if (fillet_r < 1e-20)
                {
                    fillet_r1_ = 0.0;
                }
                else if (product == Production.cold_formed)
                {
                    fillet_r1_ = w_thick;
                }
                else // hot rolled profile
                {
                    // For rolled profiles the outer radius is the inner radius minus the wall
                    // thickness. For example, 0.006 and 0.004 give 0.002.
                    fillet_r1_ = fillet_r - w_thick;

                    // When that difference is negative, the wall thickness decides instead. For
                    // example, an inner radius of 0.006 and a wall of 0.008 give -0.002, and
                    // because 0.008 lies between 0.006 and 0.01 the result is 1.5 times 0.008,
                    // which is 0.012.
                    if (fillet_r1_ < 0.0)
                    {
                        if (w_thick < default_fillet_r)
                        {
                            fillet_r1_ = w_thick;
                        }
                        else if (w_thick <= 0.01)
                        {
                            fillet_r1_ = 1.5 * w_thick;
                        }
                        else
                        {
                            fillet_r1_ = 2.0 * w_thick;
                        }
                    }
                }
            }

            // The closed-form tube formulas apply only when both flange widths match and the web
            // thickness matches both flange thicknesses; any difference sends the profile to the
            // general formulas.
            if (Math.Abs(lf_width - uf_width) < 4.94e-321 &&
                Math.Abs(w_thick - uf_thick) < 4.94e-321 &&
                Math.Abs(w_thick - lf_thick) < 4.94e-321)
            {
                calculateProperties_EN10210(lf_width, _height, w_thick, fillet_r, fillet_r1,
                        out _zs, out A_, out Iyy_, out Izz_, out Wply_, out Wplz_, out Ipp_, out Cw_);
            }
            else
            {
                calculateProperties_General(_height, lf_width, uf_width, w_thick, lf_thick, uf_thick, fillet_r1, fillet_r,
                        out _zs, out A_, out Iyy_, out Izz_, out Wply_, out Wplz_, out Ipp_, out Cw_);
            }

            // b is the mean flange width, and s is the sloped web length over the clear height
            // between the flanges.
            double b = (lf_width + uf_width) * 0.5;
            double h1 = _height - lf_thick - uf_thick;
            double s = Math.Sqrt(Math.Pow((lf_width - uf_width) / 2.0, 2) + h1 * h1);
            double r1_avg = fillet_r1;

            // With a fillet, A is split in proportion to height and mean width. For example, A
            // 0.0015, height 0.1 and b 0.05 give an Az of 0.001 and an Ay of 0.0005.
            if (fillet_r > 1e-20)
            {
                Az = A * _height / (_height + b);
                Ay = A * b / (_height + b);
            }
            else
            {
                // Without a fillet, Az comes from the two webs and Ay from the two flanges, each
                // reduced by the wall thickness and the outer radius.
                Az = 2.0 * w_thick * (s + 0.5 * (lf_thick + uf_thick) - r1_avg);
                Ay = lf_thick * (lf_width - w_thick - r1_avg) + uf_thick * (uf_width - w_thick - r1_avg);
            }

            // _zs is the distance from the top edge to the centroid, so the two Wely values use
            // the distances to the top and bottom edges. For example, Iyy 2e-6 with height 0.1 and
            // _zs 0.05 gives ±4e-5.
            Wely_z_neg = -Iyy / (_height - _zs);
            Wely_z_pos = Iyy / _zs;

            // The section is symmetric about z, so a single modulus is taken over the wider flange
            // and the other side gets the opposite sign.
            Welz_y_neg = 2.0 * Izz / Math.Max(lf_width, uf_width);
            Welz_y_pos = -Welz_y_neg;

            // Wt is recomputed here from the mean radius and mean wall thickness, whichever
            // formula branch filled Ipp.
            double t_avg = (fillet_r1 + fillet_r) * 0.5;
            double H = _height - (uf_thick + lf_thick) * 0.5;
            double B = (lf_width + uf_width) * 0.5 - w_thick;
            double U = 2 * (H + B - (4 - Math.PI) * t_avg);
            double A_avg = H * B - (4 - Math.PI) * t_avg * t_avg;
            double taver = (w_thick * _height * 2 + uf_thick * uf_width + lf_thick * lf_width) / (_height * 2 + uf_width + lf_width);
            Wt = Ipp / (2 * A_avg / U + taver * 0.5);

            // Hot-finished boxes get 0.21 and cold-formed ones 0.49; rolled and any other product
            // get 0.34.
            if (product == Production.hot_finished)
            {
                alpha_y = 0.21;
                alpha_z = 0.21;
            }
            else if (product == Production.cold_formed)
            {
                alpha_y = 0.49;
                alpha_z = 0.49;
            }
            else
            {
                alpha_y = 0.34;
                alpha_z = 0.34;
            }

            calculate_iy_iz();
        }

        /// <summary>
        /// B is the width, H the height, T the uniform wall, ro the inner fillet radius and ri the
        /// outer one, as the call passes them.
        /// </summary>
        protected void calculateProperties_EN10210(double B, double H, double T, double ro, double ri,
            out double zs, out double A, out double Iyy, out double Izz, out double Wply,
            out double Wplz, out double Ipp, out double Cw)
        {
            // A uniform tube is symmetric, so the centroid lies at half the height.
            zs = H * 0.5;
            // Wall area is the perimeter strip minus the corner corrections. For example, B 0.05,
            // H 0.1, T 0.004 and zero radii give 2·0.004·0.142 = 0.001136.
            A = 2 * T * (B + H - 2 * T) - (4 - Math.PI) * (ro * ro - ri * ri);

            double R2 = (1 - Math.PI / 4) * ro * ro;
            double r2 = (1 - Math.PI / 4) * ri * ri;
            double yc2 = H / 2 - (10 - 3 * Math.PI) / (12 - 3 * Math.PI) * ro;
            double zc2 = B / 2 - (10 - 3 * Math.PI) / (12 - 3 * Math.PI) * ro;
            double yc2i = (H - 2 * T) / 2 - (10 - 3 * Math.PI) / (12 - 3 * Math.PI) * ri;
            double zc2i = (B - 2 * T) / 2 - (10 - 3 * Math.PI) / (12 - 3 * Math.PI) * ri;
            double nk4 = 0.0075451156415966 * Math.Pow(ro, 4);
            double nk4i = 0.0075451156415966 * Math.Pow(ri, 4);

            // Each inertia is the outer rectangle minus the inner one. The corner areas at radius
            // ro are then removed and those at ri added back, using the same pair of constants for
            // both.
            Iyy = B * Math.Pow(H, 3) / 12 - (B - 2 * T) * Math.Pow(H - 2 * T, 3) / 12
            - 4 * (nk4 + R2 * yc2 * yc2) + 4 * (nk4i + r2 * yc2i * yc2i);
            Izz = H * Math.Pow(B, 3) / 12 - (H - 2 * T) * Math.Pow(B - 2 * T, 3) / 12
            - 4 * (nk4 + R2 * zc2 * zc2) + 4 * (nk4i + r2 * zc2i * zc2i);

            // The plastic moduli follow the same outer-minus-inner pattern, with the first moments
            // of the corner areas.
            Wply = B * H * H / 4 - (B - 2 * T) * Math.Pow(H - 2 * T, 2) / 4 - 4 * R2 * yc2 + 4 * r2 * yc2i;
            Wplz = H * B * B / 4 - (H - 2 * T) * Math.Pow(B - 2 * T, 2) / 4 - 4 * R2 * zc2 + 4 * r2 * zc2i;

            // torsion of the thin-walled closed section:
            double t_avg = (ro + ri) * 0.5;
            // Us is the centre-line perimeter and Ass the enclosed centre-line area, both reduced
            // at the rounded corners; hk is derived from them.
            double Us = 2.0 * (B - T + (H - T)) - 2 * t_avg * (4 - Math.PI);
            double Ass = (B - T) * (H - T) - t_avg * t_avg * (4 - Math.PI);
            double hk = 2 * Ass * T / Us;

            // Ipp adds a wall term to a closed-section term built from hk and Ass, and Cw is then
            // derived from Ipp.
            Ipp = Math.Pow(T, 3) * Us / 3 + 2 * hk * Ass;
            Cw = Ipp / (T + hk / T);
        }

        /// <summary>
        /// Handles unequal flange widths or thicknesses. Bl and Bu are the lower and upper widths,
        /// Tl and Tu the flange thicknesses and Tw the web thickness. The call passes the outer
        /// radius as ri and the inner radius as ro.
        /// </summary>
        protected void calculateProperties_General(double H, double Bl, double Bu, double Tw, double Tl, double Tu,
            double ri, double ro, out double zs, out double A, out double Iyy, out double Izz, out double Wply,
            out double Wplz, out double Ipp, out double Cw)
        {
            // A_w is the clear web height, and e is the sloped web length once the widths differ.
            double A_w = H - Tl - Tu;
            double e = Math.Sqrt(Math.Pow((Bl - Bu) / 2.0, 2) + A_w * A_w);
            double A_fil = Tw / (A_w + H) * 2.0 * e;
            // lb and la blend the web's own inertia about its long and thin directions. With equal
            // widths e equals A_w, so lb is 1 and la is 0, and each web adds e³·Tw/12 to Iyy and
            // Tw³·e/12 to Izz.
            double lb = Math.Pow(A_w / e, 2);
            double la = 1.0 - lb;
            double Iw_l = Math.Pow(e, 3) * Tw / 12.0;
            double Iw_t = Math.Pow(Tw, 3) * e / 12.0;

            double B = (Bl + Bu) * 0.5;
            // The area uses the mean width, with corner terms added and removed at both radii.
            A = B * H - ((B - 2 * Tw) * (H - Tl - Tu))
                          - (4 - Math.PI) * ro * ro + (4 - Math.PI) * fillet_r1 * fillet_r1;

            double Af = (1 - Math.PI / 4) * ro * ro;
            double Afi = (1 - Math.PI / 4) * ri * ri;
            // Aw holds the upper flange area Tu·Bu and Al the lower flange area Tl·Bl. Ai is the
            // area of both webs together.
            double Aw = Tu * Bu;
            double Al = Tl * Bl;
            double Ai = 2.0 * e * Tw;

            double zc2 = 0.22337 * ro;
            double nk4 = 0.00755 * Math.Pow(ro, 4);

            double zc3 = 0.22337 * ri;
            double nk4i = 0.00755 * Math.Pow(ri, 4);

            // Sx is the first moment about the bottom edge, so Sx/A is the centroid height above
            // it; zs holds that height for the terms below and is turned into the distance down
            // from the top at the end, e.g. H 0.1 and Sx/A 0.04 give zs 0.06.
            double Sx = Al * Tl * 0.5 + Aw * (H - Tu * 0.5) + Ai * (A_w * 0.5 + Tl) + 2 * Afi * (Tl + H - Tu) - 2 * Af * H;
            zs = Sx / A;

            // Each term is a piece's own inertia plus its area times the squared distance to the
            // centroid. At this point zs is still measured up from the bottom edge.
            double tIyy1 = Math.Pow(Tl, 3) * Bl / 12.0 + Math.Pow(zs - Tl * 0.5, 2) * Al;
            double tIyy2 = Math.Pow(Tu, 3) * Bu / 12.0 + Math.Pow(H - Tu * 0.5 - zs, 2) * Aw;
            double tIyy3 = 2 * (Iw_t * la + Iw_l * lb) + Ai * Math.Pow(A_w * 0.5 + Tl - zs, 2);
            double tIyy4 = 4 * (nk4i - nk4) + Afi * Math.Pow(zs - Tl - zc3, 2) * 2 + Afi * Math.Pow(H - Tu - zc3 - zs, 2) * 2
                         - Af * Math.Pow(zs - zc2, 2) * 2 - Af * Math.Pow(H - zc2 - zs, 2) * 2;

            Iyy = tIyy1 + tIyy2 + tIyy3 + tIyy4;

            double tIzz1 = Math.Pow(Bl, 3) * Tl / 12.0;
            double tIzz2 = Math.Pow(Bu, 3) * Tu / 12.0;
            double tIzz3 = 2 * (Iw_t * lb + Iw_l * la) + Ai * Math.Pow((Bl + Bu) * 0.25 - Tw * 0.5, 2);
            double tIzz4 = 4 * (nk4i - nk4) + Afi * Math.Pow(0.5 * Bu - Tw - zc3, 2) * 2
                         + Afi * Math.Pow(0.5 * Bl - Tw - zc3, 2) * 2 - Af * Math.Pow(0.5 * Bu - zc2, 2) * 2
                         - Af * Math.Pow(0.5 * Bl - zc2, 2) * 2;

            Izz = tIzz1 + tIzz2 + tIzz3 + tIzz4;

            // These are mean-line dimensions, so the torsion values below treat the box as one
            // closed wall of averaged thickness taver.
            double t_avg = (ri + ro) * 0.5;
            double H1 = H - (Tu + Tl) * 0.5;
            double B1 = (Bl + Bu) * 0.5 - Tw;
            double U = 2 * (H1 + B1 - (4 - Math.PI) * t_avg);
            double A_avg = H1 * B1 - (4 - Math.PI) * t_avg * t_avg;
            double taver = (Tw * H * 2 + Tu * Bu + Tl * Bl) / (H * 2 + Bu + Bl);

            // Ipp combines a closed-cell term from the enclosed area A_avg and perimeter U with an
            // open-wall term U·taver³/3.
            Ipp = 4 * A_avg * A_avg / U * taver + U * Math.Pow(taver, 3) / 3.0;
            Cw = Ipp / (2 * A_avg / U + taver);
            Wt = Ipp / (2 * A_avg / U + taver * 0.5);
            // The plastic moduli are taken about the centroid from the bottom-measured zs, which
            // is why the conversion follows after them.
            Wply = 2 * (zs * Al + Math.Pow(zs - Tl, 2) * A_fil - (zs - zc2) * 2 * Af + (zs - Tl - zc3) * 2 * Afi);
            Wplz = (Aw * Bu + Al * Bl) * 0.25 + Ai * (Bl + Bu) * 0.25 - (Bu * 0.5 - zc2) * Af * 2 - (Bl * 0.5 - zc2) * Af * 2
                                  + (Bu * 0.5 - zc3 - Tw) * Afi * 2 + (Bl * 0.5 - zc3 - Tw) * Afi * 2;
            zs = H - zs;
        }

        #region ToString

        public override String ToString()
        {
            String sec_str = "";
            // A dimension description is built only for profiles without a name; named ones pass
            // an empty prefix.
            if (name == "")
            {
                UnitsConversionFactory f = UnitsConversionFactories.Conv();
                UnitConversion mmConv = f.cm();

                sec_str = " []-Profile:";
                sec_str += " height:" + String.Format("{0:0.##}", mmConv.toUnit(_height)) + mmConv.unitB;
                // Equal widths, and likewise equal thicknesses, are reported as a single entry.
                // All lengths are shown in centimetres with at most two decimals.
                if (lf_width == uf_width)
                {
                    sec_str += " Flange-width:" + String.Format("{0:0.##}", mmConv.toUnit(lf_width)) + mmConv.unitB;
                }
                else
                {
                    sec_str += " Upper-width:" + String.Format("{0:0.##}", mmConv.toUnit(uf_width)) + mmConv.unitB;
                    sec_str += " Lower-width:" + String.Format("{0:0.##}", mmConv.toUnit(lf_width)) + mmConv.unitB;
                }
                if (lf_thick == uf_thick)
                {
                    sec_str += " Flange-thick:" + String.Format("{0:0.##}", mmConv.toUnit(lf_thick)) + mmConv.unitB;
                }
                else
                {
                    sec_str += " Upper-thick:" + String.Format("{0:0.##}", mmConv.toUnit(uf_thick)) + mmConv.unitB;
                    sec_str += " Lower-thick:" + String.Format("{0:0.##}", mmConv.toUnit(lf_thick)) + mmConv.unitB;
                }
                sec_str += " SWall-thick:" + String.Format("{0:0.##}", mmConv.toUnit(w_thick)) + mmConv.unitB;
                sec_str += " zs:" + String.Format("{0:0.##}", mmConv.toUnit(_zs)) + mmConv.unitB;

            }

            // The description is handed to the base formatter, which receives it as its argument.
            return ToString(sec_str);
        }

        #endregion

        /// <summary>
        /// Builds one native section from the properties calculateProperties stored, and takes its
        /// material from the model's material index.
        /// </summary>
        public override List<ElementCroSec> FECroSecs(Model model, int family_id)
        {
            priletix.Model small_priletix = model.febmodel;
            List<ElementCroSec> priletixFECroSecs = new List<ElementCroSec>();

            double shearCorrectionY = 1.0;
            double shearCorrectionZ = 1.0;

            // The smaller of the two Welz values is passed on separately.
            double WelMin = Math.Min(Welz_y_neg, Welz_y_pos);

            // Shear correction factors stay at 1.0, and the radius argument is the inner fillet
            // minus half the wall thickness.
            Beam3DCroSec_RHS fecs = new Beam3DCroSec_RHS(small_priletix.material(model.material_ind(material)),
                           _height, w_thick, uf_width, uf_thick, lf_width, lf_thick, _zs, fillet_r - 0.5 * w_thick,
                           A, Iyy, Izz, Ipp, shearCorrectionY, shearCorrectionZ, family_id,
                           Wely_z_neg, Wely_z_pos,
                           iy, WelMin, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay, Az, Cw, alpha_lt);

            // do not destroy any native data
            fecs.swigCMemOwn = false;

            // The eccentricity is set only when the profile has one; otherwise the native section
            // keeps its own default.
            if (hasEccent)
            {
                fecs.eccentricity(new Vec3d(eccent_.X, eccent_.Y, eccent_.Z));
            }

            priletixFECroSecs.Add((ElementCroSec)fecs);
            // The returned list always holds exactly one section.
            return priletixFECroSecs;
        }
    }
}
