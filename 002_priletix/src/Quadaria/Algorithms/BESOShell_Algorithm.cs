/*
 * Switches mesh faces between solid and void over repeated steps so that the solid volume moves
 * toward a target share of the total volume, changing by at most a set ratio per step. The
 * constructor sums face areas and area-times-height volumes, records the starting solid volume and
 * target, and hands the filter a characteristic length. Each step call takes smoothed values from
 * the filter as face sensitivities, sorts the faces, and refills the solid set up to that step's
 * volume limit. It then appends an objective value and the new volume to the histories, which
 * convergence_criteria compares across N steps.
 */
using Quadaria.Utilities.KMesh;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.Algorithms
{
  public class BESOShell_Algorithm
  {
    private Mesh mesh_;

    private BESOShellProcedure.FilterScheme filter_;

    /// <summary>
    /// Relative change of solid volume allowed per step, used both when shrinking and when growing.
    /// </summary>
    private double ER_;

    /// <summary>
    /// Upper limit on newly revived faces per step, measured as their count divided by the total
    /// face count.
    /// </summary>
    private double AR_max_;

    private double V_target_;

    /// <summary>
    /// Solid volume, reset and rebuilt during every step.
    /// </summary>
    private double V_current_;

    private int N_history_;

    private List<double> C_history_ = new List<double>();

    private List<double> V_history_ = new List<double>();

    /// <summary>
    /// Faces left solid by the last step; null until step has run once.
    /// </summary>
    private List<Face> active_faces;

    protected List<Face> elems
    {
      get
      {
        return this.mesh_.Faces;
      }
    }

    public List<Face> activeElems
    {
      get
      {
        return this.active_faces;
      }
    }

    public List<double> CHistory
    {
      get
      {
        return this.C_history_;
      }
    }

    public List<double> VHistory
    {
      get
      {
        return this.V_history_;
      }
    }

    public BESOShell_Algorithm(Mesh mesh,BESOShellProcedure.FilterScheme filter, double ER, double ARmax, double Vtarget_ratio, int N)
    {
      this.filter_ = filter;
      this.ER_ = ER;
      this.AR_max_ = ARmax;
      this.mesh_ = mesh;
      this.N_history_ = N;
      this.V_current_ = 0.0;
      double num1 = 0.0;
      double num2 = 0.0;
      foreach (Face elem in this.elems)
      {
        double num3 = elem.faceArea(this.mesh_, out Vec3d _);
        double num4 = num3 * elem.height;
        num1 += num3;
        num2 += num4;
        if (elem.solid)
          this.V_current_ += num4;
      }
      this.V_target_ = Vtarget_ratio * num2;
      // Twice the side of a square with the mean face area, e.g. total area 400 over 100 faces
      // gives sqrt(4) * 2 = 4.
      double length = Math.Sqrt(num1 / (double) this.elems.Count) * 2.0;
      filter.setCharacteristicElementLength(length);
    }

    public void step()
    {
      this.active_faces = new List<Face>();
      List<double> valuesList = this.filter_.smoothedFaceProps(this.mesh_);
      for (int index = 0; index < this.elems.Count; ++index)
        this.elems[index].updateSensititivy(valuesList[index]);
      double num1;
      // The volume limit moves one ER_ fraction toward the target and is clamped so it never
      // passes it, e.g. V = 100, ER = 0.02, target 90 gives 98; V = 91 gives 89.18, clamped to 90.
      if (this.V_current_ > this.V_target_)
      {
        num1 = this.V_current_ * (1.0 - this.ER_);
        if (num1 < this.V_target_)
          num1 = this.V_target_;
      }
      else
      {
        num1 = this.V_current_ * (1.0 + this.ER_);
        if (num1 > this.V_target_)
          num1 = this.V_target_;
      }
      double num2 = 0.0;
      List<Face> faceList = new List<Face>((IEnumerable<Face>) this.elems);
      // Faces are ordered by Face's own comparison, and the fill below takes them in this order,
      // so that order decides which faces stay solid.
      faceList.Sort();
      this.V_current_ = 0.0;
      foreach (Face face in faceList)
      {
        double num3 = face.faceVolume(this.mesh_, out Vec3d _);
        // A face that would push the volume over the limit is made void, yet a later, smaller face
        // may still fit.
        if (this.V_current_ + num3 > num1)
        {
          face.solid = false;
        }
        else
        {
          if (face.solid)
          {
            this.V_current_ += num3;
            this.active_faces.Add(face);
          }
          else if (num2 / (double) this.elems.Count < this.AR_max_)
          {
            this.V_current_ += num3;
            ++num2;
            face.solid = true;
            this.active_faces.Add(face);
          }
        }
      }
      // Objective summed over every face, solid or void, as volume times characteristic value.
      double num4 = 0.0;
      for (int index = 0; index < this.elems.Count; ++index)
        num4 += this.elems[index].faceVolume(this.mesh_, out Vec3d _) * this.elems[index].characteristicValue;
      this.C_history_.Add(num4);
      this.V_history_.Add(this.V_current_);
    }

    /// <summary>
    /// Relative change between the latest objective and the one N - 1 entries earlier, e.g. N = 5
    /// after five steps compares entries 4 and 0; returns double.MaxValue while fewer than N
    /// entries exist or when the latest value is zero, which avoids a division by zero.
    /// </summary>
    public double convergence_criteria()
    {
      if (this.C_history_.Count < this.N_history_)
        return double.MaxValue;
      if (this.C_history_[this.C_history_.Count - 1] == 0.0)
        return double.MaxValue;
      return Math.Abs((this.C_history_[this.C_history_.Count - 1] - this.C_history_[this.C_history_.Count - this.N_history_]) / this.C_history_[this.C_history_.Count - 1]);
    }
  }
}
