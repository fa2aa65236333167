using Quadaria.Geometry;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprograms for tracing principal stress stream lines.
  /// </summary>
  public static class PrincipalStressLines
  {
    /// <summary>
    /// Collects strings of discrete approximate principal stress stream lines.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'.
    /// </param>
    /// <param name="layer_pos">
    /// 'double', the layer position within a shell element. 
    /// 'a' is the bottom and 'b' the top of the shell element.
    /// If the position value lies in 'a' < layer_pos < 'b', 
    /// the result is evaluated by interpolating between layer positions.
    /// Otherwise the layer position which is closer to 'layer_pos' is taken,
    /// e.g. '0.499' doesn't step from 'a' to 'b', but rather 'a-e' to 'b-e', where
    /// 'e' is the layer epsilon of the finite element library.
    /// </param>
    /// <param name="lines">
    /// A 'List[Quadaria.Geometry.Line3]', the lines where the stream lines
    /// are started.
    /// </param>
    /// <param name="dLtol">
    /// 'double', the distance tolerance, which is used during stream line tracing.
    /// Should be smaller than any model feature. Shouldn't be to small to keep the
    /// tracing numerically convergent.
    /// </param>
    /// <param name="dAtol">
    /// 'double', if the angle between two consecutive line segments is
    /// smaller than 'dAtol', then the segments are consolidated to
    /// a single longer segment. It should not be too small to keep
    /// the tracing numerically convergent. Introducing too large
    /// consolidation tolerances results however in straight lines,
    /// which do not reflect the stress stream lines.
    /// </param>
    /// <param name="max_iter">
    /// 'int', the max. no. iterations allowed for consolidating.
    /// line segments.
    /// </param>
    /// <param name="superimp_factors">
    /// A 'List[Double]', re-weighting of state superimposition, see:
    /// 'IModel.superimposeStates()'.
    /// </param>
    /// <returns name="princ_lines_res">
    /// 'List[List[List[List[Line3]]]]'. The nested lists 'princ_lines_res'
    /// represents a structured raw dump of a collection of lists of lines.
    /// The first index iterates over the two in-plane principal
    /// stress stream line species (= 2).
    /// The second index iterates over the 'lines' where the stream lines start.
    /// The third index iterates over the different stream lines
    /// of the same principal stress species starting at that line.
    /// The innermost list is populated with the subsequent
    /// individual 'Line3' instances that make up a stream line.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      double layer_pos,
      List<Line3> lines,
      double dLtol,
      double dAtol,
      int max_iter,
      VectReal superimp_factors,
      out List<List<List<List<Line3>>>> princ_lines_res) {

      // Both strategies read layer_pos; the first becomes output index 0 and the second index 1.
      List<Surface3DVecEvalStrategy> res_strat = new List<Surface3DVecEvalStrategy>();
      res_strat.Add(new Surface3dFirstPrincipalStress(0, layer_pos));
      res_strat.Add(new Surface3dSecondPrincipalStress(0, layer_pos));

      // Reuses the moment tracer with the stress strategies, so the settings, checks and layout
      // are the same.
      PrincipalMomentLines.principal_lines(model, lines, dLtol, dAtol, max_iter,
                                           superimp_factors,
                                           res_strat, out princ_lines_res);
    }
  }
}
