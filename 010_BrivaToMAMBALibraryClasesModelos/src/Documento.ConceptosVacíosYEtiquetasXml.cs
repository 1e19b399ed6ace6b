using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Documento
    {
        #region Conceptos de estructura vacíos
        // Tipos de concepto de los elementos de estructura (obra, capítulos, acotaciones, fases) que
        // LimpiarDescomposiciones recorre. FIEBDC-3 sólo clasifica los conceptos simples, así que todos
        // son conceptos sin clasificar.

        /// <summary>Obra sin contenido.</summary>
        private static class ObraVacía { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Capítulo de primer nivel sin contenido.</summary>
        private static class CapítuloNivel1Vacío { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Capítulo de segundo nivel sin contenido.</summary>
        private static class CapítuloNivel2Vacío { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Capítulo de tercer nivel sin contenido.</summary>
        private static class CapítuloNivel3Vacío { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Capítulo de cuarto nivel sin contenido.</summary>
        private static class CapítuloNivel4Vacío { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Capítulo de quinto nivel sin contenido.</summary>
        private static class CapítuloNivel5Vacío { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Acotación sin contenido.</summary>
        private static class AcotaciónVacía { public const string Tipo = TiposDeConcepto.SinClasificar; }
        /// <summary>Fase de presupuesto sin contenido.</summary>
        private static class FasePresupuestoVacía { public const string Tipo = TiposDeConcepto.SinClasificar; }
        #endregion

        #region Etiquetas XML
        // Nombres de los elementos XML de hojas y comentarios cuyas etiquetas de cierre conservan el
        // salto de línea en AñadirLínea.

        /// <summary>Hoja de cálculo (x:sheet).</summary>
        private static class Sheet { public const string Nombre = "sheet"; }
        /// <summary>Comentario de hoja de cálculo (x:comment).</summary>
        private static class Comment { public const string Nombre = "comment"; }
        /// <summary>Comentario de documento de texto (w:comment).</summary>
        private static class CommentElement { public const string Nombre = "w:comment"; }
        /// <summary>Comentario encadenado de hoja de cálculo (threadedComment).</summary>
        private static class ThreadedComment { public const string Nombre = "threadedComment"; }
        #endregion
    }
}
