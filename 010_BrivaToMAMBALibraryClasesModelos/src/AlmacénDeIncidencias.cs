/*
 * Keeps a document's issues in a concurrent observable collection and loads more from BCF files.
 * Cargar reads the file and turns each topic not already present into an Incidencia. Each addition
 * is recorded in the document's undo/redo history under one batch named after the file.
 */
using BrivaTo.MAMBA.Bcf.Clases.Modelos;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class AlmacénDeIncidencias
    {
        #region Propiedades privadas, campos privados y enumeraciones privadas
        [JsonProperty("documento")]
        private readonly Documento documento;

        #endregion

        private ColecciónObservableConcurrente<Incidencia> colección;

        #region Métodos privados, métodos de extensión y manejadores de eventos
        #endregion

        #region Propiedades públicas y campos públicas
        [JsonProperty("Colección")]
        public ColecciónObservableConcurrente<Incidencia> Colección
        {
            get { return colección; }
            private set { colección = value; }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// A missing file does nothing. If BCF.Cargar fails, no issue is added, but a batch opened
        /// here is still closed and the document is still marked modified.
        /// </summary>
        public void Cargar(string ruta)
        {
            if (System.IO.File.Exists(ruta))
            {
                // Only when ComenzarLote returns true does this call later set SeHaModificado and
                // call FinalizarLote.
                bool agrupárEnLote = documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_AlmacénDeIncidencias_IncidenciaAñadidaDesdeArchivo, ruta), "Agrupar");
                if (BCF.Cargar(ruta, out BCF bcf))
                {
                    foreach (Topic cualquierTopic in bcf.Topics)
                    {
                        // Topics are matched by Guid against Identificador, so loading the same
                        // file twice adds its issues only the first time.
                        if (!Colección.Any(cualquierIncidencia => cualquierIncidencia.Identificador == cualquierTopic.Markup.Topic.Guid))
                        {

                            Incidencia incidenciaACargar = new Incidencia(cualquierTopic);
                            Colección.Add(incidenciaACargar);
                            documento.DeshacerRehacer.AñadirElemento<Incidencia>(Colección, incidenciaACargar, string.Format(Resources.MAMBAlibrary_Mementor_AlmacénDeIncidencias_IncidenciaAñadidaDesdeArchivo, ruta), nameof(Cargar));
                        }
                    }
                }
                if (agrupárEnLote)
                {
                    documento.SeHaModificado = true;
                    documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }
        #endregion

        #region Constructores y destructores
        /// <summary>
        /// This constructor sets neither documento nor colección; both get values only from what
        /// the deserializer supplies through their JsonProperty names.
        /// </summary>
        [JsonConstructor]
        public AlmacénDeIncidencias()
        { }

        public AlmacénDeIncidencias(Documento documento)
        {
            this.documento = documento;
            colección = new ColecciónObservableConcurrente<Incidencia>();
        }
        #endregion
    }
}
