/*
 * Declares the binary self-serialization contract: FastWrite writes an object to a BinaryWriter,
 * and FastRead restores it and reports success as a bool.
 */
using System.IO;

namespace CalroVex.CommonComponents.General.FastSerialization
{
    public interface IFastSerializationLog
    {
    }

    public interface IVeryFastSerializable
    {
        void FastWrite(BinaryWriter writer, object o);

        bool FastRead(BinaryReader reader, IFastSerializationLog log, object o);
    }
}
