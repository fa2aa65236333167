using System;
using System.Linq;
using System.Runtime.Serialization;

using Quadaria.Utilities;
using Quadaria.Geometry;

namespace Quadaria.CrossSections
{
    /// <summary>
    /// This class stores the many modifications to cross-sections that 
    /// are required by the Quadaria.CrossSections.Component_Modifier Component.
    /// This is done in order to avoid doing a deep-copy of the whole 
    /// cross-section  every time someone changes e.g. the modulus of elasticity, ...
    ///  
    /// Instead, we change the copy of cross-section just-in-before it will 
    /// be transferred to the underlying FEM-Code.
    /// The whole model has its own set of cross-sections, 
    /// which are the modifications of the originals. 
    /// </summary>
    /// 
    [Serializable]
    [DataContract]
    public class CroSec_BeamModifier : CroSec_Beam
    {
        /// <summary>
        /// The following variables describe the beam-cross-section.
        /// </summary>
        // height_ gets overwritten by Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected double height_;

        // thickness_ gets overwritten by Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected double thickness_;

        /// <summary>
        /// With the following variables the user express the preferred cross-section. 
        /// </summary>
        // if mod_family_, then the default variable "family_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_family_ = false;

        // if mod_beam_ids_, then the beams to which the cross-section asssigned gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_beam_ids_ = false;

        // if mod_ecce_loc_, then the variable "ecce_loc_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_ecce_loc_ = false;

        // if mod_height_, then the variable (height_ is not default variable "iy_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_height_ = false;

        // if mod_thick_, then the variable (thickness_is not default variable "thick_") gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_thick_ = false;

        // if mod_A_, then the default variable "A" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_A_ = false;

        // if mod_Ay_, then the default variable "Ay" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Ay_ = false;

        // if mod_Az_, then the default variable "Az" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Az_ = false;

        // if mod_Iyy_, then the default variable "Iyy_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Iyy_ = false;

        // if mod_Wely_z_neg_, then the default variable "Wely_z_neg_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Wely_z_neg_ = false;

        // if mod_Wely_z_pos_, then the default variable "Wely_z_pos_" gets overwritten in Quadaria.CrossSections.Component_Modifier 
        [DataMember]
        protected bool mod_Wely_z_pos_ = false;

        // if mod_Wply_, then the default variable "Wply_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Wply_ = false;

        // if mod_Izz_, then the default variable "Izz_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Izz_ = false;

        // if mod_Welz_y_neg_, then the default variable "Welz_y_neg_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Welz_y_neg_ = false;

        // if mod_Welz_y_pos_, then the default variable "Wlez_y_pos_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Welz_y_pos_ = false;

        // if mod_Wplz_, then the default variable "Wplz_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Wplz_ = false;

        // if mod_Ipp_, then the default variable "mod_Ipp_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Ipp_ = false;

        // if mod_Wt_, then the default variable ("Wt_") gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_Wt_ = false;

        // if mod_alpha_y_, then the default variable "alpha_y_" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_alpha_y_ = false;

        // if mod_alpha_z_, then the default variable "alpha_z" gets overwritten in Quadaria.CrossSections.Component_Modifier
        [DataMember]
        protected bool mod_alpha_z_ = false;


        /// <summary>
        /// getters and setters
        /// </summary>


        public override string family
        {
            get => base.family;
            set
            {
                base.family = value;
                // Every assignment sets the flag, even with an unchanged value, and no code here
                // clears a mod_ flag again, so once set, modify() always copies that property.
                mod_family_ = true;
            }
        }

        /// <summary>
        /// Adding beam-id means: we want to assign the modified variables 
        /// to the beams with the beam-ids, that are added. 
        /// These beams will get the new cross-section.
        /// All other beams will have the cross-section of the original.
        /// </summary>
        public override void AddElemId(string id)
        {
            // Each call sets the flag, so modify() replaces the target's whole element list with
            // this modifier's ids rather than adding to it.
            base.AddElemId(id);
            mod_beam_ids_ = true;
        }

