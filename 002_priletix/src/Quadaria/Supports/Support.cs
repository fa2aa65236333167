/*
 * Describes a support that can fix any of six degrees of freedom at a node, where the node is
 * given either by index or by position. A support can also carry a local coordinate system and
 * prescribed displacement values for one load case, or for all load cases when the load case is
 * -1. addTo turns each fixed degree of freedom into a BoundaryCondition in the finite element
 * model and records its index in fe_bc_ind, using -1 for free ones. The reaction-force methods
 * read those stored indices back, so addTo must have run on the queried model before any reactions
 * are requested.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Utilities;
using priletix;
using Model = Quadaria.Models.Model;
using System.Runtime.Serialization;

namespace Quadaria.Supports
{
	// Support for all=6 degrees of freedom.
	[Serializable]
  [DataContractAttribute]
	public class Support : ICloneable
	{
		#region members
    [DataMemberAttribute]
		private Point3 _position;
    /// <summary>
    /// fe_bc_ind is filled by addTo with one entry per degree of freedom: the boundary condition
    /// index in the finite element model, or -1 when that degree of freedom is free.
    /// </summary>
    [DataMemberAttribute]
		protected List<int> fe_bc_ind;
    [DataMemberAttribute]
		protected List<bool> _condition;
    [DataMemberAttribute]
		private Plane3 _local_coosys;
    /// <summary>
    /// Prescribed values are stored as x, y, z translation followed by x, y, z rotation; they stay
    /// zero unless a constructor taking prescribed displacements is used.
    /// </summary>
    [DataMemberAttribute]
		public double[] _displacement = new double[6];
    [DataMemberAttribute]
		private int _node_ind = -1;
    [DataMemberAttribute]
		private int _loadcase = -1;
    [DataMemberAttribute]
		private bool _pos_set = false;
    [DataMemberAttribute]
		private bool _node_ind_set = false;
    [DataMemberAttribute]
		private bool _has_local_coosys;
		#endregion

		#region properties
		public IReadOnlyList<bool> Condition
		{ get { return _condition; } }
		public Plane3 local_coosys
		{ get { return _local_coosys; } }
		#endregion

		#region constructors
		/// <summary>
		/// This constructor leaves _condition null, so IsValid is false for an instance built this
		/// way.
		/// </summary>
		public Support() { }
		public Support(int ID)
		{
			this.node_ind = ID;
			this._condition = new List<bool>();
			this._local_coosys = Plane3.Default;
			for (int i = 0; i < 6; i++ ) 
				this._condition.Add(false);
		}
    public Support(int ID, IReadOnlyList<bool> cond, Plane3 plane)
		{
			this.node_ind = ID;
      this._condition = new List<bool>(cond);
			this.setLocalCordinateSystem(plane);
		}
		public Support(Point3 pos, IReadOnlyList<bool> cond, Plane3 plane)
		{
			this.position = pos;
			this._condition = new List<bool>(cond);
			this.setLocalCordinateSystem(plane);

		}
		public Support(int ind, List<bool> conds, Plane3 plane, Vector3 prescribed_trans, Vector3 prescribed_rot, int load_case_ind)
		{
			this.node_ind = ind;
			this._condition = new List<bool>(conds);
			this.setLocalCordinateSystem(plane);
			this.init_prescribed_disp(prescribed_trans, prescribed_rot, load_case_ind);
		}
		public Support(Point3 pos, List<bool> conds, Plane3 plane, Vector3 prescribed_trans, Vector3 prescribed_rot, int load_case_ind)
		{
			this.position = pos;
			this._condition = new List<bool>(conds);
			this.setLocalCordinateSystem(plane);
			this.init_prescribed_disp(prescribed_trans, prescribed_rot, load_case_ind);
		}
		#endregion
		private void init_prescribed_disp(Vector3 prescribed_trans, Vector3 prescribed_rot, int load_case_ind)
		{
			this.loadcase = load_case_ind;
			this._displacement[0] = prescribed_trans.X;
			this._displacement[1] = prescribed_trans.Y;
			this._displacement[2] = prescribed_trans.Z;
			this._displacement[3] = prescribed_rot.X;
			this._displacement[4] = prescribed_rot.Y;
			this._displacement[5] = prescribed_rot.Z;
		}
		/// <summary>
		/// MemberwiseClone copies references, so a clone shares its condition list, its fe_bc_ind
		/// list and its _displacement array with the source.
		/// </summary>
		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}
		private void setLocalCordinateSystem(Plane3 local_coosys)
		{
			this._local_coosys = local_coosys;
			// A plane equal to Plane3.Default counts as no local system, so passing the default
			// keeps the support in global axes.
			if (this._local_coosys.Equals(Plane3.Default))
				this._has_local_coosys = false;
			else this._has_local_coosys = true;
		}

		public bool hasLocalCoosys
		{
			get { return this._has_local_coosys; }
		}
		public Vector3 globalRotationsDeg()
		{
			if (!this.hasLocalCoosys)
				return new Vector3(0, 0, 0);
			return this._local_coosys.globalRotationsDeg();
		}
		public Vector3 euler_rotations()
		{
			if (!this.hasLocalCoosys)
				return new Vector3(0, 0, 0);
			return this._local_coosys.eulerRotationsDeg();
		}

		public Plane3 plane()
		{
      Point3 origin = new Point3(0, 0, 0);
      Vector3 x_dir = new Vector3(1, 0, 0);
      Vector3 y_dir = new Vector3(0, 1, 0);
      // The origin is the stored position only when one has been set, and the global origin
      // otherwise; the axes are global X and Y unless a local system exists.
      if (this.positionSet) origin = this.position;
			if (!this.hasLocalCoosys) return new Plane3(origin, x_dir, y_dir);
      x_dir = this._local_coosys.XAxis;
      y_dir = this._local_coosys.YAxis;
			return new Plane3(origin, x_dir, y_dir);
		}

		#region setters an getters
		public int node_ind
		{
			get { return this._node_ind; }
			// Setting an index marks the index as set and clears the position flag, whereas
			// setting a position leaves the index flag untouched.
			set 
			{ 
				this._node_ind = value;
				this._node_ind_set = true;
				this._pos_set = false;
			}
		}
		public Point3 position
		{
			get { return this._position; }
			set 
			{ 
				this._position = value;
				this._pos_set = true;
			}
		}
		public bool indexSet
		{
			get { return this._node_ind_set; }
		}
		public bool positionSet
		{
			get { return this._pos_set; }
		}
		public int loadcase
		{
			set { this._loadcase = value; }
			get { return this._loadcase;}
		}
		public void setCondition(int tt, bool value)
		{
			// Indices of 6 or more are ignored without an error.
			if (tt >= 6) return;
			this._condition[tt] = value;
		}
		public bool conditionSet
		{
			// This is true only when there are exactly six entries; the list constructors copy the
			// given conditions without checking how many there are.
			get { return (this._condition.Count == 6); }
		}
		#endregion
		public void addTo(Model model, priletix.Model fe_model)
		{
      priletix.Node.DOF[] dofs =  {priletix.Node.DOF.x_t, priletix.Node.DOF.y_t, priletix.Node.DOF.z_t
                       , priletix.Node.DOF.x_r, priletix.Node.DOF.y_r, priletix.Node.DOF.z_r};

			this.fe_bc_ind = new List<int>();
			for (int dof = 0; dof < 6; dof++)
			{
				// All six condition entries are read here, so _condition must hold at least six.
				if (this._condition[dof])
				{
          BoundaryCondition fe_bc;
          fe_bc = new BoundaryCondition(
            node_ind, 
            dofs[dof],
						BoundaryCondition.BCType.disp,
						this._displacement[dof],
						this.loadcase
					);
					// Clearing swigCMemOwn stops the C# wrapper from freeing the native boundary
					// condition once it has been handed to fe_model.
					fe_bc.swigCMemOwn = false;
					this.fe_bc_ind.Add(
						fe_model.add(fe_bc)
					);
				}
				else
				{
					this.fe_bc_ind.Add(-1);
				}
			}

			if (this._has_local_coosys)
			{
				Vec3d x = new Vec3d(this._local_coosys.XAxis.X, this._local_coosys.XAxis.Y, this._local_coosys.XAxis.Z);
				Vec3d y = new Vec3d(this._local_coosys.YAxis.X, this._local_coosys.YAxis.Y, this._local_coosys.YAxis.Z);
				CooSys coosys = new CooSys(x,y);
				coosys.swigCMemOwn = false;
				fe_model.node(node_ind).coosys(coosys);
			}
		}
		/// <summary>
		/// Rotation values are shown after conversion with Utils.ToDeg. For example, a support on
		/// node 3 with fixed translations, zero prescribed values and loadcase -1 gives
		/// Support:3;DOF(True True True False False False);LC[ALL];DISP(0 0 0 - - - ).
		/// </summary>
		public string toString()
		{
			String str;
			if (this.positionSet)
			{
				UnitsConversionFactory convFactory = UnitsConversionFactories.Conv();
				UnitConversion convLen = convFactory.m();
				str = "Support:(" + this.position.ToString() + ")" + convLen.unitB + ";";
			}
			else
			{
				str = "Support:" + this.node_ind.ToString() + ";";
			}
			str += "DOF(";
			for (int dof = 0; dof < 6; dof++)
			{
        str += _condition[dof].ToString();
        str += dof < 5 ? " " : "";
			}
			str += ");";

			if (this.loadcase == -1)
			{
				str += "LC[ALL];";
			}
			else
			{
				str += "LC[" + this.loadcase.ToString() + "];";
			}

			str += "DISP(";
			for (int dof = 0; dof < 6; dof++)
			{
				if (this._condition[dof])
				{
					if (dof < 3) str += this._displacement[dof].ToString();
					else str += Utils.ToDeg(this._displacement[dof]).ToString();
					str += dof < 5 ? " " : "";
				}
				else str += "- ";
			}
			str += ")";
			return str;
		}
		public bool IsValid { get { return (this._condition != null); } }
		#region support reaction forces
		public Vector3 transReactForceLocal(Model model, int lc_num)
		{
			return this.scaledReactForce(model, lc_num, 0);
		}
		public Vector3 rotReactForceLocal(Model model, int lc_num)
		{
			return this.scaledReactForce(model, lc_num, 3);
		}
		protected Vector3 scaledReactForce(Model model, int lc_num, int ind)
		{
			Vector3 F = new Vector3(0, 0, 0);
			// A negative lc_num sums the reactions over all load cases, weighted by
			// superimpFacsStates and skipping zero factors. For example, factors 1 and 0.5 with
			// reactions 10 and 4 give a component of 12.
			if (lc_num < 0)
			{
				for (int i = 0; i < model.numLC; i++)
					if (model.superimpFacsStates[i] != 0)
							F += model.superimpFacsStates[i] * this.reactForce(model, i, ind);
			}
			else
			{
				F = this.reactForce(model, lc_num, ind);
			}
			return F;
		}
		protected Vector3 reactForce(Model model, int lc_num, int ind)
		{
			Vector3 F = new Vector3(0, 0, 0);
			for (int i = 0; i < 3; i++)
			{
				// ind is 0 for translations or 3 for rotations; a component stays zero when its
				// degree of freedom is free or its boundary condition is not active.
				if (fe_bc_ind[ind+i] >= 0)
				{
					BoundaryCondition bc = model.febmodel.boundaryCondition(fe_bc_ind[ind+i]);
					if (bc.isActive())
						F[i] = bc.reaction(lc_num);
				}
			}
			return F;
		}
		#endregion
		public void Transform(Transform3 xform)
		{
			// Only the position is transformed; the local coordinate system and the node index are
			// left as they are.
			this._position.Transform(xform);
		}
	}
}
