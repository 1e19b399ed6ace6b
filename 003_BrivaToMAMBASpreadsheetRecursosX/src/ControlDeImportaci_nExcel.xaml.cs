/*
 * Hosts a spreadsheet control that moves data both ways between the active budget document and
 * worksheet cells. An instance dictionary maps property paths to column numbers. Exports from the
 * decomposition tree, the concept list and the measurement list fill that dictionary from their
 * visible columns and then write rows. The context menu lets the user map columns by hand, then
 * nest codes in a route tree and build concepts and decompositions from selected rows. A static
 * route-metadata tree, seeded with one root node, decides which imported codes become chapters and
 * under which chapter they go.
 */
namespace BrivaTo.MAMBA.Spreadsheet.Recursos.Xaml
{
    #region usings

    using IX.Observable;

    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.UI.Xaml.Spreadsheet;
    using Syncfusion.UI.Xaml.TreeGrid;
    using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.XlsIO;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Text.RegularExpressions;
    using global::System.Windows;
    using global::System.Windows.Controls;
    using global::System.Windows.Media;

    using Microsoft.Win32;

    using Collections.Clases.Modelos;

    using Library.Clases.Modelos;
    using Library.Clases.Modelos.Ayudantes;
    using Library.Clases.Modelos.Constantes;

    using Shared.Clases.Modelos;
    using Shared.Recursos.Xaml;

    using Utilities.Clases.Modelos.Ayudantes;
    using Utilities.Recursos;

    using MAvm = BrivaTo.MAMBA.Library.Clases.Modelos;
    using MAvp = BrivaTo.MAMBA.Shared.Clases.VistasModelo;

    #endregion

    /// <summary>
    /// Lógica de interacción para ControlDeImportaciónExcel.xaml
    /// </summary>
    public partial class ControlDeImportaciónExcel : UserControl
    {
        #region fields

        /// <summary>
        /// One NLog logger shared by the class. Each handler below writes a start entry, with its
        /// sender and arguments, and a finish entry through it.
        /// </summary>
        private static readonly NLog.Logger LOGGER = NLog.LogManager.GetCurrentClassLogger();

        // Gestión de propiedades
        private static IList<PropertyDescriptor> _PropiedadesEnlazables;
        /// <summary>
        /// Instance map from a property path, as passed to ObtenerValorDePropiedad, to the
        /// worksheet column that holds it. The export handlers fill it with grid mapping names,
        /// starting at column 1. The property menu adds keys that are either a Descomposición
        /// property name or that name prefixed with ConceptoHijo and a dot. Every row writer and
        /// the importer read it, so clearing it leaves the writers with no columns to fill.
        /// </summary>
        private ObservableDictionary<String, Int32> _DiccionarioDeColumnasDePropiedades;

        // Gestión de capítulos e indicadores
        private static ColecciónObservableConcurrente<MAvm.MetadatosDeRuta> _Capítulos;

        #endregion

        #region delegated properties
        #region Static

        /// <summary>
        /// <see cref="PropertyDescriptor"/>es enlazables a columnas del libro de cálculo.
        /// </summary>
        public static IList<PropertyDescriptor> PropiedadesEnlazables
        {
            // Static: it is computed once in the static constructor and shared by all instances of
            // the control.
            get => _PropiedadesEnlazables;
            private set => _PropiedadesEnlazables = value;
        }

        /// <summary>
        /// Permite retornar la lista de capítulos existentes.
        /// </summary>
        public static ColecciónObservableConcurrente<MAvm.MetadatosDeRuta> Capítulos
        {
            // Also static, so every instance of the control reads and edits the same
            // route-metadata tree. Its first element is the root that TryGetMetadatoDeRuta
            // searches from.
            get => _Capítulos;
            private set => _Capítulos = value;
        }

        #endregion
        #region Instance

        /// <summary>
        /// Permite retornar un diccionario cuya clave es el mapping name de cada propiedad y cuyo valor es su número de columna asociado.
        /// </summary>
        public ObservableDictionary<String, Int32> DiccionarioDeColumnasDePropiedades
        {
            // Exposed as an ObservableDictionary so that bound views can follow the mapping
            // changes made by the menu handlers and the exports.
            get => _DiccionarioDeColumnasDePropiedades;
            private set => _DiccionarioDeColumnasDePropiedades = value;
        }

