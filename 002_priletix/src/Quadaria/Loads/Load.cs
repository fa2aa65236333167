using System;
using System.Drawing;
using Quadaria.Geometry;
using System.Runtime.Serialization;

namespace Quadaria.Loads
{
	/// Load is the class the other loads inherit from.
	[Serializable]
	[DataContract]
        // We are forced to add all known sub-types to this class, because the generic
        // serializer cannot determine them automatically. Please add all concrete loads
        // implemented here after implementing them. 
	[KnownType(typeof(ElementLoad))]
	[KnownType(typeof(GravityLoad))]
	[KnownType(typeof(MeshLoad))]
	[KnownType(typeof(PointLoad))]
	[KnownType(typeof(Mesh_PointLoad))]
	[KnownType(typeof(StrainLoad))]
	[KnownType(typeof(UniformlyDistLoad))]
	[KnownType(typeof(Mesh_UniformlyDistLoad))]
	[KnownType(typeof(PointMass))]
	[KnownType(typeof(TemperatureLoad))]
	[KnownType(typeof(Imperfection))]
	public abstract class Load : ICloneable
	{
		[DataMember]
		protected int _loadcase = 0;
		/// <summary>
		/// Load case index with which the load is associated; defaults to 0.
		/// </summary>
		public int loadcase
		{
			get { return _loadcase; }
			set { _loadcase = value; }
		}

		public abstract string toString();
		public abstract Color charColor();
		public abstract double maxAbsLoad();

		/// The visitor that applies a respective seld.visit(visitor) method for every container.
		public abstract void Accept<T>(ModelLoadVisitor<T> v, T arg);
		
		/// constructor
		protected Load() { }
		protected Load(int loadcase) { _loadcase = loadcase; }
		public Load(Load other) { _loadcase = other._loadcase; }

		/// the load's validity
		public virtual bool IsValid {
			get => true;
		}

		public virtual object Clone()
		{
			// Shallow copy; subclasses holding reference fields share them with the clone unless
			// they override this.
			return this.MemberwiseClone();
		}

		public virtual BoundingBox3 BoundingBox
		{
			// Fixed placeholder box from (0,0,0) to (5,5,5) unless a subclass overrides it.
			get { return new BoundingBox3(0,0,0,5,5,5); }
		}

		/// overriden by generated loads
		public virtual bool generated() { return false; }
	}
}
