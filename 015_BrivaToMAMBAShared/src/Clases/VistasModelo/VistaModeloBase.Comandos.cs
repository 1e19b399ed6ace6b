using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Shared.Clases.VistasModelo
{
    /// <summary>
    /// Comandos de la cinta. Cada uno actúa sobre lo que llega como parámetro (un objeto, una colección o
    /// una ruta de archivo) o, si el parámetro no trae objetos del tipo pedido, sobre la selección del
    /// documento activo, y deja el trabajo a los métodos de la librería.
    /// </summary>
    public partial class VistaModeloBase
    {
        #region Objetos sobre los que actúan los comandos

        /// <summary>
        /// Objetos del tipo pedido que trae el parámetro; si no trae ninguno, los de la selección del documento activo.
        /// </summary>
        protected List<T> ObjetosDelComando<T>(object parámetroDelComando)
        {
            IEnumerable<object> objetosDelParámetro = parámetroDelComando is IEnumerable colección && parámetroDelComando is not string ? colección.Cast<object>() : new[] { parámetroDelComando };
            List<T> objetos = objetosDelParámetro.OfType<T>().ToList();
            return objetos.Any() ? objetos : (DocumentoActivo?.ObjetoSeleccionado ?? Enumerable.Empty<object>()).OfType<T>().ToList();
        }

        /// <summary>
        /// Objetos de la colección que llega como parámetro o, si no llega una, los de la selección del documento activo.
        /// </summary>
        protected List<object> ObjetosSeleccionados(object parámetroDelComando) => parámetroDelComando is IEnumerable colección && parámetroDelComando is not string ? colección.Cast<object>().ToList() : (DocumentoActivo?.ObjetoSeleccionado ?? Enumerable.Empty<object>()).ToList();

        protected T ObjetoDelComando<T>(object parámetroDelComando) where T : class => ObjetosDelComando<T>(parámetroDelComando).FirstOrDefault();

        /// <summary>
        /// Conceptos del comando: los conceptos y los conceptos hijos de las descomposiciones; sin ninguno, el concepto seleccionado.
        /// </summary>
        protected List<Concepto> ConceptosDelComando(object parámetroDelComando)
        {
            List<Concepto> conceptos = ObjetosDelComando<Concepto>(parámetroDelComando).Concat(ObjetosDelComando<Descomposición>(parámetroDelComando).Select(descomposición => descomposición.ConceptoHijo)).Where(concepto => concepto != null).Distinct().ToList();
            return conceptos.Any() || DocumentoActivo?.ConceptoSeleccionado == null ? conceptos : new List<Concepto> { DocumentoActivo.ConceptoSeleccionado };
        }

        protected Concepto ConceptoDelComando(object parámetroDelComando) => ConceptosDelComando(parámetroDelComando).FirstOrDefault();

        protected Certificación CertificaciónDelComando(object parámetroDelComando) => parámetroDelComando as Certificación ?? DocumentoActivo?.Certificaciones.CertificaciónActiva;

        protected Entidad EntidadDelComando(object parámetroDelComando) => ObjetoDelComando<Entidad>(parámetroDelComando) ?? ObjetoDelComando<Filial>(parámetroDelComando)?.EntidadAQuePertenece;

        protected Filial FilialDelComando(object parámetroDelComando) => ObjetoDelComando<Filial>(parámetroDelComando) ?? ObjetoDelComando<TeléfonoOFax>(parámetroDelComando)?.Filial ?? ObjetoDelComando<Persona>(parámetroDelComando)?.Ancestro as Filial ?? EntidadDelComando(parámetroDelComando)?.Filiales.FirstOrDefault();

        protected IContenedorDeFiltroBim ContenedorDelComando(object parámetroDelComando) => ObjetoDelComando<IContenedorDeFiltroBim>(parámetroDelComando);

        protected ReglaDeMedición ReglaDelComando(object parámetroDelComando) => ObjetoDelComando<ReglaDeMedición>(parámetroDelComando) ?? ObjetoDelComando<ConceptoVinculado>(parámetroDelComando)?.ReglaDeMedición;

        protected PlantillaDeInforme PlantillaDelComando(object parámetroDelComando) => ObjetoDelComando<PlantillaDeInforme>(parámetroDelComando) ?? DocumentoActivo?.PlantillaDeDocumentoActiva;

        protected SecciónDeDocumento SecciónDelComando(object parámetroDelComando) => ObjetoDelComando<SecciónDeDocumento>(parámetroDelComando) ?? PlantillaDelComando(parámetroDelComando)?.SeccionesDelDocumento.LastOrDefault();

        private static string RutaDelComando(object parámetroDelComando) => parámetroDelComando as string ?? (parámetroDelComando as Uri)?.LocalPath;

        private static Uri UriDelComando(object parámetroDelComando) => parámetroDelComando as Uri ?? (parámetroDelComando is string ruta && !string.IsNullOrEmpty(ruta) ? new Uri(ruta, UriKind.RelativeOrAbsolute) : null);

        #endregion

        #region Certificaciones

        public virtual ICommand AñadirCertificación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.Certificaciones.AñadirCertificación());

        public virtual ICommand DuplicarÚltimaCertificación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.Certificaciones.DuplicarÚltimaCertificación());

        public virtual ICommand EliminarÚltimaCertificación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.Certificaciones.EliminarÚltimaCertificación());

        public virtual ICommand AñadirAutor => new ComandoDelegado(parámetroDelComando => CertificaciónDelComando(parámetroDelComando)?.AñadirPersona(parámetroDelComando as string ?? string.Empty, true));

        public virtual ICommand AñadirAgente => new ComandoDelegado(parámetroDelComando => CertificaciónDelComando(parámetroDelComando)?.AñadirPersona(parámetroDelComando as string ?? string.Empty, false));

        public virtual ICommand EliminarAutorOAgente => new ComandoDelegado(parámetroDelComando => { foreach (Persona persona in ObjetosDelComando<Persona>(parámetroDelComando)) (persona.Ancestro as Certificación)?.EliminarPersona(persona); });

        public virtual ICommand CopiarAutoresOAgentesAÚltimaCertificación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.Certificaciones.ÚltimaCertificación?.CopiarAutoresOAgentes(ObjetosDelComando<Persona>(parámetroDelComando), false));

        public virtual ICommand VaciarAutores => new ComandoDelegado(parámetroDelComando => CertificaciónDelComando(parámetroDelComando)?.VaciarAutores());

        public virtual ICommand VaciarAgentes => new ComandoDelegado(parámetroDelComando => CertificaciónDelComando(parámetroDelComando)?.VaciarAgentes());

        public virtual ICommand AñadirImagenDeObra => new ComandoDelegado(parámetroDelComando => { if (UriDelComando(parámetroDelComando) is Uri imagen) CertificaciónDelComando(null)?.AñadirImagen(imagen); });

        public virtual ICommand EliminarImagenDeObra => new ComandoDelegado(parámetroDelComando => { if (UriDelComando(parámetroDelComando) is Uri imagen) CertificaciónDelComando(null)?.EliminarImagen(imagen); });

        public virtual ICommand VaciarImágenesDeObra => new ComandoDelegado(parámetroDelComando => CertificaciónDelComando(parámetroDelComando)?.VaciarImágenes());

        public virtual ICommand AsignarIconoDeCertificación => new ComandoDelegado(parámetroDelComando => { if (CertificaciónDelComando(null) is Certificación certificación) certificación.Imagen = UriDelComando(parámetroDelComando); });

        /// <summary>
        /// Certifica la cuantía del parámetro en las mediciones y descomposiciones seleccionadas, en la certificación activa.
        /// </summary>
        public virtual ICommand CertificarCuantíaParcial => new ComandoDelegado(parámetroDelComando => { if (CertificaciónDelComando(null) is Certificación certificación && CuantíaDelComando(parámetroDelComando) is decimal cuantía) { foreach (Medición medición in ObjetosDelComando<Medición>(null)) medición.CertificarCuantíaParcial(certificación, cuantía); foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(null)) descomposición.CertificarCuantíaParcial(certificación, cuantía); } });

        public virtual ICommand CertificarCuantíaAOrigen => new ComandoDelegado(parámetroDelComando => { if (CertificaciónDelComando(null) is Certificación certificación && CuantíaDelComando(parámetroDelComando) is decimal cuantía) { foreach (Medición medición in ObjetosDelComando<Medición>(null)) medición.CertificarCuantíaAOrigen(certificación, cuantía); foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(null)) descomposición.CertificarCuantíaAOrigen(certificación, cuantía); } });

        /// <summary>
        /// Elimina el valor de la certificación activa de las mediciones y descomposiciones seleccionadas; después, como al
        /// certificar y si se permite la edición en el árbol, recalcula una vez las cuantías certificadas y los indicadores.
        /// </summary>
        public virtual ICommand EliminarValorCertificado => new ComandoDelegado(parámetroDelComando => { if (CertificaciónDelComando(null) is Certificación certificación) { foreach (Medición medición in ObjetosDelComando<Medición>(parámetroDelComando)) medición.EliminarValorCertificado(certificación); foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(parámetroDelComando)) descomposición.EliminarValorCertificado(certificación); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos) { DocumentoActivo.DescomposiciónRaiz.FirstOrDefault()?.RecalcularPorcentajesYCuantíasCertificadas(); certificación.RefrescarIndicadoresEconómicos(); } } });

        public virtual ICommand ExportarCertificaciónABc3 => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta) DocumentoActivo.GuardarEnFormatoBC3(DocumentoActivo.Certificaciones.CertificaciónActiva, rutaDeArchivo: ruta); });

        public virtual ICommand ImportarCertificaciónBc3 => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) DocumentoActivo.Certificaciones.ImportarCertificación(ruta); });

        private static decimal? CuantíaDelComando(object parámetroDelComando)
        {
            try { return parámetroDelComando == null ? null : Convert.ToDecimal(parámetroDelComando); }
            catch (Exception) { return null; }
        }

        #endregion

        #region Portapapeles

        public virtual ICommand VaciarPortapapeles => new ComandoDelegado(parámetroDelComando => { EscribirEnPortapapeles(string.Empty); EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_PortapapelesBorrado, 3000); });

        public virtual ICommand CopiarAlPortapapeles => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) EscribirEnPortapapeles(DocumentoActivo.ConvertirObjetoSeleccionadoACadena(true, false, ObjetosSeleccionados(parámetroDelComando))); });

        public virtual ICommand CortarAlPortapapeles => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { List<object> objetos = ObjetosSeleccionados(parámetroDelComando); EscribirEnPortapapeles(DocumentoActivo.ConvertirObjetoSeleccionadoACadena(true, false, objetos)); EliminarObjetosDelDocumento(objetos); } });

        /// <summary>
        /// Copia la selección junto con la estructura de capítulos que la contiene.
        /// </summary>
        public virtual ICommand CopiadoInteligente => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) EscribirEnPortapapeles(DocumentoActivo.ConvertirObjetoSeleccionadoACadena(true, true, ObjetosSeleccionados(parámetroDelComando))); });

        public virtual ICommand PegarDesdePortapapeles => new ComandoDelegado(parámetroDelComando => { string contenido = LeerPortapapeles(); if (HayUnDocumentoActivo && !string.IsNullOrEmpty(contenido)) DocumentoActivo.PegarContenidoDelPortapapeles(contenido); });