        /// <summary>
        /// Permite determinar si se ha asignado un mapeio de columna para los códigos.
        /// </summary>
        public Boolean SeHaDefinidoLaColumnaDeCódigos => _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Códigos), out _);

        #endregion

        #endregion

        #region construction and destruction

        /// <summary>
        /// Inicializa una nueva instancia de <see cref="ControlDeImportaciónExcel"/>. 
        /// </summary>
        static ControlDeImportaciónExcel()
        {
            // Gestión de propiedades
            _PropiedadesEnlazables = TypeDescriptor.GetProperties(typeof(MAvm.Descomposición))
                                                   .OfType<PropertyDescriptor>()
                                                   .Where(predicate: cualquierPropiedad => cualquierPropiedad.DisponibleEnExcel())
                                                   .ToList();

            // Adds the Concepto properties, skipping any whose DisplayName already appears among
            // the Descomposición ones. It then adds all IndicadoresDeAutomatización properties
            // without that check and sorts by DisplayNameAttribute text; a missing attribute gives
            // a null key, which sorts first. ToList runs before the assignment, so the inner Any
            // still sees only the Descomposición list.
            _PropiedadesEnlazables = _PropiedadesEnlazables.Concat(TypeDescriptor.GetProperties(typeof(MAvm.Concepto)).OfType<PropertyDescriptor>().Where(predicate: cualquierPropiedad => cualquierPropiedad.DisponibleEnExcel() &&
                                                                                                                                                                               !_PropiedadesEnlazables.Any(predicate: cualquierOtraPropiedad => cualquierOtraPropiedad.DisplayName == cualquierPropiedad.DisplayName)))
                                                           .Concat(TypeDescriptor.GetProperties(typeof(MAvm.IndicadoresDeAutomatización))
                                                                                 .OfType<PropertyDescriptor>()
                                                                                 .Where(predicate: cualquierPropiedad => cualquierPropiedad.DisponibleEnExcel()))
                                                           .OrderBy(keySelector: cualquierPropiedad => (cualquierPropiedad.Attributes.OfType<Attribute>().FirstOrDefault(predicate: cualquierTributo => cualquierTributo is DisplayNameAttribute) as DisplayNameAttribute)?.DisplayName)
                                                           .ToList();

            // Gestión de capítulos (raíz por defecto)
            _Capítulos = new ColecciónObservableConcurrente<MAvm.MetadatosDeRuta> { new MAvm.MetadatosDeRuta(ancestro: null, códigoDeConcepto: Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Raíz, resumenDeConcepto: String.Empty) };
        }

        /// <summary>
        /// Inicializa una nueva instancia de <see cref="ControlDeImportaciónExcel"/>. 
        /// </summary>
        public ControlDeImportaciónExcel()
        {
            // Gestión de propiedades
            _DiccionarioDeColumnasDePropiedades = new ObservableDictionary<String, Int32>();

            // Manejo del control para que pueda aplicarse configuración de visualización
            this.Tag = false;

            // Builds the XAML tree. controlExcel and the menus used by the handlers exist only
            // after this call, so the event wiring comes after it. Tag was set to false just
            // before; ControlExcel_Loaded and VaciarLibro_Click test that flag to subscribe their
            // handlers one time.
            InitializeComponent();

            // Inicialización
            controlExcel.Loaded += ControlExcel_Loaded;
            // When a newly added sheet is the active one, the selection styling and context-menu
            // hook are applied to the active grid again. Sheets that are added without becoming
            // active are skipped here.
            controlExcel.WorksheetAdded += (cualquierOrigen, cualquierArgumento) => { if (controlExcel.ActiveGrid.SheetName == cualquierArgumento.SheetName) BindContextMenuToActiveSheet(); };
            // Turns off the spreadsheet control's alert dialogs, so its operations do not stop to
            // ask for confirmation.
            controlExcel.DisplayAlerts = false;
        }

        #endregion

        #region methods

        #region private

        /// <summary>
        /// Runs on every Loaded event of the spreadsheet, which WPF can raise more than once as the
        /// control re-enters the visual tree. The selection styling is reapplied each time, while
        /// the event subscriptions are guarded by the Tag flag.
        /// </summary>
        private void ControlExcel_Loaded(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            BindContextMenuToActiveSheet();

            // Sólo se configura la primera vez
            object operandoIzquierdoDePuntoYComa = Tag;
            // The pattern is true only when Tag holds a boxed false; null or any other value skips
            // the block. Tag is set to true first, so a second Loaded does not add the drag, drop
            // and export handlers again. Otherwise each export would be handled once per
            // subscription.
            if (operandoIzquierdoDePuntoYComa as bool? == false)
            {
                // Para evitar que se reconfigure
                Tag = true;

                // DragOver is attached to the spreadsheet, but Drop is attached to the whole user
                // control. Both handlers test the same data formats.
                controlExcel.DragOver += ControlExcel_DragOver;
                this.Drop += ControlExcel_Drop;
                // These export events are reached through the type names, so they are static. An
                // export raised by any tree, concept list or measurement list control is handled
                // by this instance.
                ControlDeÁrbolDeDescomposición.EventoDeExportaciónAExcel += ÁrbolDeDescomposición_EventoDeExportaciónAExcel;
                ControlDeListadoDeConceptos.EventoDeExportaciónAExcel += ListadoDeConceptos_EventoDeExportaciónAExcel;
                ControlDeListadoDeMediciones.EventoDeExportaciónAExcel += ControlDeListadoDeMediciones_EventoDeExportaciónAExcel;
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Vuelca una descomposición y sus descomposiciones anidadas en la hoja activa.
        /// </summary>
        /// <param name="concepto"></param>
        /// <param name="otrosTipos"></param>
        /// <param name="fila"></param>
        private void CargarDescomposición(MAvm.Descomposición concepto, IEnumerable<String> otrosTipos, ref Int32 fila)
        {
            // The defaults are a white background and black text, and each branch below overrides
            // them from the view configuration. Branches are tested in order and the first match
            // wins, so a root or chapter gets chapter colours even if its Tipo is also one of the
            // listed kinds. A concept that matches no branch keeps black on white.
            var color = System.Drawing.Color.White;
            var colorDeTexto = System.Drawing.Color.Black;
            var tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
            var alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

            if (concepto.ConceptoHijo.EsRaiz)
            {
                // The configured colours expose A, R, G and B channels. Each one is copied channel
                // by channel into a System.Drawing.Color, the type the workbook cell style takes.
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.B);

                // Every branch also resets the font size and row height to the same configured
                // values used as defaults, so only the two colours depend on the kind of concept.
                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.EsCapítulo)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.EsDescompuesto)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.EsAuxiliar)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.ClasificaciónDeResiduo)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.B);
                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.ComponentesAdicionalesDeResiduo)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.Herramientas)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.ManoDeObra)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.Maquinaria)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.Materiales)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.MediosAuxiliares)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.B);
                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }
            else if (concepto.ConceptoHijo.Tipo is TiposDeConcepto.SinClasificar)
            {
                color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.A,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.R,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.G,
                                                      ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.B);

                colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.A,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.R,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.G,
                                                             ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.B);

                tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
            }

            // Writes one cell for each mapped property on the current row. The key is the property
            // path read from the decomposition and the value is the target column. Iteration order
            // does not matter, because each pair names its own column.
            foreach (var propiedad in _DiccionarioDeColumnasDePropiedades)
            {
                // The key can be a plain Descomposición property or a dotted path through
                // ConceptoHijo, as the property menu builds it. Either form is resolved by
                // ObtenerValorDePropiedad on the decomposition.
                var valor = concepto.ObtenerValorDePropiedad(rutaDePropiedad: propiedad.Key);

                // Indexes the workbook sheet by row and column number, using the same numbering
                // the dictionary stores.
                var referencia = controlExcel.ActiveSheet[fila, propiedad.Value];

                // Value2 receives the value object itself rather than its text, so numbers and
                // dates reach the workbook as values and the number format set below decides how
                // they are shown.
                referencia.Value2 = valor;
                // The configured font family is written through its string form as the font name.
                referencia.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                referencia.CellStyle.Font.Size = tamañoDeLaFuente;
                referencia.CellStyle.Color = color;
                referencia.CellStyle.Font.RGBColor = colorDeTexto;
                // Bold depends only on the chapter flag and the chapter-bold setting. Every other
                // kind of concept is written in regular weight.
                referencia.CellStyle.Font.Bold = concepto.ConceptoHijo.EsCapítulo && ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
                // Decimal and Double values are right-aligned. Any other value, including null,
                // uses general alignment.
                referencia.CellStyle.HorizontalAlignment = valor is Decimal || valor is Double ? ExcelHAlign.HAlignRight : ExcelHAlign.HAlignGeneral;
                referencia.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                referencia.WrapText = false;
                // AutofitRows runs first and the configured height is set afterwards, so the final
                // row height is always the configured one.
                referencia.AutofitRows();
                // The number format that follows is chosen by runtime type. DateTime gets
                // day/month/year with time, Int32 gets #, and null or other types get no format.
                // For Decimal, Importe, Precio and Rendimiento get a currency mask, while
                // certification percentages, energy cost, emissions and waste keys get
                // DecimalesDeRendimiento zeros; other decimals get 0.00. Example:
                // DecimalesDePrecios 2 gives ##.00"€", and DecimalesDeRendimiento 3 gives 0.000.
                referencia.RowHeight = alturaDeFila;

                // Activamos el formato
                referencia.NumberFormat = valor?.GetType() == typeof(DateTime) ? "dd/MM/yyyy HH:mm:ss"
                                                                               : valor?.GetType() == typeof(Int32) ? "#"
                                                                                                                   : valor?.GetType() == typeof(Decimal) ? propiedad.Key.Equals(nameof(MAvm.Descomposición.Importe)) ||
                                                                                                                                                           propiedad.Key.Equals(nameof(MAvm.Descomposición.Precio)) ||
                                                                                                                                                           propiedad.Key.Equals(nameof(MAvm.Descomposición.Importe)) ||
                                                                                                                                                           propiedad.Key.Equals(nameof(MAvm.Descomposición.Rendimiento)) ||
                                                                                                                                                           propiedad.Key.Equals(nameof(MAvm.Descomposición.Rendimiento))
                                                                                                                                                           ? String.Format("{0}.{1}\"€\"", new String('#', concepto.Documento.DatosGenerales.DecimalesDePrecios), new String('0', concepto.Documento.DatosGenerales.DecimalesDePrecios), concepto.Documento.DatosGenerales.Divisa)
                                                                                                                                                           : propiedad.Key.Equals(nameof(MAvm.Descomposición.PorcentajeCertificadoAOrigen)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.PorcentajeCertificadoParcial)) ||
                                                                                                                                                             propiedad.Key.Contains(nameof(IndicadoresDeAutomatización.CosteEnergético)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.Emisiones)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.MasaDeResiduo)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.VolumenDeResiduo)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(IndicadoresDeAutomatización.CosteEnergético)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.Emisiones)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.MasaDeResiduo)) ||
                                                                                                                                                             propiedad.Key.Equals(nameof(MAvm.Descomposición.VolumenDeResiduo))
                                                                                                                                                           ? $"0.{new String('0', concepto.Documento.DatosGenerales.DecimalesDeRendimiento)}"
                                                                                                                                                           : "0.00"
                                                                                                                     : null;
            }

            // Siguiente fila
            fila++;

            // Descendemos hasta los hijos
            var descomposicionesHijo = concepto.ConceptoHijo.Descomposición.Where(cualquierDescomposiciónAnidada => cualquierDescomposiciónAnidada.ConceptoHijo.EsCapítulo ||
                                                                                                                    cualquierDescomposiciónAnidada.ConceptoHijo.EsDescompuesto ||
                                                                                                                    (cualquierDescomposiciónAnidada.ConceptoHijo.EsSimple &&
                                                                                                                     cualquierDescomposiciónAnidada.ConceptoHijo.Tipo == TiposDeConcepto.SinClasificar &&
                                                                                                                     !concepto.ConceptoHijo.ConceptosPadre.Any(predicate: cualquierPadre => !cualquierPadre.EsCapítulo)) ||
                                                                                                                    (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarDescompuestosAExcel && cualquierDescomposiciónAnidada.ConceptoHijo.EsSimple &&
                                                                                                                     otrosTipos.Contains(cualquierDescomposiciónAnidada.ConceptoHijo.Tipo)));

            // The filter above keeps chapters and decomposed concepts. It also keeps simple
            // unclassified concepts whose current concept has only chapters as its own parents.
            // When ExportarDescompuestosAExcel is on, it also keeps simple concepts whose Tipo is
            // in otrosTipos. Children that match none of these, and their descendants, are not
            // written.
            if (descomposicionesHijo is not null)
            {
                // Writes depth first: each child writes its own row, then its kept descendants,
                // before the next sibling. fila is passed by ref, so numbering continues through
                // the recursion. Example: a chapter starting at row 2 with two kept children takes
                // row 2, the children take rows 3 and 4, and fila comes back as 5.
                foreach (var descomposicionHijo in descomposicionesHijo) CargarDescomposición(descomposicionHijo, otrosTipos, ref fila);
            }
        }

        /// <summary>
        /// Vuelca los conceptos indicados en la hoja activa.
        /// </summary>
        /// <param name="conceptos"></param>
        /// <param name="fila"></param>
        private void CargarConcepto(IEnumerable<MAvm.Concepto> conceptos, ref Int32 fila)
        {
            // Null or empty input returns at once and leaves fila unchanged. Unlike
            // CargarDescomposición, concepts are written flat: one row each, in input order, with
            // no descent into their decompositions.
            if (conceptos is null || !conceptos.Any()) return;

            foreach (var cualquierConcepto in conceptos)
            {
                // Uses the same colour choice as CargarDescomposición, but tests the concept
                // itself instead of a decomposition's ConceptoHijo.
                var color = System.Drawing.Color.White;
                var colorDeTexto = System.Drawing.Color.Black;
                var tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                var alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                if (cualquierConcepto.EsRaiz)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítuloRaiz.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítuloRaiz.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.EsCapítulo)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeCapítulos.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeCapítulos.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.EsDescompuesto)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosDescompuestos.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosDescompuestos.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.EsAuxiliar)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosAuxiliares.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosAuxiliares.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.ClasificaciónDeResiduo)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeClasificaciónDeResiduos.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeClasificaciónDeResiduos.B);
                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.ComponentesAdicionalesDeResiduo)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeComponentesAdicionalesDeResiduo.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeComponentesAdicionalesDeResiduo.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.Herramientas)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeHerramientas.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeHerramientas.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.ManoDeObra)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeManoDeObra.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeManoDeObra.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.Maquinaria)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMaquinaria.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMaquinaria.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.Materiales)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMateriales.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMateriales.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.MediosAuxiliares)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeMediosAuxiliares.B);
                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeMediosAuxiliares.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }
                else if (cualquierConcepto.Tipo is TiposDeConcepto.SinClasificar)
                {
                    color = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.A,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.R,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.G,
                                                          ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeFondoDeConceptosSinClasificar.B);

                    colorDeTexto = System.Drawing.Color.FromArgb(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.A,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.R,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.G,
                                                                 ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.ColorDeTextoDeConceptosSinClasificar.B);

                    tamañoDeLaFuente = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    alturaDeFila = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;
                }

                // When the concept list export fills the dictionary, the keys are that grid's
                // mapping names, and they are read here against each Concepto.
                foreach (var propiedad in _DiccionarioDeColumnasDePropiedades)
                {
                    var valor = cualquierConcepto.ObtenerValorDePropiedad(rutaDePropiedad: propiedad.Key);

                    var referencia = controlExcel.ActiveSheet[fila, propiedad.Value];

                    referencia.Value2 = valor;
                    referencia.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                    referencia.CellStyle.Font.Size = tamañoDeLaFuente;
                    referencia.CellStyle.Color = color;
                    referencia.CellStyle.Font.RGBColor = colorDeTexto;
                    referencia.CellStyle.Font.Bold = cualquierConcepto.EsCapítulo && ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
                    referencia.CellStyle.HorizontalAlignment = valor is Decimal || valor is Double ? ExcelHAlign.HAlignRight : ExcelHAlign.HAlignGeneral;
                    referencia.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    referencia.WrapText = false;
                    referencia.AutofitRows();
                    // As in CargarDescomposición, the configured height wins over autofit. The
                    // number format that follows is simpler: only the Importe key gets the
                    // currency mask built from DecimalesDePrecios, other decimals get 0.00, Int32
                    // gets # and DateTime gets the date-time mask.
                    referencia.RowHeight = alturaDeFila;

                    // Activamos el formato
                    referencia.NumberFormat = valor?.GetType() == typeof(DateTime) ? "dd/MM/yyyy HH:mm:ss"
                                                                                   : valor?.GetType() == typeof(Int32) ? "#"
                                                                                                                       : valor?.GetType() == typeof(Decimal) ? propiedad.Key.Equals(nameof(MAvm.Descomposición.Importe))
                                                                                                                                                             ? String.Format("{0}.{1}\"€\"", new String('#', cualquierConcepto.Documento.DatosGenerales.DecimalesDePrecios), new String('0', cualquierConcepto.Documento.DatosGenerales.DecimalesDePrecios), cualquierConcepto.Documento.DatosGenerales.Divisa)
                                                                                                                                                             : "0.00"
                                                                                                                         : null;
                }

                // Siguiente fila
                fila++;
            }
        }

        /// <summary>
        /// Autoajusta los anchos de las columnas.
        /// </summary>
        private void AutoajustarAnchoDeColumnas()
        {
            // Resizes only the mapped columns. Each workbook column is autofitted first. Its pixel
            // width is then copied into the grid's own column width, and the column is invalidated
            // so that it redraws.
            foreach (var valor in _DiccionarioDeColumnasDePropiedades.Values)
            {
                controlExcel.ActiveSheet.AutofitColumn(valor);
                (controlExcel.ActiveGrid as SfCellGrid).SetColumnWidth(valor, valor, controlExcel.ActiveSheet.GetColumnWidthInPixels(valor));
                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCell(GridRangeInfo.Col(valor), true);
            }
        }

        /// <summary>
        /// Does nothing while ActiveGrid is null. Loaded, WorksheetAdded and VaciarLibro_Click call
        /// it again later.
        /// </summary>
        private void BindContextMenuToActiveSheet()
        {
            if (controlExcel.ActiveGrid is null) return;

            ((SfCellGrid)controlExcel.ActiveGrid).SelectionBorderBrush = (Brush)ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.BrochaPrincipal;
            ((SfCellGrid)controlExcel.ActiveGrid).SelectionBorderThickness = 1;
            ((SfCellGrid)controlExcel.ActiveGrid).SelectionBrush = (Brush)ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.BrochaPreselección;
            // The handler is attached to the spreadsheet control rather than to a sheet grid.
            // Because ContextMenuOpening is a routed event, this one subscription covers whichever
            // sheet is active.
            controlExcel.ContextMenuOpening += ActiveGrid_ContextMenuOpening;
        }

        private void ActiveGrid_ContextMenuOpening(Object remitente, ContextMenuEventArgs argumentosDelEvento)
        {
            // Column mapping needs whole columns selected, because the chosen column is read from
            // ActiveRange.Left. Route nesting needs whole rows and a mapped code column, because
            // it reads the code from ActiveRange.Top. Clearing needs at least one mapping. Import
            // needs any selection plus the code column.
            menúDeAsignaciónDePropiedades.IsEnabled = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.IsCols;
            menúDeVaciadoDePropiedades.IsEnabled = _DiccionarioDeColumnasDePropiedades.Any();
            menúDeAnidaciónDeMetadatoDeRuta.IsEnabled = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.IsRows && SeHaDefinidoLaColumnaDeCódigos;
            menúDeImportaciónDeConceptos.IsEnabled = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Any() && SeHaDefinidoLaColumnaDeCódigos;

            // Manejamos el evento
            argumentosDelEvento.Handled = true;

            // Marking the event handled stops the default opening. The menu is then opened
            // directly, so it shows the item states just computed.
            controlExcel.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Sets each property menu item's check mark and enabled state from the current mappings
        /// and the active column as the item loads. The item's DataContext is expected to be one of
        /// the PropertyDescriptor entries.
        /// </summary>
        private void SelectorDePropiedad_Loaded(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            // Obtenemos el remitente de la notificación
            MenuItem menuItemRemitente = remitente as MenuItem;

            // Comprobamos que el remitente es el esperado
            if (menuItemRemitente is not null)
            {
                // El remitente expone la propiedad asociada
                PropertyDescriptor propiedad = menuItemRemitente.DataContext as PropertyDescriptor;

                // Comprobamos un mapeo válido
                if (propiedad is not null)
                {
                    // Obtenemos el map name necesario bien para las columnas del documento bien para las columnas del objeto
                    String nombreDePropiedadConMapping = typeof(MAvm.Descomposición).GetProperty(propiedad.Name) is not null ? propiedad.Name
                                                                                                                             : $"{nameof(MAvm.Descomposición.ConceptoHijo)}.{propiedad.Name}";

                    // Key rule: a name that exists as a Descomposición property is used as it is;
                    // any other name gets the ConceptoHijo prefix and a dot, so the key reaches
                    // the child concept's value through the decomposition.
                    // CualquierPropiedad_CheckedChanged builds the key the same way, and both must
                    // stay in step for lookups to match.
                    if (_DiccionarioDeColumnasDePropiedades.ContainsKey(nombreDePropiedadConMapping))
                    {
                        // A mapped property shows as checked only in the menu for its own column.
                        // It is disabled everywhere, so the same property cannot be bound to a
                        // second column. Unmapped properties are unchecked and enabled.
                        menuItemRemitente.IsChecked = _DiccionarioDeColumnasDePropiedades[nombreDePropiedadConMapping] == (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Left;
                        menuItemRemitente.IsEnabled = false;
                    }
                    else
                    {
                        menuItemRemitente.IsChecked = false;
                        menuItemRemitente.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds or removes the clicked property's mapping to the active column, depending on the
        /// item's new check state.
        /// </summary>
        private void CualquierPropiedad_CheckedChanged(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Obtenemos el remitente de la notificación
            MenuItem menuItemRemitente = remitente as MenuItem;

            // Comprobamos que el remitente es el esperado
            if (menuItemRemitente is not null)
            {
                // El remitente expone la propiedad asociada
                PropertyDescriptor propiedad = menuItemRemitente.DataContext as PropertyDescriptor;

                // Comprobamos un mapeo válido
                if (propiedad is not null)
                {
                    // Obtenemos el map name necesario bien para las columnas del documento bien para las columnas del objeto
                    String nombreDePropiedadConMapping = typeof(MAvm.Descomposición).GetProperty(propiedad.Name) is not null ? propiedad.Name
                                                                                                                             : $"{nameof(MAvm.Descomposición.ConceptoHijo)}.{propiedad.Name}";

                    // A mapping is added only when the item became checked and its key is new, so
                    // Add never receives a key that is already present. The item is expected to
                    // sit directly in a StackPanel whose children are all MenuItem, because the
                    // loop casts every child. The removal branch runs for an unchecked item whose
                    // mapping points at the active column, and it re-enables that item.
                    if (menuItemRemitente.IsChecked && !_DiccionarioDeColumnasDePropiedades.ContainsKey(nombreDePropiedadConMapping))
                    {
                        // Desactivar el resto y desmapear propiedades asociadas
                        var contenedorDeMenúPadre = VisualTreeHelper.GetParent(menuItemRemitente) as StackPanel;

                        foreach (MenuItem item in contenedorDeMenúPadre.Children)
                        {
                            // Leaves only the clicked item checked among its siblings, so one
                            // column shows one property.
                            if (item.IsChecked && menuItemRemitente != item)
                            {
                                item.IsChecked = false;
                            }
                        }

                        // Mapear propiedad a columna
                        _DiccionarioDeColumnasDePropiedades.Add(nombreDePropiedadConMapping, (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Left);

                        // Desactivar el menú
                        menuItemRemitente.IsEnabled = false;
                    }
                    else if (!menuItemRemitente.IsChecked && _DiccionarioDeColumnasDePropiedades.ContainsKey(nombreDePropiedadConMapping) && _DiccionarioDeColumnasDePropiedades[nombreDePropiedadConMapping] == (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Left)
                    {
                        // Desmapear propiedad de columna
                        _DiccionarioDeColumnasDePropiedades.Remove(nombreDePropiedadConMapping);

                        // Activar propiedad
                        menuItemRemitente.IsEnabled = true;
                    }
                }
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Searches the shared route tree downward from its first element, the root seeded by the
        /// static constructor, for the given code. It returns false when the search yields null.
        /// </summary>
        private Boolean TryGetMetadatoDeRuta(String códigoAsociado, out MAvm.MetadatosDeRuta metadatoDeRuta)
        {
            metadatoDeRuta = _Capítulos.First().ObtenerMetadatoRecursivamenteHaciaAbajo(código: códigoAsociado);

            return metadatoDeRuta is not null;
        }

        /// <summary>
        /// Moves or creates the route node for the code in the top selected row and nests it under
        /// the node chosen in the menu. These nodes later decide which imported codes become
        /// chapters and which imported chapter becomes their parent.
        /// </summary>
        private void CualquierMetadatoDeRuta_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Obtenemos el remitente de la notificación
            var seleccionDeMetadatoDeRuta = (remitente as FrameworkElement).DataContext as MAvm.MetadatosDeRuta;

            // Comprobamos que el remitente es el esperado
            if (seleccionDeMetadatoDeRuta is not null)
            {
                // Only the top row of the active range is used, even when several rows are
                // selected. The code column must be mapped, or the dictionary indexer throws; the
                // menu enables this command only in that case.
                Int32 fila = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Top;
                String códigoDocumentoEnFila = controlExcel.ActiveSheet[fila, _DiccionarioDeColumnasDePropiedades[nameof(MAvm.Concepto.Códigos)]].DisplayText;

                // A node that already exists is detached from its current ancestor's group and
                // re-parented, so this handler does not leave a code under two parents. Both paths
                // end by adding the node to the chosen node's MetadatosAnidados.
                var encontradoDentroDelCapítuloRaíz = TryGetMetadatoDeRuta(códigoAsociado: códigoDocumentoEnFila, metadatoDeRuta: out var metadatoDentroDeElCapítuloRaíz);
                if (encontradoDentroDelCapítuloRaíz)
                {
                    // Si se encontrado el metadato, adicionalmente lo eliminamos de la agrupación existente
                    metadatoDentroDeElCapítuloRaíz.Ancestro.EliminarMetadato(metadatoDentroDeElCapítuloRaíz, null);
                    
                    // Cambiamos el ancestro
                    metadatoDentroDeElCapítuloRaíz.Ancestro = seleccionDeMetadatoDeRuta;
                }
                else
                {
                    // A new node takes the chosen node as ancestor. Its summary comes from the
                    // Resumen column of the same row when that column is mapped, and is otherwise
                    // an empty string.
                    metadatoDentroDeElCapítuloRaíz = new MAvm.MetadatosDeRuta(ancestro: seleccionDeMetadatoDeRuta,
                                                                              códigoDeConcepto: códigoDocumentoEnFila,
                                                                              resumenDeConcepto: _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Resumen), out var columna) ? controlExcel.ActiveSheet[fila, columna].DisplayText
                                                                                                                                                                                                   : String.Empty);
                }

                // Añadimos el metadato a la agrupación
                seleccionDeMetadatoDeRuta.MetadatosAnidados.Add(item: metadatoDentroDeElCapítuloRaíz);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Turns the rows of the active selection into concepts of the active document. Rows are
        /// processed from top to bottom, and a row's parent is looked for only among rows already
        /// imported in this run. Parent chapters therefore have to appear above their contents in
        /// the sheet.
        /// </summary>
        private void ImportarConceptos_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // The control's DataContext is expected to be a VistaModeloBase that has an active
            // document.
            var documentoActivo = (this.DataContext as MAvp.VistaModeloBase).DocumentoActivo;
            // This is the default parent for rows that find no imported chapter above them: the
            // concept selected in the document or, when none is selected, the root chapter.
            var capítuloRaíz = documentoActivo.ConceptoSeleccionado ?? documentoActivo.Conceptos.CapítuloRaiz;
            var listaDeConceptos = new List<MAvm.Concepto>();

            // Before any row is read, the document's general data gets the technical-information
            // entries that the mapped columns need. The lookups by IT code further down can then
            // find them. Several columns call the same Añadir methods, and these blocks fix which
            // columns call which.
            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.CódigoLER), out var _))
            {
                documentoActivo.DatosGenerales.AñadirCódigosLER();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.CosteEnergético), out var _))
            {
                documentoActivo.DatosGenerales.AñadirCosteEnergético();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.DensidadEnToneladasPorMetroCubico), out var _))
            {
                documentoActivo.DatosGenerales.AñadirMasa();
                documentoActivo.DatosGenerales.AñadirVolumen();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Emisiones), out var _))
            {
                documentoActivo.DatosGenerales.AñadirEmisiones();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Masa), out var _))
            {
                documentoActivo.DatosGenerales.AñadirMasa();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MásInformaciónTécnica), out var _))
            {
                documentoActivo.DatosGenerales.AñadirCódigosLER();
                documentoActivo.DatosGenerales.AñadirMasa();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.TipoDeResiduo), out var _))
            {
                documentoActivo.DatosGenerales.AñadirCódigosLER();
                documentoActivo.DatosGenerales.AñadirMasa();
                documentoActivo.DatosGenerales.AñadirVolumen();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MetrosCubicosCompactado), out var _))
            {
                documentoActivo.DatosGenerales.AñadirVolumen();
            }

            if (_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MetrosCubicosSueltos), out var _))
            {
                documentoActivo.DatosGenerales.AñadirCódigosLER();
                documentoActivo.DatosGenerales.AñadirVolumen();
            }

            // Loops from Top to Bottom of ActiveRange, both inclusive; other selected ranges are
            // not imported. Example: an active range over rows 4 to 7 creates four concepts.
            for (Int32 fila = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Top; fila <= (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.ActiveRange.Bottom; fila++)
            {
                MAvm.Concepto conceptoCreado;

                // Obtención de datos de fila
                var códigoAsociado = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.ValorDeCódigoAsociadoARótuloSeleccionado), out var númeroDeColumna1) ? controlExcel.ActiveSheet[fila, númeroDeColumna1].DisplayText
                                                                                                                                                                               : String.Empty;

                // Text columns are read through DisplayText, the text the cell shows. An unmapped
                // column yields an empty string.
                var códigoLER = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.CódigoLER), out var númeroDeColumna2) ? controlExcel.ActiveSheet[fila, númeroDeColumna2].DisplayText
                                                                                                                                           : String.Empty;

                // Numeric columns go through ParsearValorDeCelda and then Decimal.TryParse under
                // the current culture. An unmapped column, or text with no number in it, falls
                // back to zero.
                var factorDeRendimiento = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.Rendimiento), out var númeroDeColumna3) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna3), out var referencia3) ? referencia3 : Decimal.Zero;

                var cuantíaCertificadaAOrigen = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.CuantíaCertificadaAOrigen), out var númeroDeColumna4) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna4), out var referencia4) ? referencia4 : Decimal.Zero;

                var cuantíaCertificadaParcial = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.CuantíaCertificadaParcial), out var númeroDeColumna5) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna5), out var referencia5) ? referencia5 : Decimal.Zero;

                var factorDeResiduo = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.FactorDeResiduo), out var númeroDeColumna6) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna6), out var referencia6) ? referencia6 : Decimal.Zero;

                var restoDeObra = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.RestoDeObra), out var númeroDeColumna7) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna7), out var referencia7) ? referencia7 : Decimal.Zero;

                // The Rendimiento column falls back to one here instead of zero, so a row without
                // a yield still becomes a decomposition with yield one.
                var cantidad = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.Rendimiento), out var númeroDeColumna8) && Decimal.TryParse(ParsearValorDeCelda(fila: fila, columna: númeroDeColumna8), out var referencia8) ? referencia8 : Decimal.One;

                var importePartida = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.Importe), out var númeroDeColumna9) && Decimal.TryParse(ParsearValorDeCelda(fila: fila, columna: númeroDeColumna9), out var referencia9) ? referencia9 : Decimal.Zero;

                var masa = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.MasaDeResiduo), out var númeroDeColumna10) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna10), out var referencia10) ? referencia10 : Decimal.Zero;

                var masaLER = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MásInformaciónTécnica), out var númeroDeColumna11) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna11), out var referencia11) ? referencia11 : Decimal.Zero;

                // Percent cells are divided by 100. Example: a cell showing 40 % matches 40 and
                // becomes 0.4.
                var porcentajeCertificadoAOrigen = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.PorcentajeCertificadoAOrigen), out var númeroDeColumna12) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna12), out var referencia12) ? referencia12 / 100 : Decimal.Zero;

                var porcentajeCertificadoParcial = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.PorcentajeCertificadoParcial), out var númeroDeColumna13) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna13), out var referencia13) ? referencia13 / 100 : Decimal.Zero;

                var precio = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.Precio), out var númeroDeColumna14) && Decimal.TryParse(ParsearValorDeCelda(fila: fila, columna: númeroDeColumna14), out var referencia14) ? referencia14 : Decimal.Zero;

                // FactorDeRendimiento also falls back to one, and it is passed as the factor of
                // every new decomposition below.
                var factorDeCalidad = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.FactorDeRendimiento), out var númeroDeColumna15) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna15), out var referencia15) ? referencia15 : Decimal.One;

                var valorPorDefectoDeTipoDeResiduo = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.ValorPorDefectoDeTipoDeResiduo), out var númeroDeColumna16) ? controlExcel.ActiveSheet[fila, númeroDeColumna16].DisplayText
                                                                                                                                                                           : String.Empty;

                // The waste-type column must hold text that Enum.TryParse accepts. Anything else,
                // or no mapping, gives enum value 0.
                var tipoDeResiduo = (TipoDeResiduo)(_DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Descomposición.TipoDeResiduo), out var númeroDeColumna17) && Enum.TryParse<TipoDeResiduo>(controlExcel.ActiveSheet[fila, númeroDeColumna17].DisplayText, out var referencia17) ? (Int32)referencia17 : 0);

                // The Tipo text is used below as the unit, but only when it is a key of
                // UnidadesDeConcepto.Unidades.
                var tipo = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Tipo), out var númeroDeColumna18) ? controlExcel.ActiveSheet[fila, númeroDeColumna18].DisplayText
                                                                                                                                  : String.Empty;

                // The new code comes from GenerarCódigoDeConcepto, seeded with the Códigos cell or
                // with null. The route-tree lookups below use this generated code, not the raw
                // cell text.
                var código = documentoActivo.GenerarCódigoDeConcepto(semilla: _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.Códigos), out var númeroDeColumna19) ? controlExcel.ActiveSheet[fila, númeroDeColumna19].DisplayText
                                                                                                                                                                                    : null);

                var metrosCúbicosCompactados = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MetrosCubicosCompactado), out var númeroDeColumna20) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna20), out var referencia20) ? referencia20 : Decimal.Zero;

                var volumenLER = _DiccionarioDeColumnasDePropiedades.TryGetValue(nameof(MAvm.Concepto.MetrosCubicosSueltos), out var númeroDeColumna21) && Decimal.TryParse(ParsearValorDeCelda(fila, númeroDeColumna21), out var referencia21) ? referencia21 : Decimal.Zero;

                // Si el código existe como metadato de ruta se crea un capítulo, si no un concepto
                if (TryGetMetadatoDeRuta(códigoAsociado: código, out var metadatoRuta))
                {
                    // A code found in the route tree creates the chapter form of the concept, with
                    // the row's associated code and the unclassified type. The unit, LER and price
                    // steps of the other branch are skipped.
                    conceptoCreado = new MAvm.Concepto(documentoActivo,
                                                       código,
                                                       null,
                                                       true,
                                                       false,
                                                       String.Empty,
                                                       códigoAsociado,
                                                       TiposDeConcepto.SinClasificar,
                                                       String.Empty);

                }
                else
                {
                    // Any other code creates an ordinary concept. Its unit is the Tipo text when
                    // that is a known unit key, and otherwise the first key of
                    // UnidadesDeConcepto.Unidades. The waste-type default text goes where the
                    // chapter call passes TiposDeConcepto.SinClasificar.
                    conceptoCreado = new MAvm.Concepto(documentoActivo,
                                                       código,
                                                       null,
                                                       false,
                                                       false,
                                                       UnidadesDeConcepto.Unidades.ContainsKey(tipo) ? tipo : UnidadesDeConcepto.Unidades.First().Key, // La unidad tomada en este caso coincide con el tipo de concepto a importar
                                                       códigoAsociado,
                                                       valorPorDefectoDeTipoDeResiduo,
                                                       String.Empty);
                    // The LER code is stored only when the document already holds the
                    // technical-information entry with code IT_CódigosLERPorDefecto.
                    var metadatoDeInformaciónTécnica = documentoActivo.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == ConstantesGlobales.IT_CódigosLERPorDefecto);
                    if (metadatoDeInformaciónTécnica is not null) conceptoCreado.AsignarInformaciónTécnica(iT: metadatoDeInformaciónTécnica, valor: códigoLER);

                    // Only the first price entry gets the price read from the row. A concept
                    // without price entries keeps none.
                    var metadatoPrecio = conceptoCreado.Precios.FirstOrDefault();
                    if (metadatoPrecio is not null) metadatoPrecio.ValorDePrecio = precio;
                }

                // Chapters and other concepts take parents differently: a chapter follows the
                // route tree, and anything else goes under the last chapter imported in this run.
                if (conceptoCreado.EsCapítulo) // Si es CAP, asignar a documento con código
                {
                    // Buscamos el padre del capítulo a crear
                    if (TryGetMetadatoDeRuta(códigoAsociado: código, out var metadatoDeRutaCapítuloPadre))
                    {
                        // Looks for the most recent imported concept whose associated-code value
                        // equals the Código of this code's route ancestor. Example: if the route
                        // node for this code sits under node A, and an earlier row imported a
                        // chapter whose associated code is A, the new chapter is inserted under
                        // that one. Otherwise it goes under the default parent.
                        var capítuloPadre = listaDeConceptos.LastOrDefault(predicate: cualquierOtroConcepto => cualquierOtroConcepto.ValorDeCódigoAsociadoARótuloSeleccionado == metadatoDeRutaCapítuloPadre.Ancestro?.Código);
                        if (capítuloPadre is not null)
                        {
                            // Se ha encontrado un padre en base al código asociado lo añadimos a ese capítulo
                            var nuevaDescomposición = new MAvm.Descomposición(conceptoPadre: capítuloPadre, conceptoHijo: conceptoCreado, factor: factorDeCalidad, rendimiento: cantidad, códigoDePorcentaje: String.Empty);
                            // Position -1 appends at the end, so siblings keep the order of their
                            // sheet rows.
                            capítuloPadre.InsertarDescomposición(descomposición: nuevaDescomposición, posición: -1); // En este caso siempre se asume al final
                        }
                        else
                        {
                            // No se ha encontrado padre alguno en los conceptos importados por lo que lo añadimos al capítulo originario de importación
                            var nuevaDescomposición = new MAvm.Descomposición(conceptoPadre: capítuloRaíz, conceptoHijo: conceptoCreado, factor: factorDeCalidad, rendimiento: cantidad, códigoDePorcentaje: String.Empty);
                            capítuloRaíz.InsertarDescomposición(descomposición: nuevaDescomposición, posición: -1); // En este caso siempre se asume al final
                        }
                    }
                    else
                    {
                        // No se ha encontrado el metadato de código asociado por lo que no parece que se haya querido definir un padre para ese capítulo, por lo que lo asumimos en el capítulo originario de importación
                        var nuevaDescomposición = new MAvm.Descomposición(conceptoPadre: capítuloRaíz, conceptoHijo: conceptoCreado, factor: factorDeCalidad, rendimiento: cantidad, códigoDePorcentaje: String.Empty);
                        capítuloRaíz.InsertarDescomposición(descomposición: nuevaDescomposición, posición: -1); // En este caso siempre se asume al final
                    }
                }
                else // Si es DESC, asignar a documento con código asociado
                {
                    // Añadimos indicadores de automatización si procede
                    if (factorDeRendimiento != Decimal.Zero) conceptoCreado.AsignarInformaciónTécnica(iT: conceptoCreado.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.Rendimiento),
                                                                                                      valor: factorDeRendimiento);
                    // Each nonzero value is stored as technical information on the concept under a
                    // fixed IT code. A zero, which is also the fallback for unmapped or unparsable
                    // cells, stores nothing. The IT entry is found with FirstOrDefault among the
                    // document's entries, including those added at the start of this handler.
                    if (restoDeObra != Decimal.Zero) conceptoCreado.AsignarInformaciónTécnica(iT: conceptoCreado.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.VolumenOPerimetro),
                                                                                              valor: restoDeObra);
                    if (masa != Decimal.Zero) conceptoCreado.AsignarInformaciónTécnica(iT: conceptoCreado.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.Gramaje),
                                                                                       valor: masa);
                    if (metrosCúbicosCompactados != Decimal.Zero) conceptoCreado.AsignarInformaciónTécnica(iT: conceptoCreado.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.Volumen),
                                                                                                           valor: metrosCúbicosCompactados);
                    if (factorDeResiduo != Decimal.Zero) conceptoCreado.AsignarInformaciónTécnica(iT: conceptoCreado.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(predicate: cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.Sección),
                                                                                                  valor: factorDeResiduo);
                    // Importe is set only when no price was read, so a mapped price takes
                    // precedence over a mapped amount.
                    if (precio == Decimal.Zero && importePartida != Decimal.Zero) conceptoCreado.Importe = importePartida;

                    // Asignamos a documento con código asociado
                    var capítuloAntecedente = listaDeConceptos.LastOrDefault(predicate: cualquierOtroConcepto => cualquierOtroConcepto.EsCapítulo);
                    MAvm.Descomposición nuevaDescomposición;
                    // The parent is the last chapter imported in this run; before any chapter row,
                    // the default parent is used. Example: rows chapter X, item 1, chapter Y, item
                    // 2 put item 1 under X and item 2 under Y.
                    if (capítuloAntecedente is not null)
                    {
                        nuevaDescomposición = new MAvm.Descomposición(conceptoPadre: capítuloAntecedente, conceptoHijo: conceptoCreado, factor: factorDeCalidad, rendimiento: cantidad, códigoDePorcentaje: String.Empty);
                        capítuloAntecedente.InsertarDescomposición(descomposición: nuevaDescomposición, posición: -1); // En este caso siempre se asume al final
                    }
                    else
                    {
                        nuevaDescomposición = new MAvm.Descomposición(conceptoPadre: capítuloRaíz, conceptoHijo: conceptoCreado, factor: factorDeCalidad, rendimiento: cantidad, códigoDePorcentaje: String.Empty);
                        capítuloRaíz.InsertarDescomposición(descomposición: nuevaDescomposición, posición: -1); // En este caso siempre se asume al final
                    }

                    // At most one certification value is applied, in this order: quantity to
                    // origin, partial quantity, percent to origin, partial percent. The first
                    // nonzero one wins, and none is applied while there is no active
                    // certification.
                    if (cuantíaCertificadaAOrigen != Decimal.Zero && documentoActivo.Certificaciones.CertificaciónActiva is not null)
                    {
                        nuevaDescomposición.CuantíaCertificadaAOrigen = cuantíaCertificadaAOrigen;
                    }
                    else if (cuantíaCertificadaParcial != Decimal.Zero && documentoActivo.Certificaciones.CertificaciónActiva is not null)
                    {
                        nuevaDescomposición.CuantíaCertificadaParcial = cuantíaCertificadaParcial;
                    }
                    else if (porcentajeCertificadoAOrigen != Decimal.Zero && documentoActivo.Certificaciones.CertificaciónActiva is not null)
                    {
                        nuevaDescomposición.PorcentajeCertificadoAOrigen = porcentajeCertificadoAOrigen;
                    }
                    else if (porcentajeCertificadoParcial != Decimal.Zero && documentoActivo.Certificaciones.CertificaciónActiva is not null)
                    {
                        nuevaDescomposición.PorcentajeCertificadoParcial = porcentajeCertificadoParcial;
                    }

                    // The waste type is always written, so an unmapped or unparsable column sets
                    // enum value 0 on the new decomposition.
                    nuevaDescomposición.TipoDeResiduo = tipoDeResiduo;

                    // The waste factor is a ratio of two mapped values, mass first and volume
                    // second. It is computed only when both terms are nonzero, so the division
                    // cannot fail. Example: 2.5 in the MásInformaciónTécnica column and 10 in
                    // MasaDeResiduo give 0.25.
                    if (masaLER != Decimal.Zero && masa != Decimal.Zero)
                    {
                        nuevaDescomposición.FactorDeResiduo = masaLER / masa;
                    }
                    else if (volumenLER != Decimal.Zero && metrosCúbicosCompactados != Decimal.Zero)
                    {
                        nuevaDescomposición.FactorDeResiduo = volumenLER / metrosCúbicosCompactados;
                    }
                }

                // Every created concept, chapter or not, is appended, so that later rows can find
                // it as their parent chapter.
                listaDeConceptos.Add(conceptoCreado);
            }
        
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Extracts the first number-like part of a cell's shown text and rewrites it for
        /// Decimal.TryParse under the current culture. It takes the first regex match, turns commas
        /// into dots, removes every dot after the first, and then replaces the remaining dot with
        /// the culture's currency decimal separator. Example: 12,5 kg matches 12,5, becomes 12.5,
        /// and ends as 12,5 or 12.5 depending on that separator. Text without digits gives an empty
        /// match, which TryParse rejects, so the callers use their fallback.
        /// </summary>
        private String ParsearValorDeCelda(Int32 fila, Int32 columna)
        {
            return Regex.Replace(input: Regex.Replace(input: Regex.Replace(input: Regex.Match(input: controlExcel.ActiveSheet[fila, columna].DisplayText, pattern: @"-?(?:(?:(?:\d{1,3})(?:(?:\d{3})*)(?:[,|.]\d+))|(?:\d{1,})(?:(?:\d{3})*)(?:[,|.]\d+)|(?:[,|.]\d+)|(?:\d{1,3})(?:(?:\d{3})*))|(?:\d+)").Value, 
                                                                      pattern: @",",
                                                                      replacement: @"."),
                                                            pattern: @"(?<=\..*)\.",
                                                            replacement: String.Empty), 
                                  pattern: @"\.",
                                  replacement: NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
        }

        /// <summary>
        /// Gives status-bar feedback while something is dragged over the spreadsheet. For internal
        /// drags it also moves the current cell to the cell under the pointer, which is where the
        /// drop will write.
        /// </summary>
        private void ControlExcel_DragOver(Object remitente, DragEventArgs argumentosDelEvento)
        {
            if (argumentosDelEvento.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // External files are announced whatever the mapping, because opening a workbook
                // needs no mapped columns.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SoltarArchivoExterno, 0);
                return;
            }

            // Internal rows are only worth dropping after at least one column is mapped, because
            // the writers fill mapped columns only. A status message is posted instead, and the
            // current cell is not moved.
            if (!_DiccionarioDeColumnasDePropiedades.Any())
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SinDefinirColumnasDePropiedades, 0);
                return;
            }

            if (argumentosDelEvento.Data.GetDataPresent(WindowsFormsIntegration.TreeGridRowDragDropController.DragDataFormat) || argumentosDelEvento.Data.GetDataPresent(WindowsFormsIntegration.ListViewDragDropController.DragDataFormat))
            {
                // Situamos la celda activa bajo el puntero
                var celda = (controlExcel.ActiveGrid as SfCellGrid).PointToCellRowColumnIndexOutsideCells(argumentosDelEvento.GetPosition(controlExcel.ActiveGrid), false);
                // Rejects row or column indexes that are zero or less or equal to Int32.MaxValue.
                // Only a cell that passes moves the current cell and is named in the status bar.
                if (celda.RowIndex < Int32.MaxValue && celda.RowIndex > 0 && celda.ColumnIndex < Int32.MaxValue && celda.ColumnIndex > 0)
                {
                    controlExcel.ActiveGrid.CurrentCell.MoveCurrentCell(celda.RowIndex, celda.ColumnIndex);
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(String.Format(Utilities.Recursos.Resources.MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SoltarEnCelda, controlExcel.ActiveGrid.CurrentCell.Range.Info), 0);
                    return;
                }

                // When the pointer is not over a valid cell, the status bar is cleared.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                return;
            }

            // Any other data format also clears the status bar.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Handles drops of external files, decomposition-tree rows and concept-list items. Tree
        /// rows and list items are written starting at the row under the pointer. The status bar is
        /// cleared at the end, whatever was dropped.
        /// </summary>
        private void ControlExcel_Drop(Object remitente, DragEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            if (argumentosDelEvento.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Note that you can have more than one file.
                string[] files = (string[])argumentosDelEvento.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped path is opened. A failed open is logged and reported in
                // the status bar for 3 seconds. The column mappings are left untouched in either
                // case.
                if (files.Length > 0 && !String.IsNullOrEmpty(files[0]))
                {
                    try
                    {
                        controlExcel.Open(filename: files.First());
                    }
                    catch (Exception excepcion)
                    {
                        LOGGER.Error(Utilities.Recursos.Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, new { excepcion });

                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo, duración: 3000);
                    }
                }
            }
            else if (argumentosDelEvento.Data.GetDataPresent(WindowsFormsIntegration.TreeGridRowDragDropController.DragDataFormat))
            {
                var elementosDelTreeGrid = (argumentosDelEvento.Data.GetData(WindowsFormsIntegration.TreeGridRowDragDropController.DragDataFormat) as IEnumerable<TreeNode>).ToList();

                // Get the position where the record needs to be dropped.
                var dropPosition = argumentosDelEvento.GetPosition(controlExcel.ActiveGrid as SfCellGrid);
                var fila = (controlExcel.ActiveGrid as SfCellGrid).PointToCellRowColumnIndexOutsideCells(dropPosition, false).RowIndex;

                // Walks the list from the end, so RemoveAt does not shift entries that have not
                // been visited yet. A node is removed when any of its ancestors is also selected,
                // because CargarDescomposición already writes the descendants it keeps. Example:
                // selecting a chapter and one of its items leaves only the chapter.
                for (var i = elementosDelTreeGrid.Count - 1; i >= 0; i--)
                {
                    var nodoAnalizado = elementosDelTreeGrid[i];

                    // Climbs parent by parent until it reaches a node whose ParentNode is null or
                    // finds an ancestor that is in the selection.
                    while (true)
                    {
                        var currentNode = nodoAnalizado.ParentNode;
                        if (currentNode is null) break;

                        if (elementosDelTreeGrid.Contains(currentNode))
                        {
                            elementosDelTreeGrid.RemoveAt(i);
                            break;
                        }

                        nodoAnalizado = currentNode;
                    }
                }

                // Only nodes whose Item is a Descomposición are written; any other items are
                // dropped.
                var elementosAInsertar = elementosDelTreeGrid.Select(selector: cualquierNodo => cualquierNodo.Item).OfType<MAvm.Descomposición>().ToList();

                (controlExcel.ActiveGrid as SfCellGrid).DefaultRowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                foreach (var elementoAInsertar in elementosAInsertar)
                {
                    // All eight listed types are passed as otrosTipos, so with
                    // ExportarDescompuestosAExcel on, simple concepts of any of these types are
                    // written under their parents. fila is shared by ref, so each dropped subtree
                    // starts right after the previous one.
                    CargarDescomposición(concepto: elementoAInsertar, 
                                         otrosTipos: new List<String> { TiposDeConcepto.ClasificaciónDeResiduo, TiposDeConcepto.ComponentesAdicionalesDeResiduo, TiposDeConcepto.Herramientas, TiposDeConcepto.ManoDeObra, TiposDeConcepto.Maquinaria, TiposDeConcepto.Materiales, TiposDeConcepto.MediosAuxiliares, TiposDeConcepto.SinClasificar },
                                         fila: ref fila);
                }

                // Widths are fitted once all rows exist. The whole grid is then invalidated so the
                // new cells are drawn.
                AutoajustarAnchoDeColumnas();

                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCells(true);
            }
            else if (argumentosDelEvento.Data.GetDataPresent(WindowsFormsIntegration.ListViewDragDropController.DragDataFormat))
            {
                var elementosDelListView = (argumentosDelEvento.Data.GetData(WindowsFormsIntegration.ListViewDragDropController.DragDataFormat) as IEnumerable<object>);
                // List items other than Concepto are skipped. The rest are written flat, starting
                // at the drop row.
                var elementosAInsertar = elementosDelListView.OfType<MAvm.Concepto>().ToList();

                // Get the position where the record needs to be dropped.
                var dropPosition = argumentosDelEvento.GetPosition(controlExcel.ActiveGrid as SfCellGrid);
                var fila = (controlExcel.ActiveGrid as SfCellGrid).PointToCellRowColumnIndexOutsideCells(dropPosition, false).RowIndex;

                (controlExcel.ActiveGrid as SfCellGrid).DefaultRowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                CargarConcepto(conceptos: elementosAInsertar, ref fila);

                AutoajustarAnchoDeColumnas();

                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCells(true);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
            // Clears any drag message left by ControlExcel_DragOver.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Replaces the workbook with a new one that holds a single sheet, clears every column
        /// mapping, and then applies the same setup as the Loaded handler.
        /// </summary>
        private void VaciarLibro_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Borramos el documento anterior
            controlExcel.Create(1);

            // Borramos propiedades mapeadas
            _DiccionarioDeColumnasDePropiedades.Clear();

            // The new workbook brings a new active grid, so the selection styling and context-menu
            // hook are applied again.
            BindContextMenuToActiveSheet();

            // Sólo se configura la primera vez
            object operandoIzquierdoDePuntoYComa = Tag;
            // This is the same one-time guard as in ControlExcel_Loaded. After the first load Tag
            // is already true, so nothing is subscribed here.
            if (operandoIzquierdoDePuntoYComa as bool? == false)
            {
                // Para evitar que se reconfigure
                Tag = true;

                controlExcel.DragOver += ControlExcel_DragOver;
                this.Drop += ControlExcel_Drop;
                ControlDeÁrbolDeDescomposición.EventoDeExportaciónAExcel += ÁrbolDeDescomposición_EventoDeExportaciónAExcel;
                ControlDeListadoDeConceptos.EventoDeExportaciónAExcel += ListadoDeConceptos_EventoDeExportaciónAExcel;
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Clears only the mappings; the cell contents stay in the sheet.
        /// </summary>
        private void VaciarPropiedades_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Borramos las propiedades existentes
            _DiccionarioDeColumnasDePropiedades.Clear();

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Writes the decomposition tree of the exporting control's document into the active sheet.
        /// The mapping is rebuilt from that tree grid's visible columns, so each sheet column
        /// matches one grid column.
        /// </summary>
        private void ÁrbolDeDescomposición_EventoDeExportaciónAExcel(Object remitente, EventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Obtenemos el remitente de la notificación
            var controlDeÁrbol = remitente as ControlDeÁrbolDeDescomposición;

            // Comprobamos que el remitente es el esperado
            if (controlDeÁrbol is not null)
            {
                // Cerramos el panel en caso de estar expandido
                CerrarPanel(this);

                // Row 1 receives the headers and data starts at row 2. The mapping is cleared and
                // refilled in column order, so column n holds the n-th visible grid column.
                // Example: three visible columns map their MappingName values to columns 1, 2 and
                // 3.
                Int32 filaActiva = 1;
                var columnasDelControl = (controlDeÁrbol.ÁrbolDeDescomposición as SfTreeGrid).Columns.Where(predicate: cualquierColumna => !cualquierColumna.IsHidden).ToList();

                // Reseteamos las columnas mapeadas
                _DiccionarioDeColumnasDePropiedades.Clear();

                // Recorremos cada columna del control y la asignamos
                for (Int32 índiceColumna = 1; índiceColumna <= columnasDelControl.Count; índiceColumna++)
                {
                    var columnaActiva = controlExcel.ActiveSheet[filaActiva, índiceColumna];

                    // MappingName is the property path the grid column is bound to.
                    // CargarDescomposición reads that same path from each Descomposición, so each
                    // cell gets the property of its grid column.
                    var nombreDePropiedad = columnasDelControl[índiceColumna - 1].MappingName;
                    _DiccionarioDeColumnasDePropiedades.Add(nombreDePropiedad, índiceColumna);

                    columnaActiva.Value = columnasDelControl[índiceColumna - 1].HeaderText; // Replicamos el valor de la cabecera como cabecera del libro de cálculo
                    columnaActiva.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                    columnaActiva.CellStyle.Font.Size = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    // Header bold follows the chapter-bold setting.
                    columnaActiva.CellStyle.Font.Bold = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
                    columnaActiva.CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    columnaActiva.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    columnaActiva.WrapText = false;
                    columnaActiva.AutofitRows();
                }

                (controlExcel.ActiveGrid as SfCellGrid).DefaultRowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                filaActiva++;
                // Only the document's first root decomposition is written; its kept descendants
                // follow through the recursion.
                CargarDescomposición(concepto: controlDeÁrbol.Documento.DescomposiciónRaiz.First(), otrosTipos: new List<String> { TiposDeConcepto.ClasificaciónDeResiduo, TiposDeConcepto.ComponentesAdicionalesDeResiduo, TiposDeConcepto.Herramientas, TiposDeConcepto.ManoDeObra, TiposDeConcepto.Maquinaria, TiposDeConcepto.Materiales, TiposDeConcepto.MediosAuxiliares, TiposDeConcepto.SinClasificar }, fila: ref filaActiva);

                AutoajustarAnchoDeColumnas();

                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCells(true);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Takes the same header and mapping steps as the tree export. Data comes from the data
        /// grid's view records, in the view's order, and is written flat by CargarConcepto.
        /// </summary>
        private void ListadoDeConceptos_EventoDeExportaciónAExcel(Object remitente, EventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Obtenemos el remitente de la notificación
            var controlDeListado = remitente as ControlDeListadoDeConceptos;

            // Comprobamos que el remitente es el esperado
            if (controlDeListado is not null)
            {
                // Cerramos el panel en caso de estar expandido
                CerrarPanel(this);

                Int32 filaActiva = 1;
                var columnasDelControl = (controlDeListado.Listado as SfDataGrid).Columns.Where(predicate: cualquierColumna => !cualquierColumna.IsHidden).ToList();
                // Records whose Data is not a Concepto are skipped by OfType.
                var registros = ((controlDeListado.Listado as SfDataGrid).View.Records.Select(selector: cualquierNodo => cualquierNodo.Data)).OfType<MAvm.Concepto>();

                // Reseteamos las columnas mapeadas
                _DiccionarioDeColumnasDePropiedades.Clear();

                // Recorremos cada columna del control y la asignamos
                for (Int32 índiceColumna = 1; índiceColumna <= columnasDelControl.Count; índiceColumna++)
                {
                    var columnaActiva = controlExcel.ActiveSheet[filaActiva, índiceColumna];

                    var nombreDePropiedad = columnasDelControl[índiceColumna - 1].MappingName;
                    _DiccionarioDeColumnasDePropiedades.Add(nombreDePropiedad, índiceColumna);

                    columnaActiva.Value = columnasDelControl[índiceColumna - 1].HeaderText; // Replicamos el valor de la cabecera como cabecera del libro de cálculo
                    columnaActiva.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                    columnaActiva.CellStyle.Font.Size = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    columnaActiva.CellStyle.Font.Bold = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
                    columnaActiva.CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    columnaActiva.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    columnaActiva.WrapText = false;
                    columnaActiva.AutofitRows();
                }

                (controlExcel.ActiveGrid as SfCellGrid).DefaultRowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                filaActiva++;
                CargarConcepto(conceptos: registros, ref filaActiva);

                AutoajustarAnchoDeColumnas();

                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCells(true);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Exports the measurement list into a sheet named after the associated concept's code. Any
        /// sheet with that name is removed first so the export starts empty, and a new sheet is
        /// added at index 0.
        /// </summary>
        private void ControlDeListadoDeMediciones_EventoDeExportaciónAExcel(Object remitente, EventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Obtenemos el remitente de la notificación
            var controlDeListado = remitente as ControlDeListadoDeMediciones;

            // Comprobamos que el remitente es el esperado
            if (controlDeListado is not null)
            {
                // Cerramos el panel en caso de estar expandido
                CerrarPanel(this);

                Int32 filaActiva = 1;

                var columnasDelControl = (controlDeListado.Listado as SfDataGrid).Columns.Where(predicate: cualquierColumna => !cualquierColumna.IsHidden).ToList();
                var registros = ((controlDeListado.Listado as SfDataGrid).View.Records.Select(selector: cualquierNodo => cualquierNodo.Data)).OfType<MAvm.Medición>();

                // Comprobamos si existe ya el worksheet y lo borramos para recrearlo
                var hojaAEliminar = controlExcel.Workbook.Worksheets.FirstOrDefault(predicate: cualquierHoja => cualquierHoja.Name == controlDeListado.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado);
                // Removing by name before adding means the workbook never holds two sheets with
                // the same name.
                if (hojaAEliminar is not null) controlExcel.RemoveSheet(name: hojaAEliminar.Name);
                controlExcel.AddSheet(controlDeListado.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, 0);

                // Reseteamos las columnas mapeadas
                _DiccionarioDeColumnasDePropiedades.Clear();

                // Recorremos cada columna del control y la asignamos
                for (Int32 índiceColumna = 1; índiceColumna <= columnasDelControl.Count; índiceColumna++)
                {
                    var columnaActiva = controlExcel.ActiveSheet[filaActiva, índiceColumna];

                    var nombreDePropiedad = columnasDelControl[índiceColumna - 1].MappingName;
                    _DiccionarioDeColumnasDePropiedades.Add(nombreDePropiedad, índiceColumna);

                    columnaActiva.Value = columnasDelControl[índiceColumna - 1].HeaderText; // Replicamos el valor de la cabecera como cabecera del libro de cálculo
                    columnaActiva.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                    columnaActiva.CellStyle.Font.Size = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    columnaActiva.CellStyle.Font.Bold = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
                    columnaActiva.CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    columnaActiva.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    columnaActiva.WrapText = false;
                    columnaActiva.AutofitRows();
                }

                (controlExcel.ActiveGrid as SfCellGrid).DefaultRowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                filaActiva++;

                // Writes one row per measurement, starting at row 2.
                CargarMediciones(mediciones: registros, ref filaActiva);

                AutoajustarAnchoDeColumnas();

                (controlExcel.ActiveGrid as SfCellGrid).InvalidateCells(true);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Writes measurements one per row, like CargarConcepto, but with no per-type colours or
        /// bold. Only the font, alignment, row height and number format are set. Null or empty
        /// input returns with fila unchanged.
        /// </summary>
        private void CargarMediciones(IEnumerable<MAvm.Medición> mediciones, ref Int32 fila)
        {
            if (mediciones is null || !mediciones.Any()) return;

            // Cargamos filas en la hoja
            foreach (var medición in mediciones)
            {
                // Inspección de columnas seleccionadas
                foreach (var propiedad in _DiccionarioDeColumnasDePropiedades)
                {
                    // Obtenemos el valor a indicar
                    var valor = medición.ObtenerValorDePropiedad(rutaDePropiedad: propiedad.Key);

                    var contenidoDeLaCelda = controlExcel.ActiveSheet[fila, propiedad.Value];

                    contenidoDeLaCelda.Value2 = valor;
                    contenidoDeLaCelda.CellStyle.Font.FontName = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente.ToString();
                    contenidoDeLaCelda.CellStyle.Font.Size = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente;
                    contenidoDeLaCelda.CellStyle.HorizontalAlignment = valor is Decimal || valor is Double ? ExcelHAlign.HAlignRight : ExcelHAlign.HAlignGeneral;
                    contenidoDeLaCelda.CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    contenidoDeLaCelda.WrapText = false;
                    contenidoDeLaCelda.AutofitRows();
                    // The configured height overrides autofit, as in the other writers. In the
                    // format that follows, only Importe decimals get the currency mask.
                    contenidoDeLaCelda.RowHeight = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.AlturaDeFilas;

                    // Activamos el formato
                    contenidoDeLaCelda.NumberFormat = valor?.GetType() == typeof(DateTime) ? "dd/MM/yyyy HH:mm:ss"
                                                                                           : valor?.GetType() == typeof(Int32) ? "#"
                                                                                                                               : valor?.GetType() == typeof(Decimal) ? propiedad.Key.Equals(nameof(MAvm.Descomposición.Importe))
                                                                                                                                                                     ? String.Format("{0}.{1}\"€\"", new String('#', medición.Documento.DatosGenerales.DecimalesDePrecios), new String('0', medición.Documento.DatosGenerales.DecimalesDePrecios), medición.Documento.DatosGenerales.Divisa)
                                                                                                                                                                     : "0.00"
                                                                                                                                 : null;
                }

                // Siguiente fila
                fila++;
            }
        }

        /// <summary>
        /// Finds the docking tab whose content is the given control and switches it to floating if
        /// it is auto-hidden. Tabs in any other state are left alone. Exceptions from SetState are
        /// swallowed, so they do not stop the export that called this.
        /// </summary>
        private void CerrarPanel(Object controlQueNecesitaCerrarPanel)
        {
            // Procesamos el panel que contiene al control
            foreach (FrameworkElement tmp in DockingManager.GetDockingManager(this).Children)
            {
                // Obtenemos el tmp en forma de content-control
                var pestaña = tmp as ContentControl;

                // Comprobamos que se trate de el control que nos ha autonotificado y que esté oculto automáticamente
                if (pestaña is not null && pestaña.Content == controlQueNecesitaCerrarPanel && DockingManager.GetState(tmp) == DockState.AutoHidden)
                {
                    try
                    {
                        DockingManager.SetState(tmp, DockState.Float);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Asks for a target file, stores its folder as the last used directory, and saves the
        /// workbook. The directory is stored before the save, so it is kept even when saving fails.
        /// </summary>
        private void GuardarLibro_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            var dialogoGuardarFicheros = new SaveFileDialog();
            // The first filter entry offers xlsx and xls together; the next two offer each format
            // alone.
            dialogoGuardarFicheros.Filter = "Excel Files|*.xlsx;*.xls|Excel 97-2003 Files|*.xls|Excel 2007-2010 Files|*.xlsx";
            dialogoGuardarFicheros.InitialDirectory = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado;
            dialogoGuardarFicheros.Title = Utilities.Recursos.Resources.MAMBAshared_General_ControlDeImportaciónExcel_GuardarArchivoTítulo;

            var resultado = dialogoGuardarFicheros.ShowDialog(owner: Application.Current.MainWindow);

            if (resultado.HasValue && resultado.Value)
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado = new FileInfo(fileName: dialogoGuardarFicheros.FileName).Directory.FullName;

                try
                {
                    controlExcel.SaveAs(filename: dialogoGuardarFicheros.FileName);

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: String.Format(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_ControlDeImportaciónExcel_ArchivoGuardado, dialogoGuardarFicheros.FileName), duración: 3000);
                }
                catch (Exception excepcion)
                {
                    LOGGER.Error(Utilities.Recursos.Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, new { excepcion });

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo, duración: 3000);
                }
            }
            
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Opens a chosen workbook in the spreadsheet. The column mappings are not cleared, so they
        /// apply to the columns of the newly opened sheet.
        /// </summary>
        private void CargarLibro_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            var dialogoRecibirFicheros = new OpenFileDialog();
            dialogoRecibirFicheros.Filter = "Excel Files|*.xlsx;*.xls|Excel 97-2003 Files|*.xls|Excel 2007-2010 Files|*.xlsx";
            dialogoRecibirFicheros.InitialDirectory = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado;
            dialogoRecibirFicheros.Multiselect = false;
            dialogoRecibirFicheros.Title = Utilities.Recursos.Resources.MAMBAshared_General_ControlDeImportaciónExcel_CargarArchivoTítulo;

            var resultado = dialogoRecibirFicheros.ShowDialog(owner: Application.Current.MainWindow);

            if (resultado.HasValue && resultado.Value)
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ÚltimoDirectorioUsado = new FileInfo(fileName: dialogoRecibirFicheros.FileName).Directory.FullName;

                try
                {
                    controlExcel.Open(filename: dialogoRecibirFicheros.FileName);
                }
                catch (Exception excepcion)
                {
                    LOGGER.Error(Utilities.Recursos.Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, new { excepcion });

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorCargandoArchivo, duración: 3000);
                }
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Inserts one empty row at the topmost selected row, which moves that row down. The row is
        /// inserted both in the workbook sheet and in the grid model, so data and display keep the
        /// same row numbers.
        /// </summary>
        private void InsertarFila_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            var indiceMinimo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Min(selector: cualquierRango => cualquierRango.Top);
            // Rows are numbered from 1, so a top of 0 or less inserts nothing.
            if (indiceMinimo >= 1)
            {
                controlExcel.ActiveSheet.InsertRow(indiceMinimo);
                controlExcel.ActiveGrid.Model.InsertRows(indiceMinimo, 1);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        private void EliminarFila_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Deletes the span from the smallest top to the largest bottom across all selected
            // ranges; the count is bottom minus top plus one. Example: selections on rows 3 and 6
            // remove rows 3 to 6, four rows in all, including rows 4 and 5.
            var indiceMinimo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Min(selector: cualquierRango => cualquierRango.Top);
            var indiceMaximo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Max(selector: cualquierRango => cualquierRango.Bottom);
            if (indiceMinimo >= 1 && indiceMaximo >= indiceMinimo)
            {
                // The sheet and the grid model are changed by the same count. The selection is
                // then cleared, because the selected rows no longer exist.
                controlExcel.ActiveSheet.DeleteRow(indiceMinimo, indiceMaximo - indiceMinimo + 1);
                controlExcel.ActiveGrid.Model.RemoveRows(indiceMinimo, indiceMaximo - indiceMinimo + 1);
                (controlExcel.ActiveGrid as SfCellGrid).SelectionController.ClearSelection();
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        /// <summary>
        /// Inserts one empty column at the leftmost selected column, in both the sheet and the grid
        /// model.
        /// </summary>
        private void InsertarColumna_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            var indiceMinimo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Min(selector: cualquierRango => cualquierRango.Left);
            if (indiceMinimo >= 1)
            {
                controlExcel.ActiveSheet.InsertColumn(indiceMinimo);
                controlExcel.ActiveGrid.Model.InsertColumns(indiceMinimo, 1);
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        private void EliminarColumna_Click(Object remitente, RoutedEventArgs argumentosDelEvento)
        {
            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoIniciado, new { remitente, argumentosDelEvento });

            // Uses the same span rule as EliminarFila_Click, applied to columns: from the leftmost
            // to the rightmost selected column. Example: selections on columns 2 and 4 remove
            // three columns.
            var indiceMinimo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Min(selector: cualquierRango => cualquierRango.Left);
            var indiceMaximo = (controlExcel.ActiveGrid as SfCellGrid).SelectedRanges.Max(selector: cualquierRango => cualquierRango.Right);
            if (indiceMinimo >= 1 && indiceMaximo >= indiceMinimo)
            {
                controlExcel.ActiveSheet.DeleteColumn(indiceMinimo, indiceMaximo - indiceMinimo + 1);
                controlExcel.ActiveGrid.Model.RemoveColumns(indiceMinimo, indiceMaximo - indiceMinimo + 1);
                (controlExcel.ActiveGrid as SfCellGrid).SelectionController.ClearSelection();
            }

            LOGGER.Debug(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_MétodoFinalizado);
        }

        #endregion

        #endregion
    }
}