        public override Vector3 ecce_loc
        {
            get => base.ecce_loc;
            set
            {
                // Stores a new Vector3 built from value, so the modifier does not keep the
                // caller's instance.
                base.ecce_loc = new Vector3(value);
                mod_ecce_loc_ = true;
            }
        }

        /// <summary>
        /// These routines do not check if height_ or thickness_ were already modified. 
        /// Because this is uninteresting in this class.
        /// </summary>
        public override double getHeight()
        {
            // Returns 0 until modifyHeight has been called, because nothing else in this class
            // sets height_; the base height is not consulted.
            return height_;
        }

        public override void modifyHeight(double height)
        {
            // Any value is accepted, including zero or negative ones, unlike modifyThickness.
            height_ = height;
            mod_height_ = true;
        }

        public override double getThickness()
        {
            return thickness_;
        }

        public override void modifyThickness(double thick)
        {
            // Values of zero or below are dropped silently: thickness_ and mod_thick_ keep their
            // previous state, so modify() leaves the target's thickness alone.
            if (thick > 0.0)
            {
                thickness_ = thick;
                mod_thick_ = true;
            }
        }

        public override double A
        {
            get => base.A;
            set
            {
                base.A = value;
                mod_A_ = true;
            }
        }

        public override double Ay
        {
            get => base.Ay;
            set
            {
                base.Ay = value;
                mod_Ay_ = true;
            }
        }

        public override double Az
        {
            get => base.Az;
            set
            {
                base.Az = value;
                mod_Az_ = true;
            }
        }

        public override double Iyy
        {
            get => base.Iyy;
            set
            {
                base.Iyy = value;
                mod_Iyy_ = true;
            }
        }

        public override double Wely_z_neg
        {
            get => base.Wely_z_neg;
            set
            {
                // Always stored as a negative magnitude whatever sign is passed, e.g. 120 or -120
                // both give -120; Welz_y_neg follows the same rule.
                base.Wely_z_neg = -Math.Abs(value);
                mod_Wely_z_neg_ = true;
            }
        }

        public override double Wely_z_pos
        {
            get => base.Wely_z_pos;
            set
            {
                // Always stored as a positive magnitude, e.g. -80 gives 80; Welz_y_pos follows the
                // same rule.
                base.Wely_z_pos = Math.Abs(value);
                mod_Wely_z_pos_ = true;
            }
        }

        public override double Wply
        {
            get => base.Wply;
            set
            {
                base.Wply = value;
                mod_Wply_ = true;
            }
        }

        public override double Izz
        {
            get => base.Izz;
            set
            {
                base.Izz = value;
                mod_Izz_ = true;
            }
        }

        public override double Welz_y_neg
        {
            get => base.Welz_y_neg;
            set
            {
                base.Welz_y_neg = -Math.Abs(value);
                mod_Welz_y_neg_ = true;
            }
        }

        public override double Welz_y_pos
        {
            get => base.Welz_y_pos;
            set
            {
                base.Welz_y_pos = Math.Abs(value);
                mod_Welz_y_pos_ = true;
            }
        }

        public override double Wplz
        {
            get => base.Wplz;
            set
            {
                base.Wplz = value;
                mod_Wplz_ = true;
            }
        }

        public override double Ipp
        {
            get => base.Ipp;
            set
            {
                base.Ipp = value;
                mod_Ipp_ = true;
            }
        }

        public override double Wt
        {
            get => base.Wt;
            set
            {
                base.Wt = value;
                mod_Wt_ = true;
            }
        }

        public override double alpha_y
        {
            get => base.alpha_y;
            set
            {
                base.alpha_y = value;
                mod_alpha_y_ = true;
            }
        }

        public override double alpha_z
        {
            get => base.alpha_z;
            set
            {
                base.alpha_z = value;
                mod_alpha_z_ = true;
            }
        }

