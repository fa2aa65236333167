using System;

namespace Quadaria.Models
{
    /// <summary>
    /// Exception raised by functions which
    /// handle basic Quadaria3D  model stuff.
    /// </summary>
    public class ModelException : Exception
    {
        /// <summary>
        /// The message is passed unchanged to the base Exception.
        /// </summary>
        public ModelException(string msg) : base(msg) { }
    }
}
