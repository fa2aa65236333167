using System;
using System.Globalization;
using GH_IO.Serialization;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// A slider for a number between MinValue and MaxValue. Value is kept inside the range; setting
  /// it (or narrowing the range so that it moves) to a different number raises ValueChanged.
  /// </summary>
  public class MenuSlider : MenuControl
  {
    public MenuSlider(int index, string id, double minValue, double maxValue, double value,
                      int numDecimals)
      : base(index, id)
    {
      if (double.IsNaN(minValue) || double.IsNaN(maxValue))
        throw new ArgumentException("The range of a slider must be numbers.");
      min_ = Math.Min(minValue, maxValue);
      max_ = Math.Max(minValue, maxValue);
      NumDecimals = numDecimals;
      value_ = Clamp(value);
    }

    public double MinValue
    {
      get { return min_; }
      set { SetRange(value, Math.Max(value, max_)); }
    }

    public double MaxValue
    {
      get { return max_; }
      set { SetRange(Math.Min(value, min_), value); }
    }

    /// <summary>The slider's number, always within [MinValue, MaxValue].</summary>
    public double Value
    {
      get { return value_; }
      set
      {
        if (double.IsNaN(value))
          throw new ArgumentException("The value of a slider must be a number.");
        double v = Clamp(value);
        if (v == value_)
          return;
        value_ = v;
        OnValueChanged();
      }
    }

    /// <summary>Number of decimals shown (used by the default number format).</summary>
    public int NumDecimals
    {
      get { return num_decimals_; }
      set { num_decimals_ = Math.Max(0, value); }
    }

    /// <summary>Composite format for showing the value, e.g. "{0:0.0}"; by default NumDecimals
    /// decimals.</summary>
    public string NumberFormat
    {
      get { return number_format_ ?? "{0:F" + num_decimals_.ToString(CultureInfo.InvariantCulture) + "}"; }
      set { number_format_ = value; }
    }

    /// <summary>The value as text in NumberFormat.</summary>
    public string FormattedValue
    {
      get { return string.Format(CultureInfo.InvariantCulture, NumberFormat, value_); }
    }

    /// <summary>Sets the range (the bounds may come in any order); the value is pulled into it.</summary>
    public void SetRange(double minValue, double maxValue)
    {
      if (double.IsNaN(minValue) || double.IsNaN(maxValue))
        throw new ArgumentException("The range of a slider must be numbers.");
      min_ = Math.Min(minValue, maxValue);
      max_ = Math.Max(minValue, maxValue);
      double v = Clamp(value_);
      if (v == value_)
        return;
      value_ = v;
      OnValueChanged();
    }

    /// <summary>Applies what the range dialog returned (a double-click on the knob opens it):
    /// with an OK status, range, decimals and value are taken over. True if applied.</summary>
    public bool Apply(SliderDialogResult result)
    {
      if (result == null || result.Status != Eto.Forms.DialogResult.Ok)
        return false;
      NumDecimals = result.NumDecimals;
      double old = value_;
      min_ = Math.Min(result.MinValue, result.MaxValue);
      max_ = Math.Max(result.MinValue, result.MaxValue);
      value_ = Clamp(result.CurrentValue);
      if (value_ != old)
        OnValueChanged();
      return true;
    }

    protected internal override void WriteState(GH_IWriter writer)
    {
      writer.SetDouble("Min", min_);
      writer.SetDouble("Max", max_);
      writer.SetDouble("Value", value_);
      writer.SetInt32("Decimals", num_decimals_);
    }

    protected internal override void ReadState(GH_IReader reader)
    {
      double min = min_, max = max_, value = value_;
      int decimals = num_decimals_;
      reader.TryGetDouble("Min", ref min);
      reader.TryGetDouble("Max", ref max);
      reader.TryGetDouble("Value", ref value);
      reader.TryGetInt32("Decimals", ref decimals);
      min_ = Math.Min(min, max);
      max_ = Math.Max(min, max);
      NumDecimals = decimals;
      value_ = Clamp(value);
    }

    double Clamp(double v)
    {
      return Math.Max(min_, Math.Min(max_, v));
    }

    double min_;
    double max_;
    double value_;
    int num_decimals_;
    string number_format_;
  }
}
