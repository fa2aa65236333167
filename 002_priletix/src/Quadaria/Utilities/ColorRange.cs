/*
 * Maps numeric values to colors for plotting by placing the value range onto a sequence of
 * interior colors and blending between neighbours. The constructor splits the range into the parts
 * below and above zero, then splits the interior color positions to match: evenly when
 * zero-centered, otherwise in proportion to the two parts. colorAt uses these spans to turn a
 * value into a fractional color index and blends the two colors around it with mixedColor.
 * intervalLimits builds legend boundaries from the same spans, and intervalColors evaluates
 * colorAt at each boundary. The first and last base colors are reserved for values outside the
 * range.
 */
using System.Collections.Generic;
using Quadaria.Models;
using System.Drawing;
using System;

namespace Quadaria.Utilities
{
    /// <summary>
    /// Maps a range of values to colors.
    /// </summary>
    public class ColorRange
    {
        /// <summary>
        /// Relative size below which a value range counts as zero.
        /// </summary>
        const double eps = 1E-8;

        /// <summary>
        /// Length of the value range below and above zero; both are 0 or more.
        /// </summary>
        protected double neg_val_range_ = 0.0;
        protected double pos_val_range_ = 0.0;

        protected double min_val_;
        protected double max_val_;
        protected List<Color> interval_colors_;
        /// <summary>
        /// Fractional spans of interior color positions given to negative and positive values;
        /// value 0 maps to position neg_col_range_.
        /// </summary>
        protected double neg_col_range_;
        protected double pos_col_range_;

        /// <summary>
        /// Returned by colorAt for values above max_val_ or below min_val_.
        /// </summary>
        protected Color min_color_;
        protected Color max_color_;

        protected bool zero_centered_;

        /// <summary>
        /// base_colors needs at least three entries so that colorAt has an interior color to
        /// return; the first and last become the out-of-range colors.
        /// </summary>
        public ColorRange(double min_val,
                          double max_val,
                          bool zero_centered,
                          List<Color> base_colors)
        {
            min_color_ = base_colors[0];
            max_color_ = base_colors[base_colors.Count - 1];

            interval_colors_ = new List<Color>(base_colors);
            interval_colors_.RemoveAt(0);
            interval_colors_.RemoveAt(interval_colors_.Count - 1);

            zero_centered_ = zero_centered;

            min_val_ = min_val;
            max_val_ = max_val;

            // A range that crosses zero is split at zero, an all-non-negative range is wholly
            // positive, and an all-negative range is wholly negative.
            if (min_val_ * max_val_ < 0)
            {
                neg_val_range_ = -min_val;
                pos_val_range_ = max_val;
            }
            else if (min_val_ >= 0)
            {
                neg_val_range_ = 0.0;
                pos_val_range_ = (max_val_ - min_val_);
            }
            else
            {
                neg_val_range_ = (max_val_ - min_val_);
                pos_val_range_ = 0.0;
            }

            // A span tiny relative to the bound is dropped: with min -1E-10 and max 5,
            // neg_val_range_ becomes 0.
            if (min_val
                   != 0.0)
                neg_val_range_
                  = ((neg_val_range_ / Math.Abs(min_val))
                          > eps
                        ? neg_val_range_
                        : 0.0);
            if (max_val
                  != 0.0)
                pos_val_range_
                  = ((pos_val_range_ / Math.Abs(max_val))
                          > eps
                        ? pos_val_range_
                        : 0.0);

            // Example: with Yellow, Red, White, Blue, LimeGreen there are 3 interior colors and 2
            // index units; min -1 and max 3, not centered, give neg 2*1/4 = 0.5 and pos 1.5.
            if (zero_centered)
            {
                neg_col_range_ = (interval_colors_.Count - 1) * 0.5;
                pos_col_range_ = neg_col_range_;
            }
            else
            {
                if (min_val_ * max_val_ < 0)
                {
                    if (neg_val_range_ + pos_val_range_ > 0)
                    {
                        neg_col_range_ = (interval_colors_.Count - 1) * neg_val_range_ / (neg_val_range_ + pos_val_range_);
                        pos_col_range_ = (interval_colors_.Count - 1) - neg_col_range_;
                    }
                }
                else if (min_val_ >= 0)
                {
                    neg_col_range_ = 0.0;
                    pos_col_range_ = (interval_colors_.Count - 1);
                }
                else
                {
                    neg_col_range_ = (interval_colors_.Count - 1);
                    pos_col_range_ = 0.0;
                }
            }

        }

        /// <summary>
        /// Create a list of colors from the model's plot colors or from settings in quadaria.ini.
        /// </summary>
        public static List<Color> Colors(Quadaria.Models.Model model, string color_sheme)
        {
            // Falls back to five built-in colors, which the ini entry named color_sheme replaces
            // when asColorList can read it; asColorList returns the built-in list if the entry is
            // missing or unreadable.
            List<Color> part_colors = new List<Color>();
            if (model.dp.basic.plotColors.Count == 0)
            {
                part_colors.Add(Color.Yellow);
                part_colors.Add(Color.Red);
                part_colors.Add(Color.White);
                part_colors.Add(Color.Blue);
                part_colors.Add(Color.LimeGreen);
                part_colors = INIReader.Instance().asColorList(color_sheme, part_colors);
            }
            else
            {
                part_colors = model.dp.basic.plotColors;
            }
            return part_colors;
        }




