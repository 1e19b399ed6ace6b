using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BrivaTo.MAMBA.Desktop.Clases.Modelos
{
	/// <summary>
	/// Gancho de teclado de bajo nivel de Windows: al pulsarse una tecla registrada, ejecuta su
	/// acción y, si se pidió bloquearla, no deja que la pulsación siga su curso.
	/// </summary>
	public class GestorDeGanchosDeTeclado
	{
		private const int WH_KEYBOARD_LL = 13;
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		private delegate IntPtr ProcedimientoDeGancho(int código, IntPtr parámetroW, IntPtr parámetroL);

		private readonly ConcurrentDictionary<int, (Action Acción, bool Bloquear)> teclasRegistradas = new ConcurrentDictionary<int, (Action, bool)>();
		private readonly ProcedimientoDeGancho procedimiento;
		private IntPtr gancho;

		public GestorDeGanchosDeTeclado()
		{
			// The delegate is kept in a field so the collector does not free it while Windows calls it.
			procedimiento = AlPulsarTecla;
		}

		public void Start()
		{
			if (gancho == IntPtr.Zero)
			{
				gancho = SetWindowsHookEx(WH_KEYBOARD_LL, procedimiento, GetModuleHandle(Process.GetCurrentProcess().MainModule?.ModuleName), 0);
			}
		}

		public void RegisterHotkey(int códigoVirtualDeTecla, Action acción, bool bloquearTecla) => teclasRegistradas[códigoVirtualDeTecla] = (acción, bloquearTecla);

		private IntPtr AlPulsarTecla(int código, IntPtr parámetroW, IntPtr parámetroL)
		{
			if (código >= 0 && (parámetroW == (IntPtr)WM_KEYDOWN || parámetroW == (IntPtr)WM_SYSKEYDOWN) && teclasRegistradas.TryGetValue(Marshal.ReadInt32(parámetroL), out var registro))
			{
				registro.Acción();
				if (registro.Bloquear)
				{
					return (IntPtr)1;
				}
			}
			return CallNextHookEx(gancho, código, parámetroW, parámetroL);
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SetWindowsHookEx(int idHook, ProcedimientoDeGancho lpfn, IntPtr hMod, uint dwThreadId);

		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr GetModuleHandle(string lpModuleName);
	}
}
