/*
 * Guards an argument: ForNull throws ArgumentNullException carrying the given parameter name when
 * the value is null.
 */
using System;

namespace CalroVex.CommonComponents.General
{
    public static class CheckParameter
    {
        public static void ForNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
