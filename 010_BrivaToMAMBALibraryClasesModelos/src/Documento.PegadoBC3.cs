/*
 * Pastes BC3 text into this document in two ways, and wraps a stream so that its reads and writes
 * report progress. Both paste methods parse the text into a throwaway Documento on a worker
 * thread. Back on the caller, they clone the parsed content into this document inside an undo
 * batch, and they close that batch only if this call opened it. The main-level paste adds just the
 * first parsed entity. The concept-level paste first merges the technical-information and
 * specification-type codes, then grafts one origin item as a new breakdown line of the destination
 * at a given position, and finally clones every parsed entity. FlujoConProgreso forwards each
 * Stream member to the wrapped stream and raises read, write and combined events after each
 * transfer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Métodos asíncronos

        /// <summary>
        /// Being async void, callers cannot await this, and an exception thrown after the await
        /// does not come back to them.
        /// </summary>
        public async void RegistrarPegadoDeContenidoBC3EnPrincipalAsync(string contenidoBC3)
        {
            // Parsing fills a separate empty-path document, so a failed or partial parse leaves
            // this document's collections untouched.
            Documento documentoOrigen = new Documento(string.Empty, false);
            // Task.Run keeps the parse off the calling thread; the code after the await then adds
            // to this document's collections.
            var solicitudDeProcesado = await Task.Run(() => documentoOrigen.ProcesarCadenaBC3(contenidoBC3, true));

            // A rejected parse only posts a status-bar message: nothing is added and no undo batch
            // has been opened yet.
            if(!solicitudDeProcesado)
            {
                InformaciónDeProgreso
                    .InstanciaÚnicaDeInformaciónDeProgreso
                    .PublicarMensajeEnBarraDeEstado(Resources
                        .MAMBAlibrary_Logger_Documento_ErrorContenidoNoEsBc3, 3000);

                return;
            }

            if(documentoOrigen.Entidades.Any())
            {
                // The batch is finished below only when this call returned true, so a batch opened
                // by an outer caller is left open for it.
                bool loteComenzado = DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAlibrary_Mementor_Documento_ContenidoBc3Copiado, RutaDeDocumento),
                    nameof(RegistrarPegadoDeContenidoBC3EnPrincipalAsync));

                // Only the first parsed entity is cloned into this document; any others are
                // dropped. First cannot throw here because Any was checked.
                Entidad entidadDestino = documentoOrigen.Entidades.First()
                    .Clonar(this);

                Entidades.Add(entidadDestino);

                // The change is recorded after the Add, with the same collection and item, so it
                // joins the batch opened above.
                DeshacerRehacer.AñadirElemento<Entidad>(Entidades, entidadDestino,
                    string.Format(Resources.MAMBAlibrary_Mementor_Documento_ContenidoBc3Copiado,
                        RutaDeDocumento), nameof(RegistrarPegadoDeContenidoBC3EnPrincipalAsync));

                SeHaModificado = true;

                if(loteComenzado)
                    DeshacerRehacer.FinalizarLote();
            }
            else
            {
                // Parsed text with no entities is reported, and the raw BC3 text is logged as a
                // property so the input can be inspected later.
                InformaciónDeProgreso
                    .InstanciaÚnicaDeInformaciónDeProgreso
                    .PublicarMensajeEnBarraDeEstado(Resources
                        .MAMBAlibrary_Logger_Documento_Bc3SinEntidades, 3000);

                Registro.Info(new LogEventInfo()
                {
                    Message = Resources.MAMBAlibrary_Logger_Documento_Bc3SinEntidades,
                    Properties =
                    {
                        { "Contenido-BC3", contenidoBC3 }
                    }
                });
            }
        }

        /// <summary>
        /// conceptoDestino must not be null, since it is dereferenced before the parse; posición is
        /// passed unchanged to InsertarDescomposición.
        /// </summary>
        public async void RegistrarPegadoDeContenidoBC3Async(string contenidoBC3, Concepto conceptoDestino, int posición)
        {
            // The batch is opened before parsing, so each early return below must finish it when
            // loteComenzado is true, and each one does.
            bool loteComenzado = DeshacerRehacer.ComenzarLote(
                string.Format(Resources.MAMBAlibrary_Mementor_Documento_ContenidoBc3Copiado, conceptoDestino.ValorDeCódigoAsociadoARótuloSeleccionado),
                nameof(RegistrarPegadoDeContenidoBC3Async));

            HashSet<Concepto> descendientes = new HashSet<Concepto>();
                
            Documento documentoOrigen = new Documento(string.Empty, false);
            // If the text is not BC3, this method returns silently, unlike the main-level paste,
            // which posts a message.
            var solicitudDeProcesado = await Task.Run(() => documentoOrigen.ProcesarCadenaBC3(contenidoBC3, true));

            if(!solicitudDeProcesado)
            {
                if(loteComenzado)
                    DeshacerRehacer.FinalizarLote();

                return;
            }

            // Content without concepts skips the whole graft and goes straight to the entity copy
            // below.
            if (documentoOrigen.Conceptos.ColecciónObservable.Any())
            {
                // Prefers the item marked as a budget item; otherwise falls back to the origin
                // root: the "##" chapter or, in copied content, which has none, the concept no other
                // holds. First throws if neither exists.
                Concepto conceptoOrigen = documentoOrigen.Conceptos.ColecciónObservable
                                              .FirstOrDefault(c => c.EsDescompuesto)
                                          ?? documentoOrigen.Conceptos.ColecciónObservable
                                              .First(c => c.EsRaiz || !c.ConceptosPadre.Any());

                // Every descendant of the chosen origin is gathered first, so the root checks
                // below can run before anything is copied.
                conceptoOrigen.ObtenerDescendientesRecursivamente(ref descendientes);

                // A chapter cannot be nested under a non-chapter destination; the paste is refused
                // with a status-bar message.
                if(!conceptoDestino.EsCapítulo && conceptoOrigen.EsCapítulo)
                {
                    InformaciónDeProgreso
                        .InstanciaÚnicaDeInformaciónDeProgreso
                        .PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorCapítuloAnidadoEnConcepto, 3000);
                        
                    if(loteComenzado)
                        DeshacerRehacer.FinalizarLote();

                    return;
                }

                //No se es capítulo y se tiene algún descendiente que es capítulo raíz o sí se es capítulo y se está trayendo al mismo documento conceptos raiz de capítulo
                if((!conceptoDestino.EsCapítulo && descendientes.Any(d => d.EsRaiz)) || (conceptoDestino.EsCapítulo && descendientes.Any(d => d.EsRaiz && (d.Documento.Conceptos != this.Conceptos || d.Documento != this ))))
                {
                    InformaciónDeProgreso
                        .InstanciaÚnicaDeInformaciónDeProgreso
                        .PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorSoltandoSobreDescendiente, 3000);
                        
                    if(loteComenzado)
                        DeshacerRehacer.FinalizarLote();

                    return;
                }
                    
                // Only codes not already present are copied, so existing entries keep their name,
                // description and unit.
                foreach (InformaciónTécnica informacionTecnica in documentoOrigen.DatosGenerales.InformacionesTécnicas.Where(it => this.DatosGenerales.InformacionesTécnicas.All(i => i.CódigoIT != it.CódigoIT)).ToList())
                {
                    DatosGenerales.AñadirInformaciónTécnica
                    (
                        informacionTecnica.CódigoIT,
                        informacionTecnica.Nombre,
                        informacionTecnica.Descripción,
                        informacionTecnica.UnidadDeMedida
                    );
                }
                    
                // This merge of specification types runs before the sections are copied at the
                // end, so the type codes used there are present in this document.
                foreach (TipoDePliego tipoDePliego in documentoOrigen.DatosGenerales.TiposDePliego.Where(tp => this.DatosGenerales.TiposDePliego.All(i => i.Código != tp.Código)))
                {
                    DatosGenerales.AñadirTipoDePliego
                    (
                        tipoDePliego.Código,
                        tipoDePliego.Descripción
                    );
                }

                // The clone belongs to this document; the configuration setting decides whether
                // measurements are copied across documents.
                Concepto copiaClon = conceptoOrigen
                    .Clonar
                    (
                        this,
                        true,
                        true,
                        true,
                        true,
                            ConfiguraciónDeModelo
                                .InstanciaÚnicaDeConfiguración
                                .CopiarMedicionesEntreDocumentos
                    );

                // The clone is cleared of its root flag because it now hangs under the
                // destination.
                copiaClon.EsRaiz = false;

                // Third value is always 1, fourth depends on the clone: pasting a chapter gives 1
                // and 1, pasting a plain item gives 1 and 0.
                Descomposición descomposiciónGenerada = new Descomposición
                    (conceptoDestino, copiaClon, decimal.One, copiaClon.EsCapítulo ? decimal.One : decimal.Zero, string.Empty, false);

                conceptoDestino.InsertarDescomposición(descomposiciónGenerada, posición);

                // Specification sections come from the budget item, not from a root fallback; with
                // no budget item, none are copied.
                Concepto conceptoDescompuesto = documentoOrigen.Conceptos
                    .ColecciónObservable
                    .FirstOrDefault(c => c.EsDescompuesto);

                if(conceptoDescompuesto != null)
                    foreach (SecciónDePliego seccionDePliego in conceptoDescompuesto.SeccionesDePliego)
                    {
                        copiaClon.AñadirSecciónDePliego(seccionDePliego.TipoDePliego.Código, seccionDePliego.Valor);
                    }
            }

            // Runs even when there were no concepts; every parsed entity is cloned, unlike the
            // main-level paste, which takes only the first.
            if (documentoOrigen.Entidades.Any())
            {
                foreach (Entidad entidad in documentoOrigen.Entidades)
                {
                    AñadirEntidad(entidad.Clonar(this));
                }
            }

            // Marked modified even when the parsed content held neither concepts nor entities.
            SeHaModificado = true;

            // The views are refreshed and the selection is re-pushed only when this call owned the
            // batch.
            if(loteComenzado)
            {
                DeshacerRehacer.FinalizarLote();
                ControladorDeRefresco.RefrescarControlesVisuales(true);
                ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
            }

            // Raised even when no refresh happened, so views bound to the destination item
            // recompute breakdown and amount.
            conceptoDestino.NotificarAVistaCambioEnLaPropiedad(nameof(conceptoDestino.Descomposición),
                nameof(conceptoDestino.Importe));
        }

        #endregion
    }

    /// <summary>
    /// Callers must pass a non-null stream; every length, position and seek operation is delegated
    /// to it.
    /// </summary>
    public class FlujoConProgreso : Stream
    {
        #region EventosYDelegados
        
        
        /// <summary>
        /// Raised after each Read; DelegadoDeBytesEscritos fires after each Write, and
        /// DelegadoDeBytesMovidos after both, with a direction flag.
        /// </summary>
        public event DelegadoDeInformeDeProgresoDeFlujo DelegadoDeBytesLeídos;

        public event DelegadoDeInformeDeProgresoDeFlujo DelegadoDeBytesEscritos;

        public event DelegadoDeInformeDeProgresoDeFlujo DelegadoDeBytesMovidos;
        
        #endregion
        

        private readonly Stream flujoSubyacente;

        public override bool CanRead => flujoSubyacente.CanRead;
        public override bool CanSeek => flujoSubyacente.CanSeek;
        public override bool CanWrite => flujoSubyacente.CanWrite;
        public override long Length => flujoSubyacente.Length;

        public override long Position
        {
            get => flujoSubyacente.Position;
            set => flujoSubyacente.Position = value;
        }
        
        
        
        

        #region Callbacks

        /// <summary>
        /// Length and Position are read after the transfer, so handlers see the position past the
        /// bytes just moved. Reading Length requires the wrapped stream to support it.
        /// </summary>
        protected virtual void AlLeerBytes(int bytesLeídos)
        {
            if(DelegadoDeBytesLeídos == null)
                return;

            ArgumentosDelEventoDeInformeDeProgresoDelFlujo argumentosDelEvento =
                new ArgumentosDelEventoDeInformeDeProgresoDelFlujo(bytesLeídos, flujoSubyacente.Length,
                    flujoSubyacente.Position, true);

            // The sender is this wrapper, not the underlying stream.
            DelegadoDeBytesLeídos.Invoke(this, argumentosDelEvento);
        }

        protected virtual void AlEscribirBytes(int bytesEscritos)
        {
            if(DelegadoDeBytesEscritos == null)
                return;

            ArgumentosDelEventoDeInformeDeProgresoDelFlujo argumentosDelEvento =
                new ArgumentosDelEventoDeInformeDeProgresoDelFlujo(bytesEscritos, flujoSubyacente.Length,
                    flujoSubyacente.Position, false);

            DelegadoDeBytesEscritos.Invoke(this, argumentosDelEvento);
        }
        
        /// <summary>
        /// One handler can follow both directions; esLectura tells reads from writes.
        /// </summary>
        protected virtual void AlMoverBytes(int bytesMovidos, bool esLectura)
        {
            if(DelegadoDeBytesMovidos == null)
                return;

            ArgumentosDelEventoDeInformeDeProgresoDelFlujo argumentosDelEvento =
                new ArgumentosDelEventoDeInformeDeProgresoDelFlujo(bytesMovidos, flujoSubyacente.Length,
                    flujoSubyacente.Position, esLectura);

            DelegadoDeBytesMovidos.Invoke(this, argumentosDelEvento);
        }
        
        #endregion
        
        
        public override void Flush() => flujoSubyacente.Flush();

        /// <summary>
        /// Reports the count actually read, not the count requested: asking for 4096 with 100 bytes
        /// left reports 100, and end of stream reports 0 but still raises both events.
        /// </summary>
        public override int Read(byte[] búfer, int desplazamiento, int cantidad)
        {
            int bytesLeídos = flujoSubyacente.Read(búfer, desplazamiento, cantidad);
            
            AlLeerBytes(bytesLeídos);
            AlMoverBytes(bytesLeídos, true);
            
            return bytesLeídos;
        }
        
        public override long Seek(long desplazamiento, SeekOrigin origen) =>
            flujoSubyacente.Seek(desplazamiento, origen);

        public override void SetLength(long valor) => flujoSubyacente.SetLength(valor);

        public override void Write(byte[] búfer, int desplazamiento, int cantidad)
        {
            flujoSubyacente.Write(búfer, desplazamiento, cantidad);
            // Stream.Write returns no count, so the requested cantidad is reported as written.
            AlEscribirBytes(cantidad);
            AlMoverBytes(cantidad, false);
        }

        /// <summary>
        /// Closes the wrapped stream first, then lets the base Stream close this wrapper.
        /// </summary>
        public override void Close()
        {
            flujoSubyacente.Close();
            base.Close();
        }

        public FlujoConProgreso(Stream flujoBase) : base()
        {
            // The exception carries no parameter name.
            if(flujoBase == null)
                throw new ArgumentNullException();

            flujoSubyacente = flujoBase;

            return;
        }
    }
}
