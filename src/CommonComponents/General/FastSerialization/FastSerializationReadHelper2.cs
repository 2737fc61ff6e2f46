using System.IO;

namespace CalroVex.CommonComponents.General.FastSerialization
{
    /// <summary>
    /// Reads the frame that FastSerializationWriteHelper2 writes.
    /// </summary>
    public class FastSerializationReadHelper2
    {
        internal const int InternalVersionNumber = 2;

        private readonly short objectTypeId;
        private readonly BinaryReader reader;

        public FastSerializationReadHelper2(short objectTypeId, byte version, BinaryReader reader, IFastSerializationLog log, object owner)
        {
            this.objectTypeId = objectTypeId;
            this.reader = reader;
        }

        /// <summary>
        /// False when the stream does not start with the expected object type id.
        /// </summary>
        public bool PreRead(out byte readVersion, out int internalVersionNumber)
        {
            readVersion = 0;
            internalVersionNumber = 0;
            if (reader.ReadInt16() != objectTypeId)
                return false;
            readVersion = reader.ReadByte();
            internalVersionNumber = reader.ReadInt32();
            return true;
        }

        public void PostRead()
        {
        }
    }
}
