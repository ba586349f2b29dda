// Stand-in for BepInEx (not available from a registry): AcceptableValueBase.
using System;

namespace BepInEx.Configuration
{
    public abstract class AcceptableValueBase
    {
        protected AcceptableValueBase(Type valueType)
        {
            ValueType = valueType;
        }

        public Type ValueType { get; }

        public abstract object Clamp(object value);

        public abstract bool IsValid(object value);

        // Returns a whole comment line, starting with "# ", that Save writes into the file.
        public abstract string ToDescriptionString();
    }
}
