// Stand-in: the native types of the renderer that VisualizadorWPF's code reaches through pointers
// (window handle, graphic control data, engine layer, section box, camera, model-processed event,
// std::string and glm vector). Only the fields the stand-in and the viewer read.
using System.Runtime.InteropServices;

/// <summary>Manejador de ventana de Windows (HWND).</summary>
[StructLayout(LayoutKind.Sequential)]
public struct HWND__
{
    public int unused;
}

/// <summary>Datos del control gráfico: empieza por el nombre de la tarjeta gráfica (std::string).</summary>
[StructLayout(LayoutKind.Sequential)]
public struct DatosControlGrafico
{
    public std.bn nombreTarjeta;
}

namespace std
{
    /// <summary>Cadena nativa (std::string): texto UTF-8 y su longitud.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct bn
    {
        public byte* datos;
        public ulong longitud;
    }
}

namespace glm
{
    /// <summary>Vector de tres componentes (glm::vec3).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ne
    {
        public float x;
        public float y;
        public float z;
    }
}

namespace IFC
{
    /// <summary>Capa del motor que visualiza los modelos IFC.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CapaVisualizadorIfc
    {
        public enum BotonesRaton { ninguno, izquierdo, derecho, central }

        public enum Accion { Presionado, Liberado }

        public enum Teclado { izquierdo, derecho }

        public int identificador;
        public uint ancho;
        public uint alto;
        public CajaSeccion cajaSeccion;
    }

    /// <summary>Caja de sección del motor: planos de sus seis caras y su transformación.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CajaSeccion
    {
        public fixed float caraSuperior[4];
        public fixed float caraInferior[4];
        public fixed float caraDerecha[4];
        public fixed float caraIzquierda[4];
        public fixed float caraAnterior[4];
        public fixed float caraPosterior[4];
        public fixed float escala[3];
        public fixed float desplazamiento[3];
        public fixed float rotacion[3];
        public fixed float puntoCentral[3];
        public byte estaActivada;
        public byte estaVisible;
    }
}

namespace Eventos.Argumentos
{
    /// <summary>Datos nativos de la cámara.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct InformacionCamara
    {
        public glm.ne posicion;
        public glm.ne objetivo;
    }

    /// <summary>Datos nativos del evento de modelo procesado.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ArgumentosEventoModeloProcesado
    {
        public ulong direccionMemoriaModeloIfc;
    }
}
