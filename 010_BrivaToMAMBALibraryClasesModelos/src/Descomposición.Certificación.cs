namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using BrivaTo.MAMBA.Collections.Clases.Modelos;
    using BrivaTo.MAMBA.Library.Clases.Base;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using ConcurrentCollections;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;

    public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Métodos

        /// <summary>
        /// Para cada una de las unidades de obra de la descomposición, certifica las mediciones que tienen algún valor en el campo de dimensiones.
        /// </summary>
        /// <param name="certificaciónAsociada">La certificación a la que se asociarán los valores generados.</param>
        /// <param name="porcentaje">El porcentaje de los valores por dimensiones que se certificarán.</param>
        /// <param name="identificadoresDeElementosBim">Los identificadores de elementos bim que se quieren certificar.</param>
        /// <returns>Una tarea que genera los valores certificados.</returns>
        public TareaAsíncrona CertificarPorcentajeAOrigen(Certificación certificaciónAsociada, decimal porcentaje, IList<string> identificadoresDeElementosBim)
        {
            // The task is built with the identifier count as its total, but its Task is not
            // started here. It is only registered with the progress information at 67.
            var tareaAsíncrona = new TareaAsíncrona(Documento, TipoDeTareaAsíncrona.Certificación, string.Format(Resources.MAMBAlibrary_Tareas_Descomposición_CertificaciónDePorcentajeAOrigen, identificadoresDeElementosBim.Count, certificaciónAsociada.Código, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), true, identificadoresDeElementosBim.Count, 0);
            tareaAsíncrona.Tarea = new Task(() =>
            {
                // Chapters delegate to each child line, which creates and registers its own task.
                // This task then finishes immediately.
                if (ConceptoHijo.EsCapítulo)
                    foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
                        descomposición.CertificarPorcentajeAOrigen(certificaciónAsociada, porcentaje, identificadoresDeElementosBim);
                else if (Mediciones.Any())
                    foreach (var medición in Mediciones)
                        if (medición.PlanoAcotado || medición.Hueco || medición.DatosDeAcceso || medición.DatosParaEnvíoAValorar)
                            continue;
                        else
                        {
                            // The counter advances for every measurement considered. Matching
                            // measurements without dimensions leave it unchanged.
                            if (medición.IdentificadoresDeElementosBim.Any(identificadoresDeElementosBim.Contains))
                                tareaAsíncrona.IteraciónActual = medición.CertificarSiHubierenDimensiones(certificaciónAsociada, porcentaje) ? tareaAsíncrona.IteraciónActual + 1 : tareaAsíncrona.IteraciónActual;
                            else
                                tareaAsíncrona.IteraciónActual += 1;
                        }
                else if (identificadoresDeElementosBim.Contains(Documento.IncluirModeloBimEnCertificaciones ? string.Format("{0}__{1}", Descomposiciones.First().ConceptoHijo.ModeloBim?.Nombre, Descomposiciones.First().ConceptoHijo.ModeloBim?.Código) : Descomposiciones.First().ConceptoPadre.ModeloBim?.Código))
                {
                    // This branch is reached only without measurements. The whole line is
                    // certified as one element, keyed by "name__code" of the model when the
                    // document includes the model in certifications, for example "Casa__M01",
                    // otherwise by the model code alone. A line whose concept represents no
                    // model is no element, and is not certified.
                    ValorCertificado valorCertificado = CertificarCantidad(certificaciónAsociada, Décimas.Diez);
                    valorCertificado.FactorK = porcentaje;
                    // FactorSinK is scaled by the percentage. With porcentaje 0.5 a FactorSinK of
                    // 3 becomes 1.5, and Valor is then set to that same figure.
                    valorCertificado.FactorSinK *= porcentaje;
                    valorCertificado.Valor = valorCertificado.FactorSinK;
                    // Views are notified explicitly because the values above were set directly on
                    // the certified value.
                    valorCertificado.NotificarAVistaCambioEnLaPropiedadYRecalcularSiEsNecesario("FactorSinK");
                }

                tareaAsíncrona.Dispose();
            });
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);
            return tareaAsíncrona;
        }

        /// <summary>
        /// Elimina todos los valores certificados de la descomposición y de las mediciones asociadas a partir de la certificación indicada.
        /// </summary>
        /// <param name="certificaciónAsociada">La certificación a la que están asociados los valores certificados a eliminar.</param>
        /// <returns><see langword="true"/>, si alguno o todos los valores certificados deseados se han podido eliminar si existían, o <see langword="false"/> en caso contrario.</returns>
        public bool EliminarValorCertificado(Certificación certificaciónAsociada)
        {
            // ComenzarLote reports whether this call opened the undo batch. Only then is the batch
            // closed at 110, so a nested call does not close its caller's batch.
            bool ComenzadoPorEsteMétodo = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ValoresCertificadosEliminados, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificaciónAsociada.Código), Constantes.NomenclaturasDeMemento.EliminaciónDeValorCertificado);
            bool operaciónCorrecta = false;

            // Only decomposed concepts and simple labour concepts hold certified values on the
            // line or its measurements. Chapters delegate to their children instead.
            if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == Constantes.TiposDeConcepto.ManoDeObra))
            {
                if (Mediciones.Any())
                {
                    // The result is true if any measurement removed something. All measurements
                    // are processed, not just the first.
                    foreach (Medición medición in Mediciones)
                        operaciónCorrecta |= medición.EliminarValorCertificado(certificaciónAsociada);

                    if (ComenzadoPorEsteMétodo)
                        Documento.DeshacerRehacer.FinalizarLote();

                    return operaciónCorrecta;
                }
                else
                {
                    ValorCertificado valorCertificado = ObtenerValorCertificado(certificaciónAsociada);

                    if (valorCertificado != null)
                    {
                        // The removal is recorded for undo before the value is actually taken out
                        // of the collection.
                        Documento.DeshacerRehacer.EliminarElemento(ValoresCertificados, valorCertificado, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ValorCertificadoEliminado, valorCertificado.Valor, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificaciónAsociada.Código), Constantes.NomenclaturasDeMemento.EliminaciónDeValorCertificado);
                        ValoresCertificados.Remove(valorCertificado);
                        Documento.SeHaModificado = true;

                        if (ComenzadoPorEsteMétodo)
                            Documento.DeshacerRehacer.FinalizarLote();

                        return true;
                    }
                }
            }
            else if (ConceptoHijo.EsCapítulo && ConceptoHijo.Descomposición.Any())
            {
                // The result is true if any child line removed a value.
                foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
                    operaciónCorrecta |= descomposición.EliminarValorCertificado(certificaciónAsociada);
            }

            if (ComenzadoPorEsteMétodo)
                Documento.DeshacerRehacer.FinalizarLote();

            return operaciónCorrecta;
        }

        /// <summary>
        /// Devuelve los identificadores de elementos bim certificados sobre o bajo la descomposición.
        /// </summary>
        /// <param name="certificaciónAConsultar">La certificación en la que se quieren consultar los identificadores de elementos bim.</param>
        /// <returns>Los identificadores de elementos bim certificados en esta Descomposición por modelo.</returns>
        public IDictionary<MetadatosDeModeloBim, ConcurrentCollections.ConcurrentHashSet<string>> IdentificadoresDeElementosBimCertificados(Certificación certificaciónAConsultar)
        {
            if (ConceptoHijo.EsCapítulo)
            {
                var resultado = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentCollections.ConcurrentHashSet<string>>();

                // Parallel traversal is used only when the machine has at least the configured
                // number of cores. Both branches build the same result.
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    Parallel.ForEach(ConceptoHijo.Descomposición, descomposición =>
                    {
                        foreach (KeyValuePair<MetadatosDeModeloBim, ConcurrentHashSet<string>> valor in descomposición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar))
                        {
                            // ContainsKey followed by TryAdd can race between threads. A lost
                            // TryAdd is harmless, because TryGetValue then returns whichever set
                            // won, and all identifiers merge into that one set.
                            if (!resultado.ContainsKey(valor.Key))
                                resultado.TryAdd(valor.Key, new ConcurrentHashSet<string>());

                            if (resultado.TryGetValue(valor.Key, out var identificadoresDeElementosBim))
                                identificadoresDeElementosBim.AddRange(valor.Value);
                        }
                    });
                else
                    foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
                        foreach (KeyValuePair<MetadatosDeModeloBim, ConcurrentHashSet<string>> valor in descomposición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar))
                        {
                            if (!resultado.ContainsKey(valor.Key))
                                resultado.TryAdd(valor.Key, new ConcurrentHashSet<string>());

                            if (resultado.TryGetValue(valor.Key, out var identificadoresDeElementosBim))
                                identificadoresDeElementosBim.AddRange(valor.Value);
                        }

                return resultado;
            }
            else if (ValoresCertificados.Any())
            {
                // A line certified through its own values has no element identifiers, so it
                // reports an empty dictionary even when it has measurements.
                return new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>>();
            }
            else if (Mediciones.Any())
            {
                var resultado = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentCollections.ConcurrentHashSet<string>>();

                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    Parallel.ForEach(Mediciones, medición =>
                    {
                        // Only the identifiers under the measurement's own model are taken. Any
                        // other models it reports are ignored.
                        if (medición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar).TryGetValue(medición.ModeloBim, out ConcurrentCollections.ConcurrentHashSet<string> identificadoresDeElementosBim))
                        {
                            if (!resultado.ContainsKey(medición.ModeloBim))
                                resultado.TryAdd(medición.ModeloBim, new ConcurrentHashSet<string>());

                            if (resultado.TryGetValue(medición.ModeloBim, out ConcurrentCollections.ConcurrentHashSet<string> identificadoresDeElementosBimActuales))
                                identificadoresDeElementosBimActuales.AddRange(identificadoresDeElementosBim);
                        }
                    });
                else
                    foreach (Medición medición in Mediciones)
                        if (medición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar).TryGetValue(medición.ModeloBim, out ConcurrentCollections.ConcurrentHashSet<string> identificadoresDeElementosBim))
                        {
                            if (!resultado.ContainsKey(medición.ModeloBim))
                                resultado.TryAdd(medición.ModeloBim, new ConcurrentHashSet<string>());

                            if (resultado.TryGetValue(medición.ModeloBim, out ConcurrentCollections.ConcurrentHashSet<string> identificadoresDeElementosBimActuales))
                                identificadoresDeElementosBimActuales.AddRange(identificadoresDeElementosBim);
                        }

                return resultado;
            }
            else
                return new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>>();
        }

        /// <summary>
        /// Procesa el registro tipo P que contiene los rendimientos y factores de rendimiento que se ofertan para este concepto.
        /// </summary>
        /// <param name="registroTipoP">El registro tipo P con los datos a procesar.</param>
        public void ProcesarRegistroTipoP(string registroTipoP) { ((ILíneasParamétricas)ConceptoHijo).ProcesarRegistroTipoP(registroTipoP); }

        /// <summary>
        /// Añade la imagen cuya ruta de acceso relativa (desde la carpeta asociada al documento de trabajo) o absoluta se indica a la colección de imágenes del ancestro, si se puede acceder a ella con lectura y es de un tipo de imagen soportado.
        /// </summary>
        /// <param name="rutaDeImagen">La ruta de acceso relativa (desde la carpeta asociada al documento de trabajo) o absoluta de la imagen a añadir a la colección de imágenes del ancestro.</param>
        /// <returns><see langword="true"/>, si la imagen indicada se ha añadido correctamente a la colección de imágenes de estos datos generales, o <see langword="false"/> en caso contrario.</returns>
        public bool AñadirImagen(Uri rutaDeImagen) => ((IAncestroDeImagen)ConceptoHijo).AñadirImagen(rutaDeImagen);

        /// <summary>
        /// Añade las imágenes cuyas rutas de acceso relativas (desde la carpeta asociada al documento de trabajo) o absolutas se indican a la colección de imágenes del ancestro, si se puede acceder a ellas con lectura y son de un tipo de imagen soportado.
        /// </summary>
        /// <param name="rutasDeImagen">Las rutas de acceso relativas (desde la carpeta asociada al documento de trabajo) o absolutas de las imágenes a añadir a la colección de imágenes de este ancestro.</param>
        /// <returns><see langword="true"/>, si todas las imágenes indicadas se han añadido correctamente a la colección de imágenes de este ancestro, o <see langword="false"/> en caso contrario.</returns>
        public bool AñadirImagen(IEnumerable<Uri> rutasDeImagen) => ((IAncestroDeImagen)ConceptoHijo).AñadirImagen(rutasDeImagen);

        /// <summary>
        /// Elimina la imagen cuya ruta de acceso relativa (desde la carpeta asociada al documento de trabajo) o absoluta se indica de la colección de imágenes del ancestro, si es que existe esa imagen en la colección.
        /// </summary>
        /// <param name="rutaDeImagen">La ruta de acceso relativa (desde la carpeta asociada al documento de trabajo) o absoluta de la imagen a eliminar de la colección de imágenes del ancestro.</param>
        /// <returns><see langword="true"/>, si la imagen indiciada existía y se ha eliminado correctamente de la colección de imágenes del ancestro, o <see langword="false"/> en caso contrario.</returns>
        public bool EliminarImagen(Uri rutaDeImagen) => ((IAncestroDeImagen)ConceptoHijo).EliminarImagen(rutaDeImagen);

        /// <summary>
        /// Elimina todas las imágenes de la colección de imágenes del ancestro.
        /// </summary>
        /// <returns>El número de imágenes que han sido eliminadas de la colección del ancestro.</returns>
        public int VaciarImágenes() => ((IAncestroDeImagen)ConceptoHijo).VaciarImágenes();

        /// <summary>
        /// Añade a la cadena de notas clave del concepto sus datos pricipales y su código de padre directo, además de los de todos sus hijos, si cuelga de este un capítulo.
        /// </summary>
        /// <param name="constructorDeCadena">El constructor de cadena en el que continúa la generación de la exportación del fichero en formato de texto con notas claves del presupuesto en curso.</param>
        /// <param name="conceptosUtilizados">Los códigos de concepto localizados en el presupuesto evitando repetir los ya incluidos de la exportación del fichero en formato de texto con notas claves del presupuesto en curso.</param>
        public void GenerarTextoDeNotaClaveRecursivamente(ref StringBuilder constructorDeCadena, ref Dictionary<string, Concepto> conceptosUtilizados)
        {
            // The dictionary keeps a concept reached through several parents from being written
            // more than once. Its children are still traversed.
            if (!conceptosUtilizados.ContainsKey(ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado))
            {
                constructorDeCadena.Append(ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado);
                constructorDeCadena.Append("‌ による こんにちは​"+"こんにちは​");
                // The configuration chooses between the long description and the summary as the
                // note text.
                constructorDeCadena.Append(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarDescripciónAlExportarNotasClave ? ConceptoHijo.Descripción : ConceptoHijo.Resumen);
                constructorDeCadena.Append("не ​");
                // A line without a parent writes an empty parent code.
                constructorDeCadena.Append(ConceptoPadre?.ValorDeCódigoAsociadoARótuloSeleccionado ?? string.Empty);
                constructorDeCadena.Append(Environment.NewLine);
                conceptosUtilizados.Add(ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoHijo);
            }

            // Simple and auxiliary children are skipped, so the traversal stays within the
            // composite levels.
            foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
                if (!descomposición.ConceptoHijo.EsSimple && !descomposición.ConceptoHijo.EsAuxiliar) // Si es un simple o un auxiliar descendente de un simple, no merece la pena llegar a él.
                    descomposición.GenerarTextoDeNotaClaveRecursivamente(ref constructorDeCadena, ref conceptosUtilizados);
        }

        /// <summary>
        /// Devuelve el valor de la información técnica indicada (concepto o resultado condicional de concepto) que cuelga en algún punto de la descomposición de él, eso sí, con el factor de rendimiento y el rendimiento que corresponde en la descomposición a considerar.
        /// Si la información técnica indicada para calcular no existe en el concepto inmediatamente inferior en la descomposición, se devuelve la suma de los resultados de cada uno de los conceptos inferiores.
        /// </summary>
        /// <param name="informaciónTécnica">La información técnica (concepto o resultado condicional de concepto) que buscar entre lo que cuelga desde esta descomposición y calcular o bien devolver su valor.</param>
        /// <param name="excluirNodosAuxiliares">Opcionalmente excluir los nodos de concepto auxiliares o incluirlos al calcular la información técnica.</param>
        /// <returns>Una cadena con el valor correspondiente de la información técnica o simplemente la cadena vacía, en caso de que la información indicada no se localice o no se sepa calcular.</returns>
        internal object CalcularInformaciónTécnicaRecusivamente(InformaciónTécnica informaciónTécnica, bool excluirNodosAuxiliares)
        {
            // An empty string is the result when the information is null, not found or not
            // computable.
            object resultadoDevuelto = string.Empty;

            if (informaciónTécnica != null)
            {
                if (ConceptoHijo.EsSimple)
                {
                    resultadoDevuelto = ConceptoHijo.CalcularInformaciónTécnicaRecusivamente(informaciónTécnica) ?? string.Empty;

                    // Only numeric results are scaled. A text result from the concept is returned
                    // unchanged.
                    if (resultadoDevuelto.ToString().EsNúmero(out decimal? resultadoNumérico))
                    {
                        // With excluirNodosAuxiliares false the factor is 1. Otherwise it is
                        // FactorDeResiduo alone, or, for a Colocación residue, FactorDeRendimiento
                        // × Rendimiento × FactorDeResiduo, each rounded first. For example 1 × 2.5
                        // × 1.1 = 2.75, and a child value of 4 gives 11.
                        decimal factor = !excluirNodosAuxiliares ? decimal.One : TipoDeResiduo == Constantes.TipoDeResiduo.Colocación ? decimal.Round(FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * decimal.Round(Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * decimal.Round(FactorDeResiduo, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) : decimal.Round(FactorDeResiduo, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                        // A negative number of decimals in the general data means 9 decimals. The
                        // midpoint rule follows the configuration, so the same inputs can round
                        // differently depending on that setting.
                        resultadoDevuelto = decimal.Round(factor * resultadoNumérico.Value, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // A value stored directly on this line takes precedence over any recursive
                    // calculation.
                    ParDeInformaciónTécnica parDeInformaciónTécnicaEncontrado = conceptoHijo.ParesDeDatosDeInformaciónTécnica.FirstOrDefault(parDeInformaciónTécnica => parDeInformaciónTécnica.InformaciónTécnica.CódigoIT == informaciónTécnica.CódigoIT);

                    if (parDeInformaciónTécnicaEncontrado != null)
                        resultadoDevuelto = parDeInformaciónTécnicaEncontrado.Valor ?? string.Empty;
                    else if (informaciónTécnica.CalcularRecursivamente)
                    {
                        // The accumulator starts as a decimal zero, so the result is 0 rather than
                        // empty when no child gives a number.
                        resultadoDevuelto = decimal.Zero;

                        // For the index and category codes, simple children are only summed when
                        // they are equipment or labour, unless auxiliaries are excluded. Every
                        // other code sums all children.
                        for (int i = ConceptoHijo.Descomposición.Count - 1; i >= 0; i--)
                            if ((!informaciónTécnica.CódigoIT.Equals(TiposDeInformaciónTécnica.Índice_de_descomposición) && !informaciónTécnica.CódigoIT.Equals(TiposDeInformaciónTécnica.IndNumA3) && !informaciónTécnica.CódigoIT.Equals(TiposDeInformaciónTécnica.Indicador_de_Categoria)) || excluirNodosAuxiliares || !ConceptoHijo.Descomposición[i].ConceptoHijo.EsSimple || ConceptoHijo.Descomposición[i].ConceptoHijo.Tipo == TiposDeConcepto.Maquinaria || ConceptoHijo.Descomposición[i].ConceptoHijo.Tipo == TiposDeConcepto.ManoDeObra)
                                if (ConceptoHijo.Descomposición[i].CalcularInformaciónTécnicaRecusivamente(informaciónTécnica, excluirNodosAuxiliares).ToString().EsNúmero(out decimal? resultado))
                                {
                                    // Simple children get factor 1 when auxiliaries are excluded,
                                    // because their own call already applied yield and residue at
                                    // the simple branch. Applying it again would count it twice.
                                    // Other children are weighted by their rounded
                                    // FactorDeRendimiento × Rendimiento.
                                    decimal factor = excluirNodosAuxiliares && ConceptoHijo.Descomposición[i].ConceptoHijo.EsSimple ? decimal.One : decimal.Round(ConceptoHijo.Descomposición[i].FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * decimal.Round(ConceptoHijo.Descomposición[i].Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

                                    resultadoDevuelto = (decimal)resultadoDevuelto + decimal.Round(factor * resultado.Value, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                                }
                    }
                }
            }

            return resultadoDevuelto;
        }

        /// <summary>
        /// Devuelve el valor del coeficiente de mano de obra existente entre los datos técnicos del concepto correspondiente a la descomposición, en su contenido hasta el momento histórico de la alta del mismo en el documento a procesar.
        /// </summary>
        /// <param name="informaciónTécnica">La información técnica del concepto a calcular.</param>
        /// <returns>El valor calculado del coeficiente de mano de obra o bien 0 si no se ha podido o bien se deseaba calcular.</returns>
        private decimal CalcularCoeficienteManoObra(InformaciónTécnica informaciónTécnica)
        {
            // Returns this line's direct cost divided by the root line's selling price. For
            // example 250 / 1000 = 0.25. A zero selling price is replaced by 1 so the division
            // cannot fail. A non-numeric value on either side yields 0.
            if (!Documento.DescomposiciónRaiz.First().InformacionesTécnicas[informaciónTécnica.CódigoIT].ToString().EsNúmero(out decimal? precioDeVenta) || !InformacionesTécnicas[informaciónTécnica.CódigoIT].ToString().EsNúmero(out decimal? importeDeCosteDirecto))
                return decimal.Zero;

            return importeDeCosteDirecto.Value / (precioDeVenta.Value != decimal.Zero ? precioDeVenta.Value : decimal.One);
        }

        /// <summary>
        /// Comunica a la vista en esta Descomposición que hay que refrescar su visualización de su estado de expansión en la vista árbol.
        /// </summary>
        public void RefrescarEstadoDeExpansiónRecursivamente()
        {
            NotificarAVistaCambioEnLaPropiedad(nameof(Expandida));

            foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
                descomposición.RefrescarEstadoDeExpansiónRecursivamente();
        }

        #endregion Métodos

        public System.ComponentModel.AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }

        public string GetClassName() { return typeof(Descomposición).FullName; }

        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }

        public System.ComponentModel.TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }

        public System.ComponentModel.EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }

        public System.ComponentModel.PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }

        public object GetEditor(Type tipoDeEditorBase) { return TypeDescriptor.GetEditor(this, tipoDeEditorBase, true); }

        public System.ComponentModel.EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }

        public System.ComponentModel.EventDescriptorCollection GetEvents(System.Attribute[] atributos) { return TypeDescriptor.GetEvents(this, atributos, true); }

        public System.ComponentModel.PropertyDescriptorCollection GetProperties()
        {
            // The static descriptors are followed by one read-only descriptor per technical
            // information key. Each is shown under the technical information category.
            var oDescriptor = _descriptoresPersonalizados.Concat(InformacionesTécnicas.Select(e => new DescriptorDePropiedadPersonalizado(this, e.Key, e.Key, string.Format(Resources.MAMBAlibrary_Atributos_Descomposición_InformaciónTécnica, e.Key.Trim()), "MAMBAlibrary_Atributos_Descomposición_CategoryInformacionesTécnicas", true, false, int.MaxValue, e.Key.GetType(), false, null, e.Value as ValorDinámico))).ToArray();

            return new PropertyDescriptorCollection(oDescriptor);
        }

        /// <summary>
        /// The attribute filter is ignored, and the full set is always returned.
        /// </summary>
        public System.ComponentModel.PropertyDescriptorCollection GetProperties(System.Attribute[] atributos) { return GetProperties(); }

        /// <summary>
        /// Every descriptor, including the dynamic ones, is resolved against this line.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor descriptorDePropiedad) { return this; }

        /// <summary>
        /// Aplica el estado indicado a esta Descomposición.
        /// </summary>
        /// <param name="estado">El estado a aplicar a la Descomposición.</param>
        /// <returns>El nuevo valor de la propiedad.</returns>
        public EstadoDeDescomposición ActivarEstado(EstadoDeDescomposición estado)
        {
            // Sets the given flags and keeps the others. For example Indefinido | X gives X.
            Estado |= estado;
            NotificarAVistaCambioEnLaPropiedad(nameof(Estado));
            return Estado;
        }

        /// <summary>
        /// Elimina el estado indicado a esta Descomposición.
        /// </summary>
        /// <param name="estado">El estado a eliminar de la Descomposición.</param>
        /// <returns>El nuevo valor de la propiedad.</returns>
        public EstadoDeDescomposición DesactivarEstado(EstadoDeDescomposición estado)
        {
            // Clears only the given flags.
            Estado &= ~estado;
            NotificarAVistaCambioEnLaPropiedad(nameof(Estado));
            return Estado;
        }

        /// <summary>
        /// Alterna el estado de la Descomposición indicado en el propio estado.
        /// </summary>
        /// <param name="estado">El estado a alterar en el estado de la Descomposición.</param>
        /// <returns>El nuevo valor de la propiedad.</returns>
        public EstadoDeDescomposición AlternarEstado(EstadoDeDescomposición estado)
        {
            // Toggles the given flags. Calling it twice with the same value restores the original
            // state.
            Estado ^= estado;
            NotificarAVistaCambioEnLaPropiedad(nameof(Estado));
            return Estado;
        }

        /// <summary>
        /// Returns the lines under the same parent in the same section, including this one.
        /// </summary>
        internal IEnumerable<Descomposición> ObtenerDescomposicionesSiguientes() { return ConceptoPadre.Descomposición.Where(descomposiciónHija => descomposiciónHija.Sección == Sección); }

        internal void AñadirDescomposiciónSuperiorRecursivamente(ref ConcurrentHashSet<Descomposición> descomposicionesSuperiores)
        {
            // Adds this line first, then walks up through every parent, so lines shared by several
            // chapters contribute all their paths.
            descomposicionesSuperiores.Add(this);

            // When the top of the hierarchy is reached, the document's root line is added as well.
            // The set absorbs repeated visits.
            if (!ConceptoPadre.ConceptosPadre.Any())
                descomposicionesSuperiores.Add(Documento.DescomposiciónRaiz.First());
            else
                foreach (Concepto conceptoPadre in ConceptoPadre.ConceptosPadre)
                    foreach (Descomposición descomposición in conceptoPadre.Descomposición)
                        if (descomposición.ConceptoHijo == ConceptoPadre)
                            descomposición.AñadirDescomposiciónSuperiorRecursivamente(ref descomposicionesSuperiores);
        }

        /// <summary>
        /// Unlike the set version, this list does not add the root line, and keeps duplicates when
        /// a line is reached by several paths.
        /// </summary>
        internal void AñadirDescomposiciónSuperiorRecursivamente(ref List<Descomposición> descomposicionesSuperiores)
        {
            descomposicionesSuperiores.Add(this);

            if (ConceptoPadre.ConceptosPadre.Any())
                foreach (Concepto conceptoPadre in ConceptoPadre.ConceptosPadre)
                    foreach (Descomposición descomposición in conceptoPadre.Descomposición)
                        if (descomposición.ConceptoHijo == ConceptoPadre)
                            descomposición.AñadirDescomposiciónSuperiorRecursivamente(ref descomposicionesSuperiores);
        }

        public Descomposición ObtenerDescomposición() => this;

        #region Constructores

        [Newtonsoft.Json.JsonConstructor]
        public Descomposición()
        {
            // Manual and automatic measurement collections start empty, while Mediciones and
            // TipoDeResiduo start null. Code reading them before they are populated must allow for
            // null.
            expandida = false;
            Estado = EstadoDeDescomposición.Indefinido;
            PreciosPorRótulo = new ObjetoExpansible();
            ImportesPorRótulo = new ObjetoExpansible();
            VariacionesDePrecioPorRótulo = new ObjetoExpansible();
            MedicionesManuales = new ColecciónObservableConcurrente<Medición>();
            MedicionesAutomáticas = new ColecciónObservableConcurrente<Medición>();
            Mediciones = null;
            TipoDeResiduo = null;
            factorDeResiduo = 0;
            certificada = false;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado>();
            // The automation indicators are bound to this line from construction.
            CalidadBim = new IndicadoresDeAutomatización(this);

            // Technical information starts empty, so GetProperties shows only the static
            // descriptors until values are added.
            InformacionesTécnicas = new ObjetoExpansible();
        }

        #endregion Constructores
    }
}
