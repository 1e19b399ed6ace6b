namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradoUnElementoConGuidSolicitado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradoUnElementoConGuidSolicitado", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadAñadida {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadAñadida", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadDuplicada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadDuplicada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadEliminada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EntidadEliminada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorBorrarCapítuloRaíz {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorBorrarCapítuloRaíz", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorCreandoInformaciónTécnica {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorCreandoInformaciónTécnica", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorCreandoPliego {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorCreandoPliego", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorExportandoReglas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorExportandoReglas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorNoSeEncuentraArchivo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorNoSeEncuentraArchivo", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_EstructuraDeSelecciónCopiadaAPortapapeles {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_EstructuraDeSelecciónCopiadaAPortapapeles", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FaltaCódigoAEliminar {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FaltaCódigoAEliminar", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FaltaPrecioAEliminar {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FaltaPrecioAEliminar", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FaxAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FaxAñadido", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FaxEliminado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FaxEliminado", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FilialAñadida {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FilialAñadida", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FilialEliminada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FilialEliminada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_FilialesVaciadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_FilialesVaciadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ImágenesVaciadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ImágenesVaciadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ImportadasPlantillasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ImportadasPlantillasEnAplicación", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneaDeMediciónCongelada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneaDeMediciónCongelada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneaDeMediciónDescongelada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneaDeMediciónDescongelada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónCongeladas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónCongeladas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónDescongeladas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónDescongeladas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónEliminadas1 {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónEliminadas1", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónEliminadas2 {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónEliminadas2", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónNoCongeladas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónNoCongeladas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónNoDescongeladas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_LíneasDeMediciónNoDescongeladas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_MultimediaAñadidosACertificación {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_MultimediaAñadidosACertificación", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_NoExistenElementosConGuidSolicitado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_NoExistenElementosConGuidSolicitado", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_NoImportadasPlantillasEnAplicación {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_NoImportadasPlantillasEnAplicación", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_NoSeHaEliminadoNada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_NoSeHaEliminadoNada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ParámetroNoEsBooleano {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ParámetroNoEsBooleano", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ParesDeInformaciónTécnicaActualizados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ParesDeInformaciónTécnicaActualizados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_PortapapelesBorrado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_PortapapelesBorrado", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_PreciosActualizados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_PreciosActualizados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ReglasImportadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ReglasImportadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ReglasNoImportadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ReglasNoImportadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_RótulosDeIdentificaciónVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_RótulosDeIdentificaciónVaciados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SeccionesDePliegoActualizadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SeccionesDePliegoActualizadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SelecciónCopiadaAPortapapeles {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SelecciónCopiadaAPortapapeles", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinClaveSuministrada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinClaveSuministrada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinConceptosDescompuestosSinRendimiento {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinConceptosDescompuestosSinRendimiento", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinConceptoSeleccionado {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinConceptoSeleccionado", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinDescomposiciónSeleccionada {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinDescomposiciónSeleccionada", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinDocumentoActivo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinDocumentoActivo", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinSelecciónActivo {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinSelecciónActivo", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SinUbicaciónAEliminar {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SinUbicaciónAEliminar", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_SoloConceptosSimplesPuedenAsociarseAEntidades {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_SoloConceptosSimplesPuedenAsociarseAEntidades", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_TeléfonoAñadido {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_TeléfonoAñadido", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_TeléfonosVaciados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_TeléfonosVaciados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_UbicacionesAsignadasAConceptos {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_UbicacionesAsignadasAConceptos", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_UbicacionesDeEntidadVaciadas {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_UbicacionesDeEntidadVaciadas", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_UrlNoVálida {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_UrlNoVálida", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_VaciadasEntidades {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_VaciadasEntidades", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_ValoresCertificadosEliminados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_ValoresCertificadosEliminados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_YConceptosModificados {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_YConceptosModificados", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VistaModeloBase_YEliminadaDelDocumento {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VistaModeloBase_YEliminadaDelDocumento", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VisualizadorIfc_CargarModeloComoReferencia {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VisualizadorIfc_CargarModeloComoReferencia", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VisualizadorIfc_CargarModeloCompleto {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VisualizadorIfc_CargarModeloCompleto", resourceCulture);
            }
        }

        public static string MAMBAshared_BarraDeEstado_VisualizadorIfc_SeleccionarCara {
            get {
                return ResourceManager.GetString("MAMBAshared_BarraDeEstado_VisualizadorIfc_SeleccionarCara", resourceCulture);
            }
        }

        public static string MAMBAshared_General_ControlDeÁrbolDeDescomposición_EnElConcepto {
            get {
                return ResourceManager.GetString("MAMBAshared_General_ControlDeÁrbolDeDescomposición_EnElConcepto", resourceCulture);
            }
        }

        public static string MAMBAshared_General_ControlDeImportaciónExcel_CargarArchivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_General_ControlDeImportaciónExcel_CargarArchivoTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_General_ControlDeImportaciónExcel_GuardarArchivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_General_ControlDeImportaciónExcel_GuardarArchivoTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_AlFinal {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_AlFinal", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Añadir {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Añadir", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Capítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Capítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Certificación {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Certificación", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Certificaciones {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Certificaciones", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ConjuntoDeSelección", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ConjuntosDeSelección", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ContenidoDeImagen {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ContenidoDeImagen", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Copiar {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Copiar", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_CopiarReferenciaDe {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_CopiarReferenciaDe", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_De {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_De", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_DebajoDe {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_DebajoDe", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Definición {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Definición", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_DentroDe {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_DentroDe", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Descomposición {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Descomposición", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Descomposiciones {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Descomposiciones", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ElementosBim {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ElementosBim", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_En {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_En", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_EncimaDe {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_EncimaDe", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Identificación {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Identificación", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Imagen {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Imagen", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Imágenes {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Imágenes", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Mediciones {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Mediciones", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ModeloBim {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ModeloBim", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_ModelosBim {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_ModelosBim", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Mover {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Mover", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_NoAsignado {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_NoAsignado", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_O {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_O", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_OrdenDeExportación {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_OrdenDeExportación", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_Otros {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_Otros", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_PulsaControlParaCopiar {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_PulsaControlParaCopiar", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_PulsaMayúsculasParaVincular {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_PulsaMayúsculasParaVincular", resourceCulture);
            }
        }

        public static string MAMBAshared_General_CualquierClase_PulsaMayúsculasYControlParaCopiarReferencia {
            get {
                return ResourceManager.GetString("MAMBAshared_General_CualquierClase_PulsaMayúsculasYControlParaCopiarReferencia", resourceCulture);
            }
        }
    }
}
