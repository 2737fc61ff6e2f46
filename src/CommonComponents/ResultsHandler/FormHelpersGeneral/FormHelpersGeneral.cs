namespace CalroVex.CommonComponents.ResultsHandler.FormHelpersGeneral { }
