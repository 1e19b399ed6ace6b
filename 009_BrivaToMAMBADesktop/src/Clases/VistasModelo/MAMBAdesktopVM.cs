/*
 * Drives the main desktop window. It extends the shared base view model and replaces most base
 * commands with wrappers that run the base command and then set ÍndiceDeFichaSeleccionada, whose
 * setter checks the matching ribbon tab on the UI thread. For each open document it keeps the
 * docking-window control in DiccionarioDeControlesDeDocumento, which the zoom, palette, save and
 * workspace commands look up through DocumentoActivo. Palette visibility lives in bool flags bound
 * to the view; the toggle commands flip them and GestiónDeVisualizaciónBotónVisualizaciónPaleta
 * resyncs them from real DockStates. Export, save and license commands start a background license
 * check that can close the main window, and document loads requested before the main window
 * manager has loaded are queued until SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista
 * turns true.
 */
#region Importaciones

#region Referencias a .NET Framework

using System;
using System.Linq;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Controls;

using Microsoft.Win32;

using System.Collections.Concurrent;

using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using Syncfusion.Windows.Tools.Controls;
using System.Text.RegularExpressions;
using Syncfusion.Data.Extensions;
using Syncfusion.UI.Xaml.Grid;
using System.IO;

using NLog;

#endregion

#region Referencias a BrivaTo.MambaDesktop

using BrivaTo.MAMBA.Desktop.Recursos.Xaml;
using BrivaTo.MAMBA.Desktop.Clases.Vistas;
using BrivaTo.MAMBA.Desktop.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Recursos;
using Resources = BrivaTo.MAMBA.Desktop.Recursos.Resources;

#endregion

#region Referencias a MAMBAmemento

using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;

#endregion

#region Referencias a BrivaTo.MambaShared

using BrivaTo.MAMBA.Shared.Clases.Vistas;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;

#endregion

#region Referencias a BrivaTo.MambaLibrary

using BrivaTo.MAMBA.Library.Clases.Modelos;

#endregion

#region Referencias a BrivaTo.MambaUtilities

using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;

#endregion

#endregion

namespace BrivaTo.MAMBA.Desktop.Clases.VistasModelo
{
    /// <summary>
    /// Each wrapper runs the base command first and then moves the ribbon to the tab that shows
    /// what was edited. Any change to tab numbering must therefore be mirrored in the switch of
    /// ÍndiceDeFichaSeleccionada and in every wrapper that assigns a number.
    /// </summary>
    public class MAMBAdesktopVM : VistaModeloBase
    {

        #region Propiedades

        /// <summary>
        /// Maps each open document to the control that hosts its docking windows. Most commands
        /// index it with DocumentoActivo, and the ConcurrentDictionary indexer throws
        /// KeyNotFoundException when the key is absent, so unguarded lookups expect the active
        /// document to already have its entry. CerrarDocumento removes the entry after the base
        /// close.
        /// </summary>
        public ConcurrentDictionary<Documento, ControlDeGestorDeVentanasDeDocumento> DiccionarioDeControlesDeDocumento { get; set; }

        /// <summary>
        /// El visor 3D de la ventana de cada documento abierto.
        /// </summary>
        private IDictionary<Documento, VisualizadorIfc> diccionarioDeVisualizadores3D => DiccionarioDeControlesDeDocumento.ToDictionary(par => par.Key, par => par.Value.ControlPersonalizadoModelosBim);

        /// <summary>
        /// Per-document workspaces kept in memory. PurgarEspaciosDeTrabajo empties this dictionary
        /// together with the workspace files on disk, and the two are cleared in the same confirmed
        /// step.
        /// </summary>
        public ConcurrentDictionary<Documento, EspacioDeTrabajo> EspaciosDeTrabajoTemporalesDeCadaDocumento { get; set; }

        /// <summary>
        /// Raised from the setter of SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista on
        /// every change of value, in either direction, after the property change has been notified.
        /// The constructor subscribes the handler that drains the queue of pending document paths.
        /// </summary>
        public event EventHandler EventoDeCargaDeGestorDeVentanasPrincipalCargado;

