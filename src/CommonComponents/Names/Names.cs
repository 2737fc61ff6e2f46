namespace CalroVex.CommonComponents.Names { }
