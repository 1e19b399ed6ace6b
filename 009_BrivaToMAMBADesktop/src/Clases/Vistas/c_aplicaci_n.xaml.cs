/*
 * Startup logic for a WPF desktop app that allows one active instance per process name. The
 * constructor sets the thread culture from a command-line argument, starts a JIT profile and
 * registers component licenses before startup runs. On startup, the first instance loads
 * configuration, deletes log files older than a week in the background and shows the main window
 * modally. When that window closes, it releases shared resources and ends other same-named
 * processes. A later instance instead forwards its arguments to the running one. Either way,
 * logging is shut down and today's log file is compressed.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Desktop.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using NLog;
using Syncfusion.Licensing;
using Syncfusion.SfSkinManager;
using EO.WebBrowser;
using System.Windows;

namespace BrivaTo.MAMBA.Desktop.Clases.Vistas
{
	public partial class Aplicación : Application
	{
		/// <summary>
		/// Shared by the startup handler and its background deletion tasks to record failures.
		/// </summary>
		private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Evento que se gatilla al iniciar la aplicación.
		/// </summary>
		/// <param name="remitente">Un Object que representa al control remitente.</param>
		/// <param name="argumentosDelEvento">Un StartupEventArgs con los datos del evento.</param>
		[STAThread]
		void Application_Startup(object remitente, StartupEventArgs argumentosDelEvento)
		{
			// Unsubscribing keeps this handler from running a second time if Startup is raised
			// again.
			Startup -= Application_Startup;
			var procesoMambaActual = Process.GetCurrentProcess();
			// Removing ".vshost" lets a debugger-hosted process and a normal one compare under the
			// same name.
			var nombreDeProcesoMambaActual = procesoMambaActual.ProcessName.Replace(".vshost", string.Empty);
			// Other processes with the same name, excluding this one by Id; an empty list means
			// this is the first instance.
			var todosLosProcesosMambaEnEjecución = Process.GetProcesses().Where(cualquierProceso => ((cualquierProceso.ProcessName.Equals(nombreDeProcesoMambaActual) || cualquierProceso.ProcessName.Replace(".vshost", string.Empty).Equals(nombreDeProcesoMambaActual)) && cualquierProceso.Id != procesoMambaActual.Id)).ToList();
			var rutaDeDirectorioDeRegistroDeEventos = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MAMBA", "Logs");
			
			if (!Directory.Exists(rutaDeDirectorioDeRegistroDeEventos))
			{
				Directory.CreateDirectory(rutaDeDirectorioDeRegistroDeEventos);
			}

			// Only the first instance loads configuration and opens the window; any other instance
			// takes the else branch and hands off its arguments.
			if (!todosLosProcesosMambaEnEjecución.Any())
			{
				ConfiguraciónDeModelo.CargarConfiguración();
				ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CargarConfiguración();
				ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.CargarConfiguración();
				ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";

				var todosLosRegistrosDeEventos = Directory.GetFiles(rutaDeDirectorioDeRegistroDeEventos, "*_RegistroDeOperaciones.json");

				var fechaDeHoy = int.Parse(DateTime.Today.ToString("yyyyMMdd"));

				var ventanaPrincipalDeLaApp = new MAMBAdesktop();

				foreach (var registroDeEventosExistente in todosLosRegistrosDeEventos)
				{
					// The first run of eight digits in the path is read as the file's date in
					// yyyyMMdd form.
					var fechaDeRegistroDeEvento = int.Parse(Regex.Match(registroDeEventosExistente, @"\d{8}").Value);

					DateTime fechaDeRegistro;
					// A valid date gives the real day count; otherwise the difference of the two
					// yyyyMMdd integers is used, which counts days only when both fall in the same
					// month.
					var díasTranscurridos = DateTime.TryParseExact(fechaDeRegistroDeEvento.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out fechaDeRegistro) ? (DateTime.Today - fechaDeRegistro).TotalDays : fechaDeHoy - fechaDeRegistroDeEvento;

					// Strictly greater than seven, so a log from exactly a week ago is kept.
					if (díasTranscurridos > 7)
					{
						// The paths from GetFiles are already absolute, so Path.Combine returns
						// them unchanged.
						var informaciónDeArchivo = new FileInfo(Path.Combine(rutaDeDirectorioDeRegistroDeEventos, registroDeEventosExistente));
						if (informaciónDeArchivo.Exists && !informaciónDeArchivo.IsReadOnly)
						{
							Task.Run(() =>
								{
									try
									{
										// Forcing a collection and running pending finalizers
										// closes file handles still held by unreachable objects
										// before the delete.
										GC.Collect();
										GC.WaitForPendingFinalizers();

										// Runs on the thread pool, so the window opens without
										// waiting; any failure is logged instead of stopping
										// startup.
										File.Delete(informaciónDeArchivo.FullName);
									}
									catch (Exception e)
									{
										registroDeOperaciones.Error(new LogEventInfo() { Message = string.Format(BrivaTo.MAMBA.Desktop.Recursos.Resources.MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(Application_Startup)), Properties = { { "excepción", e } } });
									}
								}
							);
						}
					}
				}

				try
				{
					// ShowDialog blocks until the main window closes, so the finally block runs as
					// the app shuts down.
					ventanaPrincipalDeLaApp.ShowDialog();
				}
				catch (Exception e)
				{
					registroDeOperaciones.Error(new LogEventInfo() { Message = string.Format(BrivaTo.MAMBA.Desktop.Recursos.Resources.MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(Application_Startup)), Properties = { { "excepción", e } } });
				}
				finally
				{
					// Running tasks are cancelled before the connection they may use is disposed.
					InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.CancelarTareasEnEjecución();
					ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.PruebaDeConexión.Dispose();

					// The process list is read again because instances started while the window
					// was open were not in the first list.
					todosLosProcesosMambaEnEjecución = Process.GetProcesses().Where(cualquierProceso => ((cualquierProceso.ProcessName.Equals(nombreDeProcesoMambaActual) || cualquierProceso.ProcessName.Replace(".vshost", string.Empty).Equals(nombreDeProcesoMambaActual)) && cualquierProceso.Id != procesoMambaActual.Id)).ToList();

					foreach (var cualquierOtroProceso in todosLosProcesosMambaEnEjecución)
					{
						cualquierOtroProceso.Kill();
					}
				}
			}
			else
			{
				// The running instance is identified by a main window title starting with "MAMBA
				// desktop".
				var procesoMambaYaEnEjecución = todosLosProcesosMambaEnEjecución.FirstOrDefault(cualquierOtroProceso => cualquierOtroProceso.MainWindowTitle.StartsWith("MAMBA desktop"));

				if (procesoMambaYaEnEjecución != null)
				{
					// Arguments after the executable path are joined with newlines into one
					// message for that window.
					ComunicadorDeAplicaciones.EnviarMensaje(procesoMambaYaEnEjecución.MainWindowHandle, string.Join("\n", Environment.GetCommandLineArgs().Skip(1)));
				}

				// Only same-named processes without that window title are ended, so the instance
				// that got the message stays alive.
				todosLosProcesosMambaEnEjecución = Process.GetProcesses().Where(cualquierProceso => ((cualquierProceso.ProcessName.Equals(nombreDeProcesoMambaActual) || cualquierProceso.ProcessName.Replace(".vshost", string.Empty).Equals(nombreDeProcesoMambaActual)) && cualquierProceso.Id != procesoMambaActual.Id && !cualquierProceso.MainWindowTitle.StartsWith("MAMBA desktop"))).ToList();

				foreach (var cualquierOtroProceso in todosLosProcesosMambaEnEjecución)
				{
					cualquierOtroProceso.Kill();
				}
			}

			// Logs are flushed and logging is shut down before compression, so nothing is still
			// writing today's file.
			LogManager.Flush();

			LogManager.Shutdown();

			// Today's file name is built from the date as a yyyyMMdd integer plus the suffix used
			// by the cleanup search.
			MétodosEstáticos.ComprimirArchivo(Path.Combine(rutaDeDirectorioDeRegistroDeEventos, string.Format("{0}_RegistroDeOperaciones.json", int.Parse(DateTime.Today.ToString("yyyyMMdd")))));
		}

		/// <summary>
		/// Construye una instancia de esta clase.
		/// </summary>
		public Aplicación()
		{
			var parámetrosDeInicio = Environment.GetCommandLineArgs();

			// Accepts a two-letter code or a code with a region, such as "es" or "es-CL"; the
			// first matching argument wins.
			var culturaEspecificada = parámetrosDeInicio.FirstOrDefault(cualquierArgumento => Regex.IsMatch(cualquierArgumento, @"^[a-z]{2}$|^[a-z]{2}\-[A-Z]{2}$"));

			// With no such argument, the current UI culture is kept and also applied as the
			// formatting culture.
			var culturaDeInicio = culturaEspecificada != null ? new System.Globalization.CultureInfo(culturaEspecificada) : Thread.CurrentThread.CurrentUICulture;

			Thread.CurrentThread.CurrentCulture = culturaDeInicio;
			Thread.CurrentThread.CurrentUICulture = culturaDeInicio;

			var rutaLocalDePerfiles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MAMBA", "Perfiles");

			if (!Directory.Exists(rutaLocalDePerfiles))
			{
				Directory.CreateDirectory(rutaLocalDePerfiles);
			}

			// The profile root must be set before StartProfile, which records and reuses JIT data
			// in the Perfiles folder.
			ProfileOptimization.SetProfileRoot(rutaLocalDePerfiles);
			ProfileOptimization.StartProfile("MAMBAdesktop.prf");

			// Licenses are registered in the constructor, before Startup runs and any window is
			// created.
			SyncfusionLicenseProvider.RegisterLicense(Constantes.SyncfusionWpf);
			Runtime.AddLicense(Constantes.EoWebBrowser);
			SfSkinManager.ApplyStylesOnApplication = true;
		}
	}
}