        /// <summary>
        /// Visibility flags of the application-level palettes. Each setter stores and notifies only
        /// when the value differs, so assigning the same value again is silent. The Alternar
        /// commands flip them before setting a DockState, and
        /// GestiónDeVisualizaciónBotónVisualizaciónPaleta rewrites them from the real DockState so
        /// ribbon buttons bound to them follow the docking manager.
        /// </summary>
        public bool PaletaAcoplableDePropiedadesVisible { get => paletaAcoplableDePropiedadesVisible; set { if (paletaAcoplableDePropiedadesVisible != value) { paletaAcoplableDePropiedadesVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDePropiedadesVisible)); } } }
        public bool PaletaAcoplableDeCentroOnlineVisible { get => paletaAcoplableDeCentroOnlineVisible; set { if (paletaAcoplableDeCentroOnlineVisible != value) { paletaAcoplableDeCentroOnlineVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeCentroOnlineVisible)); } } }
        public bool PaletaAcoplableDeConsolaVisible { get => paletaAcoplableDeConsolaVisible; set { if (paletaAcoplableDeConsolaVisible != value) { paletaAcoplableDeConsolaVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeConsolaVisible)); } } }
        public bool PaletaAcoplableDeTareasVisible { get => paletaAcoplableDeTareasVisible; set { if (paletaAcoplableDeTareasVisible != value) { paletaAcoplableDeTareasVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeTareasVisible)); } } }
        public bool PaletaAcoplableDeReglasDeAplicaciónVisible { get => paletaAcoplableDeReglasDeAplicaciónVisible; set { if (paletaAcoplableDeReglasDeAplicaciónVisible != value) { paletaAcoplableDeReglasDeAplicaciónVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeReglasDeAplicaciónVisible)); } } }
        public bool PaletaAcoplableDeConfiguraciónIfcActivaVisible { get => paletaAcoplableDeConfiguraciónIfcActivaVisible; set { if (paletaAcoplableDeConfiguraciónIfcActivaVisible != value) { paletaAcoplableDeConfiguraciónIfcActivaVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeConfiguraciónIfcActivaVisible)); } } }
        public bool PaletaAcoplableDeImportaciónExcelVisible { get => paletaAcoplableDeImportaciónExcelVisible; set { if (paletaAcoplableDeImportaciónExcelVisible != value) { paletaAcoplableDeImportaciónExcelVisible = value; NotificarAVistaCambioEnLaPropiedad(nameof(PaletaAcoplableDeImportaciónExcelVisible)); } } }
        /// <summary>
        /// Marks that the main window manager of the view has finished loading. While it is false,
        /// CargarDocumentoAsíncronamente only queues paths; once it turns true, the event below
        /// runs the queued loads.
        /// </summary>
        public bool SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista
        {
            get { return seHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista; }
            set
            {
                if (value != seHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista)
                {
                    seHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista));

                    // Raised synchronously on the thread that set the property, after the
                    // notification, so handlers already see the new value. The handler subscribed
                    // in the constructor relies on the flag being true when it reloads queued
                    // paths through CargarDocumentoAsíncronamente.
                    EventoDeCargaDeGestorDeVentanasPrincipalCargado?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Number of the ribbon tab to show. The setter pushes the number to the view by checking
        /// the matching tab; nothing in this class reads the checked tab back into this number.
        /// </summary>
        public int ÍndiceDeFichaSeleccionada
        {
            get
            { return índiceDeFichaSeleccionada; }
            set
            {
                // The push to the view happens only when the number changes. Assigning the number
                // the view model already holds does not re-check its tab, even if the user has
                // moved to another tab since.
                if (value != índiceDeFichaSeleccionada)
                {
                    índiceDeFichaSeleccionada = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ÍndiceDeFichaSeleccionada));

                    // Dispatcher.Invoke runs the block on the UI thread and blocks the caller
                    // until it finishes. This lets commands running on worker threads assign the
                    // index; on the UI thread the block runs inline.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop;
                        if (vistaPrincipal != null) 
                        {
                            // A main window that is not visible, for instance while it is still
                            // being built, is left untouched. The number is still stored and
                            // notified.
                            if (vistaPrincipal.IsVisible)
                            {
                                // Mapping: 0 PestañaVentana, 1 PestañaBaseDeDatos, 2
                                // PestañaExportar, 4 PestañaDatosGenerales, 5 PestañaConceptos, 6
                                // PestañaEntidades, 7 PestañaModelosBim, 8 PestañaCertificaciones.
                                // Case 3, and any value without a case such as the 9 set by
                                // CargarIncidencias, stores the number but checks no tab.
                                switch (índiceDeFichaSeleccionada)
                                {
                                    case 0:
                                        vistaPrincipal.PestañaVentana.IsChecked = true;
                                        break;
                                    case 1:
                                        vistaPrincipal.PestañaBaseDeDatos.IsChecked = true;
                                        break;
                                    case 2:
                                        vistaPrincipal.PestañaExportar.IsChecked = true;
                                        break;
                                    case 3:
                                        break;
                                    case 4:
                                        vistaPrincipal.PestañaDatosGenerales.IsChecked = true;
                                        break;
                                    case 5:
                                        vistaPrincipal.PestañaConceptos.IsChecked = true;
                                        break;
                                    case 6:
                                        vistaPrincipal.PestañaEntidades.IsChecked = true;
                                        break;
                                    case 7:
                                        vistaPrincipal.PestañaModelosBim.IsChecked = true;
                                        break;
                                    case 8:
                                        vistaPrincipal.PestañaCertificaciones.IsChecked = true;
                                        break;
                                }
                            }
                        }
                    });
                }
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Backing fields for the palette flags. They all start false, so every palette counts as
        /// hidden until a toggle or a resync from its DockState updates it.
        /// </summary>
        private bool paletaAcoplableDePropiedadesVisible;
        private bool paletaAcoplableDeCentroOnlineVisible;
        private bool paletaAcoplableDeConsolaVisible;
        private bool paletaAcoplableDeTareasVisible;
        private bool paletaAcoplableDeReglasDeAplicaciónVisible;
        private bool paletaAcoplableDeConfiguraciónIfcActivaVisible;
        private bool paletaAcoplableDeImportaciónExcelVisible;

        /// <summary>
        /// Starts false. The constructor assigns false again, and the setter ignores that
        /// assignment because the value is unchanged, so no notification or event fires at
        /// construction.
        /// </summary>
        private bool seHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista;
        /// <summary>
        /// Paths asked to load before the main window manager finished loading, kept in request
        /// order; a path already waiting is not enqueued again. The load handler drains it and then
        /// sets it to null.
        /// </summary>
        private ConcurrentQueue<string> archivosACargar;
        /// <summary>
        /// Lock that CargarDocumentoAsíncronamente holds while it decides between loading now and
        /// queueing. This makes the check of the loaded flag and the enqueue one step for
        /// concurrent callers.
        /// </summary>
        private readonly object objetoDeBloqueo;
        /// <summary>
        /// Backing field of ÍndiceDeFichaSeleccionada; starts at 0.
        /// </summary>
        private int índiceDeFichaSeleccionada;
        /// <summary>
        /// Set to true by AbrirDocumento and NuevoDocumento before they hand off to the base
        /// commands; nothing in this class sets it back.
        /// </summary>
        public bool seEstáCargandoUnNuevoDocumento;

        /// <summary>
        /// NLog logger named after this class. The document-navigation commands write Debug entries
        /// at start and end, the IFC file cleanup writes an Error for each failed deletion and an
        /// Info with the count, and the IFC import and export write their outcome as Info.
        /// </summary>
        private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();
        #endregion

        #region Comandos

        #region Bancos de precios y presupuestos

        #region Capítulos y partidas

        #region Certificaciones

        /// <summary>
        /// Wrappers in this region call the base command and then select tab 8. Each property read
        /// builds a new ComandoDelegado, so no state is shared between reads. Adding a
        /// certification also opens the certificates list palette of the active document when the
        /// document reports it hidden, by passing that palette's element name to
        /// AlternarVisibilidadDePaletasAcoplables.
        /// </summary>
        public override ICommand AñadirCertificación { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirCertificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; if (HayUnDocumentoActivo) { if (!DocumentoActivo.ListadoDeCertificacionesVisible) { AlternarVisibilidadDePaletasAcoplables.Execute("listadoDeCertificaciones"); } } }); } }

        public override ICommand DuplicarÚltimaCertificación { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarÚltimaCertificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand EliminarÚltimaCertificación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarÚltimaCertificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand AñadirAutor { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirAutor.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand AñadirAgente { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirAgente.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand EliminarAutorOAgente { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarAutorOAgente.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand CopiarAutoresOAgentesAÚltimaCertificación { get { return new ComandoDelegado(parámetroDelComando => { base.CopiarAutoresOAgentesAÚltimaCertificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand VaciarAutores { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarAutores.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand VaciarAgentes { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarAgentes.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand AñadirImagenDeObra { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirImagenDeObra.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand EliminarImagenDeObra { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarImagenDeObra.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand VaciarImágenesDeObra { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarImágenesDeObra.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand AsignarIconoDeCertificación { get { return new ComandoDelegado(parámetroDelComando => { base.AsignarIconoDeCertificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand CertificarCuantíaParcial { get { return new ComandoDelegado(parámetroDelComando => { base.CertificarCuantíaParcial.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand CertificarCuantíaAOrigen { get { return new ComandoDelegado(parámetroDelComando => { base.CertificarCuantíaAOrigen.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        public override ICommand EliminarValorCertificado { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarValorCertificado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        /// <summary>
        /// Starts a background license check and, without waiting for it, runs the base export and
        /// selects tab 8. The check asks for a license token. Only if it gets null does it sleep
        /// the worker thread for a random 60000 to 179999 ms (Random.Next excludes the upper
        /// bound), then test the cached token and, if that is non-null, ask once more. A null from
        /// either closes the main window through its dispatcher. The same block precedes every
        /// export and save command below.
        /// </summary>
        public override ICommand ExportarCertificaciónABc3 { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarCertificaciónABc3.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }

        /// <summary>
        /// Import gets no license check, only the base import and the tab change.
        /// </summary>
        public override ICommand ImportarCertificaciónBc3 { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarCertificaciónBc3.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 8; }); } }
        
        #endregion

        #endregion

        #region Gestión de datos y memoria

        /// <summary>
        /// Emptying the clipboard and pasting run the base command unconditionally. Copy, cut and
        /// smart copy below run it only when a cached license token exists and otherwise do
        /// nothing, with no message. None of these commands changes the tab.
        /// </summary>
        public override ICommand VaciarPortapapeles { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarPortapapeles.Execute(parámetroDelComando); }); } }

        public override ICommand CopiarAlPortapapeles { get { return new ComandoDelegado(parámetroDelComando => { if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null) base.CopiarAlPortapapeles.Execute(parámetroDelComando); }); } }

        public override ICommand CortarAlPortapapeles { get { return new ComandoDelegado(parámetroDelComando => { if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null) base.CortarAlPortapapeles.Execute(parámetroDelComando); }); } }

        public override ICommand CopiadoInteligente { get { return new ComandoDelegado(parámetroDelComando => { if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA != null) base.CopiadoInteligente.Execute(parámetroDelComando); }); } }

        public override ICommand PegarDesdePortapapeles { get { return new ComandoDelegado(parámetroDelComando => { base.PegarDesdePortapapeles.Execute(parámetroDelComando); }); } }
        
        #endregion

        #region Mediciones

        #region Concepto

        /// <summary>
        /// Concept wrappers here select tab 5, while PurgarDescomposicionesSinRendimiento below
        /// goes to tab 7 instead.
        /// </summary>
        public override ICommand AñadirConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand ReemplazarConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.ReemplazarConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand PurgarDescomposicionesSinRendimiento { get { return new ComandoDelegado(parámetroDelComando => { base.PurgarDescomposicionesSinRendimiento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        #endregion

        #region Entidad

        /// <summary>
        /// Every wrapper in this region selects tab 6 after its base command, whatever part of the
        /// entity it edits.
        /// </summary>
        public override ICommand AñadirEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand DuplicarEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand EliminarEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarEntidades { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarEntidades.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AsignarConceptosAEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.AsignarConceptosAEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }
        
        public override ICommand EliminarConceptoDeEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarConceptoDeEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarConceptosDeEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarConceptosDeEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AsignarUbicacionesAConceptos { get { return new ComandoDelegado(parámetroDelComando => { base.AsignarUbicacionesAConceptos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AñadirFilial { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirFilial.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand EliminarFilial { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarFilial.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarFiliales { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarFiliales.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AñadirTeléfono { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirTeléfono.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand EliminarTeléfonoOFax { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarTeléfonoOFax.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; ; }); } }

        public override ICommand VaciarTeléfonos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarTeléfonos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; ; }); } }

        public override ICommand AñadirFax { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirFax.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarFaxes { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarFaxes.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AñadirContacto { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirContacto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand EliminarContacto { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarContacto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarContactos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarContactos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand AñadirUbicaciónAEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirUbicaciónAEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand EliminarUbicaciónDeEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarUbicaciónDeEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        public override ICommand VaciarUbicacionesDeEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarUbicacionesDeEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 6; }); } }

        #endregion

        #region Modelos BIM

        /// <summary>
        /// Before the base command runs, shows the active document's modelosBim palette if the
        /// docking manager reports it Hidden; other states such as AutoHidden are left as they are.
        /// The palette is reached through DiccionarioDeControlesDeDocumento, so the active document
        /// needs an entry there. Tab 7 is selected last.
        /// </summary>
        public override ICommand AñadirModeloBimLocal { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { if (DockingManager.GetState(DiccionarioDeControlesDeDocumento[DocumentoActivo].modelosBim) == DockState.Hidden) { AlternarVisibilidadDePaletasAcoplables.Execute("modelosBim"); } } base.AñadirModeloBimLocal.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Same palette step as the local variant, then the base command for a remote model.
        /// </summary>
        public override ICommand AñadirModeloBimRemoto { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) { if (DockingManager.GetState(DiccionarioDeControlesDeDocumento[DocumentoActivo].modelosBim) == DockState.Hidden) { AlternarVisibilidadDePaletasAcoplables.Execute("modelosBim"); } } base.AñadirModeloBimRemoto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand RecargarModeloBim { get { return new ComandoDelegado(parámetroDelComando => { base.RecargarModeloBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarModeloBim { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarModeloBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand SeleccionarElementosPorGuid { get { return new ComandoDelegado(parámetroDelComando => { base.SeleccionarElementosPorGuid.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Selects 9, which no case of the tab switch handles, so the number is stored and notified
        /// but no tab is checked.
        /// </summary>
        public override ICommand CargarIncidencias { get { return new ComandoDelegado(parámetroDelComando => { base.CargarIncidencias.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 9; }); } }

        #region Mediciones automáticas

        /// <summary>
        /// Automatic-measurement wrappers in this region all select tab 7 after the base command.
        /// </summary>
        public override ICommand RecuperarModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.RecuperarModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand MedirModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.MedirModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand MedirElementosSeleccionados { get { return new ComandoDelegado(parámetroDelComando => { base.MedirElementosSeleccionados.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand ConfigurarParámetrosGlobalesDeBancosDePrecios { get { return new ComandoDelegado(parámetroDelComando => { base.ConfigurarParámetrosGlobalesDeBancosDePrecios.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand LimpiarMedicionesDeModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.LimpiarMedicionesDeModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand CongelarMedicionesDeModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.CongelarMedicionesDeModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DescongelarMedicionesDeModelosBim { get { return new ComandoDelegado(parámetroDelComando => { base.DescongelarMedicionesDeModelosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand LimpiarMedicionesAutomáticasNoCongeladasDeDescomposición { get { return new ComandoDelegado(parámetroDelComando => { base.LimpiarMedicionesAutomáticasNoCongeladasDeDescomposición.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand CongelarMedicionesDeDescomposiciónSeleccionada { get { return new ComandoDelegado(parámetroDelComando => { base.CongelarMedicionesDeDescomposiciónSeleccionada.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DescongelarMedicionesDeDescomposiciónSeleccionada { get { return new ComandoDelegado(parámetroDelComando => { base.DescongelarMedicionesDeDescomposiciónSeleccionada.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand CongelarMedicionesSeleccionadas { get { return new ComandoDelegado(parámetroDelComando => { base.CongelarMedicionesSeleccionadas.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DescongelarMedicionesSeleccionadas { get { return new ComandoDelegado(parámetroDelComando => { base.DescongelarMedicionesSeleccionadas.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Runs the base command and leaves the tab unchanged.
        /// </summary>
        public override ICommand AislarElementosNoIncluidosEnReglas { get { return new ComandoDelegado(parámetroDelComando => { base.AislarElementosNoIncluidosEnReglas.Execute(parámetroDelComando); }); } }

        /// <summary>
        /// The zoom and section-box commands do nothing without an active document. Each read of
        /// diccionarioDeVisualizadores3D copies the whole control dictionary into a new Dictionary,
        /// so every call costs one pass over the open documents, and the active document must have
        /// an entry.
        /// </summary>
        public ICommand ZoomExtensión { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) diccionarioDeVisualizadores3D[DocumentoActivo].ZoomExtensión(); }); } }

        public ICommand ZoomVentana { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) diccionarioDeVisualizadores3D[DocumentoActivo].ZoomVentana(); }); } }

        public ICommand ZoomSelección { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) diccionarioDeVisualizadores3D[DocumentoActivo].ZoomSelección(); }); } }

        /// <summary>
        /// Isolate and hide commands act on the selection of the active document's BIM element
        /// store. The category variants pass the categories of the current selection, and the
        /// selection variants pass the selected native elements. RestablecerVisibilidad resets
        /// visibility through the same selection object.
        /// </summary>
        public ICommand AislarCategoría { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AlmacénDeElementosBim.Selección.AislarCategoría(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerCategoríasSeleccionadas()); }); } }

        public ICommand AislarSelección { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AlmacénDeElementosBim.Selección.AislarElemento(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerElementosNativosSeleccionados()); }); } }

        public ICommand OcultarCategoría { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AlmacénDeElementosBim.Selección.OcultarCategoría(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerCategoríasSeleccionadas()); }); } }

        public ICommand OcultarSelección { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AlmacénDeElementosBim.Selección.OcultarElemento(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerElementosNativosSeleccionados()); }); } }

        public ICommand RestablecerVisibilidad { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) DocumentoActivo.AlmacénDeElementosBim.Selección.RestablecerVisibilidad(); }); } }

        public ICommand RotarCajaDeSección { get { return new ComandoDelegado(parámetroDelComando => { if (HayUnDocumentoActivo) diccionarioDeVisualizadores3D[DocumentoActivo].AlinearCajaDeSección(); }); } }

        #endregion

        #endregion

        #region Reglas de medición

        /// <summary>
        /// Measurement-rule wrappers select tab 7. The export commands in this region also start
        /// the background license check described at ExportarCertificaciónABc3 before their base
        /// command.
        /// </summary>
        public override ICommand EliminarReglaDeMediciónDeAplicación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarReglaDeMediciónDeAplicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarReglasDeMediciónDeAplicación { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarReglasDeMediciónDeAplicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Application-level rule export: background license check, then base export, then tab 7.
        /// </summary>
        public override ICommand ExportarReglasDeMediciónDeAplicación { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarReglasDeMediciónDeAplicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand ImportarReglasDeMediciónDeAplicación { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarReglasDeMediciónDeAplicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirReglaDeMediciónADocumento { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirReglaDeMediciónADocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DuplicarReglaDeMediciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarReglaDeMediciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarReglaDeMediciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarReglaDeMediciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarReglasDeMediciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarReglasDeMediciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }
        
        public override ICommand AlternarEstadoDeCongelación { get { return new ComandoDelegado(parámetroDelComando => { base.AlternarEstadoDeCongelación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirCondición { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirCondición.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand CrearCondicionesAPartirDeElementosBim { get { return new ComandoDelegado(parámetroDelComando => { base.CrearCondicionesAPartirDeElementosBim.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarCondiciones { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarCondiciones.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarCondiciones { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarCondiciones.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirValor { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirValor.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarValor { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarValor.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarValores { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarValores.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirConceptoVinculado { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirConceptoVinculado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DuplicarConceptoVinculado { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarConceptoVinculado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarConceptoVinculado { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarConceptoVinculado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarConceptosVinculados { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarConceptosVinculados.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Chapter-structure commands and the manual-measurement clears that follow also select tab
        /// 7.
        /// </summary>
        public override ICommand AñadirCapítuloAEstructuraDeDocumentoActivo { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirCapítuloAEstructuraDeDocumentoActivo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarCapítuloDeEstructuraDeDocumentoActivo { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarCapítuloDeEstructuraDeDocumentoActivo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarCapítulosDeEstructuraDeDocumentoActivo { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarCapítulosDeEstructuraDeDocumentoActivo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarMedicionesManualesDeDescomposición { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarMedicionesManualesDeDescomposición.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarMedicionesManualesDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarMedicionesManualesDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand GenerarMetadatosDeRutaAPartirDeCapítulos { get { return new ComandoDelegado(parámetroDelComando => { base.GenerarMetadatosDeRutaAPartirDeCapítulos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Document-level rule export follows the same order: license check in the background, base
        /// export, tab 7.
        /// </summary>
        public override ICommand ExportarReglasDeMediciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarReglasDeMediciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand ImportarReglasDeMediciónEnDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarReglasDeMediciónEnDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirEnlaceParamétrico { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirEnlaceParamétrico.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarEnlaceParamétrico { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarEnlaceParamétrico.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarEnlacesParamétricos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarEnlacesParamétricos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirEstadoParamétrico { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirEstadoParamétrico.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarEstadoParamétrico { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarEstadoParamétrico.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarEstadosParamétricos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarEstadosParamétricos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand AñadirConjuntoDeSelecciónADocumento { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirConjuntoDeSelecciónADocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand DuplicarConjuntoDeSelecciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarConjuntoDeSelecciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand EliminarConjuntoDeSelecciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarConjuntoDeSelecciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand VaciarConjuntosDeSelecciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarConjuntosDeSelecciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        /// <summary>
        /// Selection-set export starts the same background license check; import at the next
        /// command does not.
        /// </summary>
        public override ICommand ExportarConjuntosDeSelecciónDeDocumento { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarConjuntosDeSelecciónDeDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        public override ICommand ImportarConjuntosDeSelecciónEnDocumento { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarConjuntosDeSelecciónEnDocumento.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 7; }); } }

        #endregion

        #region Vista de impresión

        #region Plantillas

        /// <summary>
        /// Print-view template wrappers select tab 2 after the base command.
        /// </summary>
        public override ICommand AñadirPlantillaDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirPlantillaDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; ; }); } }

        public override ICommand DuplicarPlantillaDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarPlantillaDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand EliminarPlantillaDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarPlantillaDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand VaciarPlantillasDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarPlantillasDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand AñadirSecciónDePlantilla { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirSecciónDePlantilla.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand EliminarSecciónDePlantilla { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarSecciónDePlantilla.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand VaciarSeccionesDePlantilla { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarSeccionesDePlantilla.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }


        public override ICommand AbrirVentanaDeGestiónDePlantillasDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.AbrirVentanaDeGestiónDePlantillasDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand AñadirBloqueDeTexto { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirBloqueDeTexto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand AñadirIteración { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand EliminarOrdenDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarOrdenDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand VaciarÓrdenesDeExportación { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarÓrdenesDeExportación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand AñadirCondiciónAOrdenDeIteracíón { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirCondiciónAOrdenDeIteracíón.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand EliminarCondicionesDeOrdenDeIteración { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarCondicionesDeOrdenDeIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand VaciarCondicionesDeOrdenDeIteración { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarCondicionesDeOrdenDeIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand AñadirValorACondiciónDeIteración { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirValorACondiciónDeIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand EliminarValoresDeCondiciónDeIteración { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarValoresDeCondiciónDeIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand VaciarValoresDCondiciónDeIteración { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarValoresDCondiciónDeIteración.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        /// <summary>
        /// Template export, and the Word, PDF and key-notes exports that follow, each start the
        /// background license check and then select tab 2.
        /// </summary>
        public override ICommand ExportarPlantillasDeInforme { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarPlantillasDeInforme.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand ImportarPlantillasDeInforme { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarPlantillasDeInforme.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand ExportarAWord { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarAWord.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand ExportarAPdf { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarAPdf.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        public override ICommand ExportarNotasClave { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ExportarNotasClave.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        /// <summary>
        /// Importing the default templates gets no license check.
        /// </summary>
        public override ICommand ImportarPlantillasDeInformePorDefecto { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarPlantillasDeInformePorDefecto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }
        #endregion

        #endregion

        #region Códigos

        /// <summary>
        /// Code and price wrappers select tab 5.
        /// </summary>
        public override ICommand AñadirCódigo { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirCódigo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarCódigo { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarCódigo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarCódigos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarCódigos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }
        #endregion

        #region Precios

        public override ICommand AñadirPrecio { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirPrecio.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand DuplicarPrecios { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarPrecios.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarPrecio { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarPrecio.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarPrecios { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarPrecios.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }
        #endregion

        #region Conceptos

        /// <summary>
        /// Label, technical-information and specification-type wrappers select tab 4.
        /// </summary>
        public override ICommand AñadirRótuloDeIdentificación { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirRótuloDeIdentificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand EliminarRótuloDeIdentificación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarRótuloDeIdentificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand VaciarRótulosDeIdentificación { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarRótulosDeIdentificación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand ModificarRótuloDeIdentificaciónSeleccionado { get { return new ComandoDelegado(parámetroDelComando => { base.ModificarRótuloDeIdentificaciónSeleccionado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand AñadirRótuloDeCódigos { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirRótuloDeCódigos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand EliminarRótuloDeCódigos { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarRótuloDeCódigos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand VaciarRótulosDeCódigos { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarRótulosDeCódigos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand ModificarRótuloDeCódigosSeleccionado { get { return new ComandoDelegado(parámetroDelComando => { base.ModificarRótuloDeCódigosSeleccionado.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand AñadirInformaciónTécnica { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirInformaciónTécnica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand EliminarInformaciónTécnica { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarInformaciónTécnica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand AlternarAñadirEliminarInformaciónTécnica { get { return new ComandoDelegado(parámetroDelComando => { base.AlternarAñadirEliminarInformaciónTécnica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand VaciarInformacionesTécnicas { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarInformacionesTécnicas.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand AñadirTipoDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirTipoDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand EliminarTipoDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarTipoDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        public override ICommand VaciarTiposDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarTiposDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        /// <summary>
        /// From here to the end of the region the wrappers select tab 5 instead of 4.
        /// </summary>
        public override ICommand AlternarEstadoDeBloqueo { get { return new ComandoDelegado(parámetroDelComando => { base.AlternarEstadoDeBloqueo.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand DuplicarConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarObjetos { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarObjetos.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirClave { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirClave.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarClave { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarClave.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarClaves { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarClaves.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AsociarConceptoAEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.AsociarConceptoAEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand DesasociarConceptoDeEntidad { get { return new ComandoDelegado(parámetroDelComando => { base.DesasociarConceptoDeEntidad.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirParDeDatosDeInformaciónTécnica { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirParDeDatosDeInformaciónTécnica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarParDeDatosDeInformaciónTécnica { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarParDeDatosDeInformaciónTécnica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarParesDeDatosDeInformacionesTécnicas { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarParesDeDatosDeInformacionesTécnicas.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirLíneaParamétrica { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirLíneaParamétrica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarLíneaParamétrica { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarLíneaParamétrica.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirSecciónDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirSecciónDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarSecciónDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarSecciónDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarSeccionesDePliego { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarSeccionesDePliego.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirUbicación { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirUbicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarUbicación { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarUbicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarUbicaciones { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarUbicaciones.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirImagenAConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirImagenAConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarImagenDeConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarImagenDeConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarImágenesDeConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarImágenesDeConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirDocumentoAdjuntoAConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirDocumentoAdjuntoAConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand EliminarDocumentoAdjuntoDeConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarDocumentoAdjuntoDeConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand VaciarDocumentosAdjuntosDeConcepto { get { return new ComandoDelegado(parámetroDelComando => { base.VaciarDocumentosAdjuntosDeConcepto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        public override ICommand AñadirLíneaDeMediciónManual { get { return new ComandoDelegado(parámetroDelComando => { base.AñadirLíneaDeMediciónManual.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 5; }); } }

        /// <summary>
        /// Ignores its parameter and passes the decomposition tied to the active document's
        /// measurement-list control instead. Without an active document, or without a control entry
        /// for it, the base command receives null.
        /// </summary>
        public override ICommand DuplicarLíneasDeMediciónManuales { get { return new ComandoDelegado(parámetroDelComando => { base.DuplicarLíneasDeMediciónManuales.Execute( (HayUnDocumentoActivo && DiccionarioDeControlesDeDocumento.ContainsKey(DocumentoActivo)) ? DiccionarioDeControlesDeDocumento[DocumentoActivo].ControlPersonalizadoListadoDeMediciones.DescomposiciónAsociada : null); ÍndiceDeFichaSeleccionada = 5; }); } }
        #endregion

        #endregion

        #endregion

        #region Documento

        #region Operaciones con documentos

        /// <summary>
        /// Accepts two parameter shapes. A Ribbon opens a file dialog filtered to .mba and .bc3,
        /// starting in the last used folder; cancelling returns at once, and a chosen file updates
        /// that folder. An object[] of at least two items is read as { Ribbon, path }, taking the
        /// first and last. Anything else leaves the ribbon null. The file opens, after hiding the
        /// backstage, only if the path exists and a ribbon was found; otherwise recent-file
        /// availability is refreshed. First, the flag is set and the active layout saved as the
        /// last workspace.
        /// </summary>
        public override ICommand AbrirDocumento { get { return new ComandoDelegado(parámetroDelComando => { seEstáCargandoUnNuevoDocumento = true; if (DocumentoActivo != null && DiccionarioDeControlesDeDocumento.ContainsKey(DocumentoActivo)) EspacioDeTrabajo.GuardarÚltimoEspacioDeTrabajo(DiccionarioDeControlesDeDocumento[DocumentoActivo]); string rutaDeArchivo = string.Empty; Ribbon ribbon = parámetroDelComando as Ribbon; if (ribbon != null) { OpenFileDialog abridor = new OpenFileDialog { Filter = "MAMBA|*.mba;*.bc3", InitialDirectory = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado, Multiselect = false, Title = Resources.MAMBAdesktop_General_MambaDesktopVM_SeleccionarArchivo }; if (!abridor.ShowDialog(Application.Current.MainWindow).GetValueOrDefault(false)) return; ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado = new System.IO.FileInfo(abridor.FileName).Directory.FullName; rutaDeArchivo = abridor.FileName; } else { object[] parámetrosDelComando = parámetroDelComando as object[]; if (parámetrosDelComando != null && parámetrosDelComando.Length >= 2) { ribbon = parámetrosDelComando.First() as Ribbon; rutaDeArchivo = parámetrosDelComando.Last() as string; } else ribbon = null; } if (File.Exists(rutaDeArchivo) && ribbon != null) { ribbon.HideBackStage(); base.AbrirDocumento.Execute(rutaDeArchivo); }
            else ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ActualizarDisponibilidadDePresupuestosYBancosRecientes();
        }); } }

        /// <summary>
        /// Sets the same flag and saves the active layout like AbrirDocumento, then runs the base
        /// command. The backstage is hidden only when the parameter is the Ribbon.
        /// </summary>
        public override ICommand NuevoDocumento { get { return new ComandoDelegado(parámetroDelComando => { seEstáCargandoUnNuevoDocumento = true; if (DocumentoActivo != null && DiccionarioDeControlesDeDocumento.ContainsKey(DocumentoActivo)) EspacioDeTrabajo.GuardarÚltimoEspacioDeTrabajo(DiccionarioDeControlesDeDocumento[DocumentoActivo]); base.NuevoDocumento.Execute(parámetroDelComando); if (parámetroDelComando as Ribbon != null) { Ribbon ribbon = (Ribbon)parámetroDelComando; ribbon.HideBackStage(); } }); } }

        /// <summary>
        /// The workspace is saved only when the document being closed is the active one, since only
        /// its window layout is current. Its control entry is removed after the base close; with a
        /// null or non-document parameter, no entry is removed.
        /// </summary>
        public override ICommand CerrarDocumento { get { return new ComandoDelegado(parámetroDelComando => { Documento documento = parámetroDelComando as Documento; if (documento != null && documento == DocumentoActivo) { if (DiccionarioDeControlesDeDocumento.ContainsKey(documento)) EspacioDeTrabajo.GuardarÚltimoEspacioDeTrabajo(DiccionarioDeControlesDeDocumento[documento]); } base.CerrarDocumento.Execute(parámetroDelComando); if (documento != null) DiccionarioDeControlesDeDocumento.TryRemove(documento, out _); }); } }

        /// <summary>
        /// After starting the background license check, hides the backstage when the parameter is a
        /// Ribbon, even with no active document. With an active document, it first reorders the
        /// decomposition tree to its current state and records the grid's grouping and sorting into
        /// the document, so the base save writes that layout. Without an active document the base
        /// save is not called.
        /// </summary>
        public override ICommand GuardarDocumento { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); Ribbon ribbon = parámetroDelComando as Ribbon; if (ribbon != null) { ribbon.HideBackStage(); } if (HayUnDocumentoActivo) { DiccionarioDeControlesDeDocumento[DocumentoActivo].árbolDeDescomposición.ReordenarDescomposicionesSegúnEstadoActual(); RegistrarOrdenaciónDeMediciones(); base.GuardarDocumento.Execute(parámetroDelComando); } }); } }

        /// <summary>
        /// Unlike GuardarDocumento, the backstage is hidden only when there is an active document.
        /// The reorder and layout recording run in the same order before the base command.
        /// </summary>
        public override ICommand GuardarDocumentoComo { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); if (HayUnDocumentoActivo) { Ribbon ribbon = parámetroDelComando as Ribbon; if (ribbon != null) { ribbon.HideBackStage(); } DiccionarioDeControlesDeDocumento[DocumentoActivo].árbolDeDescomposición.ReordenarDescomposicionesSegúnEstadoActual(); RegistrarOrdenaciónDeMediciones(); base.GuardarDocumentoComo.Execute(parámetroDelComando); } }); } }

        public override ICommand EliminarDocumentoDeArchivosRecientes { get { return new ComandoDelegado(parámetroDelComando => { base.EliminarDocumentoDeArchivosRecientes.Execute(parámetroDelComando); }); } }

        /// <summary>
        /// Commands that move the active document within DocumentosAbiertos. They read the position
        /// of the field documentoActivo and assign the property DocumentoActivo, and all need more
        /// than one open document.
        /// </summary>
        public ICommand PrimerDocumento
        {
            get
            {
                // If the active document is not in the list, IndexOf gives -1, which differs from
                // 0, so the first document is activated.
                return new ComandoDelegado(parámetroDelComando =>
                {
                    // The start entry carries the raw parameter as a log property named
                    // parámetroDelComando. The end entry is written whether or not the active
                    // document changed.
                    registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_InicioDeComando, nameof(PrimerDocumento)), Properties = { { "parámetroDelComando", parámetroDelComando } } });

                    // Activa el primer documento
                    if (DocumentosAbiertos.Count > 1 && DocumentosAbiertos.IndexOf(documentoActivo) != 0)
                        DocumentoActivo = DocumentosAbiertos.First();

                    // Registra el comando
                    registroDeOperaciones.Debug(string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_FinDeComando, nameof(PrimerDocumento)));
                });
            }
        }

        public ICommand DocumentoAnterior
        {
            get
            {
                // Needs an index above 0. With three documents and index 1 active it activates
                // index 0; an index of 0 or -1 does nothing.
                return new ComandoDelegado(parámetroDelComando =>
                {
                    registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_InicioDeComando, nameof(DocumentoAnterior)), Properties = { { "parámetroDelComando", parámetroDelComando } } });

                    // Activa el documento anterior
                    if (DocumentosAbiertos.Count > 1 && DocumentosAbiertos.IndexOf(documentoActivo) > 0)
                        DocumentoActivo = DocumentosAbiertos.ElementAt(DocumentosAbiertos.IndexOf(documentoActivo) - 1);

                    // Registra el comando
                    registroDeOperaciones.Debug(string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_FinDeComando, nameof(DocumentoAnterior)));
                });
            }
        }

        public ICommand DocumentoSiguiente
        {
            get
            {
                // With three documents and index 1 active it activates index 2. An index of -1
                // also passes the check and activates index 0.
                return new ComandoDelegado(parámetroDelComando =>
                {
                    registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_InicioDeComando, nameof(DocumentoSiguiente)), Properties = { { "parámetroDelComando", parámetroDelComando } } });

                    // Activa el documento siguiente
                    if (DocumentosAbiertos.Count > 1 && DocumentosAbiertos.IndexOf(documentoActivo) < DocumentosAbiertos.Count - 1)
                        DocumentoActivo = DocumentosAbiertos.ElementAt(DocumentosAbiertos.IndexOf(documentoActivo) + 1);

                    // Registra el comando
                    registroDeOperaciones.Debug(string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_FinDeComando, nameof(DocumentoSiguiente)));
                });
            }
        }

        public ICommand ÚltimoDocumento
        {
            get
            {
                // Activates the last document whenever the active one is not already last,
                // including when it is not in the list at all.
                return new ComandoDelegado(parámetroDelComando =>
                {
                    registroDeOperaciones.Debug(new LogEventInfo { Message = string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_InicioDeComando, nameof(ÚltimoDocumento)), Properties = { { "parámetroDelComando", parámetroDelComando } } });

                    // Activa el último documento
                    if (DocumentosAbiertos.Count > 1 && DocumentosAbiertos.IndexOf(documentoActivo) < DocumentosAbiertos.Count - 1)
                        DocumentoActivo = DocumentosAbiertos.Last();

                    // Registra el comando
                    registroDeOperaciones.Debug(string.Format(Resources.MAMBAdesktop_Logger_CualquierClase_FinDeComando, nameof(ÚltimoDocumento)));
                });
            }
        }

        public ICommand VaciarRecientes
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    // The string Presupuestos clears the recent budgets list. Any other value,
                    // null included, clears the recent price banks list.
                    if (parámetroDelComando as string == "Presupuestos")
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Clear();
                    else
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.BancosDePreciosRecientes.Clear();
                });
            }
        }

        #endregion

        #region Operaciones con datos

        /// <summary>
        /// Passes the method group directly, so undo and redo do not change the tab; the work is
        /// done in DeshacerOperacionesEnDocumentoActivo and RehacerOperacionesEnDocumentoActivo.
        /// </summary>
        public override ICommand DeshacerOperaciones 
        {
            get
            {
                return new ComandoDelegado(DeshacerOperacionesEnDocumentoActivo); 
            }
        }

        public override ICommand RehacerOperaciones 
        {
            get
            {
                return new ComandoDelegado(RehacerOperacionesEnDocumentoActivo); 
            }
        }
        
        #endregion

        #region Operaciones de importación/exportación

        /// <summary>
        /// Dragging a BC3 out of the application also starts the background license check, then
        /// runs the base command and selects tab 2.
        /// </summary>
        public override ICommand ArrastrarBC3FueraDeLaAplicación { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); base.ArrastrarBC3FueraDeLaAplicación.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 2; }); } }

        /// <summary>
        /// Price import selects tab 4 and gets no license check.
        /// </summary>
        public override ICommand ImportarPrecios { get { return new ComandoDelegado(parámetroDelComando => { base.ImportarPrecios.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 4; }); } }

        /// <summary>
        /// Ignores its parameter. It clones the concept returned by
        /// ConexiónMamba.PruebasObtenerConcepto into the active document with the fixed flags shown
        /// and does not change the tab.
        /// </summary>
        public ICommand SubirConceptosAServicioWeb { get { return new ComandoDelegado(parámetrosDelComando => { ConexiónMamba.PruebasObtenerConcepto().Clonar(DocumentoActivo, true, true, false, true, false); }); } }

        #region Configuraciones de mediciones de categorías IFC

        /// <summary>
        /// Creates a configuration named after the string parameter, or after the default resource
        /// name when the parameter is null or not a string, and selects tab 7. If the IFC
        /// configuration palette flag is false, the palette is toggled open; the toggle flips the
        /// flag, so it is called only when the result is to be shown.
        /// </summary>
        public ICommand AñadirConfiguraciónParaMediciónDeCategoríasIfc { get { return new ComandoDelegado(parámetroDelComando => { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirConfiguracionesParaMediciónDeCategoríasIfc(new ConfiguraciónParaMediciónDeCategoríasIfc(parámetroDelComando as string ?? Resources.MAMBAdesktop_General_MambaDesktopVM_NombreDeConfiguraciónIfcPorDefecto)); ÍndiceDeFichaSeleccionada = 7; if (!PaletaAcoplableDeConfiguraciónIfcActivaVisible) AlternarVisibilidadDeVentanaDeConfiguraciónIfcActiva.Execute(null); } ); } }

        /// <summary>
        /// Accepts one configuration or any sequence. A sequence is filtered to configurations and
        /// copied with ToList before removal, so removing items cannot alter the sequence being
        /// enumerated when the parameter is the bound collection itself. Other parameters remove
        /// nothing but still select tab 7.
        /// </summary>
        public ICommand EliminarConfiguraciónParaMediciónDeCategoríasIfc { get { return new ComandoDelegado(parámetroDelComando => { if (parámetroDelComando is ConfiguraciónParaMediciónDeCategoríasIfc configuración) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarConfiguracionesParaMediciónDeCategoríasIfc(configuración); else if (parámetroDelComando is System.Collections.IEnumerable listado) foreach (ConfiguraciónParaMediciónDeCategoríasIfc configuraciónParaMediciónDeCategoríasIfc in listado.OfType<ConfiguraciónParaMediciónDeCategoríasIfc>().ToList()) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarConfiguracionesParaMediciónDeCategoríasIfc(configuraciónParaMediciónDeCategoríasIfc); ÍndiceDeFichaSeleccionada = 7; }); } }

        public ICommand VaciarConfiguracionesParaMediciónDeCategoríasIfc { get { return new ComandoDelegado(parámetroDelComando => { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.VaciarConfiguracionesParaMediciónDeCategoríasIfc(); ÍndiceDeFichaSeleccionada = 7; });  } }

        /// <summary>
        /// Adds a category with the default resource name only when there is an active
        /// configuration; tab 7 is selected either way.
        /// </summary>
        public ICommand AñadirCategoríaIfcAConfiguraciónActiva { get { return new ComandoDelegado(parámetroDelComando => { if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva != null) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.AñadirCategoría(Resources.MAMBAdesktop_General_MambaDesktopVM_NombreDeCategoríaIfcPorDefecto); ÍndiceDeFichaSeleccionada = 7; });  } }

        /// <summary>
        /// The else belongs to the inner if. With no active configuration nothing is removed.
        /// Otherwise the command removes a single category, or a filtered ToList copy of a
        /// sequence. Tab 7 is set in every case.
        /// </summary>
        public ICommand EliminarCategoríaIfcDeConfiguraciónActiva { get { return new ComandoDelegado(parámetroDelComando => { if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva != null) if (parámetroDelComando is MediciónDeCategoríaIfc categoría) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.EliminarCategoría(categoría); else if (parámetroDelComando is System.Collections.IEnumerable listado) foreach (MediciónDeCategoríaIfc mediciónDeCategoríaIfc in listado.OfType<MediciónDeCategoríaIfc>().ToList()) ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.EliminarCategoría(mediciónDeCategoríaIfc); ÍndiceDeFichaSeleccionada = 7; });  } }

        public ICommand VaciarCategoríasIfcDeConfiguraciónActiva { get { return new ComandoDelegado(parámetroDelComando => { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?.VaciarCategorías(); ÍndiceDeFichaSeleccionada = 7; });  } }

        /// <summary>
        /// Deletes files in the top level of the BIM model storage folder that no open document
        /// still uses; subfolders are not visited. It starts with every file marked for deletion,
        /// unmarks those in use, then deletes the rest one by one.
        /// </summary>
        public ICommand EliminarArchivosIfcProcesados { get { return new ComandoDelegado(parámetroDelComando => { DirectoryInfo información = new DirectoryInfo(AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo(string.Empty, AlmacenamientoMamba.TipoDeDatosAlmacén.ModelosBim)); FileInfo[] archivosEnDisco = información.GetFiles("*.*"); List<FileInfo> archivosAEliminar = new List<FileInfo>(archivosEnDisco); List<FileInfo> archivosEliminados = new List<FileInfo>();
                    // Determina los archivos que están protegidos por tener un modelo BIM asociado
                    foreach (Documento cualquierDocumento in DocumentosAbiertos)
                        foreach (MetadatosDeModeloBim cualquierModelo in cualquierDocumento.ModelosBim)
                        {
                            // A file is kept when its name starts with the hash of a model's
                            // source file: the loaded native model's file if there is one,
                            // otherwise the stored path. The MD5 of that file, made into a valid
                            // file name with _ as replacement, becomes a ^-anchored pattern.
                            // Example: if two open documents share a model whose prefix is P,
                            // every file starting with P survives, while files for models of
                            // closed documents are deleted.
                            string rutaDeArchivoOrigenDeDatos = cualquierModelo.ObtenerModeloNativo()?.InformaciónDeArchivo.FullName ?? cualquierModelo.RutaDeArchivo; string expresiónRegularDeArchivoIFC = @"^" + MétodosEstáticos.ObtenerNombreDeArchivoVálido(MétodosEstáticos.MD5DeArchivo(rutaDeArchivoOrigenDeDatos), "_");
                            // Each model scans all files on disk, so the work grows with models
                            // times files; Remove on a file already unmarked has no effect.
                            foreach (FileInfo configuraciónIfcActivaEnDisco in archivosEnDisco)
                                if (Regex.IsMatch(configuraciónIfcActivaEnDisco.Name, expresiónRegularDeArchivoIFC))
                                    archivosAEliminar.Remove(configuraciónIfcActivaEnDisco);
                        }

                    // Elimina los archivos estimados como no protegidos
                    foreach (FileInfo cualquierArchivo in archivosAEliminar)
                    {
                        // A failure on one file is logged as an error with its exception and the
                        // loop goes on; only files actually deleted are counted.
                        try
                        {
                            cualquierArchivo.Delete();
                            archivosEliminados.Add(cualquierArchivo);
                        }
                        catch (Exception excepción)
                        {
                            registroDeOperaciones.Error(new LogEventInfo { Message = string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_ExcepciónEnComando, nameof(EliminarArchivosIfcProcesados)), Properties = { { "excepción", excepción } } });
                        }
                    }

                    // The status message and the Info entry with the deleted files appear only
                    // when at least one file was deleted; tab 7 is selected either way.
                    if (archivosEliminados.Any())
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAdesktop_BarraDeEstado_MAMBAdesktopVM_EliminadosModelosIfcProcesados, archivosEliminados.Count), 3000);
                        registroDeOperaciones.Info(new LogEventInfo { Message = string.Format(Resources.MAMBAdesktop_Logger_MAMBAdesktopVM_EliminadosModelosIfcProcesados, archivosEliminados.Count), Properties = { { "archivosEliminados", archivosEliminados } } });
                    }
                    ÍndiceDeFichaSeleccionada = 7;
                });
            }
        }

        /// <summary>
        /// Imports configurations from a .mbi file chosen in a dialog that starts at the last used
        /// folder, and stores the chosen folder back. The count returned by
        /// ImportarConfiguracionesIfc picks the message: above 0 it formats the count into the
        /// imported text, and 0 or less shows the not-imported text. The same text goes to the log
        /// and to the status bar. Cancelling logs and shows the cancelled text. Tab 2 is selected
        /// in every case.
        /// </summary>
        public ICommand ImportarConfiguracionesIfc { get { return new ComandoDelegado(parámetroDelComando => { OpenFileDialog abridor = new OpenFileDialog { Filter = "MAMBA|*.mbi", InitialDirectory = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado, Multiselect = false, Title = BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAshared_General_VistaModeloBase_ImportarConfiguracionesIfcTítulo, }; if (abridor.ShowDialog(Application.Current.MainWindow).GetValueOrDefault(false)) { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado = new System.IO.FileInfo(abridor.FileName).Directory.FullName; List<ConfiguraciónParaMediciónDeCategoríasIfc> listado = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguracionesParaMediciónDeCategoríasIfc.ToList(); int contador = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ImportarConfiguracionesIfc(new Uri(abridor.FileName)); registroDeOperaciones.Info(contador > 0 ? string.Format(Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_ImportadasConfiguracionesIfc, contador) : Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_NoImportadasConfiguracionesIfc); InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(contador > 0 ? string.Format(Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_ImportadasConfiguracionesIfc, contador) : Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_NoImportadasConfiguracionesIfc, 3000); } else { registroDeOperaciones.Info(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario); InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000); } ÍndiceDeFichaSeleccionada = 2; });  } }

        /// <summary>
        /// After starting the license check, exports the configurations in the parameter when it is
        /// an IList holding at least one, and all configurations otherwise. Example: a list of two
        /// configurations exports those two, while an empty list exports all. With no
        /// configurations at all, no dialog appears. A confirmed dialog stores the folder and
        /// writes the .mbi file; a cancelled one logs and shows the cancelled text. Tab 2 is always
        /// selected.
        /// </summary>
        public ICommand ExportarConfiguracionesIfc { get { return new ComandoDelegado(parámetroDelComando => { Task.Run(async () => { if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Thread.Sleep(new Random().Next(60000, 180000)); if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null) { Application.Current.MainWindow.Dispatcher.Invoke(() => { Application.Current.MainWindow.Close(); }); } } }); IEnumerable<ConfiguraciónParaMediciónDeCategoríasIfc> listado = (parámetroDelComando as IList)?.OfType<ConfiguraciónParaMediciónDeCategoríasIfc>() ?? null; if (listado == null || !listado.Any()) { listado = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguracionesParaMediciónDeCategoríasIfc; } if (listado.Any()) { SaveFileDialog salvador = new SaveFileDialog { Filter = "MAMBA|*.mbi", InitialDirectory = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado, Title = Resources.MAMBAdesktop_General_MambaDesktopVM_ExportarConfiguracionesIfcTítulo }; if (salvador.ShowDialog(Application.Current.MainWindow).GetValueOrDefault(false)) { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado = new System.IO.FileInfo(salvador.FileName).Directory.FullName; ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConfiguracionesIfc(new Uri(salvador.FileName), listado); } else { registroDeOperaciones.Info(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario); InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000); } } ÍndiceDeFichaSeleccionada = 2; });  } }
        #endregion

        #endregion

        #endregion



        #region Posición de ventanas

        /// <summary>
        /// Toggles for the main window's own palettes, each run on the UI thread. Each one flips
        /// its flag first and derives the DockState from the new value: true floats the palette,
        /// false hides it. The flag, not the palette's current DockState, decides the result.
        /// </summary>
        public ICommand AlternarVisibilidadDePaletaAcoplableDePropiedades { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDePropiedadesVisible = !PaletaAcoplableDePropiedadesVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDePropiedades, PaletaAcoplableDePropiedadesVisible ? DockState.Float : DockState.Hidden);
                        } }); }); } }

        /// <summary>
        /// Showing the online palette also sends its web browser to its home page.
        /// </summary>
        public ICommand AlternarVisibilidadDePaletaAcoplableDeCentroOnline { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeCentroOnlineVisible = !PaletaAcoplableDeCentroOnlineVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeNavegadorWeb, PaletaAcoplableDeCentroOnlineVisible ? DockState.Float : DockState.Hidden);
                            if (PaletaAcoplableDeCentroOnlineVisible) { vistaPrincipal.ControlDeVentanasAcoplables.NavegadorWeb.IrAInicio(); }
                        } }); }); } }

        /// <summary>
        /// When the main window is not the expected view type, nothing happens and the flag keeps
        /// its value.
        /// </summary>
        public ICommand AlternarVisibilidadDeVentanaDeConsola { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeConsolaVisible = !PaletaAcoplableDeConsolaVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeConsola, PaletaAcoplableDeConsolaVisible ? DockState.Float : DockState.Hidden);
                        } }); }); } }

        public ICommand AlternarVisibilidadDeVentanaDeTareas { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeTareasVisible = !PaletaAcoplableDeTareasVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeTareas, PaletaAcoplableDeTareasVisible ? DockState.Float : DockState.Hidden);
                        }
                    } ); }); } }

        public ICommand AlternarVisibilidadDeVentanaDeReglas { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeReglasDeAplicaciónVisible = !PaletaAcoplableDeReglasDeAplicaciónVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeReglasDeAplicacion, PaletaAcoplableDeReglasDeAplicaciónVisible ? DockState.Float : DockState.Hidden);
                        }
                    } ); }); } }

        /// <summary>
        /// This toggle is also used by AñadirConfiguraciónParaMediciónDeCategoríasIfc, which calls
        /// it only while the flag is false.
        /// </summary>
        public ICommand AlternarVisibilidadDeVentanaDeConfiguraciónIfcActiva { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeConfiguraciónIfcActivaVisible = !PaletaAcoplableDeConfiguraciónIfcActivaVisible;
                            DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeConfiguracionIfcActiva, PaletaAcoplableDeConfiguraciónIfcActivaVisible ? DockState.Float : DockState.Hidden);
                        }
                    } ); }); } }

        public ICommand AlternarVisibilidadDeVentanaDeImportaciónExcel { get { return new ComandoDelegado(parámetroDelComando => { Application.Current.Dispatcher.Invoke(() => { MAMBAdesktop vistaPrincipal = Application.Current.MainWindow as MAMBAdesktop; if (vistaPrincipal != null) { PaletaAcoplableDeImportaciónExcelVisible = !PaletaAcoplableDeImportaciónExcelVisible;
                            // Any exception from SetState is caught and ignored; by then the flag
                            // has already been flipped.
                            try { DockingManager.SetState(vistaPrincipal.ControlDeVentanasAcoplables.PaletaDeImportaciónExcel, PaletaAcoplableDeImportaciónExcelVisible ? DockState.Float : DockState.Hidden);} catch { }
                        }
                    } ); }); } }

        /// <summary>
        /// Toggles a per-document palette named by the parameter, a child of the active document's
        /// docking manager such as modelosBim or listadoDeCertificaciones.
        /// </summary>
        public ICommand AlternarVisibilidadDePaletasAcoplables
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    // Empty or non-string parameters, no active document, or no control entry for
                    // it make the command do nothing.
                    if (parámetroDelComando is string parámetroDelComandoComoCadena && !string.IsNullOrEmpty(parámetroDelComandoComoCadena) && DocumentoActivo != null && DiccionarioDeControlesDeDocumento.ContainsKey(DocumentoActivo))
                    {
                        foreach (FrameworkElement cualquierPaletaDelControlDeVentanas in DiccionarioDeControlesDeDocumento[DocumentoActivo].GestorDeVentanasAcoplablesDeDocumento.Children)
                        {
                            // Matching is by element Name and the child must be a ContentControl;
                            // children of other types with the same name are passed over.
                            if (cualquierPaletaDelControlDeVentanas.Name == parámetroDelComandoComoCadena && cualquierPaletaDelControlDeVentanas is ContentControl cualquierPaleta)
                            {
                                // Stops at the first match, so only one palette is toggled even if
                                // names repeat.
                                InvertirEstadoVisibilidadPaleta(cualquierPaleta);
                                return;
                            }
                        }
                    }
                });
            }
        }
        #endregion

        #region Comandos a heredar

        /// <summary>
        /// Applies a saved workspace to the active document's docking windows.
        /// </summary>
        public ICommand CargarEspacioDeTrabajo 
        {
            get
            {
                return new ComandoDelegado(parámetrosDelComando =>
                {
                    if (parámetrosDelComando is string nombreDeArchivo)
                    {
                        // A non-string parameter, or a null result from ObtenerEspacioDeTrabajo
                        // for that file name, stops the command with no change.
                        EspacioDeTrabajo espacioDeTrabajoAIncorporar = EspacioDeTrabajo.ObtenerEspacioDeTrabajo(nombreDeArchivo);
                        if (espacioDeTrabajoAIncorporar != null)
                        {
                            // The workspace is applied only when the active document has a control
                            // entry; otherwise it is loaded and dropped.
                            if (DocumentoActivo != null && DiccionarioDeControlesDeDocumento.ContainsKey(DocumentoActivo))
                            {
                                espacioDeTrabajoAIncorporar.AsignarEspacioDeTrabajoAGestorDeVentanas(DiccionarioDeControlesDeDocumento[DocumentoActivo]);
                                
                                // After applying, each child palette's flags are resynced from its
                                // DockState on that control's dispatcher, so ribbon buttons show
                                // the loaded layout. The resync must come after the application,
                                // or it would read the old states.
                                DiccionarioDeControlesDeDocumento[DocumentoActivo].Dispatcher.Invoke(() =>
                                {
                                    DiccionarioDeControlesDeDocumento[DocumentoActivo].GestorDeVentanasAcoplablesDeDocumento.Children.ForEach(cualquierPaletaDelGestorDeVentanas =>
                                    {
                                        // Actualiza los estados de los botones de visualización
                                        if (cualquierPaletaDelGestorDeVentanas is ContentControl cualquierPaleta)
                                        {
                                            GestiónDeVisualizaciónBotónVisualizaciónPaleta(cualquierPaleta);
                                        }
                                    });
                                });

                                // Finally reassigns owners of floating windows through the base
                                // helper.
                                VistaModeloBase.ReasignaciónDePropietariosAVentanasFlotantes();
                            }
                        }
                    }
                });
            }
        }

        public ICommand GuardarEspacioDeTrabajo
        {
            get
            {
                return new ComandoDelegado(parámetrosDelComando =>
                {
                    // The name dialog is modal and owned by the main window; its text is read
                    // after it closes.
                    SolicitudDeTexto solicitudDeNombreDeEspacioDeTrabajo = new SolicitudDeTexto(Resources.MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoTítulo, Resources.MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoContenido)
                    {
                        Owner = Application.Current.MainWindow
                    };
                    solicitudDeNombreDeEspacioDeTrabajo.ShowDialog();

                    string nombreDelEspacioDeTrabajo = solicitudDeNombreDeEspacioDeTrabajo.InformaciónDelUsuario;
                    // An empty answer or no active document saves nothing.
                    if (!string.IsNullOrEmpty(nombreDelEspacioDeTrabajo) && DocumentoActivo != null)
                    {
                        // Removes runs of the characters . , \ / and |; for example Plan.A/1
                        // becomes PlanA1.
                        nombreDelEspacioDeTrabajo = Regex.Replace(nombreDelEspacioDeTrabajo, @"[\.\,\\\/\|]+", string.Empty);

                        EspacioDeTrabajo espacioDeTrabajoActual = new EspacioDeTrabajo(nombreDelEspacioDeTrabajo);
                        // The active document must have a control entry. If saving the layout
                        // fails, the partly written workspace is deleted, a warning is logged and
                        // the status bar shows the error.
                        if (!espacioDeTrabajoActual.GuardarEspacioDeTrabajo(DiccionarioDeControlesDeDocumento[DocumentoActivo]))
                        {
                            espacioDeTrabajoActual.EliminarEspacioDeTrabajo();
                            registroDeOperaciones.Warn(string.Format(Resources.MAMBAdesktop_Logger_MambaDesktopVM_ErrorGuardandoEspacioDeTrabajo, nombreDelEspacioDeTrabajo));
                            EstadoDeLaAplicación.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_ErrorGuardandoEspacioDeTrabajo, nombreDelEspacioDeTrabajo), 3000);
                        }
                    }

                });
            }
        }

        public ICommand EliminarEspacioDeTrabajo
        {
            get
            {
                return new ComandoDelegado(parámetrosDelComando =>
                {
                    // Needs a non-empty string and a Yes to a warning box whose default button is
                    // No. A name with no saved workspace deletes nothing.
                    if (parámetrosDelComando is string nombreDeArchivo && !string.IsNullOrEmpty(nombreDeArchivo) && System.Windows.MessageBox.Show(Application.Current.MainWindow, BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido, Resources.MAMBAdesktop_General_VistaModeloBase_EliminaciónDeEspacioDeTrabajoTítulo, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        EspacioDeTrabajo espacioDeTrabajoAIncorporar = EspacioDeTrabajo.ObtenerEspacioDeTrabajo(nombreDeArchivo);
                        espacioDeTrabajoAIncorporar?.EliminarEspacioDeTrabajo();
                    }
                });
            }
        }

        public ICommand PurgarEspaciosDeTrabajo
        {
            get 
            { 
                return new ComandoDelegado(parámetrosDelComando => 
                {
                    // After confirmation, deletes every workspace file and clears the in-memory
                    // per-document workspaces; a No leaves both unchanged.
                    if (System.Windows.MessageBox.Show(Application.Current.MainWindow, BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido, Resources.MAMBAdesktop_General_VistaModeloBase_VaciadoDeEspaciosDeTrabajoTítulo, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        EspacioDeTrabajo.EliminarTodosLosArchivosDeLosEspaciosDeTrabajo();
                        EspaciosDeTrabajoTemporalesDeCadaDocumento.Clear();
                    }
                });
            }
        }              
        
        /// <summary>
        /// Pass-through wrappers like this one add no tab change.
        /// </summary>
        public override ICommand CancelarOperaciónEnCurso 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.CancelarOperaciónEnCurso.Execute(parámetroDelComando); 
                }); 
            }
        }

        /// <summary>
        /// Restoring defaults and the wrapper that follows select tab 0 after the base command.
        /// </summary>
        public override ICommand RestaurarValoresPorDefecto 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.RestaurarValoresPorDefecto.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 0; 
                });
            }
        }

        public override ICommand AlternarCreaciónDePartidasAlzadas 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.AlternarCreaciónDePartidasAlzadas.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 0; 
                });
            }
        }

        /// <summary>
        /// Starts the same background license check as the exports, then runs the base command and
        /// selects tab 1.
        /// </summary>
        public override ICommand EliminarPuestoDeLicencia 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    Task.Run(async () =>
                    {
                        if (await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null)
                        {
                            Thread.Sleep(new Random().Next(60000, 180000));
                            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.TokenLicenciaMAMBA == null || await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia() == null)
                            {
                                Application.Current.MainWindow.Dispatcher.Invoke(() =>
                                {
                                    Application.Current.MainWindow.Close();
                                });
                            }
                        }
                    });
                    base.EliminarPuestoDeLicencia.Execute(parámetroDelComando); ÍndiceDeFichaSeleccionada = 1; 
                });
            }
        }

        public override ICommand AlternarPropiedadDeConfiguraciónDeVista 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.AlternarPropiedadDeConfiguraciónDeVista.Execute(parámetroDelComando); 
                });
            }
        }

        public override ICommand AlternarPropiedadDeVistaModelo 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.AlternarPropiedadDeVistaModelo.Execute(parámetroDelComando); 
                });
            }
        }

        public override ICommand AbrirVentanaDeConfiguración 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.AbrirVentanaDeConfiguración.Execute(parámetroDelComando); 
                });
            }
        }

        /// <summary>
        /// Expects the main window to be the main view type. Otherwise the as cast yields null and
        /// accessing MenúCinta throws NullReferenceException.
        /// </summary>
        public ICommand CerrarBackStage
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    (Application.Current.MainWindow as MAMBAdesktop).MenúCinta.HideBackStage();
                });
            }
        }

        public ICommand ActualizarRecursosEnLínea
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    // An Alimentador parameter reloads only that one. Any other parameter, null
                    // included, calls AñadirAlimentadores on the configuration.
                    if (parámetroDelComando is Alimentador alimentadorDeOrigen)
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RecargarAlimentador(alimentadorDeOrigen);
                    else
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirAlimentadores();
                });
            }
        }

        /// <summary>
        /// The two case-conversion commands only forward to the base and keep the current tab.
        /// </summary>
        public override ICommand ConvertirTextoDePropiedadAMayúsculas 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.ConvertirTextoDePropiedadAMayúsculas.Execute(parámetroDelComando); 
                });
            }
        }

        public override ICommand ConvertirTextoDePropiedadAMinúsculas 
        {
            get
            {
                return new ComandoDelegado(parámetroDelComando =>
                {
                    base.ConvertirTextoDePropiedadAMinúsculas.Execute(parámetroDelComando); 
                });
            }
        }

        #endregion

        #region Comandos a sobrescribir en la clase derivada del VistaModeloBase original
       

        /// <summary>
        /// Runs the base handler first, then picks the tab from the first selected object only.
        /// </summary>
        protected override void DocumentoActivo_EventoDeCambioDeObjetoSeleccionado(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        {
            base.DocumentoActivo_EventoDeCambioDeObjetoSeleccionado(remitente, argumentosDelEvento);

            // A NuevoValor that is not an IEnumerable<object>, such as a single object or null,
            // counts as an empty selection and selects tab 4.
            IEnumerable<object> objetosSeleccionados = argumentosDelEvento.NuevoValor as IEnumerable<object>;
            if (objetosSeleccionados != null && objetosSeleccionados.Any())
            {
                // Checks run in this order: Concepto or Descomposición gives 5, Entidad 6,
                // MetadatosDeModeloBim 7, ElementoBim 7 unless tab 7 or 8 is already set, and
                // Certificación 8. Selecting BIM elements while tab 8 is set therefore keeps tab
                // 8, and any other type leaves the tab as it is.
                if (objetosSeleccionados.First() is Concepto || objetosSeleccionados.First() is Descomposición)
                    ÍndiceDeFichaSeleccionada = 5;
                else if (objetosSeleccionados.First() is Entidad)
                    ÍndiceDeFichaSeleccionada = 6;
                else if (objetosSeleccionados.First() is MetadatosDeModeloBim)
                    ÍndiceDeFichaSeleccionada = 7;
                else if (ÍndiceDeFichaSeleccionada != 7 && ÍndiceDeFichaSeleccionada != 8 && objetosSeleccionados.First() is ElementoBim)
                    ÍndiceDeFichaSeleccionada = 7;
                else if (objetosSeleccionados.First() is Certificación)
                    ÍndiceDeFichaSeleccionada = 8;
            }
            else
                ÍndiceDeFichaSeleccionada = 4;
        }
        #endregion

        #endregion

        #region Eventos


        /// <summary>
        /// Clicking a status bar message opens the console palette when its flag says hidden; it
        /// never hides the console.
        /// </summary>
        private void ControlDeBarraDeEstado_EventoDeClicEnMensaje(object e, EventArgs __)
        {
            if (!PaletaAcoplableDeConsolaVisible)
                AlternarVisibilidadDeVentanaDeConsola.Execute(null);
        }

        private void MAMBAdesktopVM_EventoDeCargaDeGestorDeVentanasPrincipalCargado(object e, EventArgs __)
        {
            // Unsubscribes itself first, so the queue is drained once even though the event fires
            // on every change of the loaded flag.
            EventoDeCargaDeGestorDeVentanasPrincipalCargado -= MAMBAdesktopVM_EventoDeCargaDeGestorDeVentanasPrincipalCargado;
            // Reads the main view on the UI thread.
            MAMBAdesktop vistaPrincipal = Application.Current.Dispatcher.Invoke(() => { return Application.Current.MainWindow as MAMBAdesktop; });

            // Dequeues in request order. Because the loaded flag is already true when this runs,
            // each path takes the direct-load branch of CargarDocumentoAsíncronamente.
            while (archivosACargar.TryDequeue(out string rutaDeArchivo))
            {
                CargarDocumentoAsíncronamente(rutaDeArchivo, () => 
                {
                    // Muestra el BackStage si no hay documentos abiertos
                    if (!DocumentosAbiertos.Any())
                        vistaPrincipal.Dispatcher.Invoke(() => { vistaPrincipal.MenúCinta.ShowBackStage(); });
                });
            }

            // The queue is dropped after draining. The queueing branch of
            // CargarDocumentoAsíncronamente reads it, and that branch is taken only while the
            // loaded flag is false.
            archivosACargar = null;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Copies the measurement grid's layout into the document's DiseñoMediciones before a save.
        /// Each grouped column is added as a grouping with true, and each sorted column as a
        /// sorting whose flag is true for descending. For example, a grid sorted descending on
        /// column X adds X with true. Does nothing without an active document.
        /// </summary>
        private void RegistrarOrdenaciónDeMediciones()
        {
            if (HayUnDocumentoActivo)
            {
                foreach ( GroupColumnDescription cualquierColumnaAgrupada in DiccionarioDeControlesDeDocumento[DocumentoActivo].ControlPersonalizadoListadoDeMediciones.Listado.GroupColumnDescriptions)
                    DocumentoActivo.DiseñoMediciones.AñadirPropiedadDeAgrupación(cualquierColumnaAgrupada.ColumnName, true);
                foreach ( SortColumnDescription cualquierColumnaOrdenada in DiccionarioDeControlesDeDocumento[DocumentoActivo].ControlPersonalizadoListadoDeMediciones.Listado.SortColumnDescriptions)
                    DocumentoActivo.DiseñoMediciones.AñadirPropiedadDeOrdenación(cualquierColumnaOrdenada.ColumnName, cualquierColumnaOrdenada.SortDirection == System.ComponentModel.ListSortDirection.Descending);
            }
        }

        /// <summary>
        /// Toggles a palette by its real DockState: Hidden becomes Float, and any other state,
        /// AutoHidden and docked included, becomes Hidden. InvokeAsync queues the change on the
        /// palette's dispatcher and returns at once, so callers cannot read the new state right
        /// after the call. The flags are resynced in the same queued block. A null palette does
        /// nothing.
        /// </summary>
        public void InvertirEstadoVisibilidadPaleta(ContentControl paleta)
        {
            if (paleta != null)
            {
                paleta.Dispatcher.InvokeAsync(() =>
                {
                    if (DockingManager.GetState(paleta) == DockState.Hidden)
                        DockingManager.SetState(paleta, DockState.Float);
                    else
                        DockingManager.SetState(paleta, DockState.Hidden);

                    GestiónDeVisualizaciónBotónVisualizaciónPaleta(paleta);
                });
            }
        }

        /// <summary>
        /// Writes a palette's visibility into the flag bound to it, matched by element Name. A
        /// supplied nuevoEstado overrides the derived value; otherwise any DockState other than
        /// Hidden, AutoHidden included, counts as visible.
        /// </summary>
        public void GestiónDeVisualizaciónBotónVisualizaciónPaleta(ContentControl paleta, bool? nuevoEstado = null)
        {
            DockState estadoActual = DockingManager.GetState(paleta);
            bool estado = nuevoEstado ?? estadoActual != DockState.Hidden;

            if (this != null && paleta != null)
                switch (paleta.Name)
                {
                    case "PaletaDePropiedades":
                        PaletaAcoplableDePropiedadesVisible = estado;
                        break;
                    case "PaletaDeNavegadorWeb":
                        // For the web palette, AutoHidden or Hidden also hides its content
                        // element, and this method never makes that element visible again.
                        if (estadoActual == DockState.AutoHidden || estadoActual == DockState.Hidden)
                        {
                            // Esto está aquí porque el navegador web es muy particular, dado que requiere un poco de resolución de pantalla para renderizarse.
                            if (paleta.Content is FrameworkElement elementoDeInterfazDeUsuario)
                                elementoDeInterfazDeUsuario.Visibility = Visibility.Hidden;
                        }
                        PaletaAcoplableDeCentroOnlineVisible = estado;
                        break;
                    case "PaletaDeConsola":
                        PaletaAcoplableDeConsolaVisible = estado;
                        break;
                    case "PaletaDeTareas":
                        PaletaAcoplableDeTareasVisible = estado;
                        break;
                    case "PaletaDeReglasDeAplicacion":
                        PaletaAcoplableDeReglasDeAplicaciónVisible = estado;
                        break;
                    case "PaletaDeConfiguracionIfcActiva":
                        PaletaAcoplableDeConfiguraciónIfcActivaVisible = estado;
                        break;
                    case "PaletaDeImportaciónExcel":
                        PaletaAcoplableDeImportaciónExcelVisible = estado;
                        break;
                    // Names from here on are per-document palettes and write into DocumentoActivo,
                    // so these cases require an active document.
                    case "listadoDeMediciones":
                        DocumentoActivo.ListadoDeMedicionesVisible = estado;
                        break;
                    case "listadoDeConceptos":
                        DocumentoActivo.ListadoDeConceptosVisible = estado;
                        break;
                    case "modelosBim":
                        DocumentoActivo.ModelosBIMVisible = estado;
                        break;
                    case "reglasDeMedicion":
                        DocumentoActivo.ReglasDeMediciónVisible = estado;
                        break;
                    case "conjuntosDeSelección":
                        DocumentoActivo.ConjuntosDeSelecciónVisible = estado;
                        break;
                    case "listadoDeEntidades":
                        DocumentoActivo.ListadoDeEntidadesVisible = estado;
                        break;
                    case "listadoDeCertificaciones":
                        DocumentoActivo.ListadoDeCertificacionesVisible = estado;
                        break;
                    case "vistaDeImpresión":
                        DocumentoActivo.VistaDeImpresiónVisible = estado;
                        break;
                    case "listadoDeActividades":
                        DocumentoActivo.ListadoDeActividadesVisible = estado;
                        break;
                    case "listadoDeIncidencias":
                        DocumentoActivo.ListadoDeIncidenciasVisible = estado;
                        break;
                    // Unknown names change nothing.
                    default:
                        break;
                }
        }

        #region Métodos para bloques de carga asíncrona

        /// <summary>
        /// Loads at once when the main window manager has loaded, and queues the path otherwise.
        /// When loading, the base receives a callback that shows the backstage if no document is
        /// left open. When queueing, a path already waiting is skipped, so asking twice for the
        /// same file before load queues it once.
        /// </summary>
        public override void CargarDocumentoAsíncronamente(string rutaDeArchivo, Action acciónEnCasoDeError = null)
        {
            lock (objetoDeBloqueo)
            {
                if (SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista)
                {
                    // The main view is read on the UI thread and captured by the callback.
                    MAMBAdesktop vistaPrincipal = Application.Current.Dispatcher.Invoke(() => { return Application.Current.MainWindow as MAMBAdesktop; });
                    base.CargarDocumentoAsíncronamente(rutaDeArchivo, () =>
                    {
                        // Muestra el BackStage si no hay documentos abiertos
                        if (!DocumentosAbiertos.Any())
                            vistaPrincipal.Dispatcher.Invoke(() => { vistaPrincipal.MenúCinta.ShowBackStage(); });
                    });
                }
                else if (!archivosACargar.Any(cualquierRuta => cualquierRuta == rutaDeArchivo))
                    archivosACargar.Enqueue(rutaDeArchivo);
            }
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the collections and the lock before any command can use them, resets the shared
        /// progress info to the no-documents message with 0 of 0 iterations, and wires two
        /// handlers.
        /// </summary>
        public MAMBAdesktopVM() : base()
        {
            SeHaTerminadoDeCargarElGestorDeVentanasPrincipalDeLaVista = false;
            DiccionarioDeControlesDeDocumento = new ConcurrentDictionary<Documento, ControlDeGestorDeVentanasDeDocumento>();
            archivosACargar = new ConcurrentQueue<string>();
            objetoDeBloqueo = new object();

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.OperaciónEnCurso = Resources.MAMBAdesktop_BarraDeEstado_MambaDesktopVM_SinDocumentosAbiertos;
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.IteraciónActual = 0;
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.IteracionesTotales = 0;
            EspaciosDeTrabajoTemporalesDeCadaDocumento = new ConcurrentDictionary<Documento, EspacioDeTrabajo>();

            // Clicks on status bar messages open the console through the handler above.
            ControlDeBarraDeEstado.EventoDeClicEnMensaje += ControlDeBarraDeEstado_EventoDeClicEnMensaje;
            // The self-removing load handler is subscribed last, after archivosACargar already
            // exists for it to drain.
            EventoDeCargaDeGestorDeVentanasPrincipalCargado += MAMBAdesktopVM_EventoDeCargaDeGestorDeVentanasPrincipalCargado;
        }
        #endregion
    }
}
