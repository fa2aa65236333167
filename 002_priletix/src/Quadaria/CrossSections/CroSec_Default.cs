/*
 * Lazily created singleton that holds one default beam section (a CroSec_Circle with its
 * parameterless constructor) and one default shell section, so every caller shares the same two
 * objects.
 */
namespace Quadaria.CrossSections
{
    public class CroSec_Default
    {
        private static CroSec_Default instance;
        private CroSec_Beam beam_ = new CroSec_Circle();
        private CroSec_Shell shell_ = new CroSec_Shell();

        public CroSec_Beam beam
        {
            get
            {
                return beam_;
            }
        }

        public CroSec_Shell shell
        {
            get
            {
                return shell_;
            }
        }

        private CroSec_Default()
        { }

        public static CroSec_Default Instance()
        {
            if (instance == null)
            {
                instance = new CroSec_Default();
            }
            return instance;
        }
    }
}
