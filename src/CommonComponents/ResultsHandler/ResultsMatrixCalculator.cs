/*
 * A calculator built over a results matrix, and a factory interface that creates one for a given
 * matrix.
 */
namespace CalroVex.CommonComponents.ResultsHandler
{
    public class ResultsMatrixCalculator
    {
        public ResultsMatrixCalculator(ResultsMatrix results)
        {
        }
    }

    public interface IResultsMatrixCalculatorFactory
    {
        ResultsMatrixCalculator CreateCalculator(ResultsMatrix matrix);
    }
}
