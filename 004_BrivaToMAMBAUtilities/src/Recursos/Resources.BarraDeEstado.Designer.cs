namespace BrivaTo.MAMBA.Utilities.Recursos {
	public partial class Resources {
		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_NombreDeClaseTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_NombreDeClaseTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónCategoría), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónDescripción), resourceCulture);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónTexto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Actividad_CódigoDuplicado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Actividad_CódigoDuplicado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeCertificaciones_EliminandoCertificación {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeCertificaciones_EliminandoCertificación), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConceptosVinculados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConceptosVinculados), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConjuntoDeSelección {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConjuntoDeSelección), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoReglaDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoReglaDeMedición), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_RecalculandoReglasDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_RecalculandoReglasDeMedición), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaEmisión {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaEmisión), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaVisita {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaVisita), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_CambiandoCódigo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_CambiandoCódigo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_CódigoCambiado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_CódigoCambiado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ErrorSinDefinirEnProcesamientoParamétrico {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ErrorSinDefinirEnProcesamientoParamétrico), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorPorRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorPorRaíz), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRaíz), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRecursividad {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRecursividad), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorTipo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorTipo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoConjunto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoRegla), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ErrorAlPegarDesdePortapapeles {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ErrorAlPegarDesdePortapapeles), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoConjunto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoRegla), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoConjunto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ControlDeImportaciónExcel_ArchivoGuardado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ControlDeImportaciónExcel_ArchivoGuardado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_DatosGenerales_EliminandoTipoDePliego {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_DatosGenerales_EliminandoTipoDePliego), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ActualizandoCuantíasYPorcentajesCertificadosDe {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ActualizandoCuantíasYPorcentajesCertificadosDe), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_CertificandoCuantíaAOrigen {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_CertificandoCuantíaAOrigen), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1 {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2 {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ComprobandoConceptos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ComprobandoConceptos), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ConjuntosImportados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ConjuntosImportados), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ConjuntosNoImportados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ConjuntosNoImportados), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoSimple {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoSimple), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoEntidad {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoEntidad), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_DocumentoGuardado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_DocumentoGuardado), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ElementosBimMedidos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ElementosBimMedidos), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_EliminandoReglaDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_EliminandoReglaDeMedición), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorCapítuloAnidadoEnConcepto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorCapítuloAnidadoEnConcepto), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorEliminandoModeloBim {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorEliminandoModeloBim), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorEntidadDuplicada {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorEntidadDuplicada), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoConjuntos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoConjuntos), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoReglas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoReglas), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoConjuntos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoConjuntos), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoReglas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoReglas), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas), resourceCulture);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorMidiendoModelosBim {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorMidiendoModelosBim), resourceCulture);
			}
		}
	}
}