        /// <summary>
        /// Returns n_intervals+1 boundaries from min to max, or only min when both spans are zero.
        /// </summary>
        public List<double> intervalLimits(int n_intervals)
        {
            List<double> res = new List<double>(n_intervals + 1);

            res.Add(min_val_);
            if (neg_val_range_ + pos_val_range_ != 0)
            {
                if (zero_centered_ && neg_val_range_ != 0 && pos_val_range_
                      != 0)
                {
                    // Example: n_intervals 4, min -2, max 6, zero-centered: nh 2, steps 1 and then
                    // 3, giving -2, -1, 0, 3, 6.
                    int nh = n_intervals / 2;
                    nh = nh == 0
                           ? 1
                           : nh;
                    double interval = neg_val_range_ / nh;
                    for (int i = 0; i < (nh - 1); i++)
                    {
                        res.Add(res[res.Count - 1] + interval);
                    }
                    res.Add(0.0);
                    interval = pos_val_range_ / nh;
                    for (int i = 0; i < (nh - 1); i++)
                    {
                        res.Add(res[res.Count - 1] + interval);
                    }
                    res.Add(max_val_);
                }
                else
                {
                    // Example: n_intervals 4, min -2, max 6 gives equal steps of 2: -2, 0, 2, 4,
                    // 6.
                    double interval = (max_val_ - min_val_) / n_intervals;
                    for (int i = 0; i < (n_intervals - 1); i++)
                    {
                        res.Add(res[i] + interval);
                    }
                    res.Add(max_val_);
                }
            }


            return res;
        }



        /// <summary>
        /// Result is the min color, one color per limit, then the max color, so n_intervals+3
        /// entries in the common case.
        /// </summary>
        public List<Color> intervalColors(int n_intervals)
        {
            List<Color> res = new List<Color>();
            res.Add(min_color_);
            List<double> limits = this.intervalLimits(n_intervals);
            foreach (double limit in limits)
            {
                res.Add(this.colorAt(limit));
            }
            res.Add(max_color_);
            return res;
        }

        /// <summary>
        /// Blends each ARGB byte linearly: p 0 gives c1, p 1 gives c2, and a channel from 0 to 255
        /// at p 0.5 gives 127, because the cast truncates.
        /// </summary>
        public static Color mixedColor(Color c1, Color c2, double p)
        {
            byte[] c1b = BitConverter.GetBytes(c1.ToArgb());
            byte[] c2b = BitConverter.GetBytes(c2.ToArgb());
            byte[] cxb = { 0, 0, 0, 0 };

            for (int i = 0; i < 4; i++)
            {
                cxb[i] = (byte)(c1b[i] * (1 - p) + c2b[i] * p);
            }


            // ToArgb bytes come out least significant first, so index 3 is alpha and index 0 is
            // blue on little-endian machines.
            Color cx = Color.FromArgb(cxb[3], cxb[2], cxb[1], cxb[0]);

            return cx;
        }

        /// <summary>
        /// Values at exactly min or max still take the interior path, so only values strictly
        /// outside get the reserved colors.
        /// </summary>
        public Color colorAt(double val)
        {

            if (val > max_val_)
            {
                return max_color_;
            }

            if (val < min_val_)
            {
                return min_color_;
            }

            double d_ind;
            if (val >= 0)
            {
                if (pos_val_range_ == 0)
                {
                    d_ind = neg_col_range_;
                }
                else
                {
                    // With the 0.5/1.5 spans from the constructor example, val 1 gives v 1/3 and
                    // d_ind 0.5+0.5 = 1.0, which is White.
                    double v = val;
                    if (min_val_ > 0) v = val - min_val_;
                    v = v / pos_val_range_;
                    d_ind = neg_col_range_ + pos_col_range_ * v;
                }
            }
            else
            {
                if (neg_val_range_ == 0)
                {
                    d_ind = neg_col_range_;
                }
                else
                {
                    // An all-negative range measures from max_val_, so max maps to position
                    // neg_col_range_ and min maps to 0.
                    double v = -val;
                    if (max_val_ < 0) v = max_val_ - val;
                    v = v / neg_val_range_;
                    d_ind = neg_col_range_ * (1 - v);
                }
            }

            // Truncation picks the lower of the two neighbouring colors, and the remainder is the
            // blend weight toward the upper one.
            int ind = (int)d_ind;

            double fract = d_ind - ind;


            // The top index has no upper neighbour, so its color is returned without blending;
            // with 3 interior colors, d_ind 2 returns Blue.
            if (ind == (interval_colors_.Count - 1))
            {
                return interval_colors_[interval_colors_.Count - 1];
            }
            else
            {
                Color col = ColorRange.mixedColor(interval_colors_[ind], interval_colors_[ind + 1], fract);
                return col;
            }
        }

    }



}
