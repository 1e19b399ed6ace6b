// Stand-in: Microsoft.Wpf.Interop.DirectX.D3D11Image, the WPF image that a Direct3D 11 renderer draws
// into. It holds no surface: a new pixel size makes the next render a "new surface" one, and each
// render request calls OnRender, as the real image does.
using System;
using System.Windows.Interop;

namespace Microsoft.Wpf.Interop.DirectX
{
    public class D3D11Image : D3DImage, IDisposable
    {
        private bool superficieNueva = true;

        public unsafe D3D11Image(void* ventanaPropietaria, void* contextoDX11)
        {
        }

        /// <summary>Dispositivo DX11 del renderizador.</summary>
        public IntPtr DispositivoDX11 { get; set; }

        /// <summary>Se llama con la superficie y si es nueva cada vez que hay que dibujar.</summary>
        public Action<IntPtr, bool> OnRender { get; set; }

        public void SetPixelSize(int ancho, int alto)
        {
            superficieNueva = true;
        }

        public void RequestRender()
        {
            Action<IntPtr, bool> alDibujar = OnRender;
            if (alDibujar != null)
            {
                alDibujar(IntPtr.Zero, superficieNueva);
                superficieNueva = false;
            }
        }

        public void Dispose()
        {
            OnRender = null;
        }
    }
}
