/*
 * Holds a gravity acceleration vector for one load case. Its size is the vector's length, and its
 * bounding box is a fixed 0..5 box. Visitors reach it through VisitGravityLoad.
 */
using System;
using Quadaria.Geometry;
using System.Runtime.Serialization;
using System.Drawing;

namespace Quadaria.Loads {
  [DataContract]
  [Serializable]
  public class GravityLoad : Load {
    /// <summary>
    /// gruawitacyjne przyspieszenie
    /// </summary>
    [DataMember]
    public Vector3 force;


    public GravityLoad() : base() { }

    /// <summary>
    /// No load case is passed here, so the base default constructor sets it.
    /// </summary>
    public GravityLoad(Vector3 f) {
      force = f;
    }

    public GravityLoad(Vector3 f, int loadCase)
      : base(loadCase) {
      force = f;
    }

    public void setForce(Vector3 vec) {
      force = vec;
    }

    public override string toString() {
      return "Gravity: " + force.ToString() + " LC[" + loadcase + "]";
    }

    public override bool IsValid {
      // vektor grawitacyjny jest zawsze ustawiony
      get { return true; }
    }

    public override BoundingBox3 BoundingBox {
      get { return new BoundingBox3(0, 0, 0, 5, 5, 5); }
    }

    public override Color charColor() {
      return Color.Sienna;
    }

    public override double maxAbsLoad() {
      // For example, (0, 0, -9.81) gives 9.81.
      return force.Length;
    }

    public override void Accept<T>(ModelLoadVisitor<T> v, T arg) {
      v.VisitGravityLoad(this, arg);
    }
  }
}