#if !WINDOWS
        private static string contenidoDelPortapapeles;
#endif

        private static void EscribirEnPortapapeles(string contenido)
        {
#if WINDOWS
            System.Windows.Clipboard.SetText(contenido ?? string.Empty);
#else
            contenidoDelPortapapeles = contenido;
#endif
        }

        private static string LeerPortapapeles()
        {
#if WINDOWS
            return System.Windows.Clipboard.GetText();
#else
            return contenidoDelPortapapeles;
#endif
        }

        #endregion

        #region Conceptos

        /// <summary>
        /// Añade un concepto bajo la descomposición seleccionada (o bajo la raíz, como capítulo). Una cadena como parámetro es el tipo de concepto.
        /// </summary>
        public virtual ICommand AñadirConcepto => new ComandoDelegado(parámetroDelComando =>
        {
            if (!HayUnDocumentoActivo) return;
            Descomposición descomposiciónPadre = ObjetoDelComando<Descomposición>(parámetroDelComando) ?? DocumentoActivo.DescomposiciónRaiz.FirstOrDefault();
            if (descomposiciónPadre == null)
            {
                EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_SinDescomposiciónSeleccionada, 3000);
                return;
            }
            Concepto conceptoAñadido = DocumentoActivo.AñadirConcepto(descomposiciónPadre, null, descomposiciónPadre.ConceptoPadre == null, Resources.MAMBAlibrary_General_Concepto_NuevoConcepto, parámetroDelComando as string ?? string.Empty, string.Empty);
            if (conceptoAñadido != null)
                DocumentoActivo.ObjetoSeleccionado = new List<object> { conceptoAñadido };
        });

        /// <summary>
        /// Reemplaza los conceptos seleccionados por el concepto que llega como parámetro.
        /// </summary>
        public virtual ICommand ReemplazarConcepto => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Concepto reemplazo) foreach (Concepto concepto in ConceptosDelComando(null).Where(concepto => concepto != reemplazo)) concepto.ReemplazarPor(reemplazo); });

        public virtual ICommand DuplicarConcepto => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DuplicarDescomposiciones(ObjetosDelComando<Descomposición>(parámetroDelComando), false));

        /// <summary>
        /// Elimina los objetos seleccionados con EliminarElementos del documento (descomposiciones, conceptos, entidades,
        /// mediciones, reglas y conjuntos, en segundo plano y en un lote); los rótulos de identificación, que no trata, con EliminarObjetos.
        /// </summary>
        public virtual ICommand EliminarObjetos => new ComandoDelegado(parámetroDelComando => { List<object> objetos = ObjetosSeleccionados(parámetroDelComando); if (HayUnDocumentoActivo && objetos.Any()) EliminarObjetosDelDocumento(objetos); });

        private void EliminarObjetosDelDocumento(List<object> objetos)
        {
            DocumentoActivo.EliminarElementos(objetos, null);
            List<object> rótulos = objetos.OfType<RótuloDeIdentificación>().Cast<object>().ToList();
            if (rótulos.Any())
                DocumentoActivo.EliminarObjetos(rótulos);
        }

        public virtual ICommand PurgarDescomposicionesSinRendimiento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { int purgados = DocumentoActivo.Conceptos.PurgarDescompuestosSinRendimiento(); EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(purgados > 0 ? string.Format(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_ConceptosDescompuestosSinRendimientoVaciados, purgados) : Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_SinConceptosDescompuestosSinRendimiento, 3000); } });

        public virtual ICommand AlternarEstadoDeBloqueo => new ComandoDelegado(parámetroDelComando => { foreach (Concepto concepto in ConceptosDelComando(parámetroDelComando)) if (concepto.Desbloqueado) concepto.Bloquear(); else concepto.Desbloquear(); });

        public virtual ICommand ConvertirTextoDePropiedadAMayúsculas => new ComandoDelegado(parámetroDelComando => ConvertirTextoDePropiedad(parámetroDelComando, texto => texto.ToUpper()));

        public virtual ICommand ConvertirTextoDePropiedadAMinúsculas => new ComandoDelegado(parámetroDelComando => ConvertirTextoDePropiedad(parámetroDelComando, texto => texto.ToLower()));

        /// <summary>
        /// Cambia el texto de la propiedad nombrada en el parámetro (el resumen si no se nombra) de los objetos seleccionados;
        /// de una descomposición que no la tiene, la de su concepto hijo. Un cambio tras otro: la tarea de cada cambio guarda sus
        /// objetos y su propiedad en campos del documento, así que se espera (sin bloquear el hilo de la interfaz) a que acabe antes del siguiente.
        /// </summary>
        private async void ConvertirTextoDePropiedad(object parámetroDelComando, Func<string, string> conversión)
        {
            if (!HayUnDocumentoActivo) return;
            string nombreDePropiedad = parámetroDelComando as string ?? nameof(Concepto.Resumen);
            foreach (object seleccionado in DocumentoActivo.ObjetoSeleccionado ?? Enumerable.Empty<object>())
            {
                object objeto = seleccionado is Descomposición descomposición && typeof(Descomposición).GetProperty(nombreDePropiedad) == null ? descomposición.ConceptoHijo : seleccionado;
                if (objeto.GetType().GetProperty(nombreDePropiedad)?.GetValue(objeto) is string texto)
                    await DocumentoActivo.CambiarPropiedadAObjetos(new List<object> { objeto }, nombreDePropiedad, conversión(texto)).Tarea;
            }
        }

        public virtual ICommand AñadirCódigo => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.AñadirCódigo(parámetroDelComando as string));

        public virtual ICommand EliminarCódigo => new ComandoDelegado(parámetroDelComando => { foreach (Código código in ObjetosDelComando<Código>(parámetroDelComando)) código.Concepto.EliminarCódigo(código); });

        public virtual ICommand VaciarCódigos => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarCódigos());

        public virtual ICommand AñadirClave => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.AñadirClave(parámetroDelComando as string));

        public virtual ICommand EliminarClave => new ComandoDelegado(parámetroDelComando => { foreach (Clave clave in ObjetosDelComando<Clave>(parámetroDelComando)) clave.Concepto.EliminarClave(clave); });

        public virtual ICommand VaciarClaves => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarClaves());

        public virtual ICommand AsociarConceptoAEntidad => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Entidad entidad) entidad.EnlazarConceptos(ConceptosDelComando(null)); });

        public virtual ICommand DesasociarConceptoDeEntidad => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Entidad entidad) foreach (Concepto concepto in ConceptosDelComando(null)) entidad.DesenlazarConcepto(concepto); });

        public virtual ICommand AñadirLíneaParamétrica => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.AñadirLíneaParamétrica(null, parámetroDelComando as string ?? string.Empty));

        public virtual ICommand EliminarLíneaParamétrica => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(null)?.EliminarLíneaParamétrica(ObjetosDelComando<LíneaParamétrica>(parámetroDelComando)));

        public virtual ICommand AñadirUbicación => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Ubicación ubicación) ConceptoDelComando(null)?.AñadirUbicación(new List<Ubicación> { ubicación }); });

        public virtual ICommand EliminarUbicación => new ComandoDelegado(parámetroDelComando => { foreach (Ubicación ubicación in ObjetosDelComando<Ubicación>(parámetroDelComando)) ConceptoDelComando(null)?.EliminarGeolocalización(ubicación); });

        public virtual ICommand VaciarUbicaciones => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarGeolocalización());

        public virtual ICommand AñadirImagenAConcepto => new ComandoDelegado(parámetroDelComando => { if (UriDelComando(parámetroDelComando) is Uri imagen) ConceptoDelComando(null)?.AñadirImagen(imagen); });

        public virtual ICommand EliminarImagenDeConcepto => new ComandoDelegado(parámetroDelComando => { if (UriDelComando(parámetroDelComando) is Uri imagen) ConceptoDelComando(null)?.EliminarImagen(imagen); });

        public virtual ICommand VaciarImágenesDeConcepto => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarImágenes());

        public virtual ICommand AñadirDocumentoAdjuntoAConcepto => new ComandoDelegado(parámetroDelComando => { if (UriDelComando(parámetroDelComando) is Uri documento) ConceptoDelComando(null)?.AñadirDocumentoAdjunto(TipoDeDocumentoAdjunto.Otros, documento, Path.GetFileName(documento.OriginalString)); });

        public virtual ICommand EliminarDocumentoAdjuntoDeConcepto => new ComandoDelegado(parámetroDelComando => { foreach (DocumentoAdjunto documentoAdjunto in ObjetosDelComando<DocumentoAdjunto>(parámetroDelComando)) documentoAdjunto.Concepto.EliminarDocumentoAdjunto(documentoAdjunto); });

        public virtual ICommand VaciarDocumentosAdjuntosDeConcepto => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarDocumentosAdjuntos());

        public virtual ICommand AñadirSecciónDePliego => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && (parámetroDelComando as TipoDePliego ?? DocumentoActivo.DatosGenerales.TiposDePliego.FirstOrDefault()) is TipoDePliego tipoDePliego) ConceptoDelComando(null)?.AñadirSecciónDePliego(tipoDePliego, string.Empty); });

        public virtual ICommand EliminarSecciónDePliego => new ComandoDelegado(parámetroDelComando => { foreach (SecciónDePliego sección in ObjetosDelComando<SecciónDePliego>(parámetroDelComando)) sección.Concepto.EliminarSecciónDePliego(sección); });

        public virtual ICommand VaciarSeccionesDePliego => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarSeccionesDePliego(contextoDeLaIU));

        /// <summary>
        /// Añade al concepto seleccionado el dato de la información técnica del parámetro (o de su código), con el valor vacío
        /// que luego se escribe: la librería no añade pares sin valor.
        /// </summary>
        public virtual ICommand AñadirParDeDatosDeInformaciónTécnica => new ComandoDelegado(parámetroDelComando => { if (ObjetoDelComando<InformaciónTécnica>(parámetroDelComando) is InformaciónTécnica informaciónTécnica) ConceptoDelComando(null)?.AñadirParDeInformaciónTécnica(informaciónTécnica, string.Empty); else if (parámetroDelComando is string códigoIT) ConceptoDelComando(null)?.AñadirParDeInformaciónTécnica(códigoIT, string.Empty); });

        public virtual ICommand EliminarParDeDatosDeInformaciónTécnica => new ComandoDelegado(parámetroDelComando => { foreach (ParDeInformaciónTécnica par in ObjetosDelComando<ParDeInformaciónTécnica>(parámetroDelComando)) par.Concepto.EliminarParDeInformaciónTécnica(par); });

        public virtual ICommand VaciarParesDeDatosDeInformacionesTécnicas => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarParesDeInformaciónTécnica(contextoDeLaIU));

        #endregion

        #region Precios

        public virtual ICommand AñadirPrecio => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) ConceptoDelComando(parámetroDelComando)?.AñadirPrecio(DocumentoActivo.RótuloDeIdentificaciónSeleccionado, 0m, DateTime.Today); });

        public virtual ICommand DuplicarPrecios => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DuplicarPrecios(parámetroDelComando as string, parámetroDelComando as RótuloDeIdentificación ?? DocumentoActivo.RótuloDeIdentificaciónSeleccionado));

        public virtual ICommand EliminarPrecio => new ComandoDelegado(parámetroDelComando =>
        {
            List<Precio> precios = ObjetosDelComando<Precio>(parámetroDelComando);
            if (!precios.Any() && HayUnDocumentoActivo && ConceptoDelComando(parámetroDelComando)?.ObtenerPrecio(DocumentoActivo.RótuloDeIdentificaciónSeleccionado) is Precio precioDelRótulo)
                precios.Add(precioDelRótulo);
            if (!precios.Any())
                EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_FaltaPrecioAEliminar, 3000);
            foreach (Precio precio in precios)
                precio.Concepto.EliminarPrecio(precio);
        });

        public virtual ICommand VaciarPrecios => new ComandoDelegado(parámetroDelComando => ConceptoDelComando(parámetroDelComando)?.VaciarPrecios());

        public virtual ICommand ImportarPrecios => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) DocumentoActivo.ImportarPrecios(ruta); });

        public virtual ICommand ConfigurarParámetrosGlobalesDeBancosDePrecios => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { DocumentoActivo.CargarYProcesarBancosDePrecios(); ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeHanConfiguradoLosParámetrosGlobales = true; } });

        #endregion

        #region Datos generales: rótulos, informaciones técnicas y pliegos

        public virtual ICommand AñadirRótuloDeIdentificación => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.DatosGenerales.AñadirRótuloDeIdentificación(parámetroDelComando as string ?? string.Empty, out _); });

        public virtual ICommand EliminarRótuloDeIdentificación => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && (parámetroDelComando as RótuloDeIdentificación ?? DocumentoActivo.RótuloDeIdentificaciónSeleccionado) is RótuloDeIdentificación rótulo) DocumentoActivo.DatosGenerales.EliminarRótuloDeIdentificación(rótulo); });

        public virtual ICommand VaciarRótulosDeIdentificación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DatosGenerales.VaciarRótulosDeIdentificación());

        public virtual ICommand ModificarRótuloDeIdentificaciónSeleccionado => new ComandoDelegado(parámetroDelComando => { if (!HayUnDocumentoActivo) return; if (parámetroDelComando is RótuloDeIdentificación rótulo) DocumentoActivo.RótuloDeIdentificaciónSeleccionado = rótulo; else if (parámetroDelComando is string valor) DocumentoActivo.DatosGenerales.SeleccionarRótuloDeIdentificaciónPorValor(valor); });

        public virtual ICommand AñadirRótuloDeCódigos => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DatosGenerales.AñadirRótuloDeCódigos(parámetroDelComando as string ?? string.Empty));

        public virtual ICommand EliminarRótuloDeCódigos => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && (parámetroDelComando as RótuloDeCódigo ?? DocumentoActivo.RótuloDeCódigosSeleccionado) is RótuloDeCódigo rótulo) DocumentoActivo.DatosGenerales.EliminarRótuloDeCódigos(rótulo); });

        public virtual ICommand VaciarRótulosDeCódigos => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DatosGenerales.VaciarRótulosDeCódigos());

        public virtual ICommand ModificarRótuloDeCódigosSeleccionado => new ComandoDelegado(parámetroDelComando => { if (!HayUnDocumentoActivo) return; if (parámetroDelComando is RótuloDeCódigo rótulo) DocumentoActivo.RótuloDeCódigosSeleccionado = rótulo; else if (parámetroDelComando is string valor) DocumentoActivo.DatosGenerales.SeleccionarRótuloDeCódigosPorValor(valor); });

        public virtual ICommand AñadirInformaciónTécnica => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { string código = parámetroDelComando as string ?? DocumentoActivo.GenerarCódigoDeMetadatos(); DocumentoActivo.DatosGenerales.AñadirInformaciónTécnica(código, código, string.Empty, string.Empty); } });

        public virtual ICommand EliminarInformaciónTécnica => new ComandoDelegado(parámetroDelComando => { foreach (InformaciónTécnica informaciónTécnica in ObjetosDelComando<InformaciónTécnica>(parámetroDelComando)) DocumentoActivo.DatosGenerales.EliminarInformaciónTécnica(informaciónTécnica, out _); });

        /// <summary>
        /// Añade (con el valor vacío) o quita en los conceptos seleccionados el dato de la información técnica cuyo código es el parámetro.
        /// </summary>
        public virtual ICommand AlternarAñadirEliminarInformaciónTécnica => new ComandoDelegado(parámetroDelComando => { string códigoIT = parámetroDelComando as string ?? (parámetroDelComando as InformaciónTécnica)?.CódigoIT; if (códigoIT != null) foreach (Concepto concepto in ConceptosDelComando(null)) concepto.AlternarAñadirOEliminarParDeInformaciónTécnica(códigoIT, string.Empty); });

        public virtual ICommand VaciarInformacionesTécnicas => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DatosGenerales.VaciarInformacionesTécnicas(contextoDeLaIU));

        public virtual ICommand AñadirTipoDePliego => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { string código = parámetroDelComando as string ?? DocumentoActivo.GenerarCódigoDeMetadatos(); DocumentoActivo.DatosGenerales.AñadirTipoDePliego(código, código); } });

        public virtual ICommand EliminarTipoDePliego => new ComandoDelegado(parámetroDelComando => { foreach (TipoDePliego tipoDePliego in ObjetosDelComando<TipoDePliego>(parámetroDelComando)) DocumentoActivo.DatosGenerales.EliminarTipoDePliego(tipoDePliego, out _); });

        public virtual ICommand VaciarTiposDePliego => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DatosGenerales.VaciarTiposDePliego(contextoDeLaIU));

        #endregion

        #region Entidades

        public virtual ICommand AñadirEntidad => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AñadirEntidad(DocumentoActivo.GenerarCódigoDeEntidad(parámetroDelComando as string), parámetroDelComando as string ?? string.Empty); });

        public virtual ICommand DuplicarEntidad => new ComandoDelegado(parámetroDelComando => { foreach (Entidad entidad in ObjetosDelComando<Entidad>(parámetroDelComando)) DocumentoActivo.AñadirEntidad(entidad.Clonar(DocumentoActivo)); });

        public virtual ICommand EliminarEntidad => new ComandoDelegado(parámetroDelComando => { foreach (Entidad entidad in ObjetosDelComando<Entidad>(parámetroDelComando)) DocumentoActivo.EliminarEntidad(entidad); });

        public virtual ICommand VaciarEntidades => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.VaciarEntidades());

        public virtual ICommand AsignarConceptosAEntidad => new ComandoDelegado(parámetroDelComando => EntidadDelComando(parámetroDelComando)?.EnlazarConceptos(ConceptosDelComando(parámetroDelComando)));

        public virtual ICommand EliminarConceptoDeEntidad => new ComandoDelegado(parámetroDelComando => { if (EntidadDelComando(null) is Entidad entidad) foreach (Concepto concepto in ObjetosDelComando<Concepto>(parámetroDelComando)) entidad.DesenlazarConcepto(concepto); });

        public virtual ICommand VaciarConceptosDeEntidad => new ComandoDelegado(parámetroDelComando => { if (EntidadDelComando(parámetroDelComando) is Entidad entidad) foreach (Concepto concepto in entidad.Conceptos.ToList()) entidad.DesenlazarConcepto(concepto); });

        public virtual ICommand AsignarUbicacionesAConceptos => new ComandoDelegado(async parámetroDelComando => { if (EntidadDelComando(parámetroDelComando) is Entidad entidad) await entidad.AsignarUbicacionesAConceptos(); });

        public virtual ICommand AñadirFilial => new ComandoDelegado(parámetroDelComando => EntidadDelComando(parámetroDelComando)?.AñadirFilial(TipoDeFilial.C, parámetroDelComando as string ?? string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty));

        public virtual ICommand EliminarFilial => new ComandoDelegado(parámetroDelComando => { foreach (Filial filial in ObjetosDelComando<Filial>(parámetroDelComando)) filial.EntidadAQuePertenece.EliminarFilial(filial); });

        public virtual ICommand VaciarFiliales => new ComandoDelegado(parámetroDelComando => EntidadDelComando(parámetroDelComando)?.VaciarFiliales());

        public virtual ICommand AñadirTeléfono => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.AñadirTeléfono(parámetroDelComando as string ?? string.Empty));

        public virtual ICommand AñadirFax => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.AñadirFax(parámetroDelComando as string ?? string.Empty));

        public virtual ICommand EliminarTeléfonoOFax => new ComandoDelegado(parámetroDelComando => { foreach (TeléfonoOFax teléfonoOFax in ObjetosDelComando<TeléfonoOFax>(parámetroDelComando)) if (teléfonoOFax.Filial.Teléfonos.Contains(teléfonoOFax)) teléfonoOFax.Filial.EliminarTeléfono(teléfonoOFax); else teléfonoOFax.Filial.EliminarFax(teléfonoOFax); });

        public virtual ICommand VaciarTeléfonos => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.VaciarTeléfonos());

        public virtual ICommand VaciarFaxes => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.VaciarFaxes());

        public virtual ICommand AñadirContacto => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.AñadirContacto(parámetroDelComando as string ?? string.Empty));

        public virtual ICommand EliminarContacto => new ComandoDelegado(parámetroDelComando => { foreach (Persona contacto in ObjetosDelComando<Persona>(parámetroDelComando)) (contacto.Ancestro as Filial)?.EliminarContacto(contacto); });

        public virtual ICommand VaciarContactos => new ComandoDelegado(parámetroDelComando => FilialDelComando(parámetroDelComando)?.VaciarContactos());

        public virtual ICommand AñadirUbicaciónAEntidad => new ComandoDelegado(parámetroDelComando => { if (EntidadDelComando(parámetroDelComando) is Entidad entidad) { if (parámetroDelComando is Ubicación ubicación) entidad.AñadirUbicación(ubicación); else entidad.AñadirUbicación(); } });

        public virtual ICommand EliminarUbicaciónDeEntidad => new ComandoDelegado(parámetroDelComando => { if (EntidadDelComando(null) is Entidad entidad) foreach (Ubicación ubicación in ObjetosDelComando<Ubicación>(parámetroDelComando)) entidad.EliminarUbicación(ubicación); });

        public virtual ICommand VaciarUbicacionesDeEntidad => new ComandoDelegado(parámetroDelComando => EntidadDelComando(parámetroDelComando)?.VaciarUbicaciones());

        #endregion

        #region Mediciones

        public virtual ICommand AñadirLíneaDeMediciónManual => new ComandoDelegado(parámetroDelComando => (ObjetoDelComando<Descomposición>(parámetroDelComando) ?? ObjetoDelComando<Medición>(parámetroDelComando)?.DescomposiciónAsociada)?.AñadirMediciónManual());

        /// <summary>
        /// Duplica al final de la descomposición del parámetro las líneas de medición manual seleccionadas (insertadas, ya
        /// que AñadirMediciónManual suma una línea igual a la que ya hay).
        /// </summary>
        public virtual ICommand DuplicarLíneasDeMediciónManuales => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Descomposición descomposición) descomposición.InsertarMediciónManual(ObjetosDelComando<Medición>(null).Where(medición => medición.DescomposiciónAsociada == descomposición).Select(medición => medición.Clonar(descomposición)).ToList(), descomposición.MedicionesManuales.Count); });

        public virtual ICommand VaciarMedicionesManualesDeDescomposición => new ComandoDelegado(parámetroDelComando => { foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(parámetroDelComando)) descomposición.VaciarMedicionesManuales(); });

        public virtual ICommand VaciarMedicionesManualesDeDocumento => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.VaciarMedicionesManuales(out _, out _));

        public virtual ICommand LimpiarMedicionesDeModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.LimpiarMedicionesDeModelosBim(out _, out _));

        public virtual ICommand CongelarMedicionesDeModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.CongelarMedicionesDeModelosBim());

        public virtual ICommand DescongelarMedicionesDeModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.DescongelarMedicionesDeModelosBim());

        public virtual ICommand LimpiarMedicionesAutomáticasNoCongeladasDeDescomposición => new ComandoDelegado(parámetroDelComando => { int descomposicionesAfectadas = 0, medicionesEliminadas = 0; foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(parámetroDelComando)) descomposición.VaciarMedicionesAutomáticasRecursivamente(ref descomposicionesAfectadas, ref medicionesEliminadas); });

        public virtual ICommand CongelarMedicionesDeDescomposiciónSeleccionada => new ComandoDelegado(parámetroDelComando => { foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(parámetroDelComando)) descomposición.CongelarMedicionesRecursivamente(); });

        public virtual ICommand DescongelarMedicionesDeDescomposiciónSeleccionada => new ComandoDelegado(parámetroDelComando => { foreach (Descomposición descomposición in ObjetosDelComando<Descomposición>(parámetroDelComando)) descomposición.DescongelarMedicionesRecursivamente(); });

        public virtual ICommand CongelarMedicionesSeleccionadas => new ComandoDelegado(parámetroDelComando => { foreach (Medición medición in ObjetosDelComando<Medición>(parámetroDelComando)) medición.Congelar(); });

        public virtual ICommand DescongelarMedicionesSeleccionadas => new ComandoDelegado(parámetroDelComando => { foreach (Medición medición in ObjetosDelComando<Medición>(parámetroDelComando)) medición.Descongelar(); });

        public virtual ICommand AlternarEstadoDeCongelación => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.AlternarCongelarDescongelarMedicionesRecursivamente(ObjetosDelComando<Descomposición>(parámetroDelComando)));

        #endregion

        #region Modelos BIM

        public virtual ICommand AñadirModeloBimLocal => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) foreach (string ruta in (parámetroDelComando as IEnumerable<string> ?? new[] { RutaDelComando(parámetroDelComando) }).Where(File.Exists)) DocumentoActivo.AñadirModeloBim(new MetadatosDeModeloBim(DocumentoActivo, ruta, false)); });

        public virtual ICommand AñadirModeloBimRemoto => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && Uri.TryCreate(RutaDelComando(parámetroDelComando), UriKind.Absolute, out Uri dirección)) DocumentoActivo.AñadirModeloBim(new MetadatosDeModeloBim(DocumentoActivo, dirección.OriginalString, false)); });

        public virtual ICommand RecargarModeloBim => new ComandoDelegado(parámetroDelComando => { foreach (MetadatosDeModeloBim modelo in ObjetosDelComando<MetadatosDeModeloBim>(parámetroDelComando)) DocumentoActivo.RecargarModeloBim(modelo); });

        public virtual ICommand EliminarModeloBim => new ComandoDelegado(parámetroDelComando => { foreach (MetadatosDeModeloBim modelo in ObjetosDelComando<MetadatosDeModeloBim>(parámetroDelComando)) DocumentoActivo.EliminarModeloBim(modelo); });

        public virtual ICommand VaciarModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.VaciarModelosBim());

        public virtual ICommand RecuperarModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.RecuperarModelosBim());

        /// <summary>
        /// Selecciona los elementos cuyos GUID trae la cadena del parámetro (separados por espacios, comas o puntos y comas).
        /// </summary>
        public virtual ICommand SeleccionarElementosPorGuid => new ComandoDelegado(parámetroDelComando =>
        {
            if (!HayUnDocumentoActivo || parámetroDelComando is not string cadena) return;
            List<string> identificadores = cadena.Split(new[] { ' ', ',', ';', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            int encontrados = DocumentoActivo.AlmacénDeElementosBim.ObtenerElementos(identificadores).Count();
            DocumentoActivo.AlmacénDeElementosBim.Selección.ModificarSelección(identificadores, true, true, true);
            EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(encontrados == 0 ? Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_NoExistenElementosConGuidSolicitado : encontrados == 1 ? Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradoUnElementoConGuidSolicitado : string.Format(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_EncontradosVariosElementosConGuidsSolicitados, encontrados), 3000);
        });

        public virtual ICommand CargarIncidencias => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) DocumentoActivo.Incidencias.Cargar(ruta); });

        /// <summary>
        /// Mide de nuevo los modelos del documento activo: limpia las mediciones automáticas no congeladas y las vuelve a generar
        /// con las reglas (sin tarea que la cancele).
        /// </summary>
        public virtual ICommand MedirModelosBim => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.MedirModelosBim((TareaAsíncrona)null));

        public virtual ICommand MedirElementosSeleccionados => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.MedirModelosBim(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerElementosSeleccionados().ToList()));

        public virtual ICommand AislarElementosNoIncluidosEnReglas => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.AlmacénDeElementosBim.Selección.AislarElemento(DocumentoActivo.AlmacénDeElementosBim.ObtenerElementosNativosNoReglados()));

        #endregion

        #region Reglas de medición y conjuntos de selección

        public virtual ICommand EliminarReglaDeMediciónDeAplicación => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarReglaDeMediciónDeRepositorio(ObjetosDelComando<ReglaDeMedición>(parámetroDelComando)));

        public virtual ICommand VaciarReglasDeMediciónDeAplicación => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.VaciarRepositorioDeReglasDeMedición());

        public virtual ICommand ExportarReglasDeMediciónDeAplicación => new ComandoDelegado(parámetroDelComando => { if (RutaDelComando(parámetroDelComando) is string ruta) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarRepositorioDeReglasDeMedición(new Uri(Path.GetFullPath(ruta))); });

        public virtual ICommand ImportarReglasDeMediciónDeAplicación => new ComandoDelegado(parámetroDelComando => { if (RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ImportarRepositorioDeReglasDeMedición(new Uri(Path.GetFullPath(ruta))); });

        /// <summary>
        /// Copia al documento las reglas que trae el parámetro (las de la aplicación) o, sin ellas, añade una regla nueva.
        /// </summary>
        public virtual ICommand AñadirReglaDeMediciónADocumento => new ComandoDelegado(parámetroDelComando => { if (!HayUnDocumentoActivo) return; List<ReglaDeMedición> reglas = (parámetroDelComando is IEnumerable colección && parámetroDelComando is not string ? colección.Cast<object>() : new[] { parámetroDelComando }).OfType<ReglaDeMedición>().ToList(); if (reglas.Any()) DocumentoActivo.AñadirReglaDeMedición(reglas); else DocumentoActivo.AñadirReglaDeMedición(new ReglaDeMedición(DocumentoActivo, Código.GenerarCódigo(), parámetroDelComando as string ?? string.Empty)); });

        public virtual ICommand DuplicarReglaDeMediciónDeDocumento => new ComandoDelegado(parámetroDelComando => { foreach (ReglaDeMedición regla in ObjetosDelComando<ReglaDeMedición>(parámetroDelComando)) DocumentoActivo.DuplicarReglaDeMedición(regla); });

        public virtual ICommand EliminarReglaDeMediciónDeDocumento => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.EliminarReglaDeMedición((IEnumerable)ObjetosDelComando<ReglaDeMedición>(parámetroDelComando)));

        public virtual ICommand VaciarReglasDeMediciónDeDocumento => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.VaciarReglasDeMedición());

        public virtual ICommand ExportarReglasDeMediciónDeDocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta) DocumentoActivo.ExportarReglasDeMedición(ruta); });

        public virtual ICommand ImportarReglasDeMediciónEnDocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) DocumentoActivo.ImportarReglasDeMedición(ruta); });

        public virtual ICommand AñadirCondición => new ComandoDelegado(parámetroDelComando => ContenedorDelComando(parámetroDelComando)?.FiltroBim.AñadirCondición());

        public virtual ICommand CrearCondicionesAPartirDeElementosBim => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) ContenedorDelComando(parámetroDelComando)?.FiltroBim.GenerarCondicionesDesdeElementosBim(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerElementosSeleccionados().ToList()); });

        public virtual ICommand EliminarCondiciones => new ComandoDelegado(parámetroDelComando => ContenedorDelComando(null)?.FiltroBim.EliminarCondición(ObjetosDelComando<CondiciónDeFiltroBim>(parámetroDelComando)));

        public virtual ICommand VaciarCondiciones => new ComandoDelegado(parámetroDelComando => ContenedorDelComando(parámetroDelComando)?.FiltroBim.VaciarCondiciones());

        public virtual ICommand AñadirValor => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<CondiciónDeFiltroBim>(null)?.AñadirValor(parámetroDelComando as string ?? string.Empty, Comparador.IgualA));

        public virtual ICommand EliminarValor => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<CondiciónDeFiltroBim>(null)?.EliminarValor(ObjetosDelComando<ValorDeParámetro>(parámetroDelComando)));

        public virtual ICommand VaciarValores => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<CondiciónDeFiltroBim>(parámetroDelComando)?.VaciarValores());

        public virtual ICommand AñadirConceptoVinculado => new ComandoDelegado(parámetroDelComando => { if (ReglaDelComando(null) is ReglaDeMedición regla) { if (parámetroDelComando is Concepto concepto) regla.InsertarConceptoVinculado(concepto, regla.ConceptosVinculados.Count); else regla.AñadirConceptoVinculado(); } });

        public virtual ICommand DuplicarConceptoVinculado => new ComandoDelegado(parámetroDelComando => { foreach (ConceptoVinculado conceptoVinculado in ObjetosDelComando<ConceptoVinculado>(parámetroDelComando)) conceptoVinculado.ReglaDeMedición.DuplicarConceptoVinculado(conceptoVinculado); });

        public virtual ICommand EliminarConceptoVinculado => new ComandoDelegado(parámetroDelComando => { foreach (ConceptoVinculado conceptoVinculado in ObjetosDelComando<ConceptoVinculado>(parámetroDelComando)) conceptoVinculado.ReglaDeMedición.EliminarConceptoVinculado(conceptoVinculado); });

        public virtual ICommand VaciarConceptosVinculados => new ComandoDelegado(parámetroDelComando => ReglaDelComando(parámetroDelComando)?.VaciarConceptosVinculados());

        public virtual ICommand AñadirEnlaceParamétrico => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<ConceptoVinculado>(parámetroDelComando)?.AñadirEnlaceParamétrico());

        public virtual ICommand EliminarEnlaceParamétrico => new ComandoDelegado(parámetroDelComando => { foreach (EnlaceParamétrico enlace in ObjetosDelComando<EnlaceParamétrico>(parámetroDelComando)) enlace.ConceptoVinculado.EliminarEnlaceParamétrico(enlace); });

        public virtual ICommand VaciarEnlacesParamétricos => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<ConceptoVinculado>(parámetroDelComando)?.VaciarEnlacesParamétricos());

        public virtual ICommand AñadirEstadoParamétrico => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<EnlaceParamétrico>(parámetroDelComando)?.AñadirEstadoParamétrico());

        public virtual ICommand EliminarEstadoParamétrico => new ComandoDelegado(parámetroDelComando => { foreach (EstadoParamétrico estado in ObjetosDelComando<EstadoParamétrico>(parámetroDelComando)) estado.EnlaceParamétrico.EliminarEstadoParamétrico(estado); });

        public virtual ICommand VaciarEstadosParamétricos => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<EnlaceParamétrico>(parámetroDelComando)?.VaciarEstadosParamétricos());

        public virtual ICommand AñadirCapítuloAEstructuraDeDocumentoActivo => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) (ObjetoDelComando<MetadatosDeRuta>(parámetroDelComando) ?? DocumentoActivo.EstructuraDeCapítulos.Raíz).AñadirMetadato(DocumentoActivo.GenerarCódigoDeMetadatos(), parámetroDelComando as string ?? string.Empty, DocumentoActivo); });

        public virtual ICommand EliminarCapítuloDeEstructuraDeDocumentoActivo => new ComandoDelegado(parámetroDelComando => { foreach (MetadatosDeRuta capítulo in ObjetosDelComando<MetadatosDeRuta>(parámetroDelComando).Where(capítulo => capítulo.Ancestro != null)) capítulo.Ancestro.EliminarMetadato(capítulo, DocumentoActivo); });

        public virtual ICommand VaciarCapítulosDeEstructuraDeDocumentoActivo => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.EstructuraDeCapítulos.Raíz.VaciarMetadatos(DocumentoActivo));

        /// <summary>
        /// Genera la estructura de capítulos de las reglas a partir de los capítulos del documento del parámetro, o del activo.
        /// </summary>
        public virtual ICommand GenerarMetadatosDeRutaAPartirDeCapítulos => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.GenerarMetadatosDeRutaDesdeEstructuraDeCapítulosDeOtroDocumento(parámetroDelComando as Documento ?? DocumentoActivo));

        public virtual ICommand AñadirConjuntoDeSelecciónADocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AñadirConjuntoDeSelección(new ConjuntoDeSelección(DocumentoActivo, Código.GenerarCódigo(), parámetroDelComando as string ?? string.Empty)); });

        public virtual ICommand DuplicarConjuntoDeSelecciónDeDocumento => new ComandoDelegado(parámetroDelComando => { foreach (ConjuntoDeSelección conjunto in ObjetosDelComando<ConjuntoDeSelección>(parámetroDelComando)) DocumentoActivo.DuplicarConjuntoDeSelección(conjunto); });

        public virtual ICommand EliminarConjuntoDeSelecciónDeDocumento => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.EliminarConjuntoDeSelección((IEnumerable)ObjetosDelComando<ConjuntoDeSelección>(parámetroDelComando)));

        public virtual ICommand VaciarConjuntosDeSelecciónDeDocumento => new ComandoDelegado(parámetroDelComando => DocumentoActivo?.VaciarConjuntosDeSelección());

        public virtual ICommand ExportarConjuntosDeSelecciónDeDocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta) DocumentoActivo.ExportarConjuntosDeSelección(ruta); });

        public virtual ICommand ImportarConjuntosDeSelecciónEnDocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) DocumentoActivo.ImportarConjuntosDeSelección(ruta); });

        #endregion

        #region Plantillas de informe y exportación

        public virtual ICommand AñadirPlantillaDeExportación => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirPlantillaDeInforme(new PlantillaDeInforme { Nombre = parámetroDelComando as string ?? string.Empty }));

        public virtual ICommand DuplicarPlantillaDeExportación => new ComandoDelegado(parámetroDelComando => { foreach (PlantillaDeInforme plantilla in ObjetosDelComando<PlantillaDeInforme>(parámetroDelComando)) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.DuplicarPlantillaDeInforme(plantilla); });

        public virtual ICommand EliminarPlantillaDeExportación => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarPlantillaDeInforme(ObjetosDelComando<PlantillaDeInforme>(parámetroDelComando)));

        public virtual ICommand VaciarPlantillasDeExportación => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarPlantillaDeInforme(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PlantillasDeInforme.ToList()));

        public virtual ICommand AñadirSecciónDePlantilla => new ComandoDelegado(parámetroDelComando => PlantillaDelComando(parámetroDelComando)?.AñadirSección());

        public virtual ICommand EliminarSecciónDePlantilla => new ComandoDelegado(parámetroDelComando => { foreach (SecciónDeDocumento sección in ObjetosDelComando<SecciónDeDocumento>(parámetroDelComando)) (sección.Ancestro as PlantillaDeInforme ?? PlantillaDelComando(null))?.EliminarSección(sección); });

        public virtual ICommand VaciarSeccionesDePlantilla => new ComandoDelegado(parámetroDelComando => PlantillaDelComando(parámetroDelComando)?.VaciarSecciones());

        public virtual ICommand AñadirBloqueDeTexto => new ComandoDelegado(parámetroDelComando => { if (SecciónDelComando(parámetroDelComando) is SecciónDeDocumento sección) sección.Cuerpo.Add(new OrdenDeInserciónDePárrafo(sección)); });

        public virtual ICommand AñadirIteración => new ComandoDelegado(parámetroDelComando => { if (SecciónDelComando(parámetroDelComando) is SecciónDeDocumento sección) sección.Cuerpo.Add(new OrdenDeIteración(sección)); });

        public virtual ICommand EliminarOrdenDeExportación => new ComandoDelegado(parámetroDelComando => { if (SecciónDelComando(null) is SecciónDeDocumento sección) foreach (OrdenDeExportaciónBase orden in ObjetosDelComando<OrdenDeExportaciónBase>(parámetroDelComando)) sección.Cuerpo.Remove(orden); });

        public virtual ICommand VaciarÓrdenesDeExportación => new ComandoDelegado(parámetroDelComando => SecciónDelComando(parámetroDelComando)?.Cuerpo.Clear());

        public virtual ICommand AñadirCondiciónAOrdenDeIteracíón => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<OrdenDeIteración>(parámetroDelComando)?.AñadirCondición());

        public virtual ICommand EliminarCondicionesDeOrdenDeIteración => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<OrdenDeIteración>(null)?.EliminarCondición(ObjetosDelComando<CondiciónDeIteración>(parámetroDelComando)));

        public virtual ICommand VaciarCondicionesDeOrdenDeIteración => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<OrdenDeIteración>(parámetroDelComando)?.VaciarCondiciones());

        public virtual ICommand AñadirValorACondiciónDeIteración => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<CondiciónDeIteración>(null)?.AñadirValor(parámetroDelComando as string ?? string.Empty, Comparador.IgualA));

        public virtual ICommand EliminarValoresDeCondiciónDeIteración => new ComandoDelegado(parámetroDelComando => { if (ObjetoDelComando<CondiciónDeIteración>(null) is CondiciónDeIteración condición) foreach (ValorDePropiedad valor in ObjetosDelComando<ValorDePropiedad>(parámetroDelComando)) condición.EliminarValor(valor); });

        public virtual ICommand VaciarValoresDCondiciónDeIteración => new ComandoDelegado(parámetroDelComando => ObjetoDelComando<CondiciónDeIteración>(parámetroDelComando)?.VaciarValores());

        public virtual ICommand ExportarPlantillasDeInforme => new ComandoDelegado(parámetroDelComando => { if (RutaDelComando(parámetroDelComando) is string ruta) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarPlantillasDeInforme(new Uri(Path.GetFullPath(ruta))); });

        public virtual ICommand ImportarPlantillasDeInforme => new ComandoDelegado(parámetroDelComando => { if (RutaDelComando(parámetroDelComando) is string ruta && File.Exists(ruta)) ImportarPlantillas(ruta); });

        /// <summary>
        /// Importa las plantillas de informe por defecto: los .json de la carpeta común de la aplicación, la misma de la que
        /// la configuración del modelo las toma en el primer arranque.
        /// </summary>
        public virtual ICommand ImportarPlantillasDeInformePorDefecto => new ComandoDelegado(parámetroDelComando => { string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MAMBA"); if (Directory.Exists(carpeta)) foreach (string ruta in Directory.GetFiles(carpeta, "*.json")) ImportarPlantillas(ruta); });

        private void ImportarPlantillas(string ruta)
        {
            int importadas = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ImportarPlantillasDeInforme(new Uri(Path.GetFullPath(ruta)));
            EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(importadas > 0 ? string.Format(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_ImportadasPlantillasEnAplicación, importadas) : Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_NoImportadasPlantillasEnAplicación, 3000);
        }

        /// <summary>
        /// Exporta el documento activo a Word, con su plantilla activa, en la ruta del parámetro.
        /// </summary>
        public virtual ICommand ExportarAWord => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && DocumentoActivo.PlantillaDeDocumentoActiva != null && RutaDelComando(parámetroDelComando) is string ruta && !DocumentoActivo.ExportarAWord(DocumentoActivo.PlantillaDeDocumentoActiva, ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NombreDeFamiliaDeFuente, ruta)) EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoExportadoAWord, 3000); });

        /// <summary>
        /// La conversión de Word a PDF no está disponible: se exporta el documento de Word junto a la ruta pedida (.docx).
        /// </summary>
        public virtual ICommand ExportarAPdf => new ComandoDelegado(parámetroDelComando => { if (RutaDelComando(parámetroDelComando) is string ruta) ExportarAWord.Execute(Path.ChangeExtension(ruta, ".docx")); });

        /// <summary>
        /// Escribe en la ruta del parámetro las notas clave de las descomposiciones seleccionadas (o de todo el documento).
        /// </summary>
        public virtual ICommand ExportarNotasClave => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && RutaDelComando(parámetroDelComando) is string ruta) { List<Descomposición> descomposiciones = ObjetosDelComando<Descomposición>(null); File.WriteAllText(ruta, DocumentoActivo.GenerarTextoDeNotasClave(descomposiciones.Any() ? descomposiciones : DocumentoActivo.DescomposiciónRaiz.ToList())); } });

        #endregion

        #region Aplicación

        public virtual ICommand CancelarOperaciónEnCurso => new ComandoDelegado(parámetroDelComando => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.CancelarTareasEnEjecución());

        public virtual ICommand RestaurarValoresPorDefecto => new ComandoDelegado(parámetroDelComando => { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RestaurarConfiguración(); ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AsignarValoresPorDefecto(); });

        public virtual ICommand AlternarCreaciónDePartidasAlzadas => new ComandoDelegado(parámetroDelComando => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto = !ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);

        public virtual ICommand AlternarPropiedadDeConfiguraciónDeVista => new ComandoDelegado(parámetroDelComando => AlternarPropiedad(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración, parámetroDelComando as string));

        public virtual ICommand AlternarPropiedadDeVistaModelo => new ComandoDelegado(parámetroDelComando => AlternarPropiedad(this, parámetroDelComando as string));

        /// <summary>
        /// Invierte la propiedad booleana nombrada del objeto.
        /// </summary>
        private static void AlternarPropiedad(object objeto, string nombreDePropiedad)
        {
            PropertyInfo propiedad = nombreDePropiedad == null ? null : objeto.GetType().GetProperty(nombreDePropiedad);
            if (propiedad != null && propiedad.PropertyType == typeof(bool) && propiedad.CanWrite)
                propiedad.SetValue(objeto, !(bool)propiedad.GetValue(objeto));
        }

        /// <summary>
        /// Libera en el servidor de licencias el puesto del parámetro.
        /// </summary>
        public virtual ICommand EliminarPuestoDeLicencia => new ComandoDelegado(async parámetroDelComando => { if (parámetroDelComando is PuestoDeLicencia puesto && await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.EliminarPuestoDeLicencia(puesto)) EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_EliminadoPuestoDeLicencia, 3000); });

        #endregion
    }
}
