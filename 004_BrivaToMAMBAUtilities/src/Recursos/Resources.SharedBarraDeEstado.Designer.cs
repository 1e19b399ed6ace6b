namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeReglasDeAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_EliminacionDeReglasDeAplicacion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_ImportaciónDeReglasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_ImportacionDeReglasEnAplicacion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeConjuntosEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_InsercionDeConjuntosEnAplicacion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeReglasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguracionDeModelo_InsercionDeReglasEnAplicacion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_AdiciónDeRótuloDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_AdicionDeRotuloDeCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_EliminaciónDeRótuloDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_EliminacionDeRotuloDeCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_EliminaciónDeRótuloDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_EliminacionDeRotuloDeIdentificacion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRótulosDeCódigos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRotulosDeCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRótulosDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_DatosGenerales_VaciadoDeRotulosDeIdenficaion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_AjusteDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_AjusteDePrecios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_CertificaciónDeCuantíaAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_CertificacionDeCuantiaAOrigen", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Descomposición_CertificaciónDePorcentajeAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposicion_CertificacionDePorcentajeAOrigen", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ComprobaciónDeModelo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ComprobacionDeModelo", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_DuplicadoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_DuplicadoDePrecios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ExportaciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ExportacionDeConjuntosDeSeleccion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ExportaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ExportacionDeReglasDeMedicion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDeConjuntosDeSeleccion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDePrecios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ImportaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ImportacionDeReglasDeMedicion", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_MediciónDeModelosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_MedicionDeModelosBIM", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_Documento_ModificadoDePropiedadesDeObjetos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Documento_ModificadoDePropiedadesDeObjetos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Tareas_ElementoBim_CálculoDeConceptosVinculadosDeElementoBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ElementoBIM_CalculoDeConceptosVinculadosDeElementoBIM", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Atributos_NodoGenéricoDeÁrbol_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAshared_Atributos_NodoGenericoDeArbolDescompuestos_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_AdvertenciaDeConceptoBc3Existente {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_AdvertenciaDeConceptoBc3Existente", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorArrastrandoConceptosBloqueados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorArrastrandoConceptosBloqueados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorAutorrecursividad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorAutorrecursividad", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloAnidadoEnConcepto {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloAnidadoEnConcepto", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloRaízDebeSerÚnico {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloRaizDebeSerUnico", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorCapítuloRaízNoPuedeArrastrarse {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorCapituloRaizNoPuedeArrastrarse", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorConceptoDestinoBloqueado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorConceptoDestinoBloqueado", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorConceptosParamétricosConDescomposición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorConceptosParametricosConDescomposicion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorDestinoNoVálidoParaElementosBim {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorDestinoNoValidoParaElementosBIM", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorDestinoNoVálidoParaMediciones {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorDestinoNoValidoParaMediciones", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorEvaluandoExpresión {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorEvaluandoExpresion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeÁrbolDeDescomposición_ErrorMediosAuxiliaresConDescomposición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeArbolDeDescomposicion_ErrorMediosAuxiliaresConDescomposicion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSelección_AdvertenciaConjuntosExistentesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSeleccion_AdvertenciaConjuntosExistentesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSelección_AdvertenciaConjuntosExistentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConjuntosDeSeleccion_AdvertenciaConjuntosExistentesTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SeleccionarArchivoBinarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SeleccionarArchivoBinarioTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SolicitudDeArchivoFiltro {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SolicitudDeArchivoFiltro", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuración_SolicitudDeArchivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeConsolaDeDepuracion_SolicitudDeArchivoTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeDefiniciónParamétricaDeConcepto_ErrorElementosNoCorrelativos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeDefinicionParametricaDeConcepto_ErrorElementosNoCorrelativos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeEliminaciónDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeEliminaciónDeReglasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeEliminaciónDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeEliminaciónDeReglasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeSobreescrituraDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeSobreescrituraDeReglasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_AdvertenciaDeSobreescrituraDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_AdvertenciaDeSobreescrituraDeReglasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicación_ReglasEliminadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeAplicacion_ReglasEliminadas", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeCondicionesDeducciónContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeCondicionesDeducciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeCondicionesDeducciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeCondicionesDeducciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeReglasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_AdvertenciaDeSobreescrituraDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_AdvertenciaDeSobreescrituraDeReglasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_ErrorCategoríaIfcNoConfigurada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_ErrorCategoriaIfcNoConfigurada", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeReglasDeMedición_ErrorParámetroDuplicadoEnCondición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeReglasDeMedicion_ErrorParametroDuplicadoEnCondicion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_ControlDeVistaDeImpresión_ProcesandoPlantilla {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_ControlDeVistaDeImpresion_ProcesandoPlantilla", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VentanDePlantillasDeExportación_ErrorArrastreDiferenteNivel {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VentanDePlantillasDeExportacion_ErrorArrastreDiferenteNivel", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeCertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeCertificacionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeCertificacionesTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeConjuntosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeConjuntosTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeModelosBIMContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeModelosBIMTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeReglasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeReglasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeReglasTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePérdidaDeRótulosDeCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AdvertenciaSobrePerdidaDeRotulosDeCodigoTitulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgenteAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgenteAnadido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesCopiados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesCopiados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AgentesVaciados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AñadidoRótuloSinModificarCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AnadidoRotuloSinModificarCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AñadidoRótuloYModificadosCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AnadidoRotuloYModificadosCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AutorAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AutorAnadido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_AutoresVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_AutoresVaciados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CapítuloRaízNoDuplicable {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CapituloRaizNoDuplicable", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDeEntidadVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDeEntidadVaciados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDescompuestosSinRendimientoVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDescompuestosSinRendimientoVaciados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDesenlazadosDeEntidad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDesenlazadosDeEntidad", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosEnlazadosAEntidad {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosEnlazadosAEntidad", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ContactoAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ContactoAnadido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ContactosVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ContactosVaciados", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CuantíaAOrigenCertificada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CuantiaAOrigenCertificada", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_CuantíaParcialCertificada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_CuantiaParcialCertificada", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoGuardado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoGuardado", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoExportadoAWord {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoExportadoAWord", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoGuardado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoGuardado", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_DuplicadosConceptos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_DuplicadosConceptos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadasLíneasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadasLineasDeMedicion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoPuestoDeLicencia {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoPuestoDeLicencia", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRótuloDeIdentificación {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRotuloDeIdentificacion", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRótuloYModificadosCódigos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoRotuloYModificadosCodigos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadosObjetos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadosObjetos", resourceCulture);
            }
        }
        
        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradosVariosElementosConGuidsSolicitados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradosVariosElementosConGuidsSolicitados", resourceCulture);
            }
        }
    }
}
