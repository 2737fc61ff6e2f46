/*
 * Holds one fixed Guid, ControlAxialForce, for rheology code to compare against.
 */
using System;

namespace CalroVex.CommonComponents.RheologyGeneral
{
    public static class RheologyVariableConstants
    {
        public static readonly Guid ControlAxialForce = new Guid("e899c62c-abe1-45a5-82dd-dc9c4b67c7c2");
    }
}
