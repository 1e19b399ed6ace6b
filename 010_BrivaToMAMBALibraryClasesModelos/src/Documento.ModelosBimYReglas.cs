using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;


using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que almacena y gestiona el documento MAMBA activo actualmente.
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        /// <summary>
        /// Pega la estructura desde el portapapeles en el capítulo raíz.
        /// </summary>
        /// <param name="contenidoDelPortapapeles">El contenido que ha de ser pegado desde el portapapeles.</param>
        public void PegarEstructuraDelPortapapeles(string contenidoDelPortapapeles)
        {
            if ((contenidoDelPortapapeles.StartsWith(
                        "{\"$id\":\"1\",\"$type\":\"System.Collections.Generic.List`1[[System.Object, System.Private.CoreLib, Version=6.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e]], System.Private.CoreLib") &&
                    contenidoDelPortapapeles.EndsWith(
                        "],[BrivaTo.MAMBA.Library.Clases.Modelos.Concepto, MAMBAlibrary, Version=6.0.0.0, Culture=neutral, PublicKeyToken=038d39ce6aa59877\"]]]}")) ||
                (contenidoDelPortapapeles.StartsWith(
                        "{\"$id\":\"1\",\"$type\":\"System.Collections.Generic.List`1[[System.Object, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]], mscorlib") &&
                    contenidoDelPortapapeles.EndsWith(
                        "],[BrivaTo.MAMBA.Library.Clases.Modelos.Concepto, MAMBAlibrary, Version=4.2.7.0, Culture=neutral, PublicKeyToken=038d39ce6aa59877\"]]]}")))
            {
                List<object> portapapelesJson;

                try
                {
                    var portapapelesDeserializadoConfig = new JsonSerializerSettings
                    {
                        MaxDepth = null,
                        ObjectCreationHandling = ObjectCreationHandling.Auto,
                        PreserveReferencesHandling = PreserveReferencesHandling.All,
                        ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia
                    };

                    portapapelesJson = JsonConvert.DeserializeObject<List<object>>(contenidoDelPortapapeles, portapapelesDeserializadoConfig);
                }
                catch
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapeles, 3000);
                    return;
                }

                // Intenta pegar los conceptos, si procede, en el capítulo raíz
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado, "FF000000");

                Concepto capítuloRaízSeleccionadoAPegar = Conceptos.CapítuloRaiz;

                if (!capítuloRaízSeleccionadoAPegar.Desbloqueado)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoEnConceptoBloqueado, 3000);
                    if (refrescaPropiedadesVistaModelo)
                    {
                        DeshacerRehacer.FinalizarLote();
                    }

                    return;
                }

                foreach (object elemento in portapapelesJson)
                {
                    Concepto raízAPegar = elemento is Descomposición descomposición ? descomposición.ConceptoHijo : (elemento as Concepto);
                    if (raízAPegar != null)
                    {
                        // Pegue recursivamente el «Concepto» desde el portapapeles y todos su hijos también
                        AñadirConcepto(raízAPegar, capítuloRaízSeleccionadoAPegar);
                        SeHaModificado = true;
                    }
                }

                // Haga que la vista se refresque en cualquier caso
                capítuloRaízSeleccionadoAPegar.NotificarAVistaCambioEnLaPropiedad(
                    nameof(Concepto.Descomposición));

                // Sólo si estamos tratando de un lote anterior, siga la misma lógica que en todos los demás casos de lotes en la aplicación
                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                    ControladorDeRefresco.RefrescarControlesVisuales(true);

                    ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }
            }
        }

        #region ENTIDADES

        /// <summary>
        /// Crea una entidad a partir de su código único y su resumen descriptivo.
        /// </summary>
        /// <param name="código">Código único de la entidad.</param>
        /// <param name="resumen">Resumen descriptivo de la entidad.</param>
        /// <returns>La entidad creada.</returns>
        public Entidad AñadirEntidad(string código, string resumen)
        {
            // Prepare el código de la entidad a usar
            código = GenerarCódigoDeEntidad(código);

            // Añada una nueva entidad con el «código» y el «resumen» recibidos como parámetros
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadAñadida, código), "FF58D745");

            Entidad entidadNueva = new Entidad(
                documento: this,
                código: código,
                resumen: resumen,
                nombre: string.Empty,
                cif: string.Empty,
                web: new Uri("https://etiqueta.example/"),
                email: string.Empty,
                logo: new Uri("https://entidad.example/"));
            Entidades.Add(entidadNueva);

            DeshacerRehacer.AñadirElemento(Entidades, entidadNueva, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadAñadida, código), "FF58D745");

            // Devuelve la entidad recién creada
            SeHaModificado = true;

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }

            ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();

            return entidadNueva;
        }

        /// <summary>
        /// Añade una nueva entidad existente, evitando duplicados por «Código».
        /// </summary>
        /// <param name="entidadAAñadir">La entidad a añadir.</param>
        /// <returns>La entidad duplicada, en el caso de que exista, o «<paramref name="entidadAAñadir"/>» de lo contrario.</returns>
        public Entidad AñadirEntidad(Entidad entidadAAñadir)
        {
            // Compruebe si la entidad está duplicada por «Código» y rechace la operación, en tal caso
            if (Entidades.FirstOrDefault(entidad => entidad.Código.Equals(entidadAAñadir.Código, StringComparison.Ordinal)) is Entidad entidadDuplicada)
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorEntidadDuplicada, entidadDuplicada.Código), 3000);

                return entidadDuplicada;
            }

            // Añada la entidad recibida como parámetro
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadAñadida, entidadAAñadir.Código), "FF58D745");
            Entidades.Add(entidadAAñadir);

            DeshacerRehacer.AñadirElemento(Entidades, entidadAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadAñadida, entidadAAñadir.Código), "FF58D745");

            // Devuelve la entidad recién almacenada en la medición activa
            SeHaModificado = true;

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }

            ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();

            return entidadAAñadir;
        }

        /// <summary>
        /// Elimina la «entidad» recibida como parámetro.
        /// </summary>
        /// <param name="entidadAEliminar">Instancia de la entidad a eliminar.</param>
        /// <returns>Número de conceptos que la entidad eliminada tenía según su colección interna.</returns>
        public int EliminarEntidad(Entidad entidadAEliminar)
        {
            // Para empezar, compruebe que la entidad está incluida efectivamente en la colección del «Documento»
            if (Entidades.Contains(entidadAEliminar))
            {
                int númeroConceptosEnEntidadEliminada = entidadAEliminar.Conceptos.Count;

                // Eliminamos la entidad del medición y de todos sus conceptos asociados
                string descripciónLote = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadEliminada, entidadAEliminar.Código);
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(descripciónLote, "FF000000");

                for (int i = entidadAEliminar.Conceptos.Count - 1; i >= 0; i--)
                {
                    Concepto conceptoEnEntidadAEliminar = entidadAEliminar.Conceptos.ElementAt(i);

                    DeshacerRehacer.PropiedadModificada(conceptoEnEntidadAEliminar, () => conceptoEnEntidadAEliminar.Entidad, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_EntidadCambiada, Utilities.Recursos.Resources.MAMBAlibrary_General_Concepto_Desenlazado, conceptoEnEntidadAEliminar.ValorDeCódigoAsociadoARótuloSeleccionado, Utilities.Recursos.Resources.MAMBAlibrary_General_CualquierClase_De.ToLower()), "FF58D745", null);

                    conceptoEnEntidadAEliminar.Entidad = null;
                }

                DeshacerRehacer.EliminarElemento(Entidades, entidadAEliminar, descripciónLote, "FF000000");

                Entidades.Remove(entidadAEliminar);
                SeHaModificado = true;

                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();

                // Devuelva el número de conceptos anteriormente asociados
                return númeroConceptosEnEntidadEliminada;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Elimina todas las entidades del documento actual.
        /// </summary>
        public void VaciarEntidades()
        {
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_EntidadesVaciadas, "FF000000");

            for (int i = Entidades.Count - 1; i >= 0; i--)
            {
                Entidad entidadAEliminar = Entidades[i];
                EliminarEntidad(entidadAEliminar);
            }

            SeHaModificado = true;

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }

            ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
        }

        #endregion

        #region MODELOS BIM

        /// <summary>
        /// Añade un nuevo modelo BIM a la colección de modelos del documento.
        /// </summary>
        /// <param name="modeloAAñadir">Modelo BIM a añadir.
        /// </param>
        /// <remarks>
        /// Como la adición puede ser en modo referencia o en modo normal, procedemos solo a añadir el elemento al conjunto de modelos del documento.
        /// </remarks>
        public void AñadirModeloBim(MetadatosDeModeloBim modeloAAñadir)
        {
            // El sistema solo permite que seleccionemos para importar nuevos elementos bim que no estén ya incluidos en la colección en memoria de los mismos.
            // Realice la inserción sólo si el modelo bim correspondiente a la ruta proporcionada no está ya cargado, para evitar duplicados.
            if (!ModelosBim.Contains(modeloAAñadir))
            {
                // Añada el nuevo elemento
                ModelosBim.Add(modeloAAñadir);
                DeshacerRehacer.AñadirElemento(ModelosBim, modeloAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Medición_ModeloBimAñadido, modeloAAñadir.NombreDeArchivo), "FF17F1C3");

                SeHaModificado = true;
            }

            // Procese el modelo recibido independientemente de si ya estaba cargado o no (o en modo referencia o no).
            // Es fundamental, porque modelos con el mismo exacto path pero en distinto modo usan la misma fuente interna, y su caché de
            // elementos se pierde de otro modo
            ProcesarModeloBim(modeloAAñadir);
        }

        /// <summary>
        /// Añade un nuevo modelo BIM a la colección de modelos del documento.
        /// </summary>
        /// <param name="uri"><see cref="Uri"/> al archivo de modelo BIM a añadir.</param>
        /// <param name="cargarComoReferencia">Indica si el modelo ha de ser cargado en modo referencia.</param>
        /// <param name="nombreDeParámetroDeComentarioDeEjemplar">Nombre de parámetro para el mapeado de su valor al campo Comentario de Ejemplar en los <see cref="ElementoBim"/>.</param>
        /// <param name="nombreDeParámetroDeComentarioDeTipo">Nombre de parámetro para el mapeado de su valor al campo Comentario de Tipo en los <see cref="ElementoBim"/>>.</param>
        /// <param name="nombreDeParámetroDeFase">Nombre de parámetro para el mapeado de su valor al campo Fase en los <see cref="ElementoBim"/>.</param>
        /// <param name="nombreDeParámetroDeOpciónDeDiseño">Nombre de parámetro para el mapeado de su valor al campo Opción de Diseño en los <see cref="ElementoBim"/>.</param>
        /// <param name="nombreDeParámetroDeUnidadRegistral">Nombre de parámetro para el mapeado de su valor al campo Unidad Registral en los <see cref="ElementoBim"/>.</param>
        public void AñadirModeloBim(Uri uri, bool cargarComoReferencia, string nombreDeParámetroDeComentarioDeEjemplar = "", string nombreDeParámetroDeComentarioDeTipo = "", string nombreDeParámetroDeFase = "", string nombreDeParámetroDeOpciónDeDiseño = "", string nombreDeParámetroDeUnidadRegistral = "")
        {
            if (!ModelosBim.Any(x => x.RutaDeArchivo == uri.OriginalString))
            {
                MetadatosDeModeloBim nuevoModelo = new MetadatosDeModeloBim(
                    documento: this,
                    ruta: uri.OriginalString,
                    cargadoComoReferencia: cargarComoReferencia,
                    nombreDeParámetroDeComentarioDeEjemplar: nombreDeParámetroDeComentarioDeEjemplar,
                    nombreDeParámetroDeComentarioDeTipo: nombreDeParámetroDeComentarioDeTipo,
                    nombreDeParámetroDeFase: nombreDeParámetroDeFase,
                    nombreDeParámetroDeOpciónDeDiseño: nombreDeParámetroDeOpciónDeDiseño,
                    nombreDeParámetroDeUnidadRegistral: nombreDeParámetroDeUnidadRegistral);

                ModelosBim.Add(nuevoModelo);
                DeshacerRehacer.AñadirElemento(ModelosBim, nuevoModelo, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Medición_ModeloBimAñadido, nuevoModelo.NombreDeArchivo), "FF17F1C3");

                SeHaModificado = true;
            }
        }

        /// <summary>
        /// Añade cada uno los modelos BIM recibidos como parámetro a la colección de modelos del documento.
        /// </summary>
        /// <param name="uris"><see cref="IEnumerable{Uri}"/> a los modelos BIM a añadir.</param>
        /// <param name="cargarComoReferencia">Indica si los modelos han de ser cargados en modo referencia.</param>
        public void AñadirModeloBim(IEnumerable<Uri> uris, bool cargarComoReferencia)
        {
            foreach (Uri uri in uris)
            {
                AñadirModeloBim(uri: uri, cargarComoReferencia: cargarComoReferencia);
            }
        }

        /// <summary>
        /// Recarga el modelo BIM, si está presente en el documento.
        /// </summary>
        /// <param name="modeloARecargar">Modelo BIM a recargar.</param>
        public void RecargarModeloBim(MetadatosDeModeloBim modeloARecargar)
        {
            if (ModelosBim.Contains(modeloARecargar))
            {
                Task.Run(() =>
                {
                    // Processing the model opens its file again.
                    ProcesarModeloBim(modeloARecargar);

                    // Fuerce el refresco de las propiedades, según su resolución final
                    ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                });
            }
        }

        /// <summary>
        /// Elimina el modelo BIM recibido como parámetro del documento y de todas sus consultas.
        /// </summary>
        /// <param name="modeloBimAEliminar">Modelo BIM a eliminar del documento.</param>
        /// <returns><see cref="bool"/>
        /// True si el modelo en cuestión se ha reconocido y eliminado, False de lo contrario.
        /// </returns>
        public bool EliminarModeloBim(MetadatosDeModeloBim modeloBimAEliminar)
        {
            if (ModelosBim.Contains(modeloBimAEliminar))
            {
                string descripciónDeLote = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Medición_ModeloBimEliminado, modeloBimAEliminar.RutaDeArchivo ?? string.Empty);
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(descripciónDeLote, "FF17F1C3");

                // Si había una tarea relacionada con su carga y procesamiento en curso, cancélela llegados aquí
                foreach (TareaAsíncrona tareaARetirar in InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Where(x => x.VinculadaAModeloBim == modeloBimAEliminar).ToList())
                {
                    tareaARetirar.CancelarTarea();
                }

                modeloBimAEliminar.CambiarEstado(EstadoDeModeloBim.Eliminado);

                // Continúe con las operaciones habituales de eliminación, pero a continuación
                DeshacerRehacer.EliminarElemento(ModelosBim, modeloBimAEliminar, descripciónDeLote, "FF17F1C3");
                ModelosBim.Remove(modeloBimAEliminar);

                SeHaModificado = true;

                // Deseleccione también si se estaba mostrando el modelo entre las fuentes que estaban seleccionadas en editor
                if (ObjetoSeleccionado?.FirstOrDefault() == modeloBimAEliminar)
                {
                    ObjetoSeleccionado = null;
                }

                // Solo si estamos tratando de un lote anterior, siga la misma lógica que en todos los demás casos de lotes en la aplicación
                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Elimina todos los modelo BIM del documento.
        /// </summary>
        public void VaciarModelosBim()
        {
            if (ModelosBim.Any())
            {
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Medición_ModelosBimVaciados, "FF000000");

                for (int i = ModelosBim.Count - 1; i >= 0; i--)
                {
                    EliminarModeloBim(ModelosBim[i]);
                }

                // Solo si estamos tratando de un lote anterior, siga la misma lógica que en todos los demás casos de lotes en la aplicación
                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                EventoDeVaciadoDeModelos?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Intenta dar con el modelo registrado en este documento al que el modelo nativo recibido pertenece.
        /// </summary>
        /// <param name="modeloNativo">Modelo nativo buscado.</param>
        /// <returns>
        /// El modelo registrado en el documento al que pertenece el modelo nativo
        /// o <see langword="null"/> si no pertenece a este documento o este no lo contiene.
        /// </returns>
        public MetadatosDeModeloBim ObtenerModeloBim(IModeloBim modeloNativo) => ModelosBim.FirstOrDefault(modelo => modelo.ObtenerModeloNativo() == modeloNativo);

        /// <summary>
        /// Intenta dar con os modelos registrados en este documento a los que los modelos nativos recibidos pertenecen.
        /// </summary>
        /// <param name="modelosNativos">Modelos nativos buscados.</param>
        /// <returns>
        /// Los modelo registrados en el documento al que los modelos nativos pertenecen
        /// o <see langword="null"/> si alguno no pertenece a este documento o este no lo contiene.
        /// </returns>
        public IEnumerable<MetadatosDeModeloBim> ObtenerModeloBim(IEnumerable<IModeloBim> modelosNativos)
        {
            IList<MetadatosDeModeloBim> modelos = new List<MetadatosDeModeloBim>();
            foreach (IModeloBim modeloNativo in modelosNativos)
            {
                modelos.Add(ObtenerModeloBim(modeloNativo));
            }

            return modelos;
        }

        #endregion

        #region REGLAS DE MEDICIÓN

        /// <summary>
        /// Añade una nueva regla de medición a la colección interna de reglas del elemento.
        /// </summary>
        /// <param name="reglaAAñadir">Regla de medición a añadir.</param>
        /// <returns>True si el elemento se ha añadido con éxito o False de lo contrario.</returns>
        public bool AñadirReglaDeMedición(ReglaDeMedición reglaAAñadir)
        {
            // Asegúrese de añadir una nueva regla si el «Código» no existe en el conjunto de reglas de medicón ya almacenado en el documento
            if (!ReglasDeMedición.Any(regla => regla.Código.Equals(reglaAAñadir.Código, StringComparison.Ordinal)))
            {
                // Añada la nueva regla a la colección, con una descripción genérica por ser singular
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAñadida, reglaAAñadir.Código), "FF58D745");

                // Asegúrese de que la regla de medición recibida como parámetro no pertenece a este documento todavía para, en su caso, clonarla antes de añadirla
                if (!ReferenceEquals(reglaAAñadir.Ancestro, this))
                {
                    reglaAAñadir = reglaAAñadir.Clonar(this, true, true);
                }

                // Añada la regla y asegúrese de que pertenece a este documento, animado a que el usuario pueda editarla si lo desea
                ReglasDeMedición.Add(reglaAAñadir);

                DeshacerRehacer.AñadirElemento(ReglasDeMedición, reglaAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAñadida, reglaAAñadir.Código), "FF58D745");

                // Devuelva «true» para indicar que la adición ha tenido éxito
                SeHaModificado = true;

                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Añade a la colección las reglas recibidas, evitando duplicados por «Código».
        /// </summary>
        /// <param name="reglasAAñadir">Reglas a añadir a la colección.</param>
        public void AñadirReglaDeMedición(IEnumerable<ReglaDeMedición> reglasAAñadir)
        {
            // Comience un lote para optimzar el movimiento de los múltiples elementos procesados
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglasDeMediciónAñadidas, "FF58D745");

            List<ReglaDeMedición> reglasInsertadas = new List<ReglaDeMedición>();
            foreach (ReglaDeMedición reglaAAñadir in reglasAAñadir)
            {
                // Asegúrese de añadir una nueva regla si la «Código» no existe en el conjunto de reglas de medición ya almacenado en el documento
                if (!ReglasDeMedición.Any(regla => regla.Código.Equals(reglaAAñadir.Código, StringComparison.Ordinal)))
                {
                    reglasInsertadas.Add(!ReferenceEquals(reglaAAñadir.Ancestro, this) ? reglaAAñadir.Clonar(this, true, true) : reglaAAñadir);
                }
            }

            ReglasDeMedición.AddRange(reglasInsertadas);
            foreach (ReglaDeMedición reglaInsertada in reglasInsertadas)
            {
                DeshacerRehacer.AñadirElemento(ReglasDeMedición, reglaInsertada, Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglasDeMediciónAñadidas, "FF58D745");
            }

            // Marque el documento como modificado
            SeHaModificado = true;

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Duplica la «<paramref name="reglaADuplicar"/>» apuntada y la pega en la colección de reglas haciendo una operación equivalente a pegar, con su código destino igual a su código, con un número añadido.
        /// </summary>
        /// <param name="reglaADuplicar">Regla de medición a duplicar.</param>
        public void DuplicarReglaDeMedición(ReglaDeMedición reglaADuplicar)
        {
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónDuplicada, reglaADuplicar.Código), "FF58D745");
            ReglaDeMedición reglaClonada = reglaADuplicar.Clonar(this, true, true);

            AñadirReglaDeMedición(reglaClonada);

            SeHaModificado = true;

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Procesa la inserción de la regla indicada en la posición indicada por parámetro. Devuelve a su vez si la regla es realmente nueva.
        /// En caso de que corresponda a una regla ya existente, eliminará esta última y procederá con la inserción de la nueva.
        /// </summary>
        /// <param name="reglaAAñadir">Regla de medición para añadir.</param>
        /// <param name="posición">Posición donde insertar en la colección de medición.</param>
        /// <returns><see langword="true"/> si la regla ha de añadirse como un nuevo elemento por no existir anteriormente. En caso de ya existir la regla se eliminará la ya existente y devolverá <see langword="false"/>.</returns>
        public bool InsertarReglaDeMedición(ReglaDeMedición reglaAAñadir, int posición)
        {
            // Asegúrese de añadir la regla en la posición que se ha fijado, y que corresponda ahora a este documento, animado a que el usuario pueda editarla si lo desea
            if (reglaAAñadir.Documento == this)
            {
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAñadida, reglaAAñadir.Código), "FF58D745");

                // Comprobando primero si existe una regla con el mismo código, en cuyo caso eliminar aquella pero preservando la que se va a insertar
                ReglaDeMedición reglaDuplicada = ReglasDeMedición.FirstOrDefault(regla => regla.Código.Equals(reglaAAñadir.Código, StringComparison.Ordinal));
                bool nuevaRegla = true;
                if (reglaDuplicada != null)
                {
                    EliminarReglaDeMedición(reglaDuplicada);
                    nuevaRegla = false;
                }

                // Una vez procesado el supuesto de regla duplicada se procede con la inserción normal en la posición prescrita
                ReglasDeMedición.Insert(Math.Min(posición, ReglasDeMedición.Count), reglaAAñadir);

                DeshacerRehacer.AñadirElemento(ReglasDeMedición, reglaAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAñadida, reglaAAñadir.Código), "FF58D745");

                // Devuelva si la regla es nueva
                SeHaModificado = true;

                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return nuevaRegla;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserta las reglas recibidas en la posición indicada de este documento.
        /// </summary>
        /// <param name="reglasAAñadir">Reglas a añadir.</param>
        /// <param name="posición">Posición a las que insertar las reglas recibidas.</param>
        /// <returns>Las reglas realmente insertadas, que serán las mismas o clones respecto a los parámetros de entrada.</returns>
        public IEnumerable<IContenedorDeFiltroBim> InsertarReglaDeMedición(IEnumerable<IContenedorDeFiltroBim> reglasAAñadir, int posición)
        {
            List<IContenedorDeFiltroBim> reglasInsertadas = new List<IContenedorDeFiltroBim>();

            // Sólo tendrá lugar la operación si hay algo que añadir
            if (reglasAAñadir != null && reglasAAñadir.Any())
            {
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglasDeMediciónAñadidas, "FF58D745");

                foreach (ReglaDeMedición reglaAñadir in reglasAAñadir.OfType<ReglaDeMedición>())
                {
                    // Compruebe si la regla de medición necesita clonarse localmente en este documento
                    ReglaDeMedición reglaInsertada = ReglasDeMedición.IndexOf(reglaAñadir) >= 0 ? reglaAñadir : reglaAñadir.Clonar(this, true, true);

                    // Añada la regla en la posición prescrita
                    InsertarReglaDeMedición(reglaInsertada, posición++);
                    reglasInsertadas.Add(reglaInsertada);
                }

                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }
            }

            return reglasInsertadas;
        }

        /// <summary>
        /// Elimina la «<paramref name="reglaAEliminar"/>» recibida como parámetro.
        /// </summary>
        /// <param name="reglaAEliminar">Instancia de la regla a eliminar.</param>
        /// <returns>Si la regla se ha borrado o no.</returns>
        public bool EliminarReglaDeMedición(ReglaDeMedición reglaAEliminar)
        {
            bool yaBorrada = false;

            // Asegúrese de incluir la regla de medición dentro de la colección del documento antes de quitarla
            if (ReglasDeMedición.Contains(reglaAEliminar))
            {
                bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónEliminada, reglaAEliminar.Código), "FF000000");

                DeshacerRehacer.EliminarElemento(ReglasDeMedición, reglaAEliminar, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónEliminada, reglaAEliminar.Código), "FF000000");

                ReglasDeMedición.Remove(reglaAEliminar);

                SeHaModificado = true;

                if (refrescaPropiedadesVistaModelo)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                yaBorrada = true;
            }

            return yaBorrada;
        }

        /// <summary>
        /// Elimina cada una de las reglas recibida como parámetro.
        /// </summary>
        /// <param name="reglasAEliminar">Reglas a eliminar.</param>
        /// <returns>Si se han borrado o no alguna de las reglas.</returns>
        public bool EliminarReglaDeMedición(System.Collections.IEnumerable reglasAEliminar)
        {
            List<ReglaDeMedición> reglasBorradas = new List<ReglaDeMedición>();

            // Asegúrese de que solo procesamos los elementos «ReglaDeMedición» en la enumeración recibida como parámetro
            List<ReglaDeMedición> reglasEliminables = reglasAEliminar.OfType<ReglaDeMedición>().ToList();

            // Comience un lote para optimzar el movimiento de los múltiples elementos procesados
            bool refrescaPropiedadesVistaModelo = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ReglasDeMediciónEliminadas, "FF000000");

            foreach (ReglaDeMedición reglaAEliminar in reglasEliminables)
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_EliminandoReglaDeMedición, reglaAEliminar.Código));

                if (EliminarReglaDeMedición(reglaAEliminar))
                {
                    reglasBorradas.Add(reglaAEliminar);
                }
            }

            if (refrescaPropiedadesVistaModelo)
            {
                DeshacerRehacer.FinalizarLote();
            }

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();

            // Devuelva el resultado
            return reglasBorradas.Count > 0;
        }

        /// <summary>
        /// Elimina todas las reglas de medición del documento actual.
        /// </summary>
        public void VaciarReglasDeMedición()
        {
            EliminarReglaDeMedición(ReglasDeMedición.ToList());
        }

        #endregion REGLAS DE MEDICIÓN
    }
}