        /// <summary>
        /// A modifier sets some but not all member-variable of a profile.
        /// This means, that only few properties of the profile 
        /// are changed during its application to some beam elements.
        /// For example, one may set Iy and Iz of the profile 
        /// to higher values in order to replicate some lateral bracing of these elements.
        /// The modifier does not change (neither height, nor width, nor form, ...) 
        /// This is the main difference to beam_mats.
        /// 
        /// Many properties of a cross-section rely on height, width, ... 
        /// For example, Iyy and Izz. 
        /// Therefore, one can not combine froms and preferences arbitrarily. 
        /// 
        /// This routine checks whether the profile cross_sec tries to
        /// combine incompatible preferences and forms. 
        /// In this case, these preferences are ignored. 
        /// In the other case (for example: you changed the modulus of elasticity) 
        /// the preferences are transferred from the modifier to the cross_sec. 
        /// </summary>
        public CroSec_Beam modify(CroSec_Beam cs_beam)
        {
            // Changes go to the clone, not to cs_beam. Properties whose flag is false keep the
            // cloned values. Height and thickness are applied before the explicit values, so if
            // the target derives properties from them, the values set further down still win.
            CroSec_Beam mod_cs = (CroSec_Beam)cs_beam.Clone();

            // set family in new cs
            if (mod_family_)
                mod_cs.family = this.family;

            // add beam-numbers to new cs
            if (mod_beam_ids_)
            {
                // The clone must get its own list before it is cleared; reversing these two calls
                // could empty a list the clone still shares with cs_beam.
                mod_cs.cloneElemIds(); // clone old list
                mod_cs.clearElemIds(); // clear only old list copy
                                       // add new elements
                foreach (string id in this.elemIds) mod_cs.AddElemId(id);
            }

            // set eccentricity in new cs
            if (mod_ecce_loc_)
                mod_cs.ecce_loc = this.ecce_loc;

            // set height in new cs
            if (mod_height_)
                mod_cs.modifyHeight(this.getHeight());

            // set thickness in new cs
            if (mod_thick_)
                mod_cs.modifyThickness(this.getThickness());

            // set A in new cs
            if (mod_A_)
                mod_cs.A = this.A;

            // set Ay in new cs
            if (mod_Ay_)
                mod_cs.Ay = this.Ay;

            // set Az in new cs
            if (mod_Az_)
                mod_cs.Az = this.Az;

            // set Iyy in new cs
            if (mod_Iyy_)
                mod_cs.Iyy = this.Iyy;

            // set Wely_z_neg in new cs
            if (mod_Wely_z_neg_)
                mod_cs.Wely_z_neg = this.Wely_z_neg;

            // set Wely_z_pos in new cs
            if (mod_Wely_z_pos_)
                mod_cs.Wely_z_pos = this.Wely_z_pos;

            // set Wply in new cs
            if (mod_Wply_)
                mod_cs.Wply = this.Wply;

            // set Izz in new cs
            if (mod_Izz_)
                mod_cs.Izz = this.Izz;

            // set Welz_y_neg in new cs
            if (mod_Welz_y_neg_)
                mod_cs.Welz_y_neg = this.Welz_y_neg;

            // set Welz_y_pos in new cs
            if (mod_Welz_y_pos_)
                mod_cs.Welz_y_pos = this.Welz_y_pos;

            // set Wplz in new cs
            if (mod_Wplz_)
                mod_cs.Wplz = this.Wplz;

            // set Ipp in new cs
            if (mod_Ipp_)
                mod_cs.Ipp = this.Ipp;

            // set Wt in new cs
            if (mod_Wt_)
                mod_cs.Wt = this.Wt;

            // set alpha_y in new cs
            if (mod_alpha_y_)
                mod_cs.alpha_y = this.alpha_y;

            // set alpha_z in new cs
            if (mod_alpha_z_)
                mod_cs.alpha_z = this.alpha_z;

            // A new object is returned on every call; with no flag set it is just a clone of
            // cs_beam.
            return mod_cs;
        }

        public CroSec_BeamModifier()
        {
            name = "";
        }

        public override CroSec Clone()
        {
            // MemberwiseClone copies the flags and value fields, but reference-typed members are
            // shared between the two objects.
            return (CroSec)this.MemberwiseClone();
        }

        public override String shape()
        {
            // A modifier carries no geometry of its own, so its shape string is empty.
            return "";
        }

