/*
 * Holds a sample's operator and notes, both empty strings until set.
 */
namespace CalroVex.CommonComponents.ResultsHandler
{
    public class Sample
    {
        public string Operator { get; set; } = "";
        public string Notes { get; set; } = "";
    }
}
