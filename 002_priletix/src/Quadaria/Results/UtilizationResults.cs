/*
 * Holds utilization results in seven public lists of doubles and one list of strings, each created
 * empty with the object so callers can add to them at once.
 */
using System.Collections.Generic;

namespace Quadaria.Results
{
  public class UtilizationResults
  {
    public List<double> util = new List<double>();
    public List<double> util_N = new List<double>();
    public List<double> util_My = new List<double>();
    public List<double> util_Mz = new List<double>();
    public List<double> util_Vz = new List<double>();
    public List<double> util_Vy = new List<double>();   
    public List<double> util_Mt = new List<double>();
    public List<string> details = new List<string>();
    /// <summary>
    /// The constructor does nothing more, since every field initializer already creates its list.
    /// </summary>
    public UtilizationResults() { }
  }
}
