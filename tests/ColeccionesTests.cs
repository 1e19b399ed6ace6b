/*
 * Exercises the concurrent observable collection and the Asegurador argument guards. Each
 * collection fact builds its own collection and subscribes to CollectionChanged. It then drives
 * the collection and compares both the contents and the notifications received. No state is shared
 * between facts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    public class ColeccionesTests
    {
        [Fact]
        public void ColecciónObservableConcurrente_AñadeYEliminaDesdeVariosHilosYAvisaDeCadaCambio()
        {
            var colección = new ColecciónObservableConcurrente<int>();
            var añadidos = 0;
            var eliminados = 0;
            // Parallel.For can raise the event on several threads at once, so the counters use
            // Interlocked; a plain ++ could lose increments and break the 200/100 totals.
            colección.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add) System.Threading.Interlocked.Increment(ref añadidos);
                if (e.Action == NotifyCollectionChangedAction.Remove) System.Threading.Interlocked.Increment(ref eliminados);
            };

            Parallel.For(0, 200, i => colección.Add(i));
            // Removes 0, 2, …, 198, all present after the first loop added 0..199, leaving the
            // hundred odd values.
            Parallel.For(0, 100, i => colección.Remove(i * 2));

            Assert.Equal(100, colección.Count);
            // Parallel adds give no insertion order, so the contents are sorted before comparing
            // with 1, 3, …, 199.
            Assert.Equal(Enumerable.Range(0, 100).Select(i => i * 2 + 1), colección.OrderBy(v => v));
            Assert.Equal(200, añadidos);
            Assert.Equal(100, eliminados);
        }

        [Fact]
        public void ColecciónObservableConcurrente_MueveInsertaYRechazaÍndicesInválidos()
        {
            var colección = new ColecciónObservableConcurrente<string>(new[] { "a", "b", "c" });
            NotifyCollectionChangedEventArgs último = null;
            colección.CollectionChanged += (s, e) => último = e;

            // Moving index 0 to index 2 turns a,b,c into b,c,a.
            colección.Move(0, 2);
            Assert.Equal(new[] { "b", "c", "a" }, colección.ToArray());
            Assert.Equal(NotifyCollectionChangedAction.Move, último.Action);

            colección.Insert(1, "x");
            Assert.Equal(new[] { "b", "x", "c", "a" }, colección.ToArray());

            var destino = new string[2];
            // Four items cannot fit a two-slot array from index 0, so an ArgumentException is
            // expected.
            Assert.Throws<ArgumentException>(() => colección.CopyTo(destino, 0));
            // The non-generic IList.Add receives an int for a string collection; ThrowsAny also
            // accepts exceptions derived from ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => ((System.Collections.IList)colección).Add(5));
        }

        [Fact]
        public void ColecciónObservableConcurrente_NoAvisaDeUnaEliminaciónQueNoOcurre()
        {
            var colección = new ColecciónObservableConcurrente<int>(new[] { 1, 2 });
            var avisos = 0;
            colección.CollectionChanged += (s, e) => avisos++;

            // Index 5 is past the two items; the fact expects no exception, no change and no
            // notification.
            colección.RemoveAt(5);

            Assert.Equal(new[] { 1, 2 }, colección.ToArray());
            Assert.Equal(0, avisos);
        }

        [Fact]
        public void Asegurador_LanzaLaExcepciónQueCorrespondeConElNombreDelValor()
        {
            // The cast to object selects the reference-type overload for a null value.
            var nulo = Assert.Throws<ArgumentNullException>(() => Asegurador.NoEsNulo("valor", (object)null));
            Assert.Equal("valor", nulo.ParamName);
            Assert.Contains("valor", nulo.Message);

            var rango = Assert.Throws<ArgumentOutOfRangeException>(() => Asegurador.EstáEnRango("índice", false));
            Assert.Equal("índice", rango.ParamName);

            var vacío = Assert.Throws<ArgumentException>(() => Asegurador.NoNuloNiEnBlanco("texto", " "));
            Assert.Equal("texto", vacío.ParamName);

            // The valid calls must simply return; any exception would fail the fact.
            Asegurador.EstáEnRango("índice", true);
            Asegurador.NoNuloNiEnBlanco("texto", "a");
        }
    }
}
