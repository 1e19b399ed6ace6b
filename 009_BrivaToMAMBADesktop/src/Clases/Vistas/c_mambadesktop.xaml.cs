/*
 * Main ribbon window that sets up the view model and startup checks, and that also routes dropped
 * files, files from inter-process window messages and files from the command line into the view
 * model's document loading. The constructor wires events, and the Loaded handler then runs a fixed
 * sequence: it installs a message hook and the docking workspace, warns about clock and hardware,
 * refreshes the license token, offers and installs updates, and asks for credentials. Documents
 * passed on the command line are loaded only once the docking control reports it is available.
 * Closing asks for confirmation when a license token exists, then saves configuration, workspaces
 * and modified documents and detaches every handler that was attached. Shared state lives in the
 * singleton configuration objects and the MAMBAdesktopVM set as DataContext.
 */
using BrivaTo.MAMBA.Desktop.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Vistas;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;
using BrivaTo.MAMBA.Desktop.Recursos.Xaml;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using Microsoft.VisualBasic.Devices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;
using NLog;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;
using static BrivaTo.MAMBA.Desktop.Recursos.Resources;
using System.IO;

namespace BrivaTo.MAMBA.Desktop.Clases.Vistas
{
    /// <summary>
    /// Lógica de interacción para MAMBAdesktop.
    /// </summary>
    public partial class MAMBAdesktop : RibbonWindow
    {
        /// <summary>
        /// Window handle captured in Loaded; kept so the exit routine can find the same HwndSource
        /// and remove the hook.
        /// </summary>
        private IntPtr identificadorDeVentana;
        /// <summary>
        /// Hook delegate kept in a field because RemoveHook needs the same delegate instance that
        /// was passed to AddHook.
        /// </summary>
        private HwndSourceHook ganchoDeEscuchaDeComandos;

        #region Constantes

        /// <summary>
        /// Class-level NLog logger; every handler logs a debug entry at start and end, and errors
        /// go through it too.
        /// </summary>
        private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();

        #endregion Constantes
        #region Propiedades

        /// <summary>
        /// Comando para cerrar la aplicación
        /// </summary>
        public System.Windows.Input.ICommand Salir => new Shared.Clases.Modelos.ComandoDelegado(p => Close());

