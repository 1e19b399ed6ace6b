namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeReglasDeAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_EliminacionDeReglasDeAplicacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_ImportaciónDeReglasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_ImportacionDeReglasEnAplicacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeConjuntosEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_InsercionDeConjuntosEnAplicacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeReglasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_InsercionDeReglasEnAplicacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_AdiciónDeRótuloDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_AdicionDeRotuloDeCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_EliminaciónDeRótuloDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_EliminacionDeRotuloDeCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_EliminaciónDeRótuloDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_EliminacionDeRotuloDeIdentificacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRótulosDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRotulosDeCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRótulosDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRotulosDeIdenficaion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_AjusteDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_AjusteDePrecios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_CertificaciónDeCuantíaAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_CertificacionDeCuantiaAOrigen", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_CertificaciónDePorcentajeAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_CertificacionDePorcentajeAOrigen", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ComprobaciónDeModelo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ComprobacionDeModelo", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_DuplicadoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_DuplicadoDePrecios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ExportaciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ExportacionDeConjuntosDeSeleccion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ExportaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ExportacionDeReglasDeMedicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDeConjuntosDeSeleccion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDePrecios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDeReglasDeMedicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_MediciónDeModelosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_MedicionDeModelosBIM", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ModificadoDePropiedadesDeObjetos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ModificadoDePropiedadesDeObjetos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ElementoBim_CálculoDeConceptosVinculadosDeElementoBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ElementoBIM_CalculoDeConceptosVinculadosDeElementoBIM", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Atributos_NodoGenéricoDeÁrbol_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAshared_Atributos_NodoGenericoDeArbolDescompuestos_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_AdvertenciaDeConceptoBc3Existente {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_AdvertenciaDeConceptoBc3Existente", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorArrastrandoConceptosBloqueados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorArrastrandoConceptosBloqueados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorAutorrecursividad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorAutorrecursividad", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloAnidadoEnConcepto {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloAnidadoEnConcepto", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloRaízDebeSerÚnico {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloRaizDebeSerUnico", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloRaízNoPuedeArrastrarse {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloRaizNoPuedeArrastrarse", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorConceptoDestinoBloqueado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorConceptoDestinoBloqueado", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorConceptosParamétricosConDescomposición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorConceptosParametricosConDescomposicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorDestinoNoVálidoParaElementosBim {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorDestinoNoValidoParaElementosBIM", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorDestinoNoVálidoParaMediciones {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorDestinoNoValidoParaMediciones", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorEvaluandoExpresión {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorEvaluandoExpresion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorMediosAuxiliaresConDescomposición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorMediosAuxiliaresConDescomposicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSelección_AdvertenciaConjuntosExistentesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSeleccion_AdvertenciaConjuntosExistentesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSelección_AdvertenciaConjuntosExistentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSeleccion_AdvertenciaConjuntosExistentesTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SeleccionarArchivoBinarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SeleccionarArchivoBinarioTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SolicitudDeArchivoFiltro {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SolicitudDeArchivoFiltro", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SolicitudDeArchivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SolicitudDeArchivoTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeDefiniciónParamétricaDeConcepto_ErrorElementosNoCorrelativos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeDefinicionParametricaDeConcepto_ErrorElementosNoCorrelativos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeEliminaciónDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeEliminaciónDeReglasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeEliminaciónDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeEliminaciónDeReglasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeSobreescrituraDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeSobreescrituraDeReglasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeSobreescrituraDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeSobreescrituraDeReglasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_ReglasEliminadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_ReglasEliminadas", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeCondicionesDeducciónContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeCondicionesDeducciónContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeCondicionesDeducciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeCondicionesDeducciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeReglasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeReglasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_ErrorCategoríaIfcNoConfigurada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_ErrorCategoriaIfcNoConfigurada", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_ErrorParámetroDuplicadoEnCondición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_ErrorParametroDuplicadoEnCondicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeVistaDeImpresión_ProcesandoPlantilla {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeVistaDeImpresion_ProcesandoPlantilla", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VentanDePlantillasDeExportación_ErrorArrastreDiferenteNivel {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VentanDePlantillasDeExportacion_ErrorArrastreDiferenteNivel", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeCertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeCertificacionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeCertificacionesTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeConjuntosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeConjuntosTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeModelosBIMContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeModelosBIMTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeReglasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeReglasTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeRótulosDeCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeRotulosDeCodigoTitulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgenteAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgenteAnadido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesCopiados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesCopiados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesVaciados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AñadidoRótuloSinModificarCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AnadidoRotuloSinModificarCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AñadidoRótuloYModificadosCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AnadidoRotuloYModificadosCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AutorAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AutorAnadido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AutoresVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AutoresVaciados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CapítuloRaízNoDuplicable {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CapituloRaizNoDuplicable", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDeEntidadVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDeEntidadVaciados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDescompuestosSinRendimientoVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDescompuestosSinRendimientoVaciados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDesenlazadosDeEntidad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDesenlazadosDeEntidad", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosEnlazadosAEntidad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosEnlazadosAEntidad", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ContactoAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ContactoAnadido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ContactosVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ContactosVaciados", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CuantíaAOrigenCertificada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CuantiaAOrigenCertificada", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CuantíaParcialCertificada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CuantiaParcialCertificada", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoGuardado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoGuardado", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoExportadoAWord {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoExportadoAWord", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoGuardado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoGuardado", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DuplicadosConceptos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DuplicadosConceptos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadasLíneasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadasLineasDeMedicion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoPuestoDeLicencia {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoPuestoDeLicencia", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRótuloDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRotuloDeIdentificacion", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRótuloYModificadosCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRotuloYModificadosCodigos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadosObjetos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadosObjetos", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradosVariosElementosConGuidsSolicitados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradosVariosElementosConGuidsSolicitados", L9kga1EV5);
            }
        }
    }
}
