using System.IO;

namespace CalroVex.CommonComponents.General.FastSerialization
{
    /// <summary>
    /// Frames an object as its object type id, its version and its internal version number.
    /// </summary>
    public class FastSerializationWriteHelper2
    {
        private readonly short objectTypeId;
        private readonly byte version;
        private readonly BinaryWriter writer;

        public FastSerializationWriteHelper2(short objectTypeId, byte version, BinaryWriter writer)
        {
            this.objectTypeId = objectTypeId;
            this.version = version;
            this.writer = writer;
        }

        public void PreWrite()
        {
            writer.Write(objectTypeId);
            writer.Write(version);
            writer.Write(FastSerializationReadHelper2.InternalVersionNumber);
        }

        public void PostWrite()
        {
            writer.Flush();
        }
    }
}
