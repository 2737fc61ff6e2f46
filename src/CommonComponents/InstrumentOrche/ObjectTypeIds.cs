namespace CalroVex.CommonComponents.InstrumentOrche
{
    public enum ObjectTypeIds : short     // compared to other ObjectIDs
    {                                   // only 10 bit range 0-1024 tested
        /// <summary>
        /// Must stay unique among object type ids, because the results file factory picks
        /// ResultsFileOrche by matching this value.
        /// </summary>
        ResultsFileOrche = 11392         // distinct range in experiment or selection object IDs
    }
}
