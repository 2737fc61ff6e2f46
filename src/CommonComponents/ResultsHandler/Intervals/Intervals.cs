namespace CalroVex.CommonComponents.ResultsHandler.Intervals { }
