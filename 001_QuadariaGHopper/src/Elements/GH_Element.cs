/*
 * Wraps a BuilderElement so elements can pass through Grasshopper wires and be saved in documents.
 * Write always stores the element as Base64 text of the shared ModelSerializer formatter's binary
 * output under Element_bin. Read prefers that key and falls back to an XML string under Element
 * read with DataContractSerializer, then lets the base class read its own data.
 */
using grasshopper = Grasshopper.Kernel.Types;
using System;
using System.IO;
using GhKE = Quadaria.GHopper.Elements;
using Quadaria.Elements;
using bFormatter = System.Runtime.Serialization.IFormatter;
using Quadaria.Utilities;
using GH_IO.Serialization;
using System.Text;
using System.Runtime.Serialization;
using Instances = Grasshopper.Instances;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Grasshopper.GUI.Canvas;
using System.Windows.Forms;
using Quadaria.GHopper.Models;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Elements
{
    public class GH_Element :
      grasshopper.GH_Goo<BuilderElement>{
        public GH_Element() { }
        /// <summary>
        /// Passes other.Value to the base constructor. No clone is made here, so Duplicate gives a
        /// new wrapper around the same Value reference held by other.
        /// </summary>
        public GH_Element(GH_Element other) : base(other.Value) { }
        public GH_Element(BuilderElement ed) : base(ed) { }

        /// <summary>
        /// Never converts other types. Param_Element's PreferredCast wraps raw BuilderElement
        /// objects.
        /// </summary>
        public override bool CastFrom(object source) { return false; }
        public override IGH_Goo Duplicate() { return new GH_Element(this); }

        public override IGH_GooProxy EmitProxy() { return new GH_ElementProxy(this); }
        public class GH_ElementProxy : GH_GooProxy<GH_Element>
        { public GH_ElementProxy(GH_Element Value) : base(Value) { } }

        public override bool Read(GH_IReader reader) {
            string model_str = "";
            if (reader.TryGetString("Element_bin", ref model_str)) {
                bFormatter formatter = ModelSerializer.GetInstance().Formatter;
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(model_str));
                try {
                    // If the cast or deserialization throws, Read returns false without touching
                    // Value.
                    Value = (BuilderElement)formatter.Deserialize(ms);
                }
                catch (Exception) {
                    return false;
                }
            }
            else if (reader.TryGetString("Element", ref model_str)) {
                DataContractSerializer s = new DataContractSerializer(typeof(BuilderElement));
                MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(model_str));
                // Exceptions from ReadObject are not caught here.
                Value = (BuilderElement)s.ReadObject(ms);
            }
            // When neither key is present, Value stays as it was and the base class result is
            // returned.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            bFormatter formatter = ModelSerializer.GetInstance().Formatter;
            MemoryStream ms = new MemoryStream();

            try {
                // Nothing is written if serialization fails, because Write returns false first.
                formatter.Serialize(ms, Value);
            }
            catch (Exception) { return false; }

            string model_str = Convert.ToBase64String(ms.ToArray());
            writer.SetString("Element_bin", model_str);
            return base.Write(writer);
        }

        public override string TypeDescription { get { return "A finite element to be assembled into a model"; } }
        public override string TypeName { get { return "Element"; } }
        /// <summary>
        /// A null Value produces a fixed message instead of calling ToString on it.
        /// </summary>
        public override string ToString() { return Value == null ? "Null reference to Element" : m_value.ToString(); }
        public override bool IsValid { get { return m_value.IsValid; } }
    }
}
