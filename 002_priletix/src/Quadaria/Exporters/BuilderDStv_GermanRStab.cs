/*
 * Replaces four section tags of the English RSTAB builder with German words and keeps the trailing
 * space for RSTAB8. All other tags and all build logic are inherited unchanged.
 */
namespace Quadaria.Exporters
{
    public class BuilderDSTV_GermanRStab : BuilderDSTV_EnglishRStab
    {
        /// <summary>
        /// Passes the version to the English builder, which stores it for the tag methods.
        /// </summary>
        public BuilderDSTV_GermanRStab(string _version) : base(_version){

        }
        protected override string customCircle_tag() {
            string res = "Kreis";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected override string customCircularTube_tag()
        {
            string res = "Rohr";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected override string customRectangle_tag() {
            string res = "Rechteck";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
        protected override string customBoxB_tag() {
            string res = "Kasten(B)";
            if (version == "RSTAB8")
                res += " ";

            return res;
        }
    }
}
