using System;
using System.Runtime.InteropServices;

namespace BrivaTo.MAMBA.Desktop.Clases.Modelos
{
  /// <summary>
  /// Comunica el programa con otras aplicaciones a través del paso de mensajes de Windows.
  /// </summary>
  public class ComunicadorDeAplicaciones
  {
    /// <summary>
    /// Parámetro que permite pasar cadenas de caracteres por el paso de mensajes de Windows.
    /// </summary>
    const int transmitirCadena = 0x004A;

    /// <summary>
    /// Envía un mensaje a la aplicación indicada.
    /// </summary>
    /// <param name="identificadorDeVentana">Identificador de la ventana a la que se envía el mensaje</param>
    /// <param name="mensaje">Texto del mensaje.</param>
    /// <returns>Estado de éxito del envío</returns>
    public static bool EnviarMensaje(
      IntPtr identificadorDeVentana,
      string mensaje)
    {
      int retorno = 0;
      EstructuraDeCopiaDeDatos datos = new EstructuraDeCopiaDeDatos();

      try
      {
        // Bytes for UTF-16 text plus a two-byte terminator; a five-character message needs 12
        // bytes.
        datos.longitudDeDatos = (mensaje.Length + 1) * 2;

        // The 0x0040 flag asks for zero-filled memory, so the terminator is already present after
        // copying only the characters.
        datos.punteroDeParámetroL = LocalAlloc(
          0x0040,
          datos.longitudDeDatos);
        // Copies Length characters only; the final zeroed char ends the string for the receiver. A
        // null message throws here before any allocation.
        Marshal.Copy(
          mensaje.ToCharArray(),
          0,
          datos.punteroDeParámetroL,
          mensaje.Length);

        // This field is what the receiver sees as the data identifier; it is set to 1.
        datos.punteroDeParámetroW = new IntPtr(1);
        // SendMessage blocks until the receiving window processes the message, so the buffer must
        // stay alive until it returns; freeing it afterwards is therefore allowed.
        retorno = SendMessage(
          identificadorDeVentana,
          transmitirCadena,
          IntPtr.Zero,
          ref datos);
      }
      finally
      {
        // Frees the buffer even if copying or sending throws.
        datos.Dispose();
      }

      // A zero return from the receiver counts as failure.
      return (retorno != 0);
    }

    /// <summary>
    /// Lee el mensaje pasado a través del paso de mensajes de Windows.
    /// </summary>
    /// <param name="finalidadDeMensaje">Finalidad del mensaje.</param>
    /// <param name="parámetroLDelMensaje">Parámetro L del mensaje.</param>
    /// <returns>Texto del mensaje.</returns>
    public static string LeerMensaje(
      int finalidadDeMensaje,
      IntPtr parámetroLDelMensaje)
    {
      // Any other message is not ours and yields null.
      if (finalidadDeMensaje == transmitirCadena)
      {
        // The structure is only valid while the copy-data message is being handled; the string
        // must be read before returning from the handler.
        EstructuraDeCopiaDeDatos datos =
          (EstructuraDeCopiaDeDatos)Marshal.PtrToStructure(
            parámetroLDelMensaje,
            typeof(EstructuraDeCopiaDeDatos));

        // Reads UTF-16 up to the first null character, relying on the sender's terminator.
        return Marshal.PtrToStringUni(datos.punteroDeParámetroL);
      }
      return null;
    }

    /// <summary>
    /// Estructura para el envío y recepción de mensajes de Windows.
    /// </summary>
    struct Mensaje
    {
      /// <summary>
      /// Identificador de la ventana.
      /// </summary>
      public IntPtr identificadorDeVentana;

      /// <summary>
      /// Tipo de mensaje.
      /// </summary>
      public uint finalidadDeMensaje;

      /// <summary>
      /// Parámetro W, para uso de diversas finalidades.
      /// </summary>
      public IntPtr parámetroW;

      /// <summary>
      /// Parámetro L, para la introducción de cadenas de texto.
      /// </summary>
      public IntPtr parámetroL;
    }

    /// <summary>
    /// Estructura que contiene la copia de datos.
    /// </summary>
    private struct EstructuraDeCopiaDeDatos : IDisposable
    {
      /// <summary>
      /// Field order and types must match the native copy-data layout: identifier, byte count, data
      /// pointer.
      /// </summary>
      public IntPtr punteroDeParámetroW;
      public int longitudDeDatos;
      public IntPtr punteroDeParámetroL;

      /// <summary>
      /// Libera la memoria reservada para los datos.
      /// </summary>
      public void Dispose()
      {
        // Zeroing after freeing makes a second Dispose harmless.
        if (punteroDeParámetroL != IntPtr.Zero)
        {
          LocalFree(punteroDeParámetroL);
          punteroDeParámetroL = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Envía mensajes a la aplicación indicada.
    /// </summary>
    /// <param name="identificadorDeVentana">Identificador de la ventana a la que se envía el mensaje.</param>
    /// <param name="finalidadDeMensaje">Finalidad del mensaje.</param>
    /// <param name="parámetroW">Parámetro W del mensaje.</param>
    /// <param name="parámetroL">Parámetro L del mensaje.</param>
    [DllImport("user32.dll")]
    private static extern int SendMessage(
      IntPtr identificadorDeVentana,
      int finalidadDeMensaje,
      IntPtr parámetroW,
      ref EstructuraDeCopiaDeDatos parámetroL);

    /// <summary>
    /// Reserva un espacio de memoria local.
    /// </summary>
    /// <param name="bandera">Bandera.</param>
    /// <param name="tamaño">Tamaño de la memoria a reservar.</param>
    /// <returns>Puntero a la memoria asignada.</returns>
    [DllImport("kernel32.dll",
    SetLastError = true)]
    private static extern IntPtr LocalAlloc(int bandera, int tamaño);

    /// <summary>
    /// Libera un espacio de memoria local.
    /// </summary>
    /// <param name="puntero">Puntero a la memoria que se quiere liberar.</param>
    /// <returns>Puntero a la memoria que se libera o cero en caso de éxito.</returns>
    [DllImport("kernel32.dll",
    SetLastError = true)]
    private static extern IntPtr LocalFree(IntPtr puntero);
  }
}
