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
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.Serialization;
#endregion
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
   [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_MediciónDeCategoríaIfc_NombreDeClaseTexto))]
   public class MediciónDeCategoríaIfc : NotificaciónAVistas
   {
      #region Campos
      [JsonProperty("categoríaIfc")]
      private string _categoríaIfc;
      [JsonProperty("parámetroLongitud")]
      private string _parámetroLongitud;
      [JsonProperty("parámetroLatitud")]
      private string _parámetroLatitud;
      [JsonProperty("parámetroAltura")]
      private string _parámetroAltura;
      [JsonProperty("expresión")]
      private string _expresión;
      #endregion
      #region Propiedades
      /// <summary>
      ///    Obtiene el nombre de la categoría IFC sobre la que se desea asignar información de posicionamiento.
      /// </summary>
      [JsonIgnore]
      public string CategoríaIfc
      {
        get => _categoríaIfc;
        set
        {
          var categoríaIfc = value;
          if (categoríaIfc != _categoríaIfc)
          {
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Categorías.Any(m => m.CategoríaIfc == categoríaIfc))
            {
              InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                 string.Format(Resources.MAMBAlibrary_BarraDeEstado_MediciónDeCategoríaIfc_CategoríaYaAñadida, categoríaIfc),
                 3000
              );
              return;
            }
            _categoríaIfc = categoríaIfc;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(CategoríaIfc));
          }
        }
      }
      /// <summary>
      ///    Obtiene o Establece el nombre del parámetro de la longitud geodésica.
      /// </summary>
      [JsonIgnore]
      public string ParámetroLongitud
      {
        get => _parámetroLongitud;
        set
        {
          if (value != _parámetroLongitud)
          {
            _parámetroLongitud = value;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(ParámetroLongitud));
          }
        }
      }
      /// <summary>
      ///    Obtiene o Establece el nombre del parámetro de la latitud geodésica.
      /// </summary>
      [JsonIgnore]
      public string ParámetroLatitud
      {
        get => _parámetroLatitud;
        set
        {
          if (value != _parámetroLatitud)
          {
            _parámetroLatitud = value;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(ParámetroLatitud));
          }
        }
      }
      /// <summary>
      ///    Obtiene o Establece el nombre del parámetro de la altura geodésica en metros.
      /// </summary>
      [JsonIgnore]
      public string ParámetroAltura
      {
        get => _parámetroAltura;
        set
        {
          if (value != _parámetroAltura)
          {
            _parámetroAltura = value;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(ParámetroAltura));
          }
        }
      }
      /// <summary>
      ///    Obtiene o Establece la expresión particular del cálculo del área para cada categoría de elementos.
      /// </summary>
      [JsonIgnore]
      public string Expresión
      {
        get => _expresión;
        set
        {
          var expresión = (value?.ToLower().Replace(Resources.MAMBAlibrary_General_MediciónDeCategoríaIfc_EsPropiedades, Resources.MAMBAlibrary_General_MediciónDeCategoríaIfc_AtributosPropiedades)) ?? string.Empty;
          if (expresión != _expresión)
          {
            _expresión = expresión;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(Expresión));
          }
        }
      }
      #endregion
      #region Métodos
      /// <summary>
      ///    Maneja el evento de deserialización del objeto.
      /// </summary>
      /// <param name="c">
      ///    Contexto de streaming.
      /// </param>
      [OnDeserialized]
      private void MyOnDeserialized(StreamingContext c) { }
      /// <summary>
      ///    Obtiene la representación de texto del objeto.
      /// </summary>
      /// <returns>
      ///    <see cref="string"></see>.
      /// </returns>
      public override string ToString()
      {
        return CategoríaIfc;
      }
      #endregion
      #region Constructores de clase
      /// <summary>
      ///    Crea una nueva instancia vacía de <see cref="MediciónDeCategoríaIfc"></see> para la deserialización.
      /// </summary>
      [JsonConstructor]
      public MediciónDeCategoríaIfc()
      {
      }
      /// <summary>
      ///    Crea una nueva instancia de <see cref="MediciónDeCategoríaIfc"></see> a partir de los datos.
      /// </summary>
      /// <param name="nombre">
      ///    <see cref="string"></see> con el nombre de la categoría IFC.
      /// </param>
      /// <param name="longitud">
      ///    <see cref="string"></see> con el valor del parámetro de longitud.
      /// </param>
      /// <param name="latitud">
      ///    <see cref="string"></see> con el valor del parámetro de latitud.
      /// </param>
      /// <param name="altura">
      ///    <see cref="string"></see> con el valor del parámetro de altura.
      /// </param>
      /// <param name="expresión">
      ///    Expresión para definir casos especiales al calcular el área de un elemento.
      /// </param>
      public MediciónDeCategoríaIfc(string nombre = default, string longitud = default, string latitud = default, string altura = default, string expresión = default)
      {
         _categoríaIfc = nombre ?? Resources.MAMBAlibrary_General_MediciónDeCategoríaIfc_SinDefinir;
         _parámetroLongitud = longitud;
         _parámetroLatitud = latitud;
         _parámetroAltura = altura;
         _expresión = expresión;
      }
      #endregion
   }
}
