// Stand-in: starts the loopback servers named on the command line, e.g.
//   dotnet run --project stubs/Servidores -- nominatim licencias
// and keeps them running until Enter is pressed (or, run in the background, until the process ends).
using System;
using System.Collections.Generic;

namespace Servidores
{
    public static class Programa
    {
        /// <summary>Each stand-in server by name, with the port it listens on by default.</summary>
        public static readonly Dictionary<string, Func<ServidorLocal>> Servidores = new Dictionary<string, Func<ServidorLocal>>(StringComparer.OrdinalIgnoreCase)
        {
            { "nominatim", () => new ServidorNominatim() },
            { "archivos", () => new ServidorDeArchivos(Environment.CurrentDirectory) },
            { "licencias", () => new ServidorDeLicencias() },
            { "divisas", () => new ServidorDeDivisas() },
            { "alimentadores", () => new ServidorDeAlimentadores() },
            { "conceptos", () => new ServidorDeConceptos() },
        };

        public static void Main(string[] args)
        {
            var iniciados = new List<ServidorLocal>();
            foreach (var nombre in args.Length > 0 ? args : new List<string>(Servidores.Keys).ToArray())
            {
                var servidor = Servidores[nombre]().Iniciar();
                iniciados.Add(servidor);
                Console.WriteLine($"{nombre}: {servidor.Dirección}");
            }
            // Without an input to read (run in the background), they keep running until the process ends.
            if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            iniciados.ForEach(s => s.Dispose());
        }
    }
}
