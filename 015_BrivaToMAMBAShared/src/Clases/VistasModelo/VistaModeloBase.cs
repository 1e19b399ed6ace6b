using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using NLog;
using Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Shared.Clases.VistasModelo
{
    /// <summary>
    /// Vista-modelo común de las aplicaciones: documentos abiertos, documento activo y los comandos que
    /// actúan sobre él a través de la librería. Las vistas derivadas añaden lo visual antes y después.
    /// </summary>
    public partial class VistaModeloBase : NotificaciónAVistas
    {
        #region Propiedades

        public ObservableCollection<Documento> DocumentosAbiertos { get; }

        public Documento DocumentoActivo
        {
            get => documentoActivo;
            set
            {
                if (value != documentoActivo)
                {
                    Documento documentoAnterior = documentoActivo;
                    if (documentoAnterior != null)
                        documentoAnterior.EventoDeCambioDeObjetoSeleccionado -= DocumentoActivo_EventoDeCambioDeObjetoSeleccionado;
                    documentoActivo = value;
                    if (documentoActivo != null)
                        documentoActivo.EventoDeCambioDeObjetoSeleccionado += DocumentoActivo_EventoDeCambioDeObjetoSeleccionado;
                    NotificarAVistaCambioEnLaPropiedad(nameof(DocumentoActivo), nameof(HayUnDocumentoActivo));
                    EventoDeCambioDeDocumentoActivo?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(DocumentoActivo), typeof(Documento), documentoAnterior, documentoActivo));
                }
            }
        }

        public bool HayUnDocumentoActivo => documentoActivo != null;

        /// <summary>
        /// Estado de la aplicación que se muestra en la barra de estado.
        /// </summary>
        public InformaciónDeProgreso EstadoDeLaAplicación => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso;

        public Version VersiónDeLaAplicación => (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;

        #endregion

        #region Eventos

        public event EventoDeObjetoModificado EventoDeCambioDeDocumentoActivo;

        #endregion

        #region Variables

        protected Documento documentoActivo;

        /// <summary>
        /// Contexto del hilo que creó la vista-modelo (el de la interfaz), donde se modifican las colecciones enlazadas.
        /// </summary>
        protected readonly SynchronizationContext contextoDeLaIU;

        private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();

        #endregion

        #region Comandos de documentos

        /// <summary>
        /// Crea un documento vacío con su capítulo raíz y lo activa. Una cadena como parámetro es la ruta del documento.
        /// </summary>
        public virtual ICommand NuevoDocumento => new ComandoDelegado(parámetroDelComando =>
        {
            string rutaDeDocumento = parámetroDelComando as string ?? Path.Combine(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), $"Documento{DocumentosAbiertos.Count + 1}.mba");
            Documento documentoNuevo = new Documento(rutaDeDocumento, true);
            DocumentosAbiertos.Add(documentoNuevo);
            DocumentoActivo = documentoNuevo;
        });

        /// <summary>
        /// Abre el archivo (.mba o .bc3) cuya ruta es el parámetro.
        /// </summary>
        public virtual ICommand AbrirDocumento => new ComandoDelegado(parámetroDelComando =>
        {
            if (parámetroDelComando is string rutaDeArchivo && File.Exists(rutaDeArchivo))
                CargarDocumentoAsíncronamente(rutaDeArchivo);
        });

        /// <summary>
        /// Guarda el documento activo en su ruta, en formato BC3 si esa es su extensión y si no en MBA.
        /// </summary>
        public virtual ICommand GuardarDocumento => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) GuardarDocumentoEnRuta(DocumentoActivo, DocumentoActivo.RutaDeDocumento); });

        /// <summary>
        /// Guarda el documento activo en la ruta que llega como parámetro.
        /// </summary>
        public virtual ICommand GuardarDocumentoComo => new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo && parámetroDelComando is string rutaDeArchivo && !string.IsNullOrEmpty(rutaDeArchivo)) GuardarDocumentoEnRuta(DocumentoActivo, rutaDeArchivo); });

        /// <summary>
        /// Cierra el documento del parámetro (o el activo): cancela sus tareas, libera su refresco y activa el último de los que quedan.
        /// </summary>
        public virtual ICommand CerrarDocumento => new ComandoDelegado(parámetroDelComando =>
        {
            Documento documento = parámetroDelComando as Documento ?? DocumentoActivo;
            if (documento != null && DocumentosAbiertos.Contains(documento))
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.CancelarTareasEnEjecución(documento);
                DocumentosAbiertos.Remove(documento);
                documento.ControladorDeRefresco?.Liberar();
                if (documento == DocumentoActivo)
                    DocumentoActivo = DocumentosAbiertos.LastOrDefault();
            }
        });

        public virtual ICommand EliminarDocumentoDeArchivosRecientes => new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is Archivo archivo) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarArchivoReciente(archivo); });

        public virtual ICommand DeshacerOperaciones => new ComandoDelegado(DeshacerOperacionesEnDocumentoActivo);

        public virtual ICommand RehacerOperaciones => new ComandoDelegado(RehacerOperacionesEnDocumentoActivo);

        #endregion

        #region Métodos

        protected void DeshacerOperacionesEnDocumentoActivo(object parámetroDelComando)
        {
            if (HayUnDocumentoActivo)
                DocumentoActivo.DeshacerRehacer.Deshacer(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso, contextoDeLaIU);
        }

        protected void RehacerOperacionesEnDocumentoActivo(object parámetroDelComando)
        {
            if (HayUnDocumentoActivo)
                DocumentoActivo.DeshacerRehacer.Rehacer(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso, contextoDeLaIU);
        }

        private void GuardarDocumentoEnRuta(Documento documento, string rutaDeArchivo)
        {
            bool guardado = string.Equals(Path.GetExtension(rutaDeArchivo), ".bc3", StringComparison.OrdinalIgnoreCase)
                ? documento.GuardarEnFormatoBC3(null, rutaDeArchivo: rutaDeArchivo)
                : documento.GuardarEnFormatoMBA(rutaDeArchivo);
            if (guardado)
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirArchivoReciente(documento, null);
            EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(guardado ? Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoGuardado : Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_DocumentoNoGuardado, 3000);
        }

        /// <summary>
        /// Carga el documento en segundo plano y, si se lee, lo añade a los abiertos y lo activa; si no, ejecuta la acción de error.
        /// Un documento que ya está abierto solo se activa.
        /// </summary>
        public virtual void CargarDocumentoAsíncronamente(string rutaDeArchivo, Action acciónEnCasoDeError = null)
        {
            Documento documentoYaAbierto = DocumentosAbiertos.FirstOrDefault(cualquierDocumento => string.Equals(cualquierDocumento.RutaDeDocumento, rutaDeArchivo, StringComparison.OrdinalIgnoreCase));
            if (documentoYaAbierto != null)
            {
                DocumentoActivo = documentoYaAbierto;
                return;
            }

            Task.Run(() =>
            {
                Documento documentoCargado = null;
                bool cargado = false;
                try
                {
                    cargado = string.Equals(Path.GetExtension(rutaDeArchivo), ".bc3", StringComparison.OrdinalIgnoreCase)
                        ? Documento.CargarFormatoBC3(rutaDeArchivo, out documentoCargado)
                        : Documento.CargarFormatoMBA(rutaDeArchivo, out documentoCargado);
                }
                catch (Exception excepción)
                {
                    registroDeOperaciones.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo, nameof(CargarDocumentoAsíncronamente)), Properties = { { "excepción", excepción } } });
                }

                if (cargado && documentoCargado != null)
                {
                    contextoDeLaIU.Send(_ =>
                    {
                        DocumentosAbiertos.Add(documentoCargado);
                        DocumentoActivo = documentoCargado;
                    }, null);
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirArchivoReciente(documentoCargado, null);
                }
                else
                    acciónEnCasoDeError?.Invoke();
            });
        }

        /// <summary>
        /// Avisa a la vista de que la selección del documento activo ha cambiado.
        /// </summary>
        protected virtual void DocumentoActivo_EventoDeCambioDeObjetoSeleccionado(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        {
            NotificarAVistaCambioEnLaPropiedad(nameof(DocumentoActivo));
        }

        public void AnularSuscripciónAEventos()
        {
            if (documentoActivo != null)
                documentoActivo.EventoDeCambioDeObjetoSeleccionado -= DocumentoActivo_EventoDeCambioDeObjetoSeleccionado;
        }

        /// <summary>
        /// Devuelve al sistema las páginas de memoria que el proceso no está usando.
        /// </summary>
        [DllImport("psapi.dll")]
        public static extern bool EmptyWorkingSet(IntPtr identificadorDelProceso);

        #endregion

        #region Constructor

        public VistaModeloBase()
        {
            contextoDeLaIU = SynchronizationContext.Current ?? new SynchronizationContext();
            DocumentosAbiertos = new ObservableCollection<Documento>();
        }

        #endregion
    }
}
