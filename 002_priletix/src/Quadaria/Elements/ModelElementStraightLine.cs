namespace Quadaria.Elements {

  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using Utilities;
  using Geometry;
  using System.Drawing;
  using Nodes;

  // This basic class represents all variants of finite beam elements in Quadaria.
  [Serializable]
  [DataContract]
  public abstract class ModelElementStraightLine : ModelElement {
    public abstract double elementLength(Quadaria.Models.Model model);
    public abstract double elementLength(priletix.Element elem);
    protected abstract void addStressStrainMesh(
      List<IMesh> meshes, Quadaria.Models.Model model, double E, List<double> res_values);

    public abstract priletix.Element finite_element(
      priletix.Model priletix_model, List<priletix.Node> nodes,
      int numLC, int id_num);

    public static int maximum_nCroSec {
      set { _maximum_nCroSec = value; }
    }

    // do the start and end node of the element coincide?
    public bool has_zero_length(IReadOnlyList<Nodes.Node> vertices) {
      return (vertices[node_inds[0]].pos.Equals(vertices[node_inds[1]].pos));
    }

    // variables that result from the model definition
    [DataMember]
    private double _res_alpha = 0;

    protected ModelElementStraightLine(
      int ind, BuilderElementStraightLine builder_elem, IReadOnlyList<int> node_inds, List<Nodes.Node> nodes) : 
        base (ind,builder_elem,node_inds) {

      // Import orientation angle from builder element.
      res_alpha = builder_elem.Ori.Alpha;

      // Compute intrinsic orientation angle by the straight line specific local coordinate system.
      if (nodes != null) set_res_alpha(nodes); }

    /// <summary>
    /// Set element active or inactive in force-equilibrium system beloning to model.
    /// </summary>
    /// <param name="model">The model containing the element.</param>
    /// <param name="flg">Flag. True means element is active, False means element is inactive.</param>
    public override void set_is_active(Models.Model model, bool flg) {
      is_active = flg;
      priletix.Element fe = model.febmodel.element(fe_id);
      fe.setActive();
      fe.softKilled(!flg);
    }

    /// <summary>
    /// Compute an angle to orient the element coordinate system according to 
    /// additional information of the orientation of the local x-, y-, or z-axes.
    /// </summary>
    /// <param name="vertices">
    /// Gives coordinates of the vertices on which the element's local coordinate system is based.
    /// </param>
    private void set_res_alpha(List<Node> vertices) {
      // A y or z orientation vector counts as parallel to the beam axis when the absolute dot
      // product of the unit vectors exceeds this limit.
      double limit_parallel = INIReader.Instance().asDouble("limit_parallel", INIReader.default_limit_parallel);
      Vector3[] baseCoSys = new Vector3[0];

      // if there is an orientation for any axis, compute the basic coordinate system belonging to angle 0
      if ((x_ori_given || y_ori_given) || z_ori_given) {
        // Axes are built for alpha 0 so the angles computed below can be added to or subtracted
        // from the builder's alpha.
        baseCoSys = localCoSys(vertices, 0);
      }

      if (x_ori_given) {
        if (has_zero_length(vertices)) {
          // uses the given x axis vector to compute the basic coordinate system
          baseCoSys = BuilderElementStraightLineOrientation.localCoordinateSystem((Vector3)x_ori, 0);
        }
        else {
          // if the beam does have a length increasing from node 0 to node 1 then
          // the x-axis is oriented positively if (dir*x_ori > 0) for dir vector from node 0 to node 1
          // if the scalar product is negative, the nodes are interchanged and the rlX axis reverses orientation
          double? scalar = baseCoSys[0] * x_ori; // scalar product of unit vector in direction self
          // A negative product means the given x axis points from node 1 to node 0. The node order
          // is swapped, and x and z are flipped together so that x, y, z stays right-handed.
          if (scalar < 0) {
            node_inds_ = new List<int>() { node_inds[1], node_inds[0] };
            baseCoSys[0] = -baseCoSys[0];
            baseCoSys[2] = -baseCoSys[2];
          }
        }
      }

      bool changed_by_y = false;
      Vector3 y_ori_unit = new Vector3();
      if (y_ori_given) {
        // the scalar product of the base x axis vector and the y-axis orientation vector should be checked because
        // equal direction would lead to a singularity in the coordinate system
        double scalar = ((Vector3)y_ori).Length;
        if (scalar != 0.0) {
          y_ori_unit = (Vector3)y_ori / scalar;
          // Dot product of the base x axis with the unit y orientation. A value of 1 means the two
          // are parallel.
          double parallel = baseCoSys[0] * y_ori_unit;
          if (Math.Abs(parallel) < limit_parallel) {
            changed_by_y = true;
            double base_y_unit = baseCoSys[1] * y_ori_unit;
            double base_z_unit = baseCoSys[2] * y_ori_unit;
            // Angle of the target y direction measured in the base y-z plane. For example, if
            // y_ori lies along the base z axis, the angle is +pi/2, so alpha grows by a quarter
            // turn.
            double angle = Math.Atan2(base_z_unit, base_y_unit);
            res_alpha += angle;
          }
          else if (!z_ori_given) {
            // A parallel y vector is only accepted when a z orientation is present to fall back
            // on.
            throw new Exception("orientation vector for y-axis (" + y_ori + ") is parallel to x-axis of beam. " + 
                                "Beam can not be oriented. Add a z-axis orientation to solve that.");
          }
        }
      }

      // check for parallel vectors
      if (z_ori_given && !changed_by_y) {
        double scalar = ((Vector3)z_ori).Length;
        if (scalar != 0.0) {
          Vector3 z_ori_unit = (Vector3)z_ori / scalar;
          double parallel = baseCoSys[0] * z_ori_unit;
          // The test here is the reverse of the y test: reaching the limit is an error.
          if (Math.Abs(parallel) > limit_parallel) {
            throw new Exception("orientation vector for z-axis (" + z_ori + ") is parallel to x-axis of beam. " +
                                "Beam can not be oriented. Add a y-axis orientation to solve that.");
          }
          else {
            double base_z_unit = baseCoSys[2] * z_ori_unit;
            double base_y_unit = baseCoSys[1] * z_ori_unit;
            // The arguments are in y, z order, the mirror of the y case, so z_ori along base y
            // gives pi/2 and alpha is reduced by that much.
            double angle = Math.Atan2(base_y_unit, base_z_unit);
            res_alpha -= angle;
          }
        }
      }
    }

    /// <summary>
    /// Returns -1 when the buckling length is not a user value, so callers can tell it apart from a
    /// real length.
    /// </summary>
    public double buckling_length(BuilderElementStraightLine.BucklingDir dir) {
      BuilderElementStraightLine bel = builder_element as BuilderElementStraightLine;
      if (bel.BucklingLength_IsUserValue(dir))
        return bel.BucklingLength(dir);
      else
        return -1d;
    }

    public double res_alpha {
      get { return _res_alpha; }
      private set { _res_alpha = value; }
    }

    public Vector3 x_direction(priletix.Node node1, priletix.Node node2) {
      // A given x orientation takes precedence over the node positions, even when the nodes
      // differ. The returned vector is not normalised.
      if (this.x_ori_given == true)
        return this.x_ori.Value;
      else if ((node2.x() == node1.x()) && (node2.y() == node1.y()) && (node2.z() == node1.z()))
      {
        // Case Nodes on top of each other. Frequently used to define truss start points. 
        // No x-orientation is to be considered.
        return new Vector3(1, 0, 0);
      }
      else
      {
        // Unnormalised; its length equals the node distance.
        return new Vector3(node2.x() - node1.x(), node2.y() - node1.y(), node2.z() - node1.z());
      }
    }
    public Vector3 x_direction(Point3 node1, Point3 node2) {
      if (this.x_ori_given == true)
        return this.x_ori.Value;
      else if (node2.Equals(node1))
      {
        // Case Nodes on top of each other. Frequently used to define truss start points. 
        // No x-orientation is to be considered.
        return new Vector3(1, 0, 0);
      }
      else
      {
        return node2 - node1;
      }
    }

    /// <summary>
    /// Returns the zero vector only if x_direction yields a zero vector, for example a given x_ori
    /// of zero.
    /// </summary>
    public Vector3 x_unit_vector(Quadaria.Models.Model model) {
      // vector of beam from first node to second
      Vector3 rlX = x_direction(model.nodes[node_inds[0]].pos, model.nodes[node_inds[1]].pos);

      // length of the beam
      double rlXlength = (double)rlX.Length;

      // if there is not case that first = second node, normalize
      if (!rlXlength.Equals(0.0))
        rlX /= rlXlength;

      return rlX;
    }

    public override Geometry.Vector3 totalEccentricity(Quadaria.Models.Model model)
    {
      // check if there is an eccentricity assigned to the element
      if (!hasEccent)
        return new Vector3();

      // Local offsets are the element's own eccentricity plus the cross-section's; ecce_glo is
      // already global.
      Vector3 ecce_tot = ecce_loc;

      // add crosec eccentricity
      if (crosec.hasEccent)
        ecce_tot += crosec.ecce_loc;

      // local coordinate system
      Vector3[] lCoSys = localCoSys(model.nodes, res_alpha);

      // add coordinates in global coordinate system and given eccentricity in local coordinate system
      Vector3 ecce = new Vector3(ecce_glo);
      // Each local component is mapped through the matching local axis and summed onto the global
      // offset.
      for (int i = 0; i < 3; i++)
        ecce += ecce_tot[i] * lCoSys[i];

      return ecce;
    }

    public bool is_vertical(List<Node> nodes) {
      Vector3 unit = nodes[node_inds[1]].pos - nodes[node_inds[0]].pos;
      double l = unit.Length;
      // Vertical when the z share of the axis reaches 1/verticality_tol. Zero length divides by
      // zero and gives NaN, which compares false.
      if (Math.Abs(unit.Z/l) >= 1 / (Utils.verticality_tol)) return true;
      else return false;
    }

    protected Vector3[] localCoSys(IReadOnlyList<Nodes.Node> nodes,double alpha) {
      Point3 pt1 = nodes[node_inds[0]].pos;
      Point3 pt2 = nodes[node_inds[1]].pos;
      Vector3 baseVector = pt2 - pt1;

      // special treatment for trusses with zero length
      if (has_zero_length(nodes)) {
        // if the element has zero length the vector of the x-axis is computed
        // from the given orientation of this axis (if any)
        baseVector = x_ori != null ? (Vector3)x_ori : baseVector;
      }
      return BuilderElementStraightLineOrientation.localCoordinateSystem(baseVector,alpha);
    }

    // Compute the element's local coordinate system using its intrinsic angle alpha.
    public Vector3[] localCoSys(IReadOnlyList<Nodes.Node> nodes) {
      return localCoSys(nodes, res_alpha);
    }

    /// <summary>
    /// These overloads take the axis directly from pos[0] to pos[1] and ignore node_inds and x_ori.
    /// </summary>
    public Vector3[] localCoSys(IReadOnlyList<Quadaria.Geometry.Point3> pos,double alpha) {
      Vector3 baseVector = pos[1] - pos[0];
      return BuilderElementStraightLineOrientation.localCoordinateSystem(baseVector,alpha);
    }

    public Vector3[] localCoSys(IReadOnlyList<Quadaria.Geometry.Point3> pos) {
      return localCoSys(pos, res_alpha);
    }

    // Midpoint of beam using displacements.
    public override Point3 midpoint_disp(Quadaria.Models.Model model,int lc_num) {
      if (model.febmodel != null && model.febmodel.displacementsReady()) {
        priletix.Element fe = model.febmodel.element(fe_id);
        // The state is sampled at half the undeformed FE element length; displacements are scaled
        // for display before reading the position.
        double l_half = elementLength(fe) * 0.5;
        priletix.PointState pstat = scaledState(fe,l_half,lc_num,model);
        pstat.scaleDisp(model.dp.basic.dispScale);
        priletix.Vec3d x = pstat.pos();
        return new Point3(x.x(),x.y(),x.z());
      } else {
        return base.midpoint_disp(model,lc_num);
      }
    }

    // returns the number of cro sec computaions for a given element
    public int nCroSec(Quadaria.Models.Model model,priletix.Element elem)
    {
      int n;
      if (model.dp.basic.maxSectLength > 0.0)
      {
        double elen = elementLength(elem);
        // Example: length 10 with maxSectLength 3 gives (int)(4.33)+1 = 5 sections.
        n = (int) (elen / model.dp.basic.maxSectLength + 1.0) + 1;
      }
      else
        n = 2;

      // the number of sections beam division is limited by the number set in the
      // model (elementSectNumber) and the static maximum (_maximum_nCroSec)
      n = Math.Min(Math.Max(n,model.dp.beam.elementSectNumber),ModelElementStraightLine._maximum_nCroSec);
      return n;
    }

    // returns the number of cro sec computaions for a given element
    public int nCroSec(Quadaria.Models.Model model) {
      // Unlike the overload above, this one applies no upper cap, and the length comes from the
      // model rather than the FE element.
      int n;
      if (model.dp.basic.maxSectLength > 0.0) {
        n = (int)(elementLength(model) / model.dp.basic.maxSectLength + 1.0) + 1;
      } else n = 2;
      n = Math.Max(n,model.dp.beam.elementSectNumber);
      return n;
    }

    // method for determining the beam's maximum and minimum axial strains (cro_eps.h)
    public override void minmaxEpsX(
      ref double minEpsX, ref double maxEpsX, Quadaria.Models.Model model) {
      if (!this.is_visible || !this.is_active) return;
      priletix.Element fe = model.febmodel.element(fe_id);
      int nS = this.nCroSec(model, fe);

      for (int i = 0; i < model.numLC; i++) {
        // Load cases with a zero superposition factor are skipped.
        if (model.superimpFacsStates[i] != 0) {
          priletix.VectStrain epsX = fe.strainsOnAxis(model.febmodel, nS, i);
          foreach (priletix.CroSecStrain cse in epsX)
            crosec.minmaxEps(cse, ref minEpsX, ref maxEpsX);
        }
      }
    }

    // constructs the utilization mesh
    public override void addUtilizationMesh(
      List<IMesh> meshes, Quadaria.Models.Model model, List<double> strains) {
      double fy = crosec.material.fy(0);
      // Strains are scaled by fy, giving utilisation; a zero fy produces no mesh.
      if (fy != 0) this.addStressStrainMesh(meshes,model,fy,strains);
    }

    // constructs the strain mesh
    public override void addStrainMesh(
      List<IMesh> meshes, Quadaria.Models.Model model, List<double> strains) {
      double E = crosec.material.E(0);
      this.addStressStrainMesh(meshes,model,E,strains);
    }

    // constructs the stress mesh
    public override void addStressMesh(
      List<IMesh> meshes, Quadaria.Models.Model model, List<double> stresses) {
      // A factor of 1.0 leaves stresses as they are.
      this.addStressStrainMesh(meshes,model,1.0,stresses);
    }

    // calculates the maximum of the crosec forces and moments for all beams 
    // in a given model
    public override void resultantCroSecForces(
      Models.Model model,
      int loadcase,
      out double N,
      out double V,
      out double M) {
      // Inactive elements and elements without an FE counterpart (negative fe_id) report zero.
      if (this.is_active && !(fe_id < 0)) {
        // initialize FEM result structure
        ElementStates es = getElementStates(model,loadcase);
        // init return variables
        N = 0.0; V = 0.0; M = 0.0;
        // search the maximal values for all cross sections
        for (int i = 0; i < es.nStates(); i++) {
          // N keeps its sign and tracks the largest magnitude. V and M are resultants of the
          // indices 1,2 and 4,5 components, so they are never negative.
          N = Math.Abs(N) > Math.Abs(es.states[i].force(0)) ? N : es.states[i].force(0);
          double m = Math.Sqrt(es.states[i].force(4) * es.states[i].force(4) + es.states[i].force(5) * es.states[i].force(5));
          double v = Math.Sqrt(es.states[i].force(1) * es.states[i].force(1) + es.states[i].force(2) * es.states[i].force(2));
          V = V > v ? V : v;
          M = M > m ? M : m;
        }
      }
      else {
        V = M = N = 0.0;
      }
    }

    // compute all cross section related data for beam
    public override ElementStates getElementStates(Quadaria.Models.Model model, int lc,bool displaced = false) {
      // FEM computations results structure for returning
      ElementStates elem_states = new ElementStates();

      if (!this.is_active) return elem_states;

      // FEM model element
      priletix.Element fe = model.febmodel.element(fe_id);

      // number of equidistant cross sections in beam
      int nS = this.nCroSec(model, fe);
      // distance between cross section in beam
      double dx = elementLength(fe) / (nS - 1);
      // start path coordinate of cross section
      double ulcoord = 0.0;
      // compute positions on beam elem where cross sections are
      // and compute all cross section states
      for (int i = 0; i < nS; i++) {
        // here we obtain the relative coordinates of the in-place 
        // warped element shape
        priletix.PointState pstat = scaledState(fe, ulcoord, lc, model);
        elem_states.states.Add(pstat);

        if (displaced) {
          pstat.scaleDisp(model.dp.basic.dispScale);
          priletix.Vec3d p = pstat.pos();
          elem_states.base_points.Add(new Point3(p.x(), p.y(), p.z()));
          // Displaced states use the deformed point and its local axes; otherwise the undeformed
          // axis point and the element axes are used.
          elem_states.coosys.Add(base.localCoSys(pstat));
        } else {
          priletix.Vec3d p = fe.pointOnAxis(ulcoord);
          elem_states.base_points.Add(new Point3(p.x(), p.y(), p.z()));
          elem_states.coosys.Add(base.localCoSys(fe));
        }
        
        // define new coordinate
        ulcoord += dx;
      }
      return elem_states;
    }

    public override double maxCroSecForceOutput(
      Models.Model model,
      double max_val,
      ElementStates elem_states) {
      double max_val_ = max_val;

      // search for the maximal values for all cross sections
      for (int j = 0; j <= 5; j++) {
        // Only force components chosen for display count toward the maximum, so diagram scaling
        // matches what is drawn.
        if (model.dp.beam.displayCroSecForces[j])
          foreach (priletix.PointState pstat in elem_states.states) {
            double g = Math.Abs(pstat.force(j));
            max_val_ = max_val_ > g ? max_val_ : g;
          }
      }

      return max_val_;
    }

    public override void drawCroSecForceOutput(
      Models.Model model,
      List<IMesh> meshes,
      List<PolyLine3> curves,
      bool fillCSF,
      double scaling_factor,
      ElementStates elem_states) {

      // this is to hide all cro sec forces if the beam has been hidden
      if (!is_active || !is_visible) return;

      // INI
      int[] dim_vec = { 2, 1, 2, 2, 2, 1 };
      // Mz is drawn with reversed sign.
      double[] fac = { 1, 1, 1, 1, 1, -1 };

      Color[] positc = new Color[6];
      positc[0] = INIReader.Instance().asColor("crosec_force_color_pos_Nx", Color.LightSalmon);
      positc[1] = INIReader.Instance().asColor("crosec_force_color_pos_Vy", Color.LightGreen);
      positc[2] = INIReader.Instance().asColor("crosec_force_color_pos_Vz", Color.LightSkyBlue);
      positc[3] = INIReader.Instance().asColor("crosec_force_color_pos_Mx", Color.OrangeRed);
      positc[4] = INIReader.Instance().asColor("crosec_force_color_pos_My", Color.SeaGreen);
      positc[5] = INIReader.Instance().asColor("crosec_force_color_pos_Mz", Color.CadetBlue);

      Color[] neagc = new Color[6];
      neagc[0] = INIReader.Instance().asColor("crosec_force_color_neg_Nx", Color.LightBlue);
      neagc[1] = INIReader.Instance().asColor("crosec_force_color_neg_Vy", Color.LightCoral);
      neagc[2] = INIReader.Instance().asColor("crosec_force_color_neg_Vz", Color.LightPink);
      neagc[3] = INIReader.Instance().asColor("crosec_force_color_neg_Mx", Color.CadetBlue);
      neagc[4] = INIReader.Instance().asColor("crosec_force_color_neg_My", Color.DarkOrange);
      neagc[5] = INIReader.Instance().asColor("crosec_force_color_neg_Mz", Color.SandyBrown);

      // --------------------------------------------------------------------
      // compute the polylines and the 3D meshes and add them to beamForces
      Mesh3 mesh = new Mesh3();
      for (int j = 0; j <= 5; j++) {
        if (model.dp.beam.displayCroSecForces[j]) {
          // create curves
          List<Point3> pts = new List<Point3>();
          double fo = 0.0;
          for (int i = 0; i < elem_states.nStates(); i++) {
            // compute vector from cro sec center line location to beam axis
            Point3 pt = new Point3(elem_states.base_points[i]);

            // add force/moment resultant
            double fi = model.dp.beam.croSecForcesScale * fac[j] * scaling_factor * elem_states.states[i].force(j);
            pt += fi * elem_states.coosys[i][dim_vec[j]];

            // add to polyline list
            pts.Add(pt);

            // add Quadaria Mesh
            if (fillCSF == true) {
              // Each station adds two vertices, the offset point then the axis point, so the
              // previous pair sits at ci-4 and ci-3.
              mesh.AddVertex(pt);
              mesh.AddVertex(elem_states.base_points[i]);

              if (fi > 0.0) {
                // Zero counts as negative for colouring.
                mesh.AddVertexColor(positc[j]);
                mesh.AddVertexColor(positc[j]);
              }
              else {
                mesh.AddVertexColor(neagc[j]);
                mesh.AddVertexColor(neagc[j]);
              }

              if (i > 0) {
                int ci = mesh.Vertices.Count;
                // Where the previous or current value is zero, the offset and axis vertices
                // coincide, so a triangle is used instead of a quad to avoid a degenerate face.
                if (fo == 0) {
                  if (fi != 0.0) {
                    mesh.AddFace(ci - 3,ci - 1,ci - 2);
                  }
                } else {
                  if (fi == 0) {
                    mesh.AddFace(ci - 4,ci - 3,ci - 1);
                  } else {
                    mesh.AddFace(ci - 4,ci - 3,ci - 1,ci - 2);
                  }
                }
              }
              // fo is updated only while filling, which is the only place it is read.
              fo = fi;
            }
          }
          // One polyline per displayed component, made even when filling is off.
          curves.Add(new PolyLine3(pts));
        }
      }

      // manage mesh
      if ((fillCSF == true) && (mesh.Vertices.Count > 0)) {
        bool bol = mesh.ComputeNormals();
        bol = mesh.Compact();
        meshes.Add(mesh);
      }
    }

    public override Point3 cog(Quadaria.Models.Model model) {
      Geometry.Vector3 ecce = this.totalEccentricity(model);
      // Centre of gravity is the node midpoint shifted by the global eccentricity.
      return 0.5 * (model.nodes[node_inds[0]].pos + model.nodes[node_inds[1]].pos) + ecce;
    }

    public virtual List<Point3> pointsOnAxis(List<Nodes.Node> nodes, double max_dist, double min_dist) {
      List<Point3> pts = new List<Point3>();
      Point3 pta = nodes[node_inds[0]].pos;
      Point3 ptb = nodes[node_inds[1]].pos;
      double l = pta.DistanceTo(ptb);
      // At least 4 segments, giving n-1 interior points; the end nodes are excluded.
      int n = (int)(l / max_dist) + 4;
      double f = l / n;
      // Returns an empty list if the segments would be shorter than min_dist.
      if (f < min_dist)
        return pts;
      Vector3 u = ptb - pta;
      u *= f / l;
      for (int i = 1; i < n; i++) {
        pts.Add(new Point3(pta + (double)i * u));
      }
      return pts;
    }

    public override bool is_inside(Geometry.IInsideBrep inside_brep_tester) {
      return inside_brep_tester.IsInside(this);
    }

    public override bool snapElement(List<Nodes.Node> nodes, double limit_dist) {
      return characteristic_length(nodes) < limit_dist;
    }

    /// <summary>
    /// Static shared by all elements; the setter changes the cap on cross-section counts
    /// everywhere.
    /// </summary>
    [DataMember]
    private static int _maximum_nCroSec = 500;
  }
}
