using System;
using priletix;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Utilities;
using System.Runtime.Serialization;

namespace Quadaria.Nodes
{
	/// <summary>
	/// Node is a class representing a node in the finite element model.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Node
	{
		#region fields
		[DataMember]
		public Point3 pos;                      // position of node in model
		[DataMember]
		private Point3 pos_disp_;               // position of node after displacement in model
		[DataMember]
		public int ind;							// index of displaced node in quadaria model
		public Point3 pos_disp
		{
			get => pos_disp_;
			set { pos_disp_ = value; }
		}// position of node after displacement in model
		[DataMember]
		public bool is_visible = true;          // visibility status of the node
		#endregion
		public Node() { }

		public Node(int ID, Point3 p)
		{
			pos = p;
			// A new node starts undisplaced, so disp is the zero vector until pos_disp is set.
			pos_disp_ = p;
			ind = ID;
		}

		public Node(Node other)
		{
			pos = other.pos;
			pos_disp_ = other.pos_disp;
			ind = other.ind;
			is_visible = other.is_visible;
		}

		/// <summary>
		/// The support argument is not stored; this behaves like Node(ID, p).
		/// </summary>
		public Node(int ID, Support s, Point3 p)
		{
			pos = p;
			pos_disp_ = p;
			ind = ID;
		}

		public virtual object Clone()
		{
			return new Node(this);
		}

		#region properties
		public Vector3 disp
		{
			// Displacement is derived, never stored: displaced minus original position.
			get { return pos_disp - pos; }
		}
		#endregion

		/// <summary>
		/// Adds the node to the model (priletix).
		/// </summary>
		/// <param name="femodel">priletix model to which the node is added</param>
		public void addTo(priletix.Model femodel, int numLC)
		{
			priletix.Node ns = new priletix.Node(this.pos.X, this.pos.Y, this.pos.Z, numLC);
			// Ownership of the native node passes to femodel; without this the wrapper's finalizer
			// could free memory the priletix model still references.
			ns.swigCMemOwn = false;

			femodel.add(ns);
		}

		public void Transform(Transform3 xform)
		{
			pos.Transform(xform);
			// This transforms the value returned by the getter; if Point3 is a struct the stored
			// displaced position is not changed.
			pos_disp.Transform(xform);
		}

		public override string ToString()
		{
			string strNode = "node-ind:" + ind.ToString();
			strNode += ": " + "(" + pos.X.ToString() + "/" + pos.Y.ToString() + "/" + pos.Z.ToString() + ")";
			return strNode;
		}
	}

	internal class NamespaceDoc
	{
	}
}
