namespace BrivaTo.MAMBA.Utilities.Recursos {
	public partial class Resources {
		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImágenesTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImágenesTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ImagenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ImagenTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_NombreDeClaseTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_NombreDeClaseTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_ResumenTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_ResumenTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónCategoría {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónCategoría), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónDescripción {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónDescripción), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónTexto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónTexto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Actividad_CódigoDuplicado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Actividad_CódigoDuplicado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeCertificaciones_EliminandoCertificación {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeCertificaciones_EliminandoCertificación), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConceptosVinculados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConceptosVinculados), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConjuntoDeSelección {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConjuntoDeSelección), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoReglaDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoReglaDeMedición), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_RecalculandoReglasDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_RecalculandoReglasDeMedición), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaEmisión {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaEmisión), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaVisita {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaVisita), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_CambiandoCódigo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_CambiandoCódigo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_CódigoCambiado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_CódigoCambiado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ErrorSinDefinirEnProcesamientoParamétrico {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ErrorSinDefinirEnProcesamientoParamétrico), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorPorRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorPorRaíz), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRaíz), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRecursividad {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRecursividad), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorTipo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorTipo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoConjunto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoRegla), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ErrorAlPegarDesdePortapapeles {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ErrorAlPegarDesdePortapapeles), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoConjunto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoRegla), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoConjunto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoConjunto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_ControlDeImportaciónExcel_ArchivoGuardado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_ControlDeImportaciónExcel_ArchivoGuardado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_DatosGenerales_EliminandoTipoDePliego {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_DatosGenerales_EliminandoTipoDePliego), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ActualizandoCuantíasYPorcentajesCertificadosDe {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ActualizandoCuantíasYPorcentajesCertificadosDe), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_CertificandoCuantíaAOrigen {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_CertificandoCuantíaAOrigen), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1 {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2 {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ComprobandoConceptos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ComprobandoConceptos), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ConjuntosImportados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ConjuntosImportados), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ConjuntosNoImportados {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ConjuntosNoImportados), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoSimple {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoSimple), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_CreandoEntidad {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_CreandoEntidad), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_DocumentoGuardado {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_DocumentoGuardado), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ElementosBimMedidos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ElementosBimMedidos), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_EliminandoReglaDeMedición {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_EliminandoReglaDeMedición), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorCapítuloAnidadoEnConcepto {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorCapítuloAnidadoEnConcepto), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorEliminandoModeloBim {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorEliminandoModeloBim), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorEntidadDuplicada {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorEntidadDuplicada), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoConjuntos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoConjuntos), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoReglas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoReglas), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoConjuntos {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoConjuntos), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoReglas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoReglas), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas), L9kga1EV5);
			}
		}

		public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorMidiendoModelosBim {
			get {
				return ResourceManager.GetString(nameof(MAMBAlibrary_BarraDeEstado_Documento_ErrorMidiendoModelosBim), L9kga1EV5);
			}
		}
	}
}