        #endregion Propiedades
        #region Constructores
        /// <summary>
        /// Constructor de las ventanas principal (VentanaPrincipal) de MAMBAdesktop
        /// </summary>
        public MAMBAdesktop()
        {
            // The command-line array is read here; its element 0 is the executable path, so real
            // arguments start at index 1.
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(MAMBAdesktop)) });

            string[] argumentos = Environment.GetCommandLineArgs();
            // DataContext is assigned before InitializeComponent so bindings declared in XAML
            // resolve against the view model as soon as the visual tree is built.
            MAMBAdesktopVM miDataContext = new MAMBAdesktopVM();
            DataContext = miDataContext;

            InitializeComponent();//Este método inicializa la ventana definido en el archivo XAML, y es generado cuando se compila la aplicación (archivo XXXXXXX.g.cs)

            // Points the Syncfusion grid at the resource set in the assembly that contains
            // ComandosBC3, so grid texts come from this application's resources.
            Syncfusion.UI.Xaml.Grid.GridResourceWrapper.SetResources(System.Reflection.Assembly.GetAssembly(typeof(ComandosBC3)), "BrivaTo.MAMBA.Desktop.Resources");

            // Startup work that needs a live window handle and visual tree runs here, not in the
            // constructor; the steps below run in order and each modal dialog blocks the next.
            Loaded += async (remitente, argumentosDelEvento) =>
            {
                // Takes the first title-bar button found in the visual tree; it is reused below
                // only when its name identifies it as the help button.
                WindowTitleBarButton botónSalir = Syncfusion.Windows.Shared.VisualUtils.FindDescendant(this, typeof(WindowTitleBarButton)) as WindowTitleBarButton;
                // Reference time is read before the local clock is compared with it below.
                DateTime tiempoSincronizado = Utilities.Clases.Modelos.Ayudantes.MétodosEstáticos.ObtenerHoraActual();
                int memoriaRam = ObtenerMemoriaTotal();
                int memoriaVideo = ObtenerMemoriaGráfica();
                int núcleosLógicos = Environment.ProcessorCount;

                // WindowInteropHelper.Handle is only non-zero once the window has been shown,
                // which is why the hook is installed in Loaded.
                identificadorDeVentana = new WindowInteropHelper(this).Handle;
                ganchoDeEscuchaDeComandos = new HwndSourceHook(GestionarComandosRecibidos);
                // The null-conditional skips the hook if no HwndSource exists for the handle;
                // GestionarComandosRecibidos then receives every window message.
                HwndSource.FromHwnd(identificadorDeVentana)?.AddHook(ganchoDeEscuchaDeComandos);

                // Hands the main docking control to the workspace manager before any document is
                // opened.
                EspacioDeTrabajo.AsignarEspacioDeTrabajoAGestorDeVentanasPrincipal(ControlDeVentanasAcoplables);

                // Shows the backstage when there are no arguments, or when the first argument is
                // two lowercase letters or a form like "xx-XX" (for example "es" or "es-ES"), i.e.
                // not a file path.
                if (argumentos.Length == 1 || (argumentos.Length > 1 && Regex.IsMatch(argumentos.ElementAt(1), @"^[a-z]{2}$|^[a-z]{2}\-[A-Z]{2}$")))
                {
                    try
                    {
                        // Exceptions from showing the backstage are swallowed so that Loaded can
                        // go on to the checks below.
                        MenúCinta.ShowBackStage();
                    }
                    catch { }//Este interceptor "catch" se pone para evitar que la aplicación pueda caerse en el evento Loaded del control de cinta
                }

                //Preparando el botón de ayuda
                if (botónSalir.Name.Equals("HelpButton"))
                {
                    // Opens general help instead of the button's default behaviour.
                    botónSalir.Click += BotónDeAyuda_Click;
                    botónSalir.ToolTip = MAMBAdesktop_VentanaPrincipal_BotónDeAyuda_Tooltip;
                }

                //Si el sistema define una hora defectuosa, se avisará al usuario de que debe modificarla para que el programa funcione correctamente.
                if (tiempoSincronizado - TimeSpan.FromMinutes(5) > DateTime.Now || tiempoSincronizado + TimeSpan.FromMinutes(5) < DateTime.Now)
                {
                    // Shown when the local clock is more than five minutes ahead of or behind the
                    // synchronized time; for example a 7-minute gap triggers it, a 4-minute gap
                    // does not.
                    MessageBox.Show(this, MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaContenido, MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaTítulo, MessageBoxButton.OK);
                }

                // RAM is in whole GiB truncated down, so 7.9 GiB counts as 7 and passes, while 6.5
                // GiB counts as 6 and warns; a failed read returns int.MaxValue and never warns.
                if (memoriaRam < 7) MessageBox.Show(this, string.Format(MAMBAdesktop_General_MAMBAdesktop_MemoriaInstaladaTexto, memoriaRam, "8"), MAMBAdesktop_General_MAMBAdesktop_AdvertenciaHardwareTítulo, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Zero is excluded because ObtenerMemoriaGráfica returns 0 when no adapter value
                // could be read.
                if (memoriaVideo < 2 && memoriaVideo != 0) MessageBox.Show(this, string.Format(MAMBAdesktop_General_MAMBAdesktop_MemoriaGráficaTexto, memoriaVideo, "2"), MAMBAdesktop_General_MAMBAdesktop_AdvertenciaHardwareTítulo, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Uses the logical processor count, so hyper-threaded cores count separately.
                if (núcleosLógicos < 4) MessageBox.Show(this, string.Format(MAMBAdesktop_General_MAMBAdesktop_CoresProcesadorTexto, núcleosLógicos, "4"), MAMBAdesktop_General_MAMBAdesktop_AdvertenciaHardwareTítulo, MessageBoxButton.OK, MessageBoxImage.Warning);

                // Awaited so that the token is refreshed before the version check and the
                // credential check below read it; the callback asks the view to re-read the
                // license-administrator flag and the seat properties.
                await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.RegenerarToken(() => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NotificarAVistaCambioEnLaPropiedad(
                    nameof(ConfiguraciónDeModelo.EsAdministradorDeLicencia),
                    nameof(ConfiguraciónDeModelo.ColecciónDePuestos),
                    nameof(ConfiguraciónDeModelo.IdentificadorPuesto)
                    ));

                // Offers an update when the remote major is higher, or majors match and the remote
                // minor is higher, or, for MAMBArevit licenses only, major and minor match and the
                // remote build is higher; local 3.2 vs remote 3.3 prompts, and 3.2.5 vs 3.2.6
                // prompts only for MAMBArevit.
                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Major > miDataContext.VersiónDeLaAplicación.Major || (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Major == miDataContext.VersiónDeLaAplicación.Major && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Minor > miDataContext.VersiónDeLaAplicación.Minor || (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA.TipoDeLicencia == TipoDeLicencia.MAMBArevit && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Major == miDataContext.VersiónDeLaAplicación.Major && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Minor == miDataContext.VersiónDeLaAplicación.Minor && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Build > miDataContext.VersiónDeLaAplicación.Build)))
                {
                    // For MAMBArevit licenses the message shows three version parts and the remote
                    // build; otherwise two parts and an empty build string. The dialog embeds a
                    // web view of the change log, and only an affirmative answer starts the
                    // download.
                    if (new VentanaConMensajeDeConfirmación(MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónTítulo, String.Format(MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónContenido, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA.TipoDeLicencia == TipoDeLicencia.MAMBArevit ? miDataContext.VersiónDeLaAplicación.ToString(3) : miDataContext.VersiónDeLaAplicación.ToString(2), ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Major, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Minor, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA.TipoDeLicencia == TipoDeLicencia.MAMBArevit ? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Build.ToString() : String.Empty), 
                        "MambaVectorial") { ControlDeInformaciónAmpliada = new ControlDeNavegadorWeb { DirecciónWeb = @"https://ayuda.example/documentation/docs/Registro_de_cambios", MaxHeight = 400, Margin = new Thickness(-8, 0, 0, 0), Padding = new Thickness(8, 0, 0, 0), Width = 600 }, Owner = Application.Current.MainWindow }.ShowDialog() == true)
                    {
                        // Progress dialog is created before the download starts so the callbacks
                        // below can update it.
                        VentanaConProgreso ventanaDeDescarga = new VentanaConProgreso(MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónTítulo, string.Format(MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónContenido, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Major, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Minor, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.Versión.Build), visibilidadInicialDePáginaWebAmpliada: Visibility.Collapsed) { Owner = Application.Current.MainWindow };
                        // Download progress callback: copies the percentage straight into the
                        // dialog's main bar.
                        void EventoDeProgresoActualizado(Object remitenteDeLaDescarga, DownloadProgressChangedEventArgs argumentosDelEventoDeProgresoActualizado)
                        {
                            ventanaDeDescarga.ProgresoPrincipal = argumentosDelEventoDeProgresoActualizado.ProgressPercentage;
                        }
                        // Completion callback: fills the bar, waits half a second so 100% is
                        // visible, closes the dialog, and acts only if the dialog reports a
                        // positive result.
                        async void EventoDeProgresoFinalizado(Object remitenteDeLaDescarga, AsyncCompletedEventArgs argumentosDelEventoDeProgresoFinalizado)
                        {
                            ventanaDeDescarga.ProgresoPrincipal = 100;
                            await Task.Delay(500);
                            ventanaDeDescarga.Close();

                            if (ventanaDeDescarga.Resultado)
                            {
                                // The installer is expected in the storage area reserved for
                                // installers under the fixed name installer.exe.
                                string rutaInstalador = AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo("installer.exe", AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador);
                                // An empty or missing file is ignored, which leaves the
                                // application running.
                                if (File.Exists(rutaInstalador) && new FileInfo(rutaInstalador).Length > 0)
                                {
                                    // The "runas" verb with shell execute requests elevation for
                                    // the installer.
                                    Process proceso = Process.Start(new ProcessStartInfo(rutaInstalador) { UseShellExecute = true, Verb = "runas" });
                                    // Waits until the installer either exits or reports that its
                                    // UI is responding, whichever comes first.
                                    while (!proceso.HasExited)
                                    {
                                        if (proceso.Responding)
                                        {
                                            break;
                                        }
                                    }

                                    // Ends this process outright, without going through the
                                    // Closing confirmation or the save steps.
                                    Process.GetCurrentProcess().Kill();
                                }
                            }
                        }

                        // Starts the download with both callbacks; ShowDialog right after keeps
                        // the progress dialog modal until the completion callback closes it.
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerInstalador(EventoDeProgresoActualizado, EventoDeProgresoFinalizado);
                        ventanaDeDescarga.ShowDialog();
                    }
                }
                else if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("installer.exe", AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador, false))
                {
                    // When no update is offered, any installer left over from an earlier download
                    // is removed from storage.
                    AlmacenamientoMamba.InstanciaÚnica.EliminarTodosLosArchivosDeUnTipo(AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador, false);
                }

                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null)
                {
                    // With no license token after the refresh, credentials are requested in a
                    // modal dialog.
                    new VentanaDePeticiónDeCredenciales().ShowDialog();
                    // If the token is still missing after the dialog, the user only gets an
                    // informational message and the window stays open.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null)
                        MessageBox.Show(this, MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorContenido, MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorTítulo, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                }

                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null)
                {
                    // The periodic connection test is resumed only when a license token exists.
                    ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.PruebaDeConexión.ReanudarTemporizador();
                }
            };

            // Lets the window show the backstage whenever the last document is closed.
            miDataContext.DocumentosAbiertos.CollectionChanged += DocumentosAbiertos_CollectionChanged;
            // Command-line documents are opened from this handler, once the docking control is
            // ready; the handler unsubscribes itself after the first call.
            ControlDeVentanasAcoplables.EventoDeControlDeVentanasAcoplablesDisponible += ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible;

            // Registered on the application, not the window, so it is removed again in
            // OperacionesDeSalidaDeLaAplicación.
            System.Windows.Application.Current.DispatcherUnhandledException += Aplicación_DispatcherUnhandledException;

            MenúCinta.BackStageOpening += MenúCinta_BackStageOpening;
            // Keeps floating docking windows in step with the main window's minimize and restore.
            StateChanged += MAMBAdesktop_StateChanged;

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(MAMBAdesktop)));
        }
        #endregion Constructores
        #region Métodos /// <summary>
        /// <summary>
        /// With a license token, asks for confirmation: OK runs the exit operations, Cancel sets
        /// Cancel so the window stays open. Without a token it exits straight away. Salir reaches
        /// this path through Close.
        /// </summary>
        private void VentanaPrincipal_Closing(object remitente, System.ComponentModel.CancelEventArgs argumentosDelEvento)
        {
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null)
            {
                MessageBoxResult dialogResult = MessageBox.Show(this, MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaContenido, MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaTítulo, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.OK);

                if (dialogResult.HasFlag(MessageBoxResult.OK))
                {
                    OperacionesDeSalidaDeLaAplicación();
                }
                else if (dialogResult.HasFlag(MessageBoxResult.Cancel))
                {
                    argumentosDelEvento.Cancel = true;
                }
            }
            else
            {
                OperacionesDeSalidaDeLaAplicación();
            }
        }
        /// <summary>
        /// Minimizing the main window minimizes every NativeFloatWindow in the application; any
        /// other state, including Maximized, sets them to Normal.
        /// </summary>
        private void MAMBAdesktop_StateChanged(object remitente, EventArgs argumentosDelEvento)
        {
            if (WindowState == WindowState.Minimized)
            {
                foreach (Window ventana in Application.Current.Windows)
                {
                    if (ventana is NativeFloatWindow ventanaFlotante)
                    {
                        ventanaFlotante.WindowState = WindowState.Minimized;
                    }
                }
            }
            else
            {
                foreach (Window ventana in Application.Current.Windows)
                {
                    if (ventana is NativeFloatWindow ventanaFlotante)
                    {
                        ventanaFlotante.WindowState = WindowState.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Exit sequence. Configuration is saved first, then the message hook and view-model
        /// subscriptions are removed, workspaces are saved and modified documents stored, and
        /// finally the remaining handlers and controls are released.
        /// </summary>
        private void OperacionesDeSalidaDeLaAplicación()
        {
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(OperacionesDeSalidaDeLaAplicación)) });

            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.GuardarConfiguración();

            //Se anula la suscripción al manejo de comandos
            HwndSource.FromHwnd(identificadorDeVentana)?.RemoveHook(ganchoDeEscuchaDeComandos);

            // The view-model steps are skipped entirely if the DataContext is not a
            // MAMBAdesktopVM.
            MAMBAdesktopVM miDataContext = DataContext as MAMBAdesktopVM;
            if(miDataContext != null)
            {
                miDataContext.AnularSuscripciónAEventos();
                miDataContext.DocumentosAbiertos.CollectionChanged -= DocumentosAbiertos_CollectionChanged;
            
                // The active document's workspace is saved before the temporary workspaces are
                // cleared and deleted below, so its layout is kept.
                if (miDataContext.DocumentoActivo != null && miDataContext.DiccionarioDeControlesDeDocumento.ContainsKey(miDataContext.DocumentoActivo))
                {
                    EspacioDeTrabajo.GuardarÚltimoEspacioDeTrabajo(miDataContext.DiccionarioDeControlesDeDocumento[miDataContext.DocumentoActivo]);
                }

                miDataContext.EspaciosDeTrabajoTemporalesDeCadaDocumento.Clear();

                //Se eliminan los espacios de trabajo temporales
                EspacioDeTrabajo.EliminarTodosLosEspaciosTemporales();

                //Se guarda el espacio de trabajo de VentanaPrincipal
                EspacioDeTrabajo.GuardarEspacioDeTrabajo(ControlDeVentanasAcoplables);

                // Modified documents are saved only when a license token exists.
                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null)
                {
                    //Guardar los archivos abiertos que estén modificados.
                    foreach (Documento boletín in miDataContext.DocumentosAbiertos)
                    {
                        if (boletín.SeHaModificado)
                        {
                            // Each modified document is made active first because the save command
                            // runs with a null parameter.
                            miDataContext.DocumentoActivo = boletín;
                            miDataContext.GuardarDocumentoComo.Execute(null);
                        }
                    }
                }

                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarModelosBimProcesadosAlSalir)
                {
                    // Running tasks are cancelled before the processed IFC files are deleted.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.CancelarTareasEnEjecución();
                    miDataContext.EliminarArchivosIfcProcesados.Execute(null);
                }
            }

            ControlDeVentanasAcoplables.EventoDeControlDeVentanasAcoplablesDisponible -= ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible;
            System.Windows.Application.Current.DispatcherUnhandledException -= Aplicación_DispatcherUnhandledException;

            MenúCinta.BackStageOpening -= MenúCinta_BackStageOpening;
            // The debug console is disposed and its reference cleared after the handlers are
            // detached.
            ControlDeVentanasAcoplables.controlDeConsolaDeDepuración.Dispose();
            ControlDeVentanasAcoplables.controlDeConsolaDeDepuración = null;
            barraDeEstado.LimpiarAlSalir();

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(OperacionesDeSalidaDeLaAplicación)));
        }
        /// <summary>
        /// Before the backstage opens, refreshes the availability of the recent items and records a
        /// last-access date for each open document.
        /// </summary>
        private void MenúCinta_BackStageOpening(object remitente, CancelEventArgs argumentosDelEvento)
        {
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(MenúCinta_BackStageOpening)), Properties = { { nameof(remitente), remitente }, { nameof(argumentosDelEvento), argumentosDelEvento } } });

            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ActualizarDisponibilidadDePresupuestosYBancosRecientes();
            foreach (Documento boletín in (DataContext as MAMBAdesktopVM).DocumentosAbiertos)
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RefrescarFechaDeÚltimoAcceso(boletín);
            }

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(MenúCinta_BackStageOpening)));
        }

        /// <summary>
        /// Shows the backstage as soon as the open-document collection becomes empty after any
        /// change; the sender is cast to a list of documents.
        /// </summary>
        private void DocumentosAbiertos_CollectionChanged(object remitente, System.Collections.Specialized.NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(DocumentosAbiertos_CollectionChanged)), Properties = { { nameof(remitente), remitente }, { nameof(argumentosDelEvento), argumentosDelEvento } } });

            if (!(remitente as System.Collections.Generic.IList<Documento>).Any())
            {
                MenúCinta.ShowBackStage();
            }

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(DocumentosAbiertos_CollectionChanged)));
        }

        /// <summary>
        /// Handles file drops on the window itself; drops whose source lies inside a
        /// ControlDeGestorDeVentanasDeDocumento are ignored here.
        /// </summary>
        private void VentanaPrincipal_Drop(object remitente, DragEventArgs argumentosDelEvento)
        {
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(VentanaPrincipal_Drop)), Properties = { { nameof(remitente), remitente }, { nameof(argumentosDelEvento), argumentosDelEvento } } });

            if (EncontrarAncestro<ControlDeGestorDeVentanasDeDocumento>(argumentosDelEvento.OriginalSource as DependencyObject) == null)
            {
                if (argumentosDelEvento.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] rutaDeArchivosACargar = (string[])argumentosDelEvento.Data.GetData(DataFormats.FileDrop);
                    MAMBAdesktopVM dataContext = this.DataContext as MAMBAdesktopVM;
                    // Files are opened when there is no active document, or when the active
                    // document has no undo/redo batch in progress.
                    if (!dataContext.HayUnDocumentoActivo || !dataContext.DocumentoActivo.DeshacerRehacer.HayUnLoteEnCurso)
                    {
                        foreach (string rutaDeArchivo in rutaDeArchivosACargar)
                        {
                            // Each dropped path is opened separately, with the ribbon passed along
                            // with the path.
                            dataContext.AbrirDocumento.Execute(new object[] { MenúCinta, rutaDeArchivo });
                        }
                    }
                }
            }

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(VentanaPrincipal_Drop)));
        }

        /// <summary>
        /// Walks up the visual tree from the given object and returns the nearest parent of type T,
        /// or null. The starting object itself is never returned, and non-visual objects such as
        /// text elements stop the search at once.
        /// </summary>
        private static T EncontrarAncestro<T>(DependencyObject hijo) where T : System.Windows.DependencyObject
        {
            DependencyObject padre = hijo is Visual || hijo is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(hijo) : null;

            if (padre != null)
            {
                T ancestro = padre as T;
                // Recurses one level at a time; for example Border → Grid →
                // ControlDeGestorDeVentanasDeDocumento returns the third step.
                return ancestro == null ? EncontrarAncestro<T>(padre) : ancestro;
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes itself, flags the view model that the main docking manager is
        /// ready, loads every argument from index 1 as a document, then trims the process working
        /// set.
        /// </summary>
        private void ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible(object remitente, Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        {
            registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(MAMBAdesktop_Logger_CualquierClase_InicioDeMétodo, nameof(ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible)), Properties = { { nameof(remitente), remitente }, { nameof(argumentosDelEvento), argumentosDelEvento } } });

            ControlDeVentanasAcoplables.EventoDeControlDeVentanasAcoplablesDisponible -= ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible;

            MAMBAdesktopVM miDataContext = DataContext as MAMBAdesktopVM;

            string[] argumentos = Environment.GetCommandLineArgs();

            miDataContext.SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista = true;
            if (argumentos.Length > 1)
            {
                for (int iArgumentos = 1; iArgumentos < argumentos.Length; iArgumentos++)
                {
                    miDataContext.CargarDocumentoAsíncronamente(argumentos[iArgumentos]);
                }
            }
            VistaModeloBase.EmptyWorkingSet(System.Diagnostics.Process.GetCurrentProcess().Handle);

            registroDeOperaciones.Debug(string.Format(MAMBAdesktop_Logger_CualquierClase_FinDeMétodo, nameof(ControlDeVentanasAcoplables_EventoDeControlDeVentanasAcoplablesDisponible)));
        }
        /// <summary>
        /// Window-message hook. ComunicadorDeAplicaciones decodes a text payload from the message
        /// id and lParam; for other messages it yields nothing and the method returns without
        /// acting.
        /// </summary>
        private IntPtr GestionarComandosRecibidos(IntPtr identificadorDeVentana, int finalidadDeMensaje, IntPtr parámetroWDelMensaje, IntPtr parámetroLDelMensaje, ref bool gestionado)
        {
            string mensaje = ComunicadorDeAplicaciones.LeerMensaje(finalidadDeMensaje, parámetroLDelMensaje);
            if (!string.IsNullOrEmpty(mensaje))
            {
                // The payload carries one path per line; each entry that parses as an absolute
                // URI, such as a full local path like C:\a\b.ext, is loaded, and the rest are
                // skipped.
                string[] rutasDeArchivo = mensaje.Split('\n');
                MAMBAdesktopVM dataContext = this.DataContext as MAMBAdesktopVM;
                foreach (string rutaDeArchivo in rutasDeArchivo)
                {
                    if (Uri.TryCreate(rutaDeArchivo, UriKind.Absolute, out Uri direcciónWeb))
                    {
                        dataContext.CargarDocumentoAsíncronamente(rutaDeArchivo);
                    }
                }

                // The backstage is hidden so the loaded documents are visible.
                if (MenúBackStage.IsVisible)
                {
                    MenúCinta.HideBackStage();
                }
            }
            // Never sets gestionado, so WPF still processes every message normally after this
            // hook.
            return IntPtr.Zero;
        }
        /// <summary>
        /// Logs any exception that reaches the dispatcher and marks it handled, so WPF keeps the
        /// application running instead of terminating it.
        /// </summary>
        private void Aplicación_DispatcherUnhandledException(object remitente, DispatcherUnhandledExceptionEventArgs argumentosDelEvento)
        {
            registroDeOperaciones.Error(argumentosDelEvento.Exception, string.Format(MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(Aplicación_DispatcherUnhandledException)));
            argumentosDelEvento.Handled = true;
        }
        private void BotónDeAyuda_Click(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            ProveedorDeAyudaContextual.AbrirAyudaGeneral();
        }
        /// <summary>
        /// Returns installed RAM in whole GiB (bytes divided by 2^30, truncated by integer
        /// division); on any exception it logs and returns int.MaxValue so that no low-memory
        /// warning is shown.
        /// </summary>
        public int ObtenerMemoriaTotal()
        {
            try
            {
                ComputerInfo aux = new ComputerInfo();
                return Convert.ToInt32(aux.TotalPhysicalMemory / 1073741824);
            }
            catch (Exception excepción)
            {
                registroDeOperaciones.Error(new LogEventInfo { Message = string.Format(MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(ObtenerMemoriaTotal)), Properties = { { nameof(excepción), excepción } } });
            }

            return int.MaxValue;
        }
        /// <summary>
        /// Queries WMI for all video controllers and keeps the largest AdapterRAM value; a missing
        /// value counts as 0.
        /// </summary>
        public int ObtenerMemoriaGráfica()
        {
            double rAMMemory = 0;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
                foreach (ManagementObject wmi in searcher.Get())
                {
                    if (double.TryParse(wmi["AdapterRAM"]?.ToString() ?? "0", out double tmpRam))
                    {
                        rAMMemory = Math.Max(rAMMemory, tmpRam);
                    }
                }
            }
            catch (ManagementException excepción)
            {
                registroDeOperaciones.Error(new LogEventInfo { Message = string.Format(MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(ObtenerMemoriaGráfica)), Properties = { { nameof(excepción), excepción } } });
            }

            // Converts bytes to GiB with Convert.ToInt32, which rounds to the nearest integer
            // (ties to even), so 1.5 GiB gives 2 and 1.4 GiB gives 1.
            return Convert.ToInt32(rAMMemory / 1073741824);
        }
        #endregion
    }
}
