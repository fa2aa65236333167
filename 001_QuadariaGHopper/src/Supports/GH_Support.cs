/*
 * Wraps a Support so it can travel through Grasshopper wires and be saved with a document. Write
 * stores the value as base64 text produced by the shared ModelSerializer formatter, under the key
 * "Support_bin". Read accepts that key first and otherwise reads an XML string under "Support"
 * with DataContractSerializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using GH_IO.Serialization;

using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.Supports;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Supports
{
    public class GH_Support
       : GH_Goo<Support>
    {
        public GH_Support()
        {}

        /// <summary>
        /// Builds the new wrapper around other.Value, so the result holds whatever that value
        /// refers to.
        /// </summary>
        public GH_Support(GH_Support other)
            : base(other.Value)
        { }

        public GH_Support(Support gr)
            : base(gr)
        { }
                
        public override bool CastFrom(Object source)
        {
            // Refuses every cast, so only values that are already supports become GH_Support here.
            return false;            
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_Support(this);
        }

        public override IGH_GooProxy EmitProxy()
        {
            return new GH_SupportProxy(this);
        }

        public class GH_SupportProxy
            : GH_GooProxy<GH_Support>
        {
            public GH_SupportProxy(GH_Support Value)
                : base(Value)
            { }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            string support = "";
            // The binary base64 key takes priority over the XML key.
            if (reader.TryGetString("Support_bin", ref support))
            {
                IFormatter formatter = ModelSerializer.GetInstance().Formatter;
                MemoryStream stream = new MemoryStream(Convert.FromBase64String(support));
                try
                {
                    Value = (Support)formatter.Deserialize(stream);
                }
                catch (Exception)
                {
                    // A stream that fails to deserialize makes Read report failure instead of
                    // keeping a partial value.
                    return false;
                }
            }
            else if (reader.TryGetString("Support", ref support))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Quadaria.Supports.Support));
                MemoryStream s = new MemoryStream(Encoding.UTF8.GetBytes(support));
                Value = (Quadaria.Supports.Support)serializer.ReadObject(s);
            }
            // If neither key is present, Value is left unchanged and only the base data is read.
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            IFormatter formatter = ModelSerializer.GetInstance().Formatter;
            MemoryStream stream = new MemoryStream();
            try
            { 
                 // When serialization throws, Write returns false before any support entry is
                 // written.
                 formatter.Serialize(stream, Value);
            }
            catch (Exception)
            { return false; }
            string support = Convert.ToBase64String(stream.ToArray());
            // Only the binary key is written, so the XML branch in Read is reached only by data
            // that lacks it.
            writer.SetString("Support_bin", support);
            return base.Write(writer);
        }
        
        public override string ToString()
        {
            // An empty wrapper gets a fixed text instead of calling into a null value.
            if (Value == null)
                return "Null reference to Support";
            else
                return m_value.toString(); 
        }

        public override bool IsValid
        {
            // Needs both a value and that value's own IsValid check.
            get { return m_value != null && m_value.IsValid; }
        }

        public override string TypeDescription
        {
            get { return "represents a support in a finite element model"; }
        }

        public override string TypeName
        {
            get { return "Support"; }
        }
    }
}
