/*
 * Wraps an ElemSet so element sets can pass through Grasshopper wires and be saved in documents.
 * Write always stores the set as Base64 text of the shared ModelSerializer formatter's binary
 * output under the key BeamSet_bin. Read tries that key first and otherwise falls back to an XML
 * string under BeamSet, read with DataContractSerializer. In both cases the base class then reads
 * its own data.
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

namespace Quadaria.GHopper.Elements{
    public class GH_ElemSet : grasshopper.GH_Goo<ElemSet>{
        public GH_ElemSet() { }
        /// <summary>
        /// Passes other.Value to the base constructor. No clone is made here.
        /// </summary>
        public GH_ElemSet(GH_ElemSet other) : base(other.Value) { }
        public GH_ElemSet(ElemSet gr) : base(gr) { }

        /// <summary>
        /// Refuses every conversion. Param_ElemSet's PreferredCast is what wraps raw ElemSet
        /// objects.
        /// </summary>
        public override bool CastFrom(object source) { return false; }
        public override grasshopper.IGH_Goo Duplicate() { return new GH_ElemSet(this); }

        public override grasshopper.IGH_GooProxy EmitProxy() { return new GH_ElemSetProxy(this); }
        public class GH_ElemSetProxy : grasshopper.GH_GooProxy<GH_ElemSet>
        { public GH_ElemSetProxy(GH_ElemSet Value) : base (Value) { } }

        public override bool Read(GH_IReader reader){
            string beamset_str = "";
            if (reader.TryGetString("BeamSet_bin", ref beamset_str)){
                bFormatter formatter = ModelSerializer.GetInstance().Formatter;
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(beamset_str));
                // If deserialization throws, Read returns false and Value keeps its previous
                // content.
                try{ Value = (ElemSet)formatter.Deserialize(ms); }
                catch (Exception) {
                    return false;
                }
            }
            else if (reader.TryGetString("BeamSet", ref beamset_str)){
                DataContractSerializer s = new DataContractSerializer(typeof(ElemSet));
                MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(beamset_str));
                // This branch has no try block, so an exception from ReadObject reaches the
                // caller.
                Value = (ElemSet) s.ReadObject(ms);
            }
            // When neither key exists, Value stays unchanged and only the base class result is
            // returned.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer){
            bFormatter formatter = ModelSerializer.GetInstance().Formatter;
            MemoryStream ms = new MemoryStream();
            // If serialization fails, Write returns false before anything is written.
            try{ formatter.Serialize(ms, Value); }
            catch (Exception) { return false; }

            string beamset_str = Convert.ToBase64String(ms.ToArray());
            writer.SetString("BeamSet_bin", beamset_str);
            return base.Write(writer);
        }

        public override string TypeDescription { get { return "Groups elements under a common name"; } }
        public override string TypeName { get { return "ElemSet"; } }
        /// <summary>
        /// A null Value gives a fixed message instead of calling toString.
        /// </summary>
        public override string ToString() { return Value == null ? "Null reference to ElementSet" : m_value.toString(); }
        public override bool IsValid { get { return m_value.IsValid; } }
    }
}
