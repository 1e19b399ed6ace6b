/*
 * Moves document content through text in both directions. Copying takes the selection (or a given
 * list), optionally rebuilds it inside a temporary document so its chapter path comes along, and
 * writes it either as BC3 records or as JSON carrying type names and reference ids. Pasting parses
 * that JSON, finds a target concept from the selection, checks it, and inserts clones of each
 * object into this document inside one undo/redo batch. Text without the collection prefix and
 * suffix goes to RegistrarPegadoDeContenidoBC3Async instead.
 * AñadirConceptoADocumentoRecursivamente merges a concept tree into the document, reusing matching
 * concepts, identification labels and technical information rather than duplicating them.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos;
using Recursos = BrivaTo.MAMBA.Utilities.Recursos;

/// <summary>
/// <para>Permite el almacenamiento de los datos de los conceptos de un documento.</para>
/// <para xml:lang="en">Allows to store the data of the concepts of a document.</para>
/// </summary>
#pragma warning disable xUnit1013 // Métodos públicos deben ser “Facts”
public sealed partial class Documento
#pragma warning restore xUnit1013 // Métodos públicos deben ser “Facts”
    : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
{
    #region Métodos internos
    /// <summary>
    /// <para>
    /// <para>Añade el concepto especificado al documento actual.</para>
    /// <para xml:lang="en">Add the specified concept to the current document.</para>
    /// </para>
    /// </summary>
    /// <param name="conceptoAAñadir">
    /// <para>
    /// <para>
    /// El <see cref="Concepto"/> que desea añadir al documento actual.
    /// </para>
    /// <para xml:lang="en">
    /// The <see cref="Concepto"/> you want to add to the current document.
    /// </para>
    /// </para>
    /// </param>
    /// <param name="ascendienteDirectoDelConceptoAAñadir">
    /// <para>
    /// <para>
    /// El <see cref="Concepto"/> ascendiente del que parte la descendencia que se procesa recursivamente.
    /// </para>
    /// <para xml:lang="en">
    /// The <see cref="Concepto"/> ascendant from which the descendants that are processed recursively is set.
    /// </para>
    /// </para>
    /// </param>
    /// <returns>
    /// <para>
    /// <para>
    /// Si el concepto no existía previamente, se devuelve la referencia del <paranref name="conceptoAAñadir"/>,
    /// sin embargo, si el concepto ya existía y se ha sustituido por uno existente en el documento, se devuelve
    /// la referencia del nuevo concepto añadido al documento actual.
    /// </para>
    /// <para xml:lang="en">
    /// If the concept did not exist previously, the reference to the <paranref name="conceptoAAñadir"/> is returned,
    /// however, if the concept already existed and has been replaced by an existing one in the document, the
    /// reference of the new concept added to the current document is returned.
    /// </para>
    /// </para>
    /// </returns>
    public Concepto AñadirConceptoADocumentoRecursivamente(Concepto conceptoAAñadir, Concepto ascendienteDirectoDelConceptoAAñadir)
    {
        // The flag returned by ComenzarLote is checked at both return points, so FinalizarLote is
        // called only when this call's ComenzarLote asked for it. The label names the concept by
        // its selected code and uses the chapter or concept wording depending on EsCapítulo.
        var generarLote = DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ConceptoAñadido, conceptoAAñadir.ValorDeCódigoAsociadoARótuloSeleccionado, Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Documento), conceptoAAñadir.EsCapítulo ? Utilities.Recursos.Resources.MAMBAlibrary_General_CapítuloSingular : Utilities.Recursos.Resources.MAMBAlibrary_General_ConceptoSingular);

        // Only a concept not yet in Conceptos is attached and walked. One that already exists
        // takes the else branch, which repoints references to the existing instance instead of
        // adding a second copy.
        if (!Conceptos.Existe(conceptoAAñadir, true))
        {
            //Gestión de entidades y rótulos de identificación
            conceptoAAñadir.Documento = this;
            // The concept is bound to this document and unlocked before any of its data is merged,
            // so everything added below belongs to this document.
            conceptoAAñadir.Desbloquear(true);

            if (conceptoAAñadir.Entidad is not null)
            {
                // The entity is cloned for this document and passed through AñadirEntidad. The
                // concept keeps whatever instance AñadirEntidad returns, so it points at the
                // document's managed entity, not at the one it arrived with.
                var entidadGestionada = AñadirEntidad(conceptoAAñadir.Entidad.Clonar(this));
                conceptoAAñadir.Entidad = entidadGestionada;
            }

            foreach (var precio in conceptoAAñadir.Precios)
            {
                if (precio.RótuloDeIdentificación is not null)
                {
                    // Labels are matched by Valor alone. A value already present makes the price
                    // point at the document's label; otherwise a clone is added, recorded for undo
                    // and used. For example, two prices with label value "A" end up sharing one
                    // document label, because the second finds the clone added for the first.
                    if (!DatosGenerales.RótulosDeIdentificación.Any(rótuloSimple => rótuloSimple.Valor == precio.RótuloDeIdentificación.Valor))
                    {
                        var rótuloAAñadir = precio.RótuloDeIdentificación.Clonar(this);
                        DatosGenerales.RótulosDeIdentificación.Add(rótuloAAñadir);
                        DeshacerRehacer.AñadirElemento(DatosGenerales.RótulosDeIdentificación, rótuloAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_Clonado, conceptoAAñadir.ValorDeCódigoAsociadoARótuloSeleccionado), conceptoAAñadir.EsCapítulo ? Utilities.Recursos.Resources.MAMBAlibrary_General_CapítuloSingular : Utilities.Recursos.Resources.MAMBAlibrary_General_ConceptoSingular);
                        precio.RótuloDeIdentificación = rótuloAAñadir;
                    }
                    else
                    {
                        precio.RótuloDeIdentificación = DatosGenerales.RótulosDeIdentificación.First(rótuloSimple => rótuloSimple.Valor == precio.RótuloDeIdentificación.Valor);
                    }
                }
            }

            //Agregar las informaciones técnicas de los pares de datos
            if (conceptoAAñadir.ParesDeDatosDeInformaciónTécnica.Any())
            {
                // Technical information is matched with Equals against the document's list. A
                // match replaces the pair's reference. With no match, the pair's own object (not a
                // clone) is bound to DatosGenerales, added and recorded for undo.
                foreach (var parDeInformaciónTécnica in conceptoAAñadir.ParesDeDatosDeInformaciónTécnica)
                {
                    //Buscar una informaction técnica existente que coincida al 100%
                    if (!DatosGenerales.InformacionesTécnicas.Any(informacionTécnicaActual => informacionTécnicaActual.Equals(parDeInformaciónTécnica.InformaciónTécnica)))
                    {
                        //Asignar el documento
                        parDeInformaciónTécnica.InformaciónTécnica.DatosGenerales = DatosGenerales;

                        //Añadir la informaction técnica al documento
                        DatosGenerales.InformacionesTécnicas.Add(parDeInformaciónTécnica.InformaciónTécnica);
                        DeshacerRehacer.AñadirElemento(DatosGenerales.InformacionesTécnicas, parDeInformaciónTécnica.InformaciónTécnica, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ConceptoAñadido, conceptoAAñadir.ValorDeCódigoAsociadoARótuloSeleccionado, Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Documento), conceptoAAñadir.EsCapítulo ? Utilities.Recursos.Resources.MAMBAlibrary_General_CapítuloSingular : Utilities.Recursos.Resources.MAMBAlibrary_General_ConceptoSingular);
                    }
                    else
                    {
                        parDeInformaciónTécnica.InformaciónTécnica = DatosGenerales.InformacionesTécnicas.First(informacionTécnicaActual => informacionTécnicaActual.Equals(parDeInformaciónTécnica.InformaciónTécnica));
                    }
                }
            }

            //Añadir el concepto actual
            Conceptos.Añadir(conceptoAAñadir);
            // The concept is registered before its children are walked. A concept reached twice in
            // the tree, such as a child shared by two parents, is therefore added once, and later
            // occurrences take the else branch.
            DeshacerRehacer.AñadirElemento(Conceptos.ColecciónObservable, conceptoAAñadir, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ConceptoAñadido, conceptoAAñadir.ValorDeCódigoAsociadoARótuloSeleccionado, Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Documento), conceptoAAñadir.EsCapítulo ? Utilities.Recursos.Resources.MAMBAlibrary_General_CapítuloSingular : Utilities.Recursos.Resources.MAMBAlibrary_General_ConceptoSingular);

            if (conceptoAAñadir.Descomposición.Any())
            {
                // Each child is walked with this concept as its direct parent. That parent is what
                // lets the else branch repoint this concept's decomposition lines at an already
                // existing concept.
                foreach (var descomposiciónDelConceptoAAñadir in conceptoAAñadir.Descomposición)
                    AñadirConceptoADocumentoRecursivamente(descomposiciónDelConceptoAAñadir.ConceptoHijo, conceptoAAñadir);
            }
        }
        else
        {
            //Si ya existe, obtenerlo
            Conceptos.IntentarObtenerConcepto(conceptoAAñadir, out var conceptoExistente);
            // In the top-level call the parent is null, so there are no lines to repoint and only
            // the existing concept is returned.
            if (ascendienteDirectoDelConceptoAAñadir is not null)
            {
                //Actualizar la descomposición que apunta a conceptoAAñadir
                foreach (var descomposiciónDelConcepto in ascendienteDirectoDelConceptoAAñadir.Descomposición)
                {
                    // The comparison is by reference, so only lines holding this exact incoming
                    // instance change. The old child is recorded through PropiedadModificada
                    // before the assignment, so undo can put it back.
                    if (descomposiciónDelConcepto.ConceptoHijo == conceptoAAñadir)
                    {
                        DeshacerRehacer.PropiedadModificada(descomposiciónDelConcepto, () => descomposiciónDelConcepto.ConceptoHijo, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ConceptoAñadido, conceptoAAñadir.ValorDeCódigoAsociadoARótuloSeleccionado, Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Documento), conceptoAAñadir.EsCapítulo ? Utilities.Recursos.Resources.MAMBAlibrary_General_CapítuloSingular : Utilities.Recursos.Resources.MAMBAlibrary_General_ConceptoSingular, descomposiciónDelConcepto.ConceptoHijo);
                        descomposiciónDelConcepto.ConceptoHijo = conceptoExistente;
                    }
                }
            }

            // This path closes its own batch and returns early, so SeHaModificado is not set for a
            // concept that was only matched.
            if (generarLote)
                DeshacerRehacer.FinalizarLote();

            //Devolver el concepto existente
            return conceptoExistente;
        }

        // Reached only after a new concept and its subtree were added.
        SeHaModificado = true;

        if (generarLote)
            DeshacerRehacer.FinalizarLote();

        return conceptoAAñadir;
    }
    #endregion

    #region Métodos públicos
    /// <inheritdoc/>
    public String? ConvertirObjetoSeleccionadoACadena(Boolean serializarEnBC3, Boolean incluirEstructuraDeCapítulos, IList<Object>? objetosASerializar = null)
    {
        // An explicit list takes priority over the stored listaDeObjetos. When both are null the
        // method falls through to return null.
        IList<Object>? colecciónDeObjetosSeleccionados = objetosASerializar ?? listaDeObjetos;

        if (colecciónDeObjetosSeleccionados is not null)
        {
            // The selection is refused when any selected Descomposición holds the root chapter,
            // meaning the child of the first root decomposition line. A status message is posted
            // and null is returned.
            if (colecciónDeObjetosSeleccionados.Any(ObjetoSeleccionado => ObjetoSeleccionado is Descomposición descomposición && descomposición.ConceptoHijo == DescomposiciónRaiz.FirstOrDefault().ConceptoHijo))
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz, 30000);

                return null;
            }

            // With chapter structure requested and exactly one Descomposición selected, the
            // selection is rebuilt in a temporary document. Its ancestor lines become a bare chain
            // of chapters, and the selected line's children are cloned under the last level of
            // that chain.
            if (incluirEstructuraDeCapítulos && colecciónDeObjetosSeleccionados.Count == 1 && colecciónDeObjetosSeleccionados.First() is Descomposición descomposiciónColocadaEnPortapapeles)
            {
                var documentoTemporal = new Documento(string.Empty, true);
                var ascendientesDelConceptoParaAgregar = new List<Descomposición>();
                descomposiciónColocadaEnPortapapeles.AñadirDescomposiciónSuperiorRecursivamente(ref ascendientesDelConceptoParaAgregar);
                // The loop below nests each clone under the previous one, starting at the
                // temporary root, so the list must run from the outermost level inward. Reversing
                // the collected list gives that order.
                ascendientesDelConceptoParaAgregar.Reverse();

                var conceptoActual = documentoTemporal.DescomposiciónRaiz.FirstOrDefault().ConceptoHijo;

                foreach (var descomposiciónKeva in ascendientesDelConceptoParaAgregar)
                {
                    var descomposiciónClonada = descomposiciónKeva.Clonar(conceptoActual, true, true, true, false, true);
                    //Si es una descomposición por capítulos, asegurarse de que esa nueva descomposición no tenga más descomposición
                    descomposiciónClonada.ConceptoHijo.Descomposición.Clear();
                    conceptoActual.Descomposición.Add(descomposiciónClonada);
                    conceptoActual = descomposiciónClonada.ConceptoHijo;
                }

                foreach (var descomposiciónHija in descomposiciónColocadaEnPortapapeles.ConceptoHijo.Descomposición)
                {
                    // The selected line's children are cloned with every Clonar flag set to true,
                    // under the innermost level of the rebuilt chain.
                    conceptoActual.Descomposición.Add(descomposiciónHija.Clonar(conceptoActual, true, true, true, true, true));
                }

                // The new selection is the single top concept of the rebuilt chain, which is the
                // child of the first line under the temporary root. The text produced below
                // therefore carries the whole chapter path.
                colecciónDeObjetosSeleccionados = new List<Object>(1) { documentoTemporal.DescomposiciónRaiz.FirstOrDefault().ConceptoHijo.Descomposición.First().ConceptoHijo };
            }


            // BC3 output begins with the general-data records. One set of inserted concepts is
            // shared across every selected item and passed by ref to each recursive call.
            if (serializarEnBC3)
            {
                var generadorDeCadenasBC3 = new StringBuilder();
                var conceptosInsertados = new HashSet<Concepto>();

                generadorDeCadenasBC3.Append(DatosGenerales.GenerarRegistrosBC3(DatosGenerales.Versión));

                foreach (var elementoSeleccionado in colecciónDeObjetosSeleccionados)
                {
                    // Dispatch is by runtime type. Decompositions are written through their child
                    // concept, and items of any other type add nothing to the text.
                    if (elementoSeleccionado is Descomposición descomposiciónSeleccionada)
                        descomposiciónSeleccionada.ConceptoHijo.GenerarRegistrosBC3Recursivamente(DatosGenerales.Versión, ref generadorDeCadenasBC3, ref conceptosInsertados, null, true);
                    else if (elementoSeleccionado is Concepto conceptoColocadoEnPortapapeles)
                        conceptoColocadoEnPortapapeles.GenerarRegistrosBC3Recursivamente(DatosGenerales.Versión, ref generadorDeCadenasBC3, ref conceptosInsertados, null, true);
                    else if (elementoSeleccionado is Entidad entidadColocadaEnPortapapeles)
                        generadorDeCadenasBC3.Append(entidadColocadaEnPortapapeles.GenerarRegistrosBC3(DatosGenerales.Versión));
                    else if (elementoSeleccionado is Medición medicionColocadaEnPortapapeles)
                        generadorDeCadenasBC3.Append(medicionColocadaEnPortapapeles.GenerarRegistroTipoM(DatosGenerales.Versión));
                }

                return generadorDeCadenasBC3.ToString();
            }
            // PreserveReferencesHandling.All writes $id and $ref, so shared objects and loops read
            // back as single instances. TypeNameHandling.Auto writes $type wherever the declared
            // type differs, which the paste path needs because it reads into List<Object>.
            // MaxDepth null removes the depth limit.
            return JsonConvert.SerializeObject(colecciónDeObjetosSeleccionados, new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            });
        }

        return null;
    }

    /// <inheritdoc/>
    public String? ConvertirObjetoSeleccionadoACadena(IList<Object> colecciónDeObjetosSeleccionados)
    {
        // Same as the overload above, minus BC3 output and the chapter-path rebuild. It has the
        // same root-chapter refusal and the same JSON settings.
        if (colecciónDeObjetosSeleccionados is not null)
        {
            if (colecciónDeObjetosSeleccionados.Any(ObjetoSeleccionado => ObjetoSeleccionado is Descomposición descomposición && descomposición.ConceptoHijo == DescomposiciónRaiz.FirstOrDefault().ConceptoHijo))
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorArrastrandoCapítuloRaíz, 30000);

                return null;
            }
            return JsonConvert.SerializeObject(colecciónDeObjetosSeleccionados, new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            });
        }

        return null;
    }

    /// <inheritdoc/>
    public void PegarContenidoDelPortapapeles(String contenidoDelPortapapeles)
    {
        // The selection is read as a list. It is null when ObjetoSeleccionado is not an
        // IList<Object>, and the target then falls back to ConceptoSeleccionado.
        IList<Object>? colecciónDeObjetosSeleccionados = ObjetoSeleccionado as IList<Object>;

        if ((contenidoDelPortapapeles.StartsWith(Recursos.Resources.MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar) && contenidoDelPortapapeles.EndsWith(Recursos.Resources.MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar)) || (contenidoDelPortapapeles.StartsWith(MAMBA.Utilities.Recursos.Resources.MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar) && contenidoDelPortapapeles.EndsWith(MAMBA.Utilities.Recursos.Resources.MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar)))
        {
            List<Object>? colecciónDeObjetos;

            try
            {
                // The reader uses the same settings as the writer, plus VinculadorDeTiposDeMamba
                // as the binder that turns $type names into types.
                colecciónDeObjetos = JsonConvert.DeserializeObject<List<Object>>(contenidoDelPortapapeles, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                    SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia,
                });
            }
            catch
            {
                // Any parse failure ends the paste here, before any batch is started or any change
                // is made.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapeles, 3000);

                return;
            }

            // All insertions of this paste share one batch, so a single undo step can cover the
            // whole paste.
            var generarLote = DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ContenidoPortapapelesPegado, Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Documento_ContenidoPortapapelesPegado);

            Concepto? conceptoSobreElQueSeRealizaLaOperación = null;

            if (colecciónDeObjetos is not null)
            {
                var ascendientesDelObjetoSeleccionado = new HashSet<Concepto>();
                var ilegalInsertions = 0;
                var reglasAñadidas = new List<ReglaDeMedición>();
                var conjuntosDeSelecciónAñadidos = new List<ConjuntoDeSelección>();

                // Target choice: a single selected Descomposición gives its child concept, and a
                // single selected Concepto gives itself. Anything else gives ConceptoSeleccionado,
                // which may be null.
                conceptoSobreElQueSeRealizaLaOperación = colecciónDeObjetosSeleccionados?.Count == 1 && colecciónDeObjetosSeleccionados.FirstOrDefault() is Descomposición descomposiciónSeleccionada ? descomposiciónSeleccionada.ConceptoHijo : colecciónDeObjetosSeleccionados is not null && colecciónDeObjetosSeleccionados.Count() == 1 && colecciónDeObjetosSeleccionados.FirstOrDefault() is Concepto conceptoSeleccionado ? conceptoSeleccionado : ConceptoSeleccionado;
                // The target's ancestors are gathered once, before the loop, for the cycle check
                // made on each object.
                conceptoSobreElQueSeRealizaLaOperación?.ObtenerAscendientesRecursivamente(ref ascendientesDelObjetoSeleccionado);

                foreach (var objeto in colecciónDeObjetos)
                {
                    var descendientesDelObjeto = new HashSet<Concepto>();
                    var descomposiciónDelObjeto = objeto as Descomposición;
                    // Both a pasted decomposition and a pasted concept yield a concept. Its
                    // descendants are collected for the cycle check.
                    var conceptoDelObjeto = objeto is Descomposición descomposiciónColocadaEnPortapapeles ? descomposiciónColocadaEnPortapapeles.ConceptoHijo : objeto as Concepto;
                    var entidadDelObjeto = objeto as Entidad;
                    var medición = objeto as Medición;
                    var reglaDeMedición = objeto as ReglaDeMedición;
                    var conjuntoDeSelección = objeto as ConjuntoDeSelección;

                    conceptoDelObjeto?.ObtenerDescendientesRecursivamente(ref descendientesDelObjeto);

                    // Concept content with no target stops the whole paste after closing the
                    // batch. Objects inserted earlier in the loop stay in the document.
                    if (conceptoDelObjeto is not null && conceptoSobreElQueSeRealizaLaOperación is null)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapelesSinDestino, 3000);

                        if (generarLote)
                            DeshacerRehacer.FinalizarLote();

                        return;
                    }

                    if (conceptoDelObjeto is not null && !conceptoSobreElQueSeRealizaLaOperación.Desbloqueado)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoEnConceptoBloqueado, 3000);

                        return;
                    }

                    // If any ancestor of the target is a descendant of the pasted concept, the
                    // insertion would make a concept contain itself. For example, pasting A onto C
                    // while B, a descendant of A, is an ancestor of C is refused. Only that object
                    // is skipped and the loop continues.
                    if (conceptoDelObjeto is not null && ascendientesDelObjetoSeleccionado is not null && ascendientesDelObjetoSeleccionado.Any(ascendiente => descendientesDelObjeto.Contains(ascendiente)))
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoSobreDescendencia, 3000);

                        continue;
                    }

                    // Only manually generated measurement lines are pasted. Others are counted for
                    // the closing status message.
                    if (medición is not null && !medición.GeneradaManualmente)
                        ilegalInsertions++;
                    else
                    {
                        // A measurement line needs a non-null target that is either decomposed or
                        // both simple and of type Unitario. The first selected item must also be a
                        // Descomposición. Failing any of these stops the paste.
                        if (medición is not null && (conceptoSobreElQueSeRealizaLaOperación is null || (!conceptoSobreElQueSeRealizaLaOperación.EsDescompuesto && (!conceptoSobreElQueSeRealizaLaOperación.EsSimple || conceptoSobreElQueSeRealizaLaOperación.Tipo != Constantes.TipoDeConcepto.Unitario) || colecciónDeObjetosSeleccionados?.FirstOrDefault() is not Descomposición)))
                        {
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoMediciones, 3000);

                            return;
                        }
                        else if (descomposiciónDelObjeto is not null && conceptoSobreElQueSeRealizaLaOperación is not null)
                            conceptoSobreElQueSeRealizaLaOperación.InsertarDescomposición(descomposiciónDelObjeto.Clonar(conceptoSobreElQueSeRealizaLaOperación, true, true, true, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos), -1);
                        else if (conceptoDelObjeto is not null && conceptoSobreElQueSeRealizaLaOperación is not null)
                        {
                            // A bare concept is cloned into this document and wrapped in a new
                            // line under the target. One numeric argument is 1 for chapters and 0
                            // otherwise.
                            descomposiciónDelObjeto = new Descomposición(conceptoSobreElQueSeRealizaLaOperación, conceptoDelObjeto.Clonar(this, true, true, true, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos), 1, conceptoDelObjeto.EsCapítulo ? 1 : 0, string.Empty);
                            conceptoSobreElQueSeRealizaLaOperación.InsertarDescomposición(descomposiciónDelObjeto, -1);
                        }
                        else if (entidadDelObjeto is not null)
                        {
                            // The entity is cloned and passed through AñadirEntidad, and the
                            // returned instance is used from here on. If it has locations and the
                            // document has no geolocation technical information,
                            // AñadirGeolocalización adds it.
                            entidadDelObjeto = AñadirEntidad(entidadDelObjeto.Clonar(this));

                            //Añadir la informaction técnica si hay coordenadas en la entidad
                            if (entidadDelObjeto.UbicacionesDeEntidad.Any())
                            {
                                if (!DatosGenerales.InformacionesTécnicas.Any(inforamcionTécnica => inforamcionTécnica.TipoDeInformaciónTécnica == TipoDeInformaciónTécnica.GeoLocalizaciones))
                                    DatosGenerales.AñadirGeolocalización();
                            }
                        }
                        else if (medición is not null)
                        {
                            var descomposiciónSobreLaQueSePeganLasMediciones = colecciónDeObjetosSeleccionados.First() as Descomposición;
                            descomposiciónSobreLaQueSePeganLasMediciones?.AñadirMediciónManual(medición.Clonar(descomposiciónSobreLaQueSePeganLasMediciones, true));
                        }
                        else if (reglaDeMedición is not null)
                        {
                            // Measurement rules and selection sets are cloned for this document,
                            // added to it, and collected in the lists declared before the loop.
                            var reglaDeMediciónClonada = reglaDeMedición.Clonar(this, true, false);
                            AñadirReglaDeMedición(reglaDeMediciónClonada);
                            reglasAñadidas.Add(reglaDeMediciónClonada);
                        }
                        else if (conjuntoDeSelección is not null)
                        {
                            var conjuntoDeSelecciónClonado = conjuntoDeSelección.Clonar(this, false);
                            AñadirConjuntoDeSelección(conjuntoDeSelecciónClonado);
                            conjuntosDeSelecciónAñadidos.Add(conjuntoDeSelecciónClonado);
                        }
                        else
                            continue;

                        SeHaModificado = true;
                    }
                }

                // When measurement lines were left out, the status message reports how many.
                // Otherwise it reports a successful paste.
                if (ilegalInsertions > 0)
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas, ilegalInsertions, ilegalInsertions > 1 ? Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_PluralSufijo : string.Empty, ilegalInsertions > 1 ? Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_SingularSufijo : string.Empty), 3000);
                else
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado, 3000);
            }

            // The batch is closed, the views refreshed and the selection properties updated only
            // when this call's ComenzarLote asked for it.
            if (generarLote)
            {
                DeshacerRehacer.FinalizarLote();
                ControladorDeRefresco.RefrescarControlesVisuales(true);
                ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
            }
        }
        else
        {
            // Target choice matches the JSON path, except that the fallback is the root chapter
            // instead of ConceptoSeleccionado.
            var conceptoSobreElQueSeRealizaLaOperación = ObjetoSeleccionado is IList<Object> objetosSeleccionados && objetosSeleccionados.Count() == 1 && objetosSeleccionados.FirstOrDefault() is Descomposición descomposiciónSeleccionada ? descomposiciónSeleccionada.ConceptoHijo : ObjetoSeleccionado is IList<Object> objetosSeleccionados2 && objetosSeleccionados2.Count() == 1 && objetosSeleccionados2.FirstOrDefault() is Concepto conceptoSeleccionado ? conceptoSeleccionado : Conceptos.CapítuloRaiz;
            // The target's current count of decomposition lines is passed along with the text. The
            // call is not awaited, so the status message below is posted as soon as it returns.
            RegistrarPegadoDeContenidoBC3Async(contenidoDelPortapapeles, conceptoSobreElQueSeRealizaLaOperación, conceptoSobreElQueSeRealizaLaOperación.Descomposición.Count);
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ContenidoDePortapapelesPegado, 3000);
        }
    }
    #endregion
}