        /// <summary>
        /// Writes the content of the modifier to a single complete string. 
        /// </summary>
        public override String ToString()
        {
            // Lengths are printed in cm, areas in cm², moduli in cm³ and inertias in cm⁴; alpha_y
            // and alpha_z are printed without conversion.
            UnitsConversionFactory f = UnitsConversionFactories.Conv();
            UnitConversion mmConv = f.cm();
            UnitConversion mm2Conv = f.cm2();
            UnitConversion mm3Conv = f.cm3();
            UnitConversion mm4Conv = f.cm4();
            // Only flagged properties are listed; fields the user never set are left out even when
            // they hold values.
            string m_str = "CroSecBeamModifier applies to cross section '" + name + "';";
            if (mod_family_)
            {
                m_str += " family:" + family + ";";
            }
            if (mod_beam_ids_)
            {
                string beamIds = "'" + string.Join("','", this.elem_ids_.ToArray()) + "'";
                // With the flag set but no ids, the join yields '' and the element part is
                // omitted.
                if (beamIds != "''")
                {
                    m_str += " applies to elements: " + beamIds + ";";
                }
            }
            if (mod_ecce_loc_)
            {
                m_str += " ecce-loc:(" + mmConv.toUnit(ecce_loc.X) + "/"
                                       + mmConv.toUnit(ecce_loc.Y) + "/"
                                       + mmConv.toUnit(ecce_loc.Z) + ")" + mmConv.unitB + ";";
            }
            if (mod_height_)
            {
                m_str += " mod.height:" + mmConv.toUnit(getHeight()) + mmConv.unitB + ";";
            }
            if (mod_thick_)
            {
                m_str += " mod.thickness:" + mmConv.toUnit(getThickness()) + mmConv.unitB + ";";
            }

            if (mod_A_)
            {
                m_str += " A:" + mm2Conv.toUnit(A) + mm2Conv.unitB + ";";
            }

            if (mod_Ay_)
            {
                m_str += " Ay:" + mm2Conv.toUnit(Ay) + mm2Conv.unitB + ";";
            }

            if (mod_Az_)
            {
                m_str += " Az:" + mm2Conv.toUnit(Az) + mm2Conv.unitB + ";";
            }

            if (mod_Iyy_)
            {
                m_str += " Iyy:" + mm4Conv.toUnit(Iyy) + mm4Conv.unitB + ";";
            }

            if (mod_Izz_)
            {
                m_str += " Izz:" + mm4Conv.toUnit(Izz) + mm4Conv.unitB + ";";
            }

            if (mod_Ipp_)
            {
                m_str += " Ipp:" + mm4Conv.toUnit(Ipp) + mm4Conv.unitB + ";";
            }

            if (mod_Wely_z_pos_)
            {
                m_str += " Wely+:" + mm3Conv.toUnit(Wely_z_pos) + mm3Conv.unitB + ";";
            }
            if (mod_Wely_z_neg_)
            {
                // Printed with its stored negative sign.
                m_str += " Wely-:" + mm3Conv.toUnit(Wely_z_neg) + mm3Conv.unitB + ";";
            }
            if (mod_Wply_)
            {
                m_str += " Wply:" + mm3Conv.toUnit(Wply) + mm3Conv.unitB + ";";
            }

            if (mod_Welz_y_pos_)
            {
                m_str += " Welz+:" + mm3Conv.toUnit(Welz_y_pos) + mm3Conv.unitB + ";";
            }
            if (mod_Welz_y_neg_)
            {
                m_str += " Welz-:" + mm3Conv.toUnit(Welz_y_neg) + mm3Conv.unitB + ";";
            }
            if (mod_Wplz_)
            {
                m_str += " Wplz:" + mm3Conv.toUnit(Wplz) + mm3Conv.unitB + ";";
            }

            if (mod_Wt_)
            {
                // Wt uses the cm³ conversion like the section moduli.
                m_str += " Wt:" + mm3Conv.toUnit(Wt) + mm3Conv.unitB + ";";
            }

            if (mod_alpha_y_)
            {
                m_str += " alphaY:" + alpha_y + ";";
            }

            if (mod_alpha_z_)
            {
                m_str += " alphaZ:" + alpha_z + ";";
            }

            return m_str;
        }
    }
}
