// Stand-in: the native renderer's entry points that VisualizadorWPF calls (Module1, as the mixed
// assembly names them). It draws nothing: it keeps each layer's size and section box, and records
// the orders it is given (zoom, isolate, hide, reset visibility, section box, models) with the
// element ids, so a caller can check that the viewer's commands reached it.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using IFC;

/// <summary>Orden recibida por el renderizador: capa, nombre de la orden e identificadores de elementos.</summary>
public record OrdenRecibida(int Capa, string Orden, string[] Identificadores);

public static unsafe class Module1
{
    /// <summary>Guarda de reentrada de la rueda del ratón, compartida por todos los visualizadores.</summary>
    public static bool bci;

    /// <summary>Órdenes recibidas por todas las capas, en el orden en que llegaron.</summary>
    public static readonly List<OrdenRecibida> OrdenesRecibidas = new List<OrdenRecibida>();

    private static int ultimoIdentificador;

    private static void Registrar(CapaVisualizadorIfc* capa, string orden, params string[] identificadores)
    {
        lock (OrdenesRecibidas)
        {
            OrdenesRecibidas.Add(new OrdenRecibida(capa->identificador, orden, identificadores));
        }
    }

    public static void* @new(ulong tamaño) => NativeMemory.AllocZeroed((nuint)tamaño);

    public static void delete(void* puntero, ulong tamaño) => NativeMemory.Free(puntero);

    [DllImport("user32.dll")]
    public static extern int DestroyWindow(HWND__* ventana);

    /// <summary>Inicia una capa reservada con @new para dibujar en esa ventana, y le da su identificador.</summary>
    public static bool IniciarCapaVisualizadorIfc(CapaVisualizadorIfc* capa, HWND__* ventana, DatosControlGrafico* datosControlGrafico, glm.ne* georreferenciacion)
    {
        capa->identificador = Interlocked.Increment(ref ultimoIdentificador);
        return true;
    }

    /// <summary>Identificador de la capa.</summary>
    public static int cls(CapaVisualizadorIfc* capa) => capa->identificador;

    /// <summary>Cierra el visualizador.</summary>
    public static void bxn(CapaVisualizadorIfc* capa) => Registrar(capa, "CerrarVisualizador");

    /// <summary>Cierra la capa.</summary>
    public static void bxs(CapaVisualizadorIfc* capa) { }

    /// <summary>Destructor de la capa.</summary>
    public static void cmn(CapaVisualizadorIfc* capa) { }

    /// <summary>Destructor de una cadena nativa.</summary>
    public static void brl(std.bn* cadena)
    {
        NativeMemory.Free(cadena->datos);
        cadena->datos = null;
        cadena->longitud = 0;
    }

    /// <summary>Datos de la caja de sección.</summary>
    public static CajaSeccion* clu(CapaVisualizadorIfc* capa) => &capa->cajaSeccion;

    /// <summary>Inserta el modelo IFC que está en esa dirección de memoria.</summary>
    public static void cma(CapaVisualizadorIfc* capa, ulong direccionMemoriaModeloIfc) => Registrar(capa, "InsertarModeloIfc", direccionMemoriaModeloIfc.ToString());

    /// <summary>Zoom a la extensión de los modelos.</summary>
    public static void clq(CapaVisualizadorIfc* capa) => Registrar(capa, "ZoomExtension");

    /// <summary>Zoom a una ventana dibujada con el ratón.</summary>
    public static void ZoomVentana(CapaVisualizadorIfc* capa) => Registrar(capa, "ZoomVentana");

    /// <summary>Zoom a los elementos indicados.</summary>
    public static void ZoomElementos(CapaVisualizadorIfc* capa, string[] identificadores) => Registrar(capa, "ZoomElementos", identificadores);

    public static void AislarElementos(CapaVisualizadorIfc* capa, string[] identificadores) => Registrar(capa, "AislarElementos", identificadores);

    public static void OcultarElementos(CapaVisualizadorIfc* capa, string[] identificadores) => Registrar(capa, "OcultarElementos", identificadores);

    public static void RestablecerVisibilidad(CapaVisualizadorIfc* capa) => Registrar(capa, "RestablecerVisibilidad");

    /// <summary>Gira la caja de sección hasta alinearla con los ejes de la vista.</summary>
    public static void AlinearCajaSeccion(CapaVisualizadorIfc* capa) => Registrar(capa, "AlinearCajaSeccion");

    /// <summary>Modifica el estado del visualizador.</summary>
    public static void ModificarEstadoVisualizador(CapaVisualizadorIfc* capa, ulong estado) => Registrar(capa, "ModificarEstadoVisualizador", estado.ToString());

    /// <summary>Velocidades de zoom, giro y pan.</summary>
    public static void cmj(CapaVisualizadorIfc* capa, float proporcion) { }

    public static void cmk(CapaVisualizadorIfc* capa, float proporcion) { }

    public static void cml(CapaVisualizadorIfc* capa, float proporcion) { }

    /// <summary>Contexto y dispositivo DX11 del motor: no hay ninguno.</summary>
    public static void* cmg(CapaVisualizadorIfc* capa) => null;

    public static void* cmf(CapaVisualizadorIfc* capa) => null;

    /// <summary>Limpia los mensajes de depuración.</summary>
    public static void cln(CapaVisualizadorIfc* capa) { }

    /// <summary>Superficie y tamaño de renderizado, y dibujo de un frame.</summary>
    public static void ckd(CapaVisualizadorIfc* capa, void* superficie) { }

    public static void ckc(CapaVisualizadorIfc* capa, uint ancho, uint alto)
    {
        capa->ancho = ancho;
        capa->alto = alto;
    }

    public static void cke(CapaVisualizadorIfc* capa) { }

    /// <summary>Eventos de ratón y teclado.</summary>
    public static void clw(CapaVisualizadorIfc* capa, CapaVisualizadorIfc.Accion accion, CapaVisualizadorIfc.BotonesRaton boton) { }

    public static void clx(CapaVisualizadorIfc* capa, CapaVisualizadorIfc.Accion accion, CapaVisualizadorIfc.Teclado tecla) { }

    public static void cly(CapaVisualizadorIfc* capa, int horizontal, int vertical) { }

    public static void MoverRaton(CapaVisualizadorIfc* capa, int x, int y) { }
}
