/*
 * Buckets are created with an id; GeometryFactors is the only id defined.
 */
namespace CalroVex.Embeddable
{
    public enum ScalarBucketIdsInstrument
    {
        GeometryFactors
    }

    public class ScalarBucket
    {
        public ScalarBucket(ScalarBucketIdsInstrument id)
        {
        }
    }
}
