using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /********************************/

    /// <summary>
    /// Representa a un concepto (hoja 1) 
    /// </summary>
    public partial class Concepto
    {
        #region Propiedades

        /********************************/

        /// <summary>
        /// Establece la acción a realizar al detectarse cambios en la lista de líneas paramétricas
        /// </summary>
        /// <param name="remitente">Objeto que ha provocado que se lance el evento</param>
        /// <param name="argumentosDelEventoDeNotificaciónDeColecciónModificada">Argumentos de la modificación de colección</param>
        public void LíneasParamétricas_CollectionChanged( object remitente, NotifyCollectionChangedEventArgs argumentosDelEventoDeNotificaciónDeColecciónModificada )
        {
            // Only Add and Remove attach or detach the value-change listener. Move, Replace and
            // Reset change no listeners, but every action still regenerates the statements below.
            if ( argumentosDelEventoDeNotificaciónDeColecciónModificada.Action == NotifyCollectionChangedAction.Add )
            {
                //añadir escuchador de evento de cambio en el valor de las líneas paramétricas añadidas
                foreach ( LíneaParamétrica líneaParamétrica in argumentosDelEventoDeNotificaciónDeColecciónModificada.NewItems )
                {
                    líneaParamétrica.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;
                }
            }
            else if (argumentosDelEventoDeNotificaciónDeColecciónModificada.Action == NotifyCollectionChangedAction.Remove)
            {
                //eliminar escuchador de evento de cambio en el valor de las líneas paramétricas borradas
                foreach ( LíneaParamétrica líneaParamétrica in argumentosDelEventoDeNotificaciónDeColecciónModificada.OldItems )
                {
                    líneaParamétrica.EventoDeCambioDeValor -= LíneaParamétrica_EventoDeCambioDeValor;
                }
            }
            // Statements must be rebuilt before the parametric definition is processed, because
            // processing reads the parameters that this call creates.
            GenerarSentenciasParamétricas();
            ProcesarDefiniciónParamétrica();
        }

        /********************************/

        /// <summary>
        /// Establece la acción a relizar al detectarse cambios en alguna línea paramétrica
        /// </summary>
        /// <param name="remitente">Objeto que ha provocado que se lance el evento</param>
        /// <param name="argumentosDelEventoDeObjetoModificado">Argumentos de la modificación del objeto</param>
        public void LíneaParamétrica_EventoDeCambioDeValor(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEventoDeObjetoModificado)
        {
            // Same order as the collection handler: statements and parameters first, then the
            // derived item.
            GenerarSentenciasParamétricas();
            ProcesarDefiniciónParamétrica();
        }

        /********************************/

        /// <summary>
        /// Vuelve a procesar la definición paramétrica cuando cambia el valor seleccionado de un parámetro.
        /// </summary>
        private void IParámetro_EventoDeCambioDeValorSeleccionado(object remitente, ArgumentosDelEventoDeObjetoModificado argumentos) => ProcesarDefiniciónParamétrica();

        /// <summary>
        /// Recorre los conceptos indicados inicializando las sentencias paramétricas y sus parámetros
        /// </summary>
        public void GenerarSentenciasParamétricas()
        {
            // Statements are rebuilt from the current lines before parameters are read, so the
            // parameters below always match the present lines.
            SentenciasParamétricas.ActualizarSentenciasParamétricas( LíneasParamétricas, false );

            //almacenar el valor de los parámetros actuales para recuperarlos al crear los nuevos parámetros
            var datosParáetrosActuales = new List<Tuple<string, string>>();
            // The current selections are saved by parameter definition text, not by position, so a
            // selection survives lines being inserted or moved above it.
            if (SentenciasParamétricas.Any())
            {
                foreach (var parámetro in Parámetros)
                {
                    datosParáetrosActuales.Add(new Tuple<string, string>(parámetro.Definición, parámetro.ValorSeleccionado?.ToString()));
                    // Old parameters are detached before Clear so that discarded parameters no
                    // longer call back into this item.
                    parámetro.EventoDeCambioDeValorSeleccionado -= IParámetro_EventoDeCambioDeValorSeleccionado;
                }
            }

            //limpiar parámetros
            Parámetros.Clear();

            if (SentenciasParamétricas.Any())
            {
                //establecer comentario de regla de selección de parámetros por defecto
                SentenciaParamétrica sentenciaDeConmentario = SentenciasParamétricas.FirstOrDefault( s => s.Valor.Contains( ConstantesParámetros.COMENTARIOSOBRELASELECCIÓNDEPARÁMETROS ) );
                //utilizamos la misma regex de la sentencia de comentario para extraer el valor del comentario. De esta forma si se modifica la regex de la sentencia de comentario valdrá también para extraer el comentario
                this.ComentarioSobreLaSelecciónDeParámetros = sentenciaDeConmentario == null ? null : Regex.Match( sentenciaDeConmentario.Valor, ConstantesParámetros.FORMATOEXPRESIÓNREGULAR_COMENTARIOSOBRELASELECCIÓNDEPARÁMETROS ).Value;

                //cargar parámetros
                var sentenciasParámetro = SentenciasParamétricas.Where( s => !s.EsComentario ).ToList();
                // Only non-textual statements become parameters. When every statement is textual,
                // Parámetros stays empty.
                if ( sentenciasParámetro.Any() ) 
                {
                    // Codes are handed out in statement order starting at 'A'. For example, five
                    // parameters get A, B, C, D and F.
                    char códigoAsignado = 'A';
                    for ( int índiceParámetro = 0; índiceParámetro < sentenciasParámetro.Count; índiceParámetro++ )
                    {
                        // 'E' is skipped so that a parameter code is not read as the exponent in a
                        // number such as 1E3.
                        if ( códigoAsignado == 'E' )
                            códigoAsignado++;//evitar utilizar la letra 'E' ya que podría confundirse con la definición de número elevado en base 10

                        Variable parámetro = new Variable( códigoAsignado++, sentenciasParámetro[índiceParámetro] );
                        //si se ha almacenado el valor del parámetro seleccionado en la misma posición de los parámetros actuales, asigna el valor seleccionado si es uno de los valores del nuevo parámetro
                        if ( datosParáetrosActuales.Any() && datosParáetrosActuales.Any( d => d.Item1 == parámetro.Definición ) )
                        {
                            foreach ( var valor in parámetro.ValoresAlfabéticos )
                            {
                                // When several saved entries share a definition, the first one
                                // wins.
                                if ( string.Equals( valor, datosParáetrosActuales.First(d => d.Item1 == parámetro.Definición ).Item2 ) )
                                {
                                    parámetro.ValorSeleccionado = valor;
                                    break;
                                }
                            }
                        }
                        // The listener is attached only after the selection is restored, so
                        // restoring a value does not trigger the selection-change handler.
                        parámetro.EventoDeCambioDeValorSeleccionado += IParámetro_EventoDeCambioDeValorSeleccionado;
                        Parámetros.Add( parámetro );
                    }
                }
            }
            // The view is told about all three properties, because any of them may have changed
            // even when no parameters were created.
            NotificarAVistaCambioEnLaPropiedad( nameof( Parámetros ), nameof( Concepto.SentenciasParamétricas ), nameof( Concepto.ComentarioSobreLaSelecciónDeParámetros ) );
        }

        /********************************/

        /// <summary>
        /// Inserta una línea paramétrica en la posición indicada de la colección
        /// </summary>
        /// <param name="elementoAInsertar">Línea paramétrica a insertar</param>
        /// <param name="posición">Posición en la que se insertará</param>
        public void InsertarLíneaParamétrica( LíneaParamétrica elementoAInsertar, Int32 posición )
        {
            // The line must not already belong to the item, and the position must lie inside the
            // existing range. This method therefore never appends at the end; otherwise nothing
            // happens and no undo entry is recorded.
            if(!LíneasParamétricas.Contains(elementoAInsertar) && posición > -1 && posición < LíneasParamétricas.Count && posición != LíneasParamétricas.IndexOf(elementoAInsertar))
            {
                LíneasParamétricas.Insert( posición, elementoAInsertar );
                // The undo entry is recorded after the insert, against the same collection, so
                // that undo removes exactly this instance.
                this.Documento.DeshacerRehacer.AñadirElemento<LíneaParamétrica>( LíneasParamétricas, elementoAInsertar, string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneaParamétricaInsertada, posición, this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada );
                this.Documento.SeHaModificado = true;
            }
        }

        /********************************/

        /// <summary>
        /// Inserta una o varias líneas paramétricas en la posición indicada
        /// </summary>
        /// <param name="colecciónDeCadenas">Textos de las líneas paramétricas a insertar</param>
        /// <param name="posición">Posición en la que se insertaránn las líneas paramétricas</param>
        /// <returns>Colección de líneas paramétricas creadas</returns>
        public IList<LíneaParamétrica> InsertarLíneasParamétricas( IEnumerable<string> colecciónDeCadenas, Int32 posición )
        {
            var líneasParamétricasAñadidas = new List<LíneaParamétrica>();

            // An empty input returns an empty list without opening an undo batch or regenerating
            // anything.
            if ( colecciónDeCadenas.Any() )
            {
                // ComenzarLote reports whether this call opened the batch. When it runs inside an
                // outer batch, the outer owner closes it, hence the check before FinalizarLote.
                bool seInicióUnLote = this.Documento.DeshacerRehacer.ComenzarLote( string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneasParamétricasAñadidas,
                                                                                                                      colecciónDeCadenas.Count() > 1? "s" : string.Empty,
                                                                                                                      colecciónDeCadenas.Count(),
                                                                                                                      posición,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada);
                // This is a lazy query, so each line is created only while the loop enumerates it.
                // The returned list holds those same instances.
                var líneasParamétricas = colecciónDeCadenas.Select(u => new LíneaParamétrica(this, u));           //crear la nueva colección

                //insertar las líneas paramétricas
                LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;
                foreach ( var líneaParamétricaAñadida in líneasParamétricas )
                {
                    // The post-increment keeps the inserted lines in input order. For example,
                    // three lines at position 2 land at 2, 3 and 4.
                    LíneasParamétricas.Insert( posición++, líneaParamétricaAñadida );
                    líneaParamétricaAñadida.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;
                    // The position in the message is posición-1 because posición has already been
                    // incremented by the insert.
                    this.Documento.DeshacerRehacer.AñadirElemento( LíneasParamétricas, líneaParamétricaAñadida, string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneasParamétricasAñadidas,
                                                                                                                      colecciónDeCadenas.Count() > 1? "s" : string.Empty,
                                                                                                                      colecciónDeCadenas.Count(),
                                                                                                                      posición-1,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada );
                    líneasParamétricasAñadidas.Add( líneaParamétricaAñadida );
                }
                // The collection handler is off during the loop so the statements are regenerated
                // once at the end instead of once per line.
                LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;
                this.Documento.SeHaModificado = true;
                if(seInicióUnLote)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                }
                
                //actualizar las sentencias paramétricas y la definición de parámetros
                this.Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = true;
                // Regeneration is done by hand here, since the handler was detached during the
                // inserts.
                GenerarSentenciasParamétricas();
                ProcesarDefiniciónParamétrica();
            }
            return líneasParamétricasAñadidas;
        }

        /********************************/

        /// <summary>
        /// Registra la adición de una nueva línea paramétrica en la posición indicada o, si no es válida, al final
        /// </summary>
        /// <param name="posición">Posición en la que insertar la línea paramétrica</param>
        /// <param name="contenido">Contenido de la línea paramétrica</param>
        public void AñadirLíneaParamétrica(int? posición = null, string contenido = "" )
        {
            // A single-line add is still wrapped in a batch, so the insert is undone as one step.
            bool seInicióUnLote = this.Documento.DeshacerRehacer.ComenzarLote( string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneaParamétricaAñadida,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada);
            // A missing, negative or too-large position appends at the end. For example, with 3
            // lines, position 5 or null gives 3.
            int posicionReal = posición.HasValue && posición.Value > -1 && posición.Value < LíneasParamétricas.Count ? posición.Value : LíneasParamétricas.Count;
            var líneaParamétrica = new LíneaParamétrica(this, contenido);
            // Unlike the bulk insert, the collection handler stays attached here, so the insert
            // itself regenerates the statements and parameters.
            LíneasParamétricas.Insert( posicionReal, líneaParamétrica );
            this.Documento.DeshacerRehacer.AñadirElemento<LíneaParamétrica>( LíneasParamétricas, líneaParamétrica, string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneaParamétricaAñadida, this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada );
            this.Documento.SeHaModificado = true;
            this.Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = true;
            if (seInicióUnLote)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            this.Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = true;
        }

        /********************************/

        /// <summary>
        /// Registra la eliminación de una línea paramétrica seleccionada
        /// </summary>
        /// <param name="líneaParamétricaAEliminar">Línea paramétrica a eliminar</param>
        public void EliminarLíneaParamétrica( LíneaParamétrica líneaParamétricaAEliminar )
        {
            if ( LíneasParamétricas.Contains( líneaParamétricaAEliminar ) )
            {
                // The index in the message is read before removal; once the line is removed,
                // IndexOf would give -1.
                bool seInicióUnLote = this.Documento.DeshacerRehacer.ComenzarLote( string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneaParamétricaEliminada,
                                                                                                                      LíneasParamétricas.IndexOf( líneaParamétricaAEliminar ),
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado), GruposDeModificación.LíneasParamétricasEliminadas );

                // The removal is recorded for undo before Remove runs, while the line is still in
                // the collection.
                this.Documento.DeshacerRehacer.EliminarElemento<LíneaParamétrica>( LíneasParamétricas,
                                                                            líneaParamétricaAEliminar,
                                                                            string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneaParamétricaEliminada,
                                                                                                                      LíneasParamétricas.IndexOf( líneaParamétricaAEliminar ),
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado),
                                                                            GruposDeModificación.LíneasParamétricasEliminadas );
                LíneasParamétricas.Remove( líneaParamétricaAEliminar );
                this.Documento.SeHaModificado = true;
                // The view refresh of sibling lines happens only when this call owns the batch.
                // When called from the bulk delete, the outer method regenerates everything
                // instead.
                if ( seInicióUnLote )
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    //notificar a las líneas paramétricas de la sentencia paramétrica que contenía la línea paramétrica eliminada
                    SentenciaParamétrica sentencia = SentenciasParamétricas.FirstOrDefault( s => s.LíneasParamétricas.Contains( líneaParamétricaAEliminar ) );
                    if ( sentencia != null )
                    {
                        foreach ( LíneaParamétrica líneaParamétrica in sentencia.LíneasParamétricas )
                        {
                            líneaParamétrica.NotificarAVistaCambioEnLaPropiedad( "PrecedidaDeSentenciaParamétrica" );
                        }
                    }
                }
            }
            // This flag is recomputed even when the line was not in the collection.
            this.Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = LíneasParamétricas.Any();
        }

        /********************************/

        /// <summary>
        /// Registra la eliminación de una o varias líneas paramétricas seleccionadas
        /// </summary>
        /// <param name="líneasAEliminar">Líneas paramétricas a eliminar</param>
        public void EliminarLíneaParamétrica( IList líneasAEliminar )
        {
            bool seInicióUnLote = this.Documento.DeshacerRehacer.ComenzarLote( string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneasParamétricasEliminadas,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), GruposDeModificación.LíneasParamétricasEliminadas);
            // The handler is detached so each single delete does not regenerate. The statements
            // are rebuilt once after the loop.
            LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;

            // Lines are walked from the end of the given list, and each one gets its own undo
            // entry inside this batch. Entries that are not LíneaParamétrica arrive as null and
            // fail the Contains check.
            for ( int índice = líneasAEliminar.Count - 1; índice >= 0; índice-- )
            {
                EliminarLíneaParamétrica( líneasAEliminar[índice] as LíneaParamétrica );
            }

            LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;
            if ( seInicióUnLote )
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            GenerarSentenciasParamétricas();
            ProcesarDefiniciónParamétrica();
        }

        /********************************/

        /// <summary>
        /// Registra el movimiento de una o varias líneas paramétricas a la nueva posición si no pertenecen a la misma posición que la que ya tenían.
        /// </summary>
        /// <param name="líneasAMover">Líneas paramétricas a mover</param>
        /// <param name="posición">Posición nueva que van a ocupar las líneas paramétricas. En caso de que sea un desplazamiento de varias líneas en corte sobre una posición superior se coloca en el primer elemnto seleccionado</param>
        /// <returns>Mismo objeto obtenido como parámetro</returns>
        public IList MoverLíneasParamétricas( IList líneasAMover, Int32 posición )
        {
            bool seInicióUnLote = this.Documento.DeshacerRehacer.ComenzarLote( string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneasParamétricasMovidas,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada );
            LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;

            // Each line is moved to the same target position in turn, after its index change is
            // recorded for undo.
            for ( int índice = 0; índice < líneasAMover.Count; índice++ )
            {
                this.Documento.DeshacerRehacer.CambiarÍndiceDeElemento<LíneaParamétrica>( LíneasParamétricas,
                                                                                    líneasAMover[índice] as LíneaParamétrica,
                                                                                    string.Format( Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_LíneasParamétricasMovidas,
                                                                                                                      this.ValorDeCódigoAsociadoARótuloSeleccionado ), this.EsCapítulo ? GruposDeModificación.LíneaParamétricaDeCapituloInsertada : GruposDeModificación.LíneaParamétricaInsertada);
                // The current index is looked up on every pass because earlier moves shift the
                // positions.
                LíneasParamétricas.Move( LíneasParamétricas.IndexOf( líneasAMover[índice] as LíneaParamétrica ), posición );
            }

            LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;
            if ( seInicióUnLote )
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            GenerarSentenciasParamétricas();
            ProcesarDefiniciónParamétrica();
            return líneasAMover;
        }

        /********************************/

        /// <summary>
        /// Comprueba si el concepto que se evalua contiene en algún punto de su definición la variable de código indicado
        /// </summary>
        /// <param name="código">Código de la variable que se usa para definir la definición paramétrica</param>
        /// <returns>True si contiene la variable o false en caso contrario</returns>
        public bool ContieneVariable( char código )
        {
            //comprobar si el concepto contiene en su definición paramétrica el parámetro del tipo que se evalua
            return Parámetros.Any( p => p.Código == código );
        }

        /********************************/

        /********************************/

        /// <summary>
        /// Asigna recursivamente a los parámetros definidos la primera configuración válida encontrada para que el concepto derivado de dicha configuración pueda contar las sentencias importes del concepto
        /// </summary>
        /// <param name="índiceDeParámetro">Índice del parámetro que está evaluando actualmente</param>
        /// <param name="esLlamadaPrincipal">Indica si la proxima pasada de la evaluación desde esta llamada el concepto se ha derivado sin contexto de variables, en cuyo caso deberá llamar a RelanzarCálculo</param>
        /// <returns>True si la última sentencia derivada de los parámetros seleccionados tenía resultado válido o false en caso contrario</returns>
        public bool AsignarPrimeraConfiguraciónParamétricaVálidaRecursivamente(int índiceDeParámetro = 0, bool esLlamadaPrincipal = true)
        {
            //comprobrar si se ha evaluado en alguna línea paramétrica algún parámetro
            if(this.Parámetros.Any())
            {   
                // The index must be inside Parámetros; the top-level call starts at 0.
                var parámetro = Parámetros[índiceDeParámetro];
                //cada elemento de la colección de valoresAlfabéticos se sitúa en un nivel de recursividad distinto, el último debería resolver la última sentencia paramétrica
                foreach ( var valor in parámetro.ValoresAlfabéticos)
                {
                    // The field is assigned directly here, not through the ValorSeleccionado
                    // property used elsewhere in this file.
                    parámetro._valorSeleccionado = valor;
                    //si todavía no estamos en el último parámetro llama de nuevo al método recursivamente           
                    if ( índiceDeParámetro < Parámetros.Count - 1 )
                    {
                        //si la última sentencia resuelta era válida devuelve true
                        if (AsignarPrimeraConfiguraciónParamétricaVálidaRecursivamente(índiceDeParámetro + 1 , esLlamadaPrincipal: false))
                        {
                            // The search stops at the first combination that works, leaving those
                            // values selected.
                            return true;
                        }
                        else if (esLlamadaPrincipal)
                        {
                            _ConceptoDerivado = null;
                        }
                    }
                    //si la sentencia resuelta en el último valor alfabético de un parámetro no tenía errores detiene las llamadas recursivas
                    if (ProcesarDefiniciónParamétrica())
                    {
                        return true;
                    }
                }
            }
            // This returns false when there are no parameters or no combination worked; the last
            // values tried stay selected.
            return false;
        }

        /********************************/

        /// <summary>
        /// Añade a la lista todas las combinaciones de estados de los parámetros desde el indicado, una letra por
        /// parámetro ('a' para su primer valor, 'b' para el segundo…) en el orden de los parámetros.
        /// </summary>
        private void ObtenerCombinacionesDeParámetros(ref IList<string> combinaciones, string combinaciónParcial, int índiceDeParámetro)
        {
            if (índiceDeParámetro >= Parámetros.Count)
            {
                if (combinaciónParcial.Length > 0)
                    combinaciones.Add(combinaciónParcial);
                return;
            }
            for (int índiceDeValor = 0; índiceDeValor < Parámetros[índiceDeParámetro].ValoresAlfabéticos.Count; índiceDeValor++)
                ObtenerCombinacionesDeParámetros(ref combinaciones, combinaciónParcial + (char)('a' + índiceDeValor), índiceDeParámetro + 1);
        }

        /// <summary>
        /// Obtiene la lista de los conceptos derivados de este concepto partiendo de las configuraciones de parámetros posibles
        /// </summary>
        /// <returns>Lista de conceptos derivados de este concepto</returns>
        public IList<Concepto> GenerarConceptosDerivados()
        {
            IList<string> combinacionesDeParámetros = new List<string>();
            List<Concepto> conceptosDerivados = new List<Concepto>();
            // Each combination is a string with one state character per parameter, in parameter
            // order.
            ObtenerCombinacionesDeParámetros( ref combinacionesDeParámetros, string.Empty, 0 );
            for ( int índice = 0; índice < combinacionesDeParámetros.Count; índice++ )
            {
                string combinación = combinacionesDeParámetros[índice];
                // The characters are copied into a list because ProcesarDefiniciónParamétrica
                // takes the context as IList<char>.
                var estados = new List<char>(combinación.Length);
                estados.AddRange(combinación);
                //generar conceptos derivados en base a la descomposición, de los que necesitamos su importe
                if ( ProcesarDefiniciónParamétrica( estados ) )
                {
                    // This adds whatever ConceptoDerivado holds right after that combination was
                    // processed.
                    conceptosDerivados.Add(ConceptoDerivado);
                }
            }
            return conceptosDerivados;
        }

        /********************************/

        /// <summary>
        /// Obtiene recursivamente los conceptos anidados en la descomposición
        /// </summary>
        /// <param name="multiplicador">Factor multiplicador de la descomposición para calcular el importe final de cada concepto anidado</param>
        /// <param name="diccionarioDeTiposDeConcepto">Diccionario con el que se obtienen los conceptos usados en la descomposición para cada tipo</param>
        /// <param name="tareaQueLLamaAlMétodo">Tarea asíncrona que ejecuta el proceso</param>
        public void ObtenerConceptosAnidadosPorTipoRecursivamente( decimal multiplicador, ConcurrentDictionary<string, ConcurrentDictionary<Concepto, decimal>> diccionarioDeTiposDeConcepto, TareaAsíncrona tareaQueLLamaAlMétodo = null )
        {
            // Cancellation is checked before each child. Entries already totalled stay in the
            // dictionary when the method returns early.
            foreach ( var descomposicion in this.Descomposición )
            {
                if ( tareaQueLLamaAlMétodo != null && tareaQueLLamaAlMétodo.SeHaSolicitadoCancelación)
                {
                    return;
                }
                //comprobamos si es un concepto simple
                if ( descomposicion.ConceptoHijo.EsSimple )
                {
                    // Simple children are totalled per kind, then per item. A repeated item adds
                    // to its earlier amount rather than getting a second entry.
                    if ( diccionarioDeTiposDeConcepto.ContainsKey( descomposicion.ConceptoHijo.Tipo ) )
                    {
                        ConcurrentDictionary<Concepto, decimal> conceptosDeTipo = diccionarioDeTiposDeConcepto[descomposicion.ConceptoHijo.Tipo];
                        //comprobamos si el concepto ya ha sido añadido anteriormente
                        if ( !conceptosDeTipo.ContainsKey( descomposicion.ConceptoHijo ) )
                        {
                            // The amount is multiplier times import, rounded to
                            // DecimalesDePrecios, or to 9 places when that setting is negative.
                            // For example, 2 × 1.2325 = 2.465 gives 2.46 with ToEven and 2.47 with
                            // AwayFromZero at 2 places.
                            conceptosDeTipo.TryAdd( descomposicion.ConceptoHijo, Math.Round( multiplicador * descomposicion.Importe, this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero ) );

                        }
                        else
                        {
                            conceptosDeTipo[ descomposicion.ConceptoHijo ] += Math.Round( multiplicador * descomposicion.Importe, this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero );
                        }
                    }
                    else
                    {
                        // The first simple child of a new kind creates that kind's dictionary.
                        var diccionario = new ConcurrentDictionary<Concepto, decimal>();
                        diccionario.TryAdd( descomposicion.ConceptoHijo, Math.Round( multiplicador * descomposicion.Importe, this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero ) );
                        diccionarioDeTiposDeConcepto.TryAdd( descomposicion.ConceptoHijo.Tipo, diccionario );
                    }
                }
                else
                {
                    // A compound child recurses with multiplier × rounded factor × rounded yield,
                    // rounded again to DecimalesDeRendimiento. For example, 2 × 1.5 × 0.333 =
                    // 0.999 at 3 places, and that becomes the child's multiplier.
                    descomposicion.ConceptoHijo.ObtenerConceptosAnidadosPorTipoRecursivamente( Math.Round( multiplicador * Math.Round(descomposicion.FactorDeRendimiento, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) *
                                                                                                                            Math.Round( descomposicion.Rendimiento, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero ), this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero ), diccionarioDeTiposDeConcepto, tareaQueLLamaAlMétodo );
                }
            }
        }
        /********************************/

        #endregion
    }

    /********************************/
}
