/*
 * Hosts the docking panes of one Documento and keeps their layout, visibility flags and selection
 * clearing in step with the MAMBAdesktopVM found in DataContext. A static constructor starts one
 * keyboard hook shared by all instances. Escape raises a static event that every subscribed
 * instance handles, and F1 opens general help on the application dispatcher. When the docking
 * manager loads, a stored workspace for the document is applied; if there is none, the last
 * workspace is applied and stored as this document's temporary workspace. That stored workspace is
 * updated on dock changes and saved when another document becomes active, and hiding a pane clears
 * the matching visibility flag on the document.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using BrivaTo.MAMBA.Desktop.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;
using BrivaTo.MAMBA.Keyboard.Clases.Modelos;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    public partial class ControlDeGestorDeVentanasDeDocumento : UserControl
    {
        /// <summary>
        /// A static constructor runs once per application domain before the first instance is
        /// built, so the hook and both hotkeys are registered a single time however many document
        /// controls are created.
        /// </summary>
        static ControlDeGestorDeVentanasDeDocumento()
        {
            gestorDeTeclado = new GestorDeGanchosDeTeclado();
            gestorDeTeclado.Start();
            // The Escape callback only raises the static event with a null sender; each instance's
            // handler then moves its work onto its own Dispatcher.
            gestorDeTeclado.RegisterHotkey(System.Windows.Input.KeyInterop.VirtualKeyFromKey(System.Windows.Input.Key.Escape), () => { EventoDeseleccionar?.Invoke(null, EventArgs.Empty); }, false);
            gestorDeTeclado.RegisterHotkey(System.Windows.Input.KeyInterop.VirtualKeyFromKey(System.Windows.Input.Key.F1), () =>
            {
                // Dispatcher.Invoke is synchronous, so the hook callback waits until the help call
                // has run on the UI thread.
                Application.Current.Dispatcher.Invoke(() => { ProveedorDeAyudaContextual.AbrirAyudaGeneral(); });
            }, false);
        }

        public ControlDeGestorDeVentanasDeDocumento(Documento documento)
        {
            // Documento has a private setter and no change notification, so it is assigned before
            // InitializeComponent and before any binding reads it.
            Documento = documento;
            InitializeComponent();
            // Any add, remove or reset in the document's BIM model collection runs
            // ModelosBim_CollectionChanged, which can reopen the models pane.
            Documento.ModelosBim.CollectionChanged += ModelosBim_CollectionChanged;
            // Every instance subscribes to the static event, so each one checks that its document
            // is the active one before acting. The handler is removed from the static event while
            // the window is unloaded and added again when it loads.
            manejadorDeseleccionar = (_, __) =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Only the first pane under the mouse, tested in this order, receives its
                    // Deseleccionar command; the tree is checked before all the list controls.
                    if (DataContext is MAMBAdesktopVM vistaModelo && vistaModelo.HayUnDocumentoActivo && vistaModelo.DocumentoActivo == Documento)
                    {
                        if (árbolDeDescomposición.IsMouseOver)
                        {
                            árbolDeDescomposición.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoListadoDeMediciones.IsMouseOver)
                        {
                            ControlPersonalizadoListadoDeMediciones.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoListaConcepto.IsMouseOver)
                        {
                            ControlPersonalizadoListaConcepto.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoListaReglas.IsMouseOver)
                        {
                            ControlPersonalizadoListaReglas.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoConjuntosDeSelección.IsMouseOver)
                        {
                            ControlPersonalizadoConjuntosDeSelección.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoListaEntidades.IsMouseOver)
                        {
                            ControlPersonalizadoListaEntidades.Deseleccionar.Execute(null);
                        }
                        else if (ControlPersonalizadoListaCertificaciones.IsMouseOver)
                        {
                            ControlPersonalizadoListaCertificaciones.Deseleccionar.Execute(null);
                        }
                        else if (!ControlPersonalizadoListaActividades.IsMouseOver && IsMouseOver)
                        {
                            Documento.AlmacénDeElementosBim.Selección.ModificarSelección(String.Empty, true, true, true);
                        }
                    }
                }, DispatcherPriority.Normal);
            };
            // Subscribing here as well as on Loaded makes the handler active even before the first
            // Loaded event.
            EventoDeseleccionar += manejadorDeseleccionar;
            Loaded += (_, __) =>
            {
                // Removing before adding keeps exactly one subscription, because removing a
                // delegate that is not in the list does nothing. For example, after the
                // constructor the handler is listed once, and the first Loaded removes it and adds
                // it back, leaving it once instead of twice.
                EventoDeseleccionar -= manejadorDeseleccionar;
                EventoDeseleccionar += manejadorDeseleccionar;
            };
            // While unloaded the instance ignores Escape, and because the static event holds a
            // delegate that captures this instance, removing it also drops that reference.
            Unloaded += (_, __) => { EventoDeseleccionar -= manejadorDeseleccionar; };
        }

        /// <summary>
        /// Floating windows get their owners reassigned before the layout is applied. The palette
        /// button sync, the clearing of the loading flag and the subscription to active-document
        /// changes run only when AsignarEspacioDeTrabajo returns false, which normally means no
        /// workspace was stored for this document yet.
        /// </summary>
        private void GestorDeVentanasAcoplablesDelDocumento_Loaded(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            if (remitente is DockingManager dockingManagerCargado)
            {
                VistaModeloBase.ReasignaciónDePropietariosAVentanasFlotantes();

                if (!AsignarEspacioDeTrabajo() && DataContext is MAMBAdesktopVM vistaModelo)
                {
                    dockingManagerCargado.Children.ForEach(cualquierPaleta =>
                    {
                        if (cualquierPaleta is ContentControl contenedorDePaleta)
                        {
                            vistaModelo.GestiónDeVisualizaciónBotónVisualizaciónPaleta(contenedorDePaleta);
                        }
                    });
                    // Clearing this flag lets DockStateChanged start writing layout changes into
                    // the temporary workspace; while it is true those changes are not recorded.
                    vistaModelo.seEstáCargandoUnNuevoDocumento = false;
                    vistaModelo.EventoDeCambioDeDocumentoActivo += ContextoDeDatos_EventoDeCambioDeDocumentoActivo;
                }
            }
        }

        private void ContextoDeDatos_EventoDeCambioDeDocumentoActivo(object remitente, Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        {
            // Every subscribed instance receives the event, so each saves its layout only when the
            // document being left is its own.
            if (argumentosDelEvento.ValorAnterior is Documento documentoAntiguo && documentoAntiguo == Documento)
            {
                GuardarEspacioDeTrabajo();
            }
        }

        /// <summary>
        /// Propiedad de la clase Documento asociado en el arbol 
        /// </summary>
        public Documento Documento { get; private set; }

        /// <summary>
        /// Asigna el espacio de trabajo a un documento activo
        /// </summary>
        private bool AsignarEspacioDeTrabajo()
        {
            // The result is true only when a workspace was already stored for this document and
            // has now been applied. It is false when a new one had to be created, when Documento
            // is null, or when DataContext is not MAMBAdesktopVM.
            bool existeUnEspacioDeTrabajoParaElDocumentoActivo = false;

            if (Documento != null)
            {
                if (DataContext is MAMBAdesktopVM vistaModelo)
                {
                    if (vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento.ContainsKey(Documento))
                    {
                        EspacioDeTrabajo espacioDeTrabajo = vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento[Documento];

                        espacioDeTrabajo.AsignarEspacioDeTrabajoAGestorDeVentanas(this);

                        existeUnEspacioDeTrabajoParaElDocumentoActivo = true;
                    }
                    else
                    {
                        // The last workspace is applied first, and the resulting layout is
                        // captured as this document's entry, so a newly opened document starts
                        // from that layout.
                        EspacioDeTrabajo.AsignarÚltimoEspacioDeTrabajoAGestorDeVentanas(this);

                        EspacioDeTrabajo nuevoEspacioDeTrabajo = EspacioDeTrabajo.GuardarEspacioDeTrabajoTemporal(this);

                        // TryAdd leaves the dictionary unchanged if an entry for this document
                        // already exists.
                        vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento.TryAdd(Documento, nuevoEspacioDeTrabajo);
                    }
                }
            }

            return existeUnEspacioDeTrabajoParaElDocumentoActivo;
        }

        /// <summary>
        /// Guarda el espacio de trabajo de un documento
        /// </summary>
        private void GuardarEspacioDeTrabajo()
        {
            if (Documento != null)
            {
                if (DataContext is MAMBAdesktopVM vistaModelo)
                {
                    // Saving only overwrites an existing entry; if AsignarEspacioDeTrabajo never
                    // stored one for this document, nothing is saved.
                    if (vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento.ContainsKey(Documento))
                    {
                        EspacioDeTrabajo espacioDeTrabajo =
                            vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento[Documento];

                        espacioDeTrabajo.GuardarEspacioDeTrabajo(this, true);
                    }
                }
            }
        }

        private void GestorDeVentanasAcoplablesDelDocumento_DockStateChanged(FrameworkElement remitente, DockStateEventArgs argumentosDelEvento)
        {
            MAMBAdesktopVM vistaModelo = DataContext as MAMBAdesktopVM;

            // Dock changes made while a document is still loading are not recorded; the flag is
            // cleared in the docking manager's Loaded handler.
            if (!vistaModelo.seEstáCargandoUnNuevoDocumento)
            {
                DockingManager gestorDeAcoples = DockingManager.GetDockingManager(remitente);

                if (gestorDeAcoples != null)
                {
                    if (vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento.ContainsKey(Documento))
                    {
                        // The update runs synchronously on the docking manager's dispatcher and
                        // only for a document that already has a stored workspace.
                        gestorDeAcoples.Dispatcher.Invoke(() => { vistaModelo.EspaciosDeTrabajoTemporalesDeCadaDocumento[Documento].ActualizarEspacioDeTrabajoTemporal(this); });
                    }
                }
            }

            // The floating-window size and position check and the header toggle run on every dock
            // change, even while a document is loading.
            VistaModeloBase.ComprobarTamañoYPosiciónDeVentanasFlotantes(remitente, argumentosDelEvento.NewState, argumentosDelEvento.OldState);

            // A pane that becomes floating gets NoHeader set to true, and any other new state sets
            // it back to false.
            remitente.SetValue(DockingManager.NoHeaderProperty, argumentosDelEvento.NewState == DockState.Float);
        }

        private void GestorDeVentanasAcoplablesDelDocumento_ElementHidden(object remitente)
        {
            // Each pane is compared with the sender by reference, and a sender that matches none
            // of these panes leaves the document unchanged.
            if (remitente == listadoDeMediciones)
            {
                Documento.ListadoDeMedicionesVisible = false;
            }
            else if (remitente == listadoDeConceptos)
            {
                Documento.ListadoDeConceptosVisible = false;
            }
            else if (remitente == modelosBim)
            {
                Documento.ModelosBIMVisible = false;
            }
            else if (remitente == reglasDeMedicion)
            {
                Documento.ReglasDeMediciónVisible = false;
            }
            else if (remitente == conjuntosDeSelección)
            {
                Documento.ConjuntosDeSelecciónVisible = false;
            }
            else if (remitente == listadoDeEntidades)
            {
                Documento.ListadoDeEntidadesVisible = false;
            }
            else if (remitente == listadoDeCertificaciones)
            {
                Documento.ListadoDeCertificacionesVisible = false;
            }
            else if (remitente == vistaDeImpresión)
            {
                Documento.VistaDeImpresiónVisible = false;
            }
            else if (remitente == listadoDeActividades)
            {
                Documento.ListadoDeActividadesVisible = false;
            }
            else if (remitente == listadoDeIncidencias)
            {
                Documento.ListadoDeIncidenciasVisible = false;
            }
        }

        private void ÁrbolDeDescomposición_Loaded(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            // The bindings are attached only while the tree has no document. Once the OneTime
            // binding supplies a non-null Documento, later Loaded events skip this block.
            if (remitente is ControlDeÁrbolDeDescomposición árbol && árbol.Documento == null)
            {
                // OneTime is enough here because Documento is only assigned in the constructor.
                BindingOperations.SetBinding(árbol, ControlDeÁrbolDeDescomposición.DocumentoProperty, new Binding("Documento")
                {
                    IsAsync = false,
                    Mode = BindingMode.OneTime,
                    Source = this,
                    ValidatesOnDataErrors = true,
                    ValidatesOnExceptions = true
                });

                // Font family and size follow the shared view configuration one way, so changes
                // there restyle the tree.
                BindingOperations.SetBinding(árbol, FontFamilyProperty, new Binding("FamiliaDeFuente")
                {
                    IsAsync = false,
                    Mode = BindingMode.OneWay,
                    Source = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración,
                    ValidatesOnDataErrors = true,
                    ValidatesOnExceptions = true
                });

                BindingOperations.SetBinding(árbol, FontSizeProperty, new Binding("TamañoDeFuente")
                {
                    IsAsync = false,
                    Mode = BindingMode.OneWay,
                    Source = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración,
                    ValidatesOnDataErrors = true,
                    ValidatesOnExceptions = true
                });

                // Tag tracks this control's DataContext one way.
                BindingOperations.SetBinding(árbol, TagProperty, new Binding("DataContext")
                {
                    IsAsync = false,
                    Mode = BindingMode.OneWay,
                    Source = this,
                    ValidatesOnDataErrors = true,
                    ValidatesOnExceptions = true
                });
            }
        }

        private void ModelosBim_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            // Reading DataContext through Dispatcher.Invoke lets this handler run on a non-UI
            // thread, because dependency properties can only be read on their owning thread.
            MAMBAdesktopVM vistaModelo = Dispatcher.Invoke(() => { return DataContext as MAMBAdesktopVM; });
            // The toggle command runs only when the models pane is hidden, so it shows the pane
            // instead of hiding a visible one.
            if (!this.Documento.ModelosBIMVisible)
            {
                vistaModelo.AlternarVisibilidadDePaletasAcoplables.Execute("modelosBim");
            }
        }

        private void GestorDeVentanasAcoplables_WindowResizing(object remitente, WindowResizingEventArgs argumentosDelEvento)
        {
            if (remitente is NativeFloatWindow ventanaFlotante)
            {
                if (argumentosDelEvento.State == DockState.Float)
                {
                    // Floating windows are kept at least 300 by 200. For example, a desired width
                    // of 250 sets the width to 300, while a desired width of 400 leaves it
                    // unchanged.
                    if (argumentosDelEvento.DesiredWidth < 300)
                    {
                        ventanaFlotante.Width = 300;
                    }

                    if (argumentosDelEvento.DesiredHeight < 200)
                    {
                        ventanaFlotante.Height = 200;
                    }
                }
            }
        }

        /// <summary>
        /// The event is static so the single keyboard hook can reach every instance; it is raised
        /// with a null sender.
        /// </summary>
        private static event EventHandler EventoDeseleccionar;
        /// <summary>
        /// The delegate is kept in a field so the same instance can be removed and added again on
        /// Unloaded and Loaded.
        /// </summary>
        private readonly EventHandler manejadorDeseleccionar;
        /// <summary>
        /// The hook manager is shared by all instances and started in the static constructor.
        /// </summary>
        private static readonly GestorDeGanchosDeTeclado gestorDeTeclado;
    }
}
