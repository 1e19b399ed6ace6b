/*
 * Checks the Mementor undo and redo history against a small object and a list that the test
 * mutates itself around each record call. A property change, a removal and a move are recorded
 * before the mutation, and an addition after it. Lote groups records into a single undoable
 * operation. A mementor constructed with false runs the batch without recording. Undo and redo
 * share the no-op progress callback and a plain SynchronizationContext.
 */
using System.Collections.Generic;
using System.Threading;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    public class MementoTests
    {
        private sealed class Obra
        {
            public string Nombre { get; set; }
        }

        private static readonly SynchronizationContext Contexto = new SynchronizationContext();

        /// <summary>
        /// Progress reports are ignored; the facts only inspect the resulting state.
        /// </summary>
        private static void Progreso(string operación, long iteración, long total, bool cancelable) { }

        [Fact]
        public void DeshaceYRehaceCadaOperaciónYAvisaDelCambio()
        {
            var mementor = new Mementor();
            int avisos = 0;
            mementor.EventoDeMementorModificado += (remitente, argumentos) => avisos++;
            var obra = new Obra { Nombre = "A" };
            var lista = new List<string> { "x", "y", "z" };

            // Recorded while Nombre is still "A", which is the value the final undo must restore.
            mementor.PropiedadModificada(obra, () => obra.Nombre, "nombre", null);
            obra.Nombre = "B";
            lista.Add("w");
            mementor.AñadirElemento(lista, "w", "añadido", null);
            mementor.EliminarElemento(lista, "x", "eliminado", null);
            lista.Remove("x");
            mementor.CambiarÍndiceDeElemento(lista, "z", "movido", null);
            lista.Remove("z");
            lista.Insert(0, "z");

            // Expected list after each undo, newest first. Undoing the move turns z,y,w into
            // y,z,w, undoing the removal restores x, and undoing the addition drops w.
            var esperados = new[] { "y,z,w", "x,y,z,w", "x,y,z" };
            for (int i = 0; i < 3; i++)
            {
                mementor.Deshacer(Progreso, Contexto);
                Assert.Equal(esperados[i], string.Join(",", lista));
            }
            // The fourth undo reverts the property, after which nothing is left to undo.
            mementor.Deshacer(Progreso, Contexto);
            Assert.Equal("A", obra.Nombre);
            Assert.False(mementor.PuedeDeshacerse);

            // Four redos replay every operation, returning the list to z,y,w.
            for (int i = 0; i < 4; i++) mementor.Rehacer(Progreso, Contexto);
            Assert.Equal("B", obra.Nombre);
            Assert.Equal("z,y,w", string.Join(",", lista));
            Assert.Equal(4, mementor.ContarOperacionesDeDeshacer);
            // Twelve matches one notification per record, undo and redo (4 + 4 + 4).
            Assert.Equal(12, avisos);
        }

        [Fact]
        public void UnLoteSeDeshaceYSeRehaceEntero()
        {
            var mementor = new Mementor();
            var obra = new Obra { Nombre = "A" };
            var lista = new List<string> { "x" };

            // Both records inside the block end up as one undo operation, as the count of 1 below
            // shows.
            mementor.Lote(() =>
            {
                mementor.PropiedadModificada(obra, () => obra.Nombre, "nombre", null);
                obra.Nombre = "B";
                lista.Add("y");
                mementor.AñadirElemento(lista, "y", "añadido", null);
            }, "lote", null);
            Assert.Equal(1, mementor.ContarOperacionesDeDeshacer);

            mementor.Deshacer(Progreso, Contexto);
            Assert.Equal(("A", "x"), (obra.Nombre, string.Join(",", lista)));

            mementor.Rehacer(Progreso, Contexto);
            Assert.Equal(("B", "x,y"), (obra.Nombre, string.Join(",", lista)));
            // After redo the batch is back as one undoable operation.
            Assert.Equal(1, mementor.ContarOperacionesDeDeshacer);
        }

        [Fact]
        public void UnLoteSinRegistroEjecutaElBloqueSinRegistrarlo()
        {
            // With false, Lote still runs the block but nothing reaches the history.
            var mementor = new Mementor(false);
            var lista = new List<string> { "x" };

            mementor.Lote(() => lista.Add("y"), "lote", null);

            Assert.Equal("x,y", string.Join(",", lista));
            Assert.Equal(0, mementor.ContarOperacionesDeDeshacer);
        }
    }
}
