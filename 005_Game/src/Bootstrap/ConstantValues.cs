// Stand-in for the obfuscator's placeholder constants.
using System;

namespace Bootstrap
{
    internal static class ConstantValues
    {
        public static RuntimeTypeHandle TypeHandle;
    }
}
