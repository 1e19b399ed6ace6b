#region Directivas de compilación
#if ACTIVATE_LOGGING
#define LOGGING_HABILITADO
#else
#define LOGGING_NO_HABILITADO
#endif
#region Depuración no-optimizada
#if DEBUG
#pragma warning disable CS1587
#pragma warning disable CS1591
#endif
#endregion
#endregion
#region Directivas using
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Interfaces;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
#endregion
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  public class TareaAsíncrona : NotificaciónAVistas, ITareaAsíncrona, IDisposable
  {
    #region Campos
    private EventoDeFinalizaciónDeTarea _eventoDeFinalizaciónDeTarea;
    private static readonly SynchronizationContext ContextoDeHilo;
    private static readonly Logger Logger;
    private Documento _documento;
    private TipoDeTareaAsíncrona _tipoDeTarea;
    private Task _tarea;
    private string _descripción;
    private long _iteracionesTotales;
    private long _iteracionActual;
    private readonly int _frecuenciaDeActualización;
    private bool _mostrarBotónDeCancelación;
    private List<object> _colecciónDeObjetos;
    private bool _seHaSolicitadoCancelación;
    private TareaAsíncrona[] _tareasQueDebenHaberTerminadoParaIniciarse;
    private readonly CancellationTokenSource _peticionDeCancelacion = new CancellationTokenSource();
    private readonly System.Diagnostics.Stopwatch _temporizadorRemanente = new System.Diagnostics.Stopwatch();
    #endregion
    #region Eventos
    /// <summary>
    ///    Evento disparado cuando ha finalizado la tarea correctamente.
    /// </summary>
    public event EventoDeFinalizaciónDeTarea EventoDeFinalizaciónDeTarea
    {
      add
      {
        EventoDeFinalizaciónDeTarea manejadorActual = _eventoDeFinalizaciónDeTarea;
        EventoDeFinalizaciónDeTarea manejadorInterno;
        do
        {
          manejadorInterno = manejadorActual;
          EventoDeFinalizaciónDeTarea manejadorCombinado = (EventoDeFinalizaciónDeTarea)Delegate.Combine(manejadorInterno, value);
          manejadorActual = Interlocked.CompareExchange(ref _eventoDeFinalizaciónDeTarea, manejadorCombinado, manejadorInterno);
        } while (manejadorActual != manejadorInterno);
      }
      remove
      {
        EventoDeFinalizaciónDeTarea manejadorActual = _eventoDeFinalizaciónDeTarea;
        EventoDeFinalizaciónDeTarea manejadorInterno;
        do
        {
          manejadorInterno = manejadorActual;
          EventoDeFinalizaciónDeTarea manejadorCombinado = (EventoDeFinalizaciónDeTarea)Delegate.Remove(manejadorInterno, value);
          manejadorActual = Interlocked.CompareExchange(ref _eventoDeFinalizaciónDeTarea, manejadorCombinado, manejadorInterno);
        } while (manejadorActual != manejadorInterno);
      }
    }
    #endregion
    #region Propiedades
    /// <summary>
    ///    Obtiene el documento de origen de la Tarea Asíncrona.
    /// </summary>
    public Documento Documento
    {
      get => _documento;
      private set => _documento = value;
    }
    /// <summary>
    ///    Obtiene el tipo de tarea de la Tarea Asíncrona.
    /// </summary>
    public TipoDeTareaAsíncrona TipoDeTarea
    {
      get => _tipoDeTarea;
      private set => _tipoDeTarea = value;
    }
    /// <summary>
    ///    Tarea asíncrona asociada.
    /// </summary>
    public Task Tarea
    {
      get => _tarea;
      set => _tarea = value;
    }
    /// <summary>
    ///    Descripción de la tarea.
    /// </summary>
    public string Descripción
    {
      get => _descripción;
      set
      {
        if (value != _descripción)
        {
          _descripción = value;
          ContextoDeHilo.Send(_ => NotificarAVistaCambioEnLaPropiedad(nameof(Descripción)), null);
        }
      }
    }
    /// <summary>
    ///    Iteraciones totales y finales de la tarea.
    /// </summary>
    public long IteracionesTotales
    {
      get => _iteracionesTotales;
      set
      {
        if (value != _iteracionesTotales)
        {
          _iteracionesTotales = value;
          ContextoDeHilo.Send(_ => NotificarAVistaCambioEnLaPropiedad(nameof(IteracionesTotales)), null);
        }
      }
    }
    /// <summary>
    ///    Iteración actual de la tarea.
    /// </summary>
    public long IteraciónActual
    {
      get => _iteracionActual;
      set
      {
        if (value != _iteracionActual)
        {
          _iteracionActual = value;
          ContextoDeHilo.Send(_ => NotificarAVistaCambioEnLaPropiedad(nameof(IteraciónActual)), null);
        }
      }
    }
    public int FrecuenciaDeActualizaciónDeIU
    {
      get
      {
        int frecuenciaDeActualización = _frecuenciaDeActualización <= 0 ? (int)_iteracionesTotales / 20 : _frecuenciaDeActualización;
        return frecuenciaDeActualización > 0 ? frecuenciaDeActualización : 1;
      }
    }
    /// <summary>
    ///    Indica si ha de mostrarse el botón de cancelación en la interfaz de usuario.
    /// </summary>
    public bool MostrarBotónDeCancelación
    {
      get => _mostrarBotónDeCancelación;
      private set => _mostrarBotónDeCancelación = value;
    }
    /// <summary>
    ///    Colección de objetos para procesado externo a la tarea asíncrona.
    /// </summary>
    public List<object> ColecciónDeObjetos
    {
      get => _colecciónDeObjetos;
      private set => _colecciónDeObjetos = value;
    }
    /// <summary>
    ///    Indica si ha terminado la tarea asíncrona. Una tarea sin trabajo que hacer (como la de parámetros de un modelo cuya
    ///    caché ya está completa) no tiene nada por terminar.
    /// </summary>
    public bool Finalizada => Tarea is null || Tarea.Status == TaskStatus.RanToCompletion ||
                             Tarea.Status == TaskStatus.Faulted ||
                             Tarea.Status == TaskStatus.Canceled;
    /// <summary>
    ///    Estado de la tarea: sin comenzar, en curso o terminada.
    /// </summary>
    public EstadoDeLaTarea EstadoDeLaTarea => Tarea is null || Tarea.Status < TaskStatus.Running
                                             ? EstadoDeLaTarea.SinComenzar
                                             : Finalizada ? EstadoDeLaTarea.HaTerminado : EstadoDeLaTarea.EnCurso;
    /// <summary>
    ///    Establece si se ha solicitado cancelar la tarea asíncrona.
    /// </summary>
    public bool SeHaSolicitadoCancelación
    {
      get => _seHaSolicitadoCancelación;
      set
      {
        if (_seHaSolicitadoCancelación != value)
        {
          _seHaSolicitadoCancelación = value;
          ContextoDeHilo.Send(_ => NotificarAVistaCambioEnLaPropiedad(nameof(SeHaSolicitadoCancelación)), null);
        }
      }
    }
    /// <summary>
    ///    Estado de la tarea.
    /// </summary>
    public string Estado => _tarea?.Status.ToString();
    /// <summary>
    ///    Excepción de la tarea, si hay alguna.
    /// </summary>
    public string Excepción => Tarea?.Exception?.Message ?? Utilities.Recursos.Resources.MAMBAlibrary_General_TareaAsíncrona_SinExcepciones;
    /// <summary>
    ///    Obtiene las tareas que deben estar terminadas antes de iniciar esta.
    /// </summary>
    public TareaAsíncrona[] TareasQueDebenHaberTerminadoParaIniciarse
    {
      get => _tareasQueDebenHaberTerminadoParaIniciarse;
      set => _tareasQueDebenHaberTerminadoParaIniciarse = value;
    }
    /// <summary>
    ///    Fuente de cancelación de la tarea: se cancela al solicitar la cancelación.
    /// </summary>
    public CancellationTokenSource PeticionDeCancelacion => _peticionDeCancelacion;
    /// <summary>
    ///    Token de cancelación de la tarea, para los pasos que se lanzan dentro de ella.
    /// </summary>
    public CancellationToken Token => _peticionDeCancelacion.Token;
    /// <summary>
    ///    Indica si la tarea no pudo llevarse a cabo (p. ej., por cancelación antes de empezar).
    /// </summary>
    public bool Fracasado { get; set; }
    /// <summary>
    ///    Indica si la tarea está siendo ejecutada en este momento.
    /// </summary>
    public bool ATareaSiendoEjecutada { get; set; }
    /// <summary>
    ///    Modelo BIM al que está vinculada la tarea, si lo hay.
    /// </summary>
    public MetadatosDeModeloBim VinculadaAModeloBim { get; set; }
    /// <summary>
    ///    Tiempo transcurrido desde que comenzó la tarea.
    /// </summary>
    public System.Diagnostics.Stopwatch TemporizadorRemanente => _temporizadorRemanente;
    #endregion
    #region Métodos

    /// <summary>
    ///    Incrementa el valor de la iteración actual y actualiza la barra de estado en la interfaz de usuario.
    /// </summary>
    /// <param name="nuevaDescripción">
    ///    Descripción que se desea actualizar en la barra de estado.
    /// </param>
    public void IncrementarIteraciónActual(string nuevaDescripción = default)
    {
      try
      {
        if (!string.IsNullOrEmpty(nuevaDescripción) && !nuevaDescripción.Equals(Descripción))
        {
          Descripción = nuevaDescripción;
        }
        IteraciónActual++;
        if (IteraciónActual % FrecuenciaDeActualizaciónDeIU == 0)
        {
          string descripcionATransmitir = string.IsNullOrEmpty(Descripción) ? string.Format(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_TareaAsíncrona_ActualizaciónDeIteración, IteraciónActual, IteracionesTotales) : Descripción;
          InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso(descripcionATransmitir, IteraciónActual, IteracionesTotales, MostrarBotónDeCancelación);
        }
      }
      catch (Exception excepción)
      {
        Logger.Error(new LogEventInfo()
        {
          Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(IncrementarIteraciónActual)),
          Properties = { { Utilities.Recursos.Resources.MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción, excepción } }
        });
      }
    }
    /// <summary>
    ///    Comienza la tarea asíncrona.
    /// </summary>
    public async void IniciarTarea()
    {
      if (Tarea == null || Tarea.Status == TaskStatus.Running)
        return;
      await Task.Run(MediarHastaTareasConFinalizaciónDeseada);
      _temporizadorRemanente.Start();
      Tarea.Start();
    }
    /// <summary>
    ///    Libera los recursos usados por la tarea, y el listado de objetos si los hubiere.
    /// </summary>
    public void LimpiarTarea()
    {
      _eventoDeFinalizaciónDeTarea?.Invoke(this, new ArgumentosDelEventoDeFinalizaciónDeTarea(_colecciónDeObjetos));
      NotificarAVistaCambioEnLaPropiedad(new[] { nameof(Documento), nameof(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.BarraDeProgresoVisible), nameof(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.TareasEnCola) });
    }
    /// <summary>
    ///    Cancela la tarea asíncrona.
    /// </summary>
    public void CancelarTarea()
    {
      SeHaSolicitadoCancelación = true;
      _peticionDeCancelacion.Cancel();
    }
    /// <summary>
    ///    Libera la tarea al salir de su bloque: detiene su temporizador y deja de ser la tarea asociada a la información de progreso.
    /// </summary>
    public void Dispose()
    {
      _temporizadorRemanente.Stop();
      InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.FinalizarTarea(this);
    }
    /// <summary>
    ///    Añade la tarea asíncrona a la cola.
    /// </summary>
    public void ColocarEnColaDeTareas()
    {
      InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(this);
    }
    /// <summary>
    ///    Espera hasta que terminen las tareas que se especifican para poder comenzar esta.
    /// </summary>
    private void MediarHastaTareasConFinalizaciónDeseada()
    {
      if (_tareasQueDebenHaberTerminadoParaIniciarse != null && _tareasQueDebenHaberTerminadoParaIniciarse.Any())
      {
        try
        {
          // The prerequisites' tasks are read again on every pass: a prerequisite that is itself still waiting gets an
          // empty task in place of its own (below) when one of its prerequisites was cancelled, and its own task never starts.
          while (!Task.WaitAll(_tareasQueDebenHaberTerminadoParaIniciarse.Where(cualquierTarea => cualquierTarea?.Tarea != null).Select(cualquierTarea => cualquierTarea.Tarea).ToArray(), 100))
          {
          }
        }
        catch (AggregateException)
        {
        }
        finally
        {
          if (_tareasQueDebenHaberTerminadoParaIniciarse.Where(cualquierTarea => cualquierTarea?.Tarea != null).Any(cualquierTarea => cualquierTarea.SeHaSolicitadoCancelación || cualquierTarea.Tarea.IsCanceled || cualquierTarea.Tarea.IsFaulted))
          {
            CancelarTarea();
            Tarea = new Task(() => { });
          }
        }
      }
    }
    #endregion
    #region Constructores de clase
    /// <summary>
    ///    Constructor de la clase <see cref="TareaAsíncrona"></see>.
    /// </summary>
    /// <param name="documento">
    ///    Documento principal sobre el que se actuará con la tarea.
    /// </param>
    /// <param name="tipoDeTarea">
    ///    Tipo de la tarea a crear.
    /// </param>
    /// <param name="tarea">
    ///    Acción de los eventos de esta tarea pre-cargada.
    /// </param>
    /// <param name="descripción">
    ///    Descripción de la tarea completa.
    /// </param>
    /// <param name="mostrarBotónDeCancelación">
    ///    Indica si se mostrará un botón de cancelación que llame a la operación solicitada en el evento de cancelación de la tarea.
    /// </param>
    /// <param name="iteracionesTotales">
    ///    Iteraciones totales que va a tener la tarea asíncrona.
    /// </param>
    /// <param name="frecuenciaDeActualización">
    ///    Cada cuántas iteraciones será actualizada la barra de progreso en la IU.
    /// </param>
    public TareaAsíncrona(Documento documento, TipoDeTareaAsíncrona tipoDeTarea, Task tarea, string descripción, bool mostrarBotónDeCancelación, long iteracionesTotales, int frecuenciaDeActualización = 0)
    {
      Documento = documento;
      TipoDeTarea = tipoDeTarea;
      Tarea = tarea;
      Descripción = descripción;
      IteracionesTotales = iteracionesTotales;
      IteraciónActual = 0;
      _frecuenciaDeActualización = frecuenciaDeActualización;
      MostrarBotónDeCancelación = mostrarBotónDeCancelación;
      ColecciónDeObjetos = new List<object>();
    }
    /// <summary>
    ///    Constructor de la clase <see cref="TareaAsíncrona"></see>.
    /// </summary>
    /// <param name="documento">
    ///    Documento principal sobre el que se actuará con la tarea.
    /// </param>
    /// <param name="tipoDeTarea">
    ///    Tipo de la tarea a crear.
    /// </param>
    /// <param name="descripción">
    ///    Descripción de la tarea completa.
    /// </param>
    /// <param name="mostrarBotónDeCancelación">
    ///    Indica si se mostrará un botón de cancelación que llame a la operación solicitada en el evento de cancelación de la tarea.
    /// </param>
    /// <param name="iteracionesTotales">
    ///    Iteraciones totales que va a tener la tarea asíncrona.
    /// </param>
    /// <param name="frecuenciaDeActualización">
    ///    Cada cuántas iteraciones será actualizada la barra de progreso en la IU.
    /// </param>
    public TareaAsíncrona(Documento documento, TipoDeTareaAsíncrona tipoDeTarea, string descripción, bool mostrarBotónDeCancelación = false, long iteracionesTotales = 0, int frecuenciaDeActualización = 0)
    {
      Documento = documento;
      TipoDeTarea = tipoDeTarea;
      Tarea = default;
      Descripción = descripción;
      IteracionesTotales = iteracionesTotales;
      IteraciónActual = 0;
      _frecuenciaDeActualización = frecuenciaDeActualización;
      MostrarBotónDeCancelación = mostrarBotónDeCancelación;
      ColecciónDeObjetos = new List<object>();
    }
    static TareaAsíncrona()
    {
      Logger = LogManager.GetCurrentClassLogger();
      ContextoDeHilo = SynchronizationContext.Current ?? new SynchronizationContext();
    }
    #endregion
  }
}
