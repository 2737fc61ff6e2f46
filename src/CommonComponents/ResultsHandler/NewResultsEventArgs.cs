/*
 * Event data for an instrument's NewResults event; the constructor takes a view type and four
 * flags, but Results is the only value the args expose.
 */
using System;

namespace CalroVex.CommonComponents.ResultsHandler
{
    public enum ResultsDocDefaultViewType
    {
        ResultsHandler
    }

    public class NewResultsEventArgs : EventArgs
    {
        public NewResultsEventArgs(ResultsFile results, ResultsDocDefaultViewType viewType, bool option1, bool option2, bool option3, bool option4)
        {
            Results = results;
        }

        public ResultsFile Results { get; private set; }
    }
}
