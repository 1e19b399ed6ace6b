using System;
using System.Collections.Generic;
using System.Collections.ObjectModel; // Para la colección observable vacía.
using System.Linq;               // Para métodos LINQ
using System.Threading.Tasks;
using System.Windows;            // Para las clases generales de WPF como Window, DataContext, InputBindingCollection, etc.
using System.Windows.Controls;  // Para componentres de controles de usuario de WPF como UserControl, TextBlock, etc.
using System.Windows.Input;      // Para los gestos de usuario, atajos de teclado y propiedades relacionadas.
using BrivaTo.MAMBA.Interfaces;// Para la interfaz de elementos BIM
using BrivaTo.MAMBA.Shared.Clases.Modelos;    // Para la rejilla de datos genérica y los AST genéricos.
using BrivaTo.MAMBA.Shared.Clases.VistasModelo; // Para la vista modelo base.
using Syncfusion.UI.Xaml.Grid;   // Para la rejilla de datos y componentes relacionados.
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes; //Para métodos de extensión de objetos en entidades base múltiples.
using BrivaTo.MAMBA.Shared;      // Para el lenguaje para la interfaz de usuario.
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos; //Para argumentos de eventos extra.
using BrivaTo.MAMBA.Library.Clases.Modelos; //Para la configuración del modelo
using BrivaTo.MAMBA.Collections.Clases.Modelos; //Para la colección ReadOnly concurrente de configuraciones de medición de categorías IFC
using IX.Observable;             //Para la colección concurrente de configuraciones de medición de categorías IFC y editor de códigos u objetos relacionados.
using Syncfusion.Data.Extensions;//Para la extensión a lista del enumerable de la rejilla

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
   /// <summary>
   /// Lógica de interacción para ControlDeConfiguraciónParaMediciónDeCategoríasIfc.xaml
   /// </summary>
   public partial class ControlDeConfiguraciónParaMediciónDeCategoríasIfc : UserControl
   {
      private List<InputBinding> enlacesDeTeclado;

      /// <summary>
      /// Comando para deshacer la selección de elemento.
      /// </summary>
      public System.Windows.Input.ICommand Deseleccionar => new BrivaTo.MAMBA.Shared.Clases.Modelos.ComandoDelegado(CualquierParámetroDeComandos => Listado.SelectionController.ClearSelections(), null);

      /// <summary>
      /// Colección de nodos virtualizados y concurrente.
      /// </summary>
      public IX.Observable.ConcurrentObservableMasterSlaveCollection<MediciónDeCategoríaIfc> ColecciónVirtualizadaDeDatos { get; set; }

      /// <summary>
      /// Constructor del control de configuración para medición de categorías IFC.
      /// </summary>
      public ControlDeConfiguraciónParaMediciónDeCategoríasIfc()
      {
         // The collection must exist before InitializeComponent, because the XAML may bind to it.
         ColecciónVirtualizadaDeDatos = new ConcurrentObservableMasterSlaveCollection<MediciónDeCategoríaIfc>();
         enlacesDeTeclado = null;
         InitializeComponent();

         //Tipos admitidos al arrastrar sobre la rejilla
         Listado.DefinirTiposAdmitidosEnArrastre(new object[] { typeof(MediciónDeCategoríaIfc), typeof(ElementoBim), typeof(NodoGenéricoDeÁrbol), DataFormats.Text });

         //Comprobación particular al arrastrar por encima de la rejilla
         Listado.ComprobaciónParticularEnDragOver = (rejillaDeDatos, argumentosDelEvento) =>
         {
            string formatoAdmitidoEncontrado = rejillaDeDatos.ObtenerTiposAdmitidosEnArrastre().Intersect(argumentosDelEvento.Data.GetFormats()).FirstOrDefault();
            if (!string.IsNullOrEmpty(formatoAdmitidoEncontrado))
            {
               int índiceDeDestino = (int)argumentosDelEvento.TargetRecord;
               IEnumerable<object> elementosArrastrados = argumentosDelEvento.Data.GetData(formatoAdmitidoEncontrado) as IEnumerable<object>;
               // Source indices are only computed when the dragged items are the grid's own row
               // type. Dragged BIM elements or nodes leave this null, which skips the range check
               // below.
               List<int> índicesArrastrados = ColecciónVirtualizadaDeDatos.GetItemType(false) == elementosArrastrados?.FirstOrDefault().GetType()
                  ? elementosArrastrados?.Select(cualquierObjeto => Syncfusion.Data.Extensions.EnumerableExtensions.IndexOf<object>(ColecciónVirtualizadaDeDatos, cualquierObjeto)).ToList()
                  : null;
               // Without an active configuration there is no list to add to or reorder, so every
               // drop of an admitted format is refused.
               if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva == null)
               {
                  return false;
               }
               // This rejects an internal drop whose target lies strictly between the first and
               // last dragged rows. With rows 2 and 6 dragged, targets 3 to 5 are refused, but 2
               // and 6 are accepted.
               if (!argumentosDelEvento.IsFromOutSideSource && índicesArrastrados != null && índicesArrastrados.Any() && índiceDeDestino > índicesArrastrados.Min() && índiceDeDestino < índicesArrastrados.Max())
               {
                  return false;
               }
            }
            return true;
         };

         //Mover si el arrastre es interno y copiar si viene de fuera
         Listado.RestricciónParticularEnDragOver = (rejillaDeDatos, argumentosDelEvento) =>
         {
            // This chooses between reordering existing rows and adding new ones from an outside
            // source.
            rejillaDeDatos.ControladorDeArrastre.EfectosPermitidos = !argumentosDelEvento.IsFromOutSideSource ? DragDropEffects.Move : DragDropEffects.Copy;
         };

         //Calculadora del tamaño de las celdas
         Listado.GridColumnSizer = new CalculadoraDeTamañoDeCeldas
         {
            AllowMeasureTextByFormattedText = true,
            AutoFitMode = AutoFitMode.SmartFit,
            FontFamily = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.FamiliaDeFuente,
            FontSize = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.TamañoDeFuente,
            FontStretch = FontStretches.Normal,
            FontWeight = FontWeights.Normal,
            Margin = new Thickness(3, 10, 0, 5)
         };
         Listado.SePermiteSoltarDentro = true;

         //Suscripción a eventos
         ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EventoDePropiedadCambiada += ConfiguraciónDeModelo_EventoDePropiedadCambiada;
         Listado.CurrentCellBeginEdit += Listado_CurrentCellBeginEdit;
         Listado.CurrentCellEndEdit += Listado_CurrentCellEndEdit;
         Listado.Loaded += Listado_Loaded;
         Listado.RowDragDropController.Drop += RowDragDropControllerDeListado_Drop;
         Listado.Drop += Listado_Drop;
      }

      
      #region Ayudantes
      
      /// <summary>
      /// Evento que se lanza al cargar el árbol
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void Listado_Loaded(object remitente, System.Windows.RoutedEventArgs argumentosDelEvento)
      {
         // The master list is assigned only if the grid is still empty when it loads. Reloading a
         // grid that already has rows keeps the list it has.
         if (Listado.View != null && !Listado.View.Records.Any())
         {
            AsignarColecciónVirtualizadaDeDatos();
         }
      }
      
      /// <summary>
      /// Evento que se lanza cuando se suelta el botón principal del ratón
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void UserControl_MouseLeftButtonUp(object remitente, MouseButtonEventArgs argumentosDelEvento)
      {
         // A click on empty grid space, not on a cell, clears the selection.
         if (Listado.SelectedItem != null && argumentosDelEvento.OriginalSource is VisualContainer)
            Listado.SelectionController.ClearSelections();
      }

      /// <summary>
      /// Evento que se lanza al comenzar a editar una celda
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void Listado_CurrentCellBeginEdit(object remitente, CurrentCellBeginEditEventArgs argumentosDelEvento)
      {
         if (enlacesDeTeclado == null)
         {
            // The original key bindings are captured only once, at the first edit. Later edits
            // reuse that copy, because the collection is empty while an edit is in progress.
            enlacesDeTeclado = new List<InputBinding>(this.InputBindings.ToList<InputBinding>());
         }
         // Bindings are removed while editing so that control shortcuts don't take over the keys
         // typed into the cell.
         this.InputBindings.Clear();
      }

      /// <summary>
      /// Evento que se lanza al terminar de editar una celda
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void Listado_CurrentCellEndEdit(object remitente, CurrentCellEndEditEventArgs argumentosDelEvento)
      {
         // The settings are saved only when editing a multi-row selection.
         if (Listado.SelectedItems.Count > 1)
         {
            GridColumn columna = Listado.Columns[GridIndexResolver.ResolveToGridVisibleColumnIndex(Listado, argumentosDelEvento.RowColumnIndex.ColumnIndex)];

            // The edited row already holds the new value. It is copied to every other selected
            // row, using the column's mapped property name.
            if (Listado.SelectionController.SelectedRows.Where(cualquierFila => cualquierFila.RowData != Listado.CurrentItem).Select(cualquierFila => cualquierFila.RowData).ToList() is List<object> elementos && Listado.CurrentItem.ObtenerValorDePropiedad(columna.MappingName) is object valorX)
            {
               //Asignar valor X en todas las asociaciones seleccionadas
               (this.DataContext as VistaModeloBase).DocumentoActivo.CambiarPropiedadAObjetos(elementos, columna.MappingName, valorX);
            }
            //Guardar configuración
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
         }

         if (enlacesDeTeclado != null)
         {
            // This restores the bindings cleared in BeginEdit.
            this.InputBindings.AddRange(enlacesDeTeclado);
         }
      }

      /// <summary>
      /// Evento que se lanza al perder el foco la caja de texto y se ha modificado el texto
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void CajaDeTextoConSugerencias_EventoDePérdidaDeFocoConTextoModificado(object remitente, EventArgs argumentosDelEvento)
      {
         var cajaDeTextoConSugerencias = remitente as MAMBA.Shared.Recursos.Xaml.CajaDeTextoConSugerencias;
         // The column is reached by walking from the text box up through its template parents to
         // the enclosing grid cell.
         GridColumn columna = (((cajaDeTextoConSugerencias.TemplatedParent as FrameworkElement).Parent as FrameworkElement).TemplatedParent as GridCell).ColumnBase.GridColumn;
         // With a single row, the binding already updated it, so there is nothing to spread.
         if (Listado.SelectedItems.Count < 2)
         {
            return;
         }
         //Asignar valor X en todas las asociaciones seleccionadas y guardar la configuración
         (this.DataContext as VistaModeloBase).DocumentoActivo.CambiarPropiedadAObjetos(Listado.SelectedItems.Where(cualquierObjeto => cualquierObjeto != cajaDeTextoConSugerencias.DataContext).ToList<object>(), columna.MappingName, cajaDeTextoConSugerencias.Texto);
         ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
      }
      
      /// <summary>
      /// Evento que se lanza al hacer clic con botón principal del ratón en la cabecera de la columna.
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEventoDelBotónDelRatón">Argumentos que se pasan al evento</param>
      private void TextBlock_MouseLeftButtonDown(object remitente, MouseButtonEventArgs argumentosDelEventoDelBotónDelRatón)
      {
         GridColumn columnaAIntercambiarSuVisibilidad = (remitente as TextBlock).DataContext as GridColumn;
         //Intercambiar visibilidad de columna
         columnaAIntercambiarSuVisibilidad.IsHidden = !columnaAIntercambiarSuVisibilidad.IsHidden;
      }
      
      #endregion


      #region Drag&Drop

      /// <summary>
      /// Método llamado para insertar elementos BIM
      /// </summary>
      /// <param name="elementosBimArrastrados">Colección observables de elementos BIM</param>
      /// <param name="posición">Posición para insertar los elementos BIM arrastrados</param>
      /// <param name="colecciónASeleccionar">Colección de configuraciones de medición de categorías IFC a seleccionar en la rejilla</param>
      private void InsertarElementosBim(IEnumerable<ElementoBim> elementosBimArrastrados, int posición, ref IList<MediciónDeCategoríaIfc> colecciónASeleccionar)
      {
         foreach (ElementoBim elementoBim in elementosBimArrastrados)
         {
            if (!ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.ExisteCategoría(elementoBim.Categoría.Nombre))
            {
               //Añadir nodo de medición de categoría IFC
               MediciónDeCategoríaIfc mediciónDeCategoríaIfc = new MediciónDeCategoríaIfc(elementoBim.Categoría.Nombre);
               // The position advances after each insert, so the new categories keep their drag
               // order and are not pushed behind one another. Categories that already exist are
               // skipped without using up a slot.
               ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías.Insert(posición++, mediciónDeCategoríaIfc);
               colecciónASeleccionar.Add(mediciónDeCategoríaIfc);
            }
         }
      }

      /// <summary>
      /// Evento que se lanza cuando la propiedad de un objeto ha sido modificada
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void ConfiguraciónDeModelo_EventoDePropiedadCambiada(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
      {
         if (argumentosDelEvento.NombreDeLaPropiedadModificada.Equals("ConfiguraciónParaMediciónDeCategoríasIfcActiva"))
         {
            AsignarColecciónVirtualizadaDeDatos();
         }
      }

      /// <summary>
      /// Método para asignar a la Rejilla la colección virtualizada de datos principal.
      /// </summary>
      private void AsignarColecciónVirtualizadaDeDatos()
      {
         // With no active configuration, an empty list is bound so the grid shows no rows instead
         // of stale ones.
         if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva != null)
            ColecciónVirtualizadaDeDatos.SetMasterList(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías);
         else
            ColecciónVirtualizadaDeDatos.SetMasterList(new ObservableCollection<MediciónDeCategoríaIfc>());
      }
      
      /// <summary>
      /// Evento que se lanza al soltar elementos en la rejilla
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void RowDragDropControllerDeListado_Drop(object remitente, GridRowDropEventArgs argumentosDelEvento)
      {
         int índice = RejillaDeDatos.ObtenerÍndiceDeArrastre(remitente, argumentosDelEvento);
         OperacionesDelDropDeListado(argumentosDelEvento.Data, índice, argumentosDelEvento.DropPosition);
         // Marking the drop handled stops the grid's default row reordering, so the move is done
         // only on the configuration list.
         argumentosDelEvento.Handled = true;
      }

      /// <summary>
      /// Evento que se lanza al soltar datos inicializados en la rejilla con protocolo drag and drop
      /// </summary>
      /// <param name="remitente">Componente que lanza el evento</param>
      /// <param name="argumentosDelEvento">Argumentos que se pasan al evento</param>
      private void Listado_Drop(object remitente, DragEventArgs argumentosDelEvento)
      {
         // A plain drop onto the control, not onto a row, appends at the end.
         OperacionesDelDropDeListado(argumentosDelEvento.Data, ColecciónVirtualizadaDeDatos.Count, DropPosition.None);
         argumentosDelEvento.Handled = true;
      }

      /// <summary>
      /// Realizar operaciones de drop al soltar elementos en la rejilla
      /// </summary>
      /// <param name="objetoDeDatos">Datos arrastrados</param>
      /// <param name="índice">Índice donde soltar los datos</param>
      /// <param name="posición">Índice y posición donde soltar los datos</param>
      private async void OperacionesDelDropDeListado(System.Windows.IDataObject objetoDeDatos, int índice, DropPosition posición)
      {
         if (Listado.ObtenerTiposAdmitidosEnArrastre().Intersect(objetoDeDatos.GetFormats()).FirstOrDefault() is string formatoAdmitidoEncontrado && !string.IsNullOrEmpty(formatoAdmitidoEncontrado)) //Cualquier formato de los admitidos en arrastre encontrado.
         {
            IEnumerable<object> elementosArrastrados = objetoDeDatos.GetData(formatoAdmitidoEncontrado) as IEnumerable<object> ?? Enumerable.Empty<object>();
            IEnumerable<MediciónDeCategoríaIfc> configuracionesDeMediciónRecibidas = elementosArrastrados.OfType<MediciónDeCategoríaIfc>();
            // Tree nodes are resolved to their nested BIM elements through the active document's
            // store, then merged with the elements dragged directly.
            IEnumerable<ElementoBim> elementosBimRecibidos = elementosArrastrados.OfType<ElementoBim>().Concat((this.DataContext as VistaModeloBase).DocumentoActivo.AlmacénDeElementosBim.ObtenerElementos(elementosArrastrados.OfType<NodoGenéricoDeÁrbol>().SelectMany(cualquierNodo => cualquierNodo.ElementosBimAnidados)));
            IList<MediciónDeCategoríaIfc> colecciónASeleccionar = new List<MediciónDeCategoríaIfc>();
            // The effect is set beforehand by the DragOver restriction: Move for drags inside the
            // grid, Copy for drags from outside. Only rows are moved; BIM elements from an
            // internal drag are ignored here.
            if (Listado.EfectosAdoptados.HasFlag(DragDropEffects.Move))
            {
               //Mover configuraciones de medición de categorías recibidas de la colección Source a la de Destino
               foreach (MediciónDeCategoríaIfc configuraciónDeMedición in configuracionesDeMediciónRecibidas)
               {
                  int índiceOrigen = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías.IndexOf(configuraciónDeMedición);
                  // Move shifts the items in between by one. Clamping to Count - 1 keeps the
                  // target inside the list when the drop index is the row count. For example, with
                  // 5 rows and índice 5, the target becomes 4.
                  ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías.Move(índiceOrigen, Math.Max(0, Math.Min(índice, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías.Count - 1)));
                  // When moving upward, each moved item lands after the previous one, so the
                  // target advances. When moving downward, the source index drops by one and the
                  // target stays where it is. For example, moving rows 4 and 5 to 1 lands them at
                  // 1 and 2.
                  if (índice <= índiceOrigen)
                  {
                     índice++;
                  }
                  colecciónASeleccionar.Add(configuraciónDeMedición);
               }
            }
            else if (Listado.EfectosAdoptados.HasFlag(DragDropEffects.Copy))
            {
               //Insertar configuraciones de medición y elementos BIM guardados temporalmente
               if (!(configuracionesDeMediciónRecibidas.Any() && ColecciónVirtualizadaDeDatos.Contains(configuracionesDeMediciónRecibidas.First())) && posición == DropPosition.DropAsChild && elementosBimRecibidos.Any() && Listado.View.Records?.ElementAt(índice)?.Data is MediciónDeCategoríaIfc rejillaDesdeDonde)
               {
                  //Moverse a la configuración de medición correspondiente al soltar nodos temporales encima de la celda.
                  ElementoBim entidadBim = elementosBimRecibidos.First();
                  rejillaDesdeDonde.CategoríaIfc = entidadBim.Categoría.Nombre;
                  colecciónASeleccionar.Add(rejillaDesdeDonde);
               }
               else if (elementosBimRecibidos.Any())
               {
                  //Soltar nodos temporales sin saber la posición
                  int elementosActuales = (Listado.ItemsSource as IEnumerable<object>).Count();
                  InsertarElementosBim(elementosBimRecibidos, índice, ref colecciónASeleccionar);
                  int elementosTotales = (Listado.ItemsSource as IEnumerable<object>).Count();
                  IEnumerable<string> nombresDeMedicionesDiferentes = elementosBimRecibidos.Select(cualquierElemento => cualquierElemento.Categoría.Nombre).Distinct();
                  // An unchanged row count means every dragged category already existed.
                  if (elementosActuales == elementosTotales)
                  {
                     //Publicar en la barra de estado que no quedaban categorías por entregar
                     await Task.Run(() =>
                     {
                        // The short wait runs off the UI thread, so the status message is posted
                        // after the drop finishes instead of blocking it.
                        System.Threading.Thread.Sleep(500); //Retardo de 0,5 segundos.
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Recursos.Resources.MAMBAdesktop_BarraDeEstado_ControlDeConfiguraciónIfc_CategoríasExistentes, 3000);
                     });
                  }
                  else if (elementosTotales < elementosActuales + nombresDeMedicionesDiferentes.Count())
                  {
                     //Publicar en la barra de estado que algunas categorías ya existían y no se han añadido, se necesitan nuevas.
                     await Task.Run(() =>
                     {
                        System.Threading.Thread.Sleep(500); //Retardo de 0,5 segundos.
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Recursos.Resources.MAMBAdesktop_BarraDeEstado_ControlDeConfiguraciónIfc_AlgunasCategoríasExistentes, 3000);
                     });
                  }
               }
            }

            if (colecciónASeleccionar.Any())
            {
               //Limpiar selección y actualizarla
               Listado.SelectionController.ClearSelections();
               // The rows are selected as a contiguous range from the first to the last collected
               // item. Unrelated rows in between are included as well.
               Listado.SelectionController.SelectRows(GridIndexResolver.ResolveToRowIndex(Listado, colecciónASeleccionar.First()), GridIndexResolver.ResolveToRowIndex(Listado, colecciónASeleccionar.Last()));
            }
         }
      }
      
      #endregion
   }
}
