using BrivaTo.MAMBA.Collections.Clases.Modelos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using System.Text;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using System.ComponentModel;
using Newtonsoft.Json;

#pragma warning disable CS1591, CS0067, CS0168, CS1571 // Encoding in UTF8

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Contiene los datos de un concepto dentro de un documento.
    /// </summary>
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeImagen, ICustomTypeDescriptor
    {
        public override string ToString() => $"{ValorDeCódigoAsociadoARótuloSeleccionado} [{Resumen}] { string.Join(" ", Claves) }";

        /// <summary>
        /// Genera los registros para el concepto y sus padres/hijos.
        /// </summary>
        /// <param name="constructorDeCadena">Variable que guarda el constructor de cadena del fichero BC3/EXC3.</param>
        /// <param name="conceptosIntervinientes">Hashset de conceptos ya escritos en el fichero.</param>
        /// <param name="certificación">Si no es nulo, los importes de los registros se ajustaran a las certificaciones a las que pertenezcan.</param>
        /// <param name="añadirIdentificadorDeCapítulo">Añade al final de cada ~C solo aquellos conceptos que sean capítulos y tengan registro de Identificador de Capítulo coherente.</param>
        /// <param name="usarArchivosExternos">Si se usan archivos bcf o pdf generados según la configuración del documento bc3cfg, se generaría un ~R que apunte a estos.</param>
        public void GenerarRegistrosBC3Recursivamente(Versión versión, ref StringBuilder constructorDeCadena, ref HashSet<Concepto> conceptosIntervinientes, Certificación certificación = null, bool añadirIdentificadorDeCapítulo = true, bool usarArchivosExternos = true, TareaAsíncrona tareaQueLlamaAlMétodo = null)
        {
            if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación) return;

            // Each concept is written once; the set also stops the recursion when a concept
            // appears under several parents.
            if (!conceptosIntervinientes.Contains(this))
            {
                constructorDeCadena.Append(ObtenerLíneaC(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                if (!string.IsNullOrEmpty(Descripción)) constructorDeCadena.Append($"{ObtenerLíneaT(versión, añadirIdentificadorDeCapítulo)}" + Environment.NewLine);

                if (Descomposición.Any(d => d.ConceptoHijo != null)) constructorDeCadena.Append($"{ObtenerRegistroDeCertificación(versión, certificación, añadirIdentificadorDeCapítulo)}{Environment.NewLine}");

                if (Claves.Any()) constructorDeCadena.Append($"{ObtenerRegistroDeClaves(versión, añadirIdentificadorDeCapítulo)}" + Environment.NewLine);

                if (ParesDeDatosDeInformaciónTécnica.Any()) constructorDeCadena.Append($"{ObtenerRegistroDeDatosTécnicos(versión, añadirIdentificadorDeCapítulo)}{Environment.NewLine}");

                if (SeccionesDePliego.Any()) constructorDeCadena.Append(ObtenerCopiaResumida(versión, añadirIdentificadorDeCapítulo, usarArchivosExternos) + Environment.NewLine);

                if (EsParamétrico && LíneasParamétricas.Any()) constructorDeCadena.Append(GenerarLíneasParamétricas(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                // Parent records are left out when writing a certification.
                if (certificación == null && ConceptosPadre.Any(x => x.ConceptosPadre.Count > 0)) constructorDeCadena.Append(ObtenerRegistroDePadres(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                if (Descomposición.Any(x => x.ConceptoHijo.EsSimple)) constructorDeCadena.Append(ObtenerRegistroDeRelaciónConMedicionesAuxiliares(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                if (Imágenes.Any()) constructorDeCadena.Append(ImagenParaExportar(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                if (DocumentosAdjuntos.Any()) constructorDeCadena.Append(DocumentosAdjuntosParaExportar(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                if (Entidad != null) constructorDeCadena.Append(GenerarCódigo(versión, añadirIdentificadorDeCapítulo) + Environment.NewLine);

                // Marked as written before visiting children so a cycle back to this concept is
                // not written again.
                conceptosIntervinientes.Add(this);

                if (Descomposición.Any())
                    foreach (Descomposición descomposición in Descomposición) descomposición.ConceptoHijo.GenerarRegistrosBC3Recursivamente(versión, ref constructorDeCadena, ref conceptosIntervinientes, certificación, añadirIdentificadorDeCapítulo, usarArchivosExternos);
            }
        }

        /// <summary>
        /// Obtiene el registro ~A con las claves del concepto; su código lleva la marca de capítulo, si se pide, como en la línea ~C.
        /// </summary>
        private string ObtenerRegistroDeClaves(Versión versión, bool añadirIdentificadorDeCapítulo = false)
            => "~A|" + Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? Constantes.Constantes.CapítuloMarkDecomp : Constantes.Constantes.SuperCapítuloMarkDecomp) : string.Empty) + "|" + string.Concat(Claves.Select(clave => clave.Valor.Replace('\\', '?').Replace('|', '?') + "\\")) + "|";

        /// <summary>
        /// Obtiene los registros ~M de este concepto en sus padres: uno por cada descomposición suya con líneas de medición, pues
        /// cada registro ~M que se lee sustituye las líneas de su descomposición. Es el registro de
        /// <see cref="Medición.GenerarRegistroTipoM"/> de la primera línea, con los campos de medición de todas ellas.
        /// </summary>
        private string ObtenerRegistroDePadres(Versión versión, bool añadirIdentificadorDeCapítulo = false)
            => string.Join(Environment.NewLine, ConceptosPadre.SelectMany(padre => padre.Descomposición.Where(descomposición => descomposición.ConceptoHijo == this && descomposición.Mediciones.Any()))
                                                              .Select(descomposición => descomposición.Mediciones.Select(medición => medición.GenerarRegistroTipoM(versión, añadirIdentificadorDeCapítulo).Split('|')).ToList())
                                                              .Select(registros => string.Join("|", registros[0].Take(4).Append(string.Concat(registros.Select(campos => campos[4]))).Concat(registros[0].Skip(5))).TrimEnd('\r', '\n')));

        /// <summary>
        /// Ninguna parte tiene el registro que escribía esta llamada: las líneas de medición de las descomposiciones van, una
        /// sola vez, en los registros ~M de <see cref="ObtenerRegistroDePadres"/> de cada hijo.
        /// </summary>
        private string ObtenerRegistroDeRelaciónConMedicionesAuxiliares(Versión versión, bool añadirIdentificadorDeCapítulo = false) => string.Empty;

        /// <summary>
        /// Clona -no hace una copia referenciada- al concepto en otro documento.
        /// </summary>
        /// <param name="documentoAsociado">El documento al cual pertenecerá el concepto clonado.</param>
        /// <param name="añadirConceptosADocumento">Si la copia de concepto debe añadirse al conjunto de conceptos del documento, si el documento al que va destinado en no nulo. Si reutilizarConceptosExistentes es true, y se encuentra un concepto existente, no se añadirá el concepto duplicado al conjunto.</param>
        /// <param name="clonarDefiniciónParamétrica">Si se crean las líneas paramétricas del concepto clonado.</param>
        /// <param name="reutilizarConceptosExistentes">Si existe en el documento nuevo un concepto igual (identificador de código -CódigoS-, unidad y descripción) no se añade la copia del concepto.</param>
        /// <param name="clonarDescomposición">Si se clona el conjunto de la descomposición del concepto.</param>
        /// <param name="clonarLíneasDeMedición">Si se clonan las líneas de medición.</param>
        /// <returns>Concepto copia del actual.</returns>
        public Concepto Clonar(Documento documentoAsociado = null, bool añadirConceptosADocumento = false, bool clonarDefiniciónParamétrica = true, bool reutilizarConceptosExistentes = false, 
                               bool clonarDescomposición = true, bool clonarLíneasDeMedición = false)
        {
            // Short-circuits cloning: when the copy is not to be added, is a chapter-import type,
            // or reuse was requested, an equivalent concept already in the target document is
            // returned instead of a new one. The check needs a target document, so with
            // documentoAsociado null a new clone is always built.
            if (((!añadirConceptosADocumento || Tipo == TIPO_DE_CONCEPTO_POR_DEFECTO_PARA_INCORPORAR_CAPÍTULO) | reutilizarConceptosExistentes) && documentoAsociado != null && documentoAsociado.Conceptos.IntentarObtenerConcepto(this, out Concepto conceptoResultante)) return conceptoResultante;

            // All undo entries produced by the clone are grouped into one batch. The batch is
            // closed only if this call opened it, so a clone nested inside another batch (for
            // example a sub-item cloned by its parent) leaves the outer batch open.
            bool seHaComenzadoUnNuevoLoteDeMomentos = (documentoAsociado ?? Documento).DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_Clonado, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);

            //Clonamos rótulos si fuera necesario
            if (documentoAsociado != null && documentoAsociado != Documento)
            {
                // Labels missing in the destination are copied first, matched by Código, because
                // the new code generation and the default code label below read the destination's
                // label lists.
                foreach (RótuloDeIdentificación rotu in Documento.DatosGenerales.RótulosDeIdentificación)
                    if (!documentoAsociado.DatosGenerales.RótulosDeIdentificación.Any(x => x.Valor == rotu.Valor))
                        documentoAsociado.DatosGenerales.AñadirRótuloDeIdentificación(rotu, out int id);

                foreach (RótuloDeCódigo rotu in Documento.DatosGenerales.RótulosDeCódigos)
                    if (!documentoAsociado.DatosGenerales.RótulosDeCódigos.Any(x => x.Valor == rotu.Valor))
                        documentoAsociado.DatosGenerales.AñadirRótuloDeCódigos(rotu, out _);
            }

            // The first code is regenerated so it does not clash in the destination; the remaining
            // codes are cloned as they are, skipping the first.
            string nuevoCódigoDeConcepto = (documentoAsociado ?? Documento).GenerarCódigoDeConcepto(Códigos.First().Valor);
            // Falls back to the first code label when the default one for simple concepts is
            // absent; with no code labels at all this is null.
            RótuloDeCódigo rótuloDeCódigoPorDefecto = (documentoAsociado ?? Documento).DatosGenerales.RótulosDeCódigos.FirstOrDefault(x => x.Valor == RÓTULO_DE_CÓDIGO_POR_DEFECTO_PARA_CONCEPTOS_SIMPLES) ?? (documentoAsociado ?? Documento).DatosGenerales.RótulosDeCódigos.FirstOrDefault();

            Concepto clon = new Concepto(documentoAsociado ?? Documento, nuevoCódigoDeConcepto, rótuloDeCódigoPorDefecto, _EsCapítulo, false, _Unidad, _Resumen, _Tipo, _Descripción);
            foreach (Código código in new ColecciónObservableConcurrente<Código>(Códigos.Skip(1).Select(x => x.Clonar(conceptoAsociado: clon)))) clon.Códigos.Add(código);
            
            // Missing technical data, the entity and specification sections are registered in the
            // destination before the clone is added, so the clone's references below can be
            // resolved there.
            if (añadirConceptosADocumento)
            {
                if ((documentoAsociado ?? Documento) != null)
                {
                    /// Rama que añade al documento toda entidad de datos que no exista.
                    foreach (ParDeInformaciónTécnica itAñadir in ParesDeDatosDeInformaciónTécnica) if (!(documentoAsociado ?? Documento).DatosGenerales.InformacionesTécnicas.Any(x => x.CódigoIT == itAñadir.InformaciónTécnica.CódigoIT)) (documentoAsociado ?? Documento).DatosGenerales.AñadirInformaciónTécnica(itAñadir.InformaciónTécnica.CódigoIT, itAñadir.InformaciónTécnica.Nombre, itAñadir.InformaciónTécnica.Descripción, itAñadir.InformaciónTécnica.UnidadDeMedida);
                    
                    if (Entidad != null) if (!(documentoAsociado ?? Documento).Entidades.Any(x => x.Código == Entidad.Código)) (documentoAsociado ?? Documento).AñadirEntidad(Entidad.Clonar(documentoAsociado ?? Documento));

                    foreach (SecciónDePliego itAñadir in SeccionesDePliego) if (!(documentoAsociado ?? Documento).DatosGenerales.TiposDePliego.Any(x => x.Código == itAñadir.TipoDePliego.Código)) (documentoAsociado ?? Documento).DatosGenerales.AñadirTipoDePliego(itAñadir.TipoDePliego.Código, itAñadir.TipoDePliego.Descripción);
                }

                (documentoAsociado ?? Documento).Conceptos.Añadir(clon);
                (documentoAsociado ?? Documento).DeshacerRehacer.AñadirElemento((documentoAsociado ?? Documento).Conceptos.ColecciónObservable, clon, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_Clonado, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
            }

            clon._Desbloqueado = true;

            // The constructor may create prices of its own; they are cleared so the clone holds
            // exactly the source's prices, each rebound to the clone.
            clon.Precios.Clear();
            clon.Precios.AddRange(Precios.Select(x => x.Clonar(clon)));

            // Sub-items are cloned with the same reuse flag for both the child and its
            // descendants, so a whole branch either reuses matching concepts of the destination or
            // copies all of them.
            clon.Descomposición.AddRange(Descomposición.Select(x => x.Clonar(conceptoPadre: clon, añadirConceptosADocumento: añadirConceptosADocumento, reutilizarConceptosExistentes: reutilizarConceptosExistentes, clonarLíneasDeMedición: clonarLíneasDeMedición)));

            clon.Claves = new ColecciónObservableConcurrente<Clave>(Claves.Select(x => x.Clonar(clon)));
            clon.ParesDeDatosDeInformaciónTécnica = new ColecciónObservableConcurrente<ParDeInformaciónTécnica>(ParesDeDatosDeInformaciónTécnica.Select(x => x.Clonar(clon)));
            // Entidad is looked up by identifier in the destination document rather than copied,
            // so the clone points at that document's instance. First throws if none exists there,
            // which happens when añadirConceptosADocumento is false and the entity was not already
            // in the destination.
            clon.Entidad = Entidad == null ? null : (documentoAsociado ?? Documento).Entidades.First(x => x.Código == Entidad.Código);
            clon.SeccionesDePliego = new ColecciónObservableConcurrente<SecciónDePliego>(SeccionesDePliego.Select(x => x.Clonar(clon)));
            
            if (clonarDefiniciónParamétrica)
            {
                // The handler is detached while the parametric lines are replaced so that Clear
                // and AddRange do not trigger the clone's own change reaction for each step; it is
                // reattached afterwards so later edits are handled again.
                clon.LíneasParamétricas.CollectionChanged -= clon.LíneasParamétricas_CollectionChanged;
                clon.LíneasParamétricas.Clear();
                clon.LíneasParamétricas.AddRange(LíneasParamétricas.Select(x => x.Clonar()));
                clon.LíneasParamétricas.CollectionChanged += clon.LíneasParamétricas_CollectionChanged;
            }

            // Must stay the last step before returning so every change above belongs to the batch;
            // an exception earlier leaves the batch open.
            if (seHaComenzadoUnNuevoLoteDeMomentos) (documentoAsociado ?? Documento).DeshacerRehacer.FinalizarLote();
            return clon;
        }

        public override int GetHashCode() => base.GetHashCode();
    
        /// <summary>
        /// Obtiene los conceptos descendientes de un concepto.
        /// </summary>
        /// <param name="conceptos">Conjunto de conceptos descendientes.</param>
        public void ObtenerDescendientesRecursivamente(ref HashSet<Concepto> conceptos)
        {
            // No guard against repeated visits: a concept reachable by several paths is traversed
            // once per path, and a cycle would recurse without end.
            if (!conceptos.Contains(this)) conceptos.Add(this);
            foreach (Descomposición descomposicion in Descomposición) descomposicion.ConceptoHijo.ObtenerDescendientesRecursivamente(ref conceptos);
        }

        /// <summary>
        /// Obtiene los conceptos ascendientes de un concepto.
        /// </summary>
        /// <param name="conceptos">Conjunto de conceptos ascendientes.</param>
        public void ObtenerAscendientesRecursivamente(ref HashSet<Concepto> conceptos)
        {
            if (!conceptos.Contains(this)) conceptos.Add(this);
            if (ConceptosPadre.Any()) foreach (Concepto descomposicion in ConceptosPadre) descomposicion.ObtenerAscendientesRecursivamente(ref conceptos);
        }

        /// <summary>
        /// Añade una clave al concepto.
        /// </summary>
        /// <param name="clave">Valor de la clave (Opcional. Para no especificar, añadir Null).</param>
        /// <returns>Clave añadida al concepto.</returns>
        public Clave AñadirClave(string clave = null)
        {
            // An empty or null value gets a generic name numbered from the current count, e.g.
            // with 2 keys the new one is numbered 3. That name may already exist, in which case
            // nothing is added.
            if (clave == null || clave.Equals(string.Empty)) clave = string.Format(Resources.MAMBAlibrary_Mementor_General_ClaveGenérica, Resources.MAMBAlibrary_General_Concepto_Clave, Claves.Count + 1);

            // Duplicate values are rejected and null is returned.
            if (!Claves.Any(x => x.Valor == clave))
            {
                Clave claveAñadida = null;
                // The key is built without recording undo, so the only undo entry is the addition
                // to Claves below.
                Documento.DeshacerRehacer.EjecutarSinRegistrar(() => claveAñadida = new Clave(this, clave));
                Claves.Add(claveAñadida);
                Documento.DeshacerRehacer.AñadirElemento(Claves, claveAñadida, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ClaveAñadida, clave, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                Documento.SeHaModificado = true;
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                return claveAñadida;
            }
            else return null;
        }

        /// <summary>
        /// Elimina una clave del concepto.
        /// </summary>
        /// <returns>Si se ha borrado o no la clave.</returns>
        public bool EliminarClave(Clave clave)
        {
            if (Claves.Contains(clave))
            {
                // The undo entry is recorded before removal, while the key is still in the
                // collection.
                Documento.DeshacerRehacer.EliminarElemento(Claves, clave, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ClaveEliminada, clave.Valor, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                Claves.Remove(clave);
                Documento.SeHaModificado = true;
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Vacía las claves del concepto.
        /// </summary>
        /// <returns>Si se ha borrado o no alguna clave.</returns>
        public bool VaciarClaves()
        {
            if (Claves.Any())
            {
                bool seHaComenzadoUnNuevoLoteDeMomentos = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ClavesVaciadas, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);

                // Removed from the end so the indices still to visit stay valid.
                for (int i = Claves.Count - 1; i >= 0; i--) EliminarClave(Claves[i]);

                if (seHaComenzadoUnNuevoLoteDeMomentos) Documento.DeshacerRehacer.FinalizarLote();

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Añade un precio al concepto.
        /// </summary>
        /// <returns>Si se ha añadido o no el precio.</returns>
        public Precio AñadirPrecio(RótuloDeIdentificación rótuloAsociado, decimal valor, DateTime fecha, bool actualizarIU = true)
        {
            // Prices only apply to simple concepts that are not the chapter-import type, and never
            // more than the document requires; otherwise null is returned.
            if (EsSimple && Tipo != TIPO_DE_CONCEPTO_POR_DEFECTO_PARA_INCORPORAR_CAPÍTULO && Precios.Count < Documento.DatosGenerales.NúmeroDePreciosRequeridos())
            {
                Precio precio = new Precio(this, rótuloAsociado, valor, fecha);

                Precios.Add(precio);
                Documento.DeshacerRehacer.AñadirElemento(Precios, precio, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_PrecioAñadido, valor, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                Documento.SeHaModificado = true;

                if (actualizarIU)
                {
                    NotificarAVistaCambioEnLaPropiedad(nameof(Precios));
                    Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                return precio;
            }
            else return null;
        }

        /// <summary>
        /// Añade un precio al concepto.
        /// </summary>
        /// <returns>Si se ha añadido o no el precio.</returns>
        public Precio AñadirPrecio(RótuloDeIdentificación rótuloAsociado, string valor, string fecha)
        {
            if (EsSimple && Tipo != TIPO_DE_CONCEPTO_POR_DEFECTO_PARA_INCORPORAR_CAPÍTULO && Precios.Count < Documento.DatosGenerales.NúmeroDePreciosRequeridos())
            {
                Precio precio = new Precio(this, rótuloAsociado, valor, fecha);

                Precios.Add(precio);
                Documento.DeshacerRehacer.AñadirElemento(Precios, precio, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_PrecioAñadido, precio.ValorDePrecio, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                Documento.SeHaModificado = true;

                NotificarAVistaCambioEnLaPropiedad(nameof(Precios));
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();

                return precio;
            }
            else return null;
        }

        /// <summary>
        /// Elimina un precio del concepto.
        /// </summary>
        /// <returns>Si se ha borrado o no el precio.</returns>
        public bool EliminarPrecio(Precio precio, bool refrescarControlesVisuales = true)
        {
            if (Precios.Contains(precio))
            {
                Documento.DeshacerRehacer.EliminarElemento(Precios, precio, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_PrecioEliminado, precio.ValorDePrecio, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                Precios.Remove(precio);
                Documento.SeHaModificado = true;

                if (refrescarControlesVisuales)
                {
                    NotificarAVistaCambioEnLaPropiedad(nameof(Precios));
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Vacía los precios del concepto, dejando solo el que está en la posición cero.
        /// </summary>
        /// <returns>Si se ha borrado o no algún precio.</returns>
        public bool VaciarPrecios()
        {
            if (Precios.Count > 1)
            {
                bool seHaComenzadoUnNuevoLoteDeMomentos = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_PreciosVaciados, ValorDeCódigoAsociadoARótuloSeleccionado), DESHACER_REHACER_CONCEPTO);
                // Stops at index 1 so the price in position zero is kept; each removal skips UI
                // refresh, which is done once after the loop.
                for (int i = Precios.Count - 1; i >= 1; i--) EliminarPrecio(Precios[i], false);
                NotificarAVistaCambioEnLaPropiedad(nameof(Precios));
                if (seHaComenzadoUnNuevoLoteDeMomentos) Documento.DeshacerRehacer.FinalizarLote();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Comprueba si el concepto contiene un precio para un rótulo de identificación.
        /// </summary>
        /// <param name="rótuloAComprobar">Rótulo de identificación a comprobar.</param>
        /// <returns>Si existe un precio para el rótulo.</returns>
        public bool TienePrecioAsociadoARótulo(RótuloDeIdentificación rótuloAComprobar) => Precios.Any(x => x.RótuloDeIdentificación == rótuloAComprobar);

        /// <summary>
        /// Comprueba si el concepto contiene un precio para un rótulo de identificación.
        /// </summary>
        /// <param name="rótuloAComprobar">Rótulo de identificación a comprobar.</param>
        /// <returns>Si existe un precio para el rótulo.</returns>
        public bool TienePrecioAsociadoARótulo(string rótuloAComprobar) => !string.IsNullOrEmpty(rótuloAComprobar) && Precios.Any(x => x.RótuloDeIdentificación.Valor == rótuloAComprobar);
    }
}
