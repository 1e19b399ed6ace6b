namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_GrupoReglasDeMediciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_VaciarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_GrupoRótulosDeCódigosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_RótuloActualNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeCódigos_VaciarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_GrupoRótulosDeIdentificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_ImportarPreciosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeRótulosDeIdentificación_RótuloActualNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_GrupoSeccionesDePliegoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSeccionesDePliego_VaciarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_GrupoSelecciónDeElementosBimTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeSelecciónDeElementosBim_SeleccionarPorGuidNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_AsignarAConceptosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GestionarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeUbicaciónDeEntidades_GrupoUbicaciónDeEntidadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarCategoríaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarCategoríaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarCategoríaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarCategoríaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarOcultarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarSelecciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarSelecciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_AislarSelecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteActivoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_CorteVisibleTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_GrupoVisualizaciónDeModelosBimTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarCategoríaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarCategoríaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarCategoríaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarCategoríaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarSelecciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarSelecciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_OcultarSelecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasContenido", resourceCulture);
            }
        }
    }
}
