/*
 * Builds a concrete derived concept from a parametric concept by fixing its alphabetic parameters
 * and then running its parametric sentences, in order, against one shared list of variables. An
 * optional letter combination overrides each parameter's selected value for the run, and the
 * earlier selections are saved and written back at the end. The clone stored in ConceptoDerivado
 * gets a non-parametric code and then receives its summary, label, specification sections, entity,
 * keys, technical data, prices and decomposition lines from those sentences. A variable that
 * cannot be generated, or a numeric 'E' variable other than 0, stops the run, clears the derived
 * concept and puts back the document's modified flag. A decomposition code that names a variant of
 * another parametric concept makes a nested call on that concept to obtain its derived concept.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        #region Métodos:
        /// <summary>
        /// Pass null to use the parameters' current selections. A list must hold one letter per
        /// parameter, by position, where 'a' picks the first alphabetic value. The result is true
        /// only when the sentence loop runs to its end; the derived concept itself is published
        /// through ConceptoDerivado.
        /// </summary>
        public bool ProcesarDefiniciónParamétrica(IList<char> combinaciónConParámetrosAlfabéticos = null)
        {
            // Failure paths write this back so that a failed run leaves the document's modified
            // flag as it was at entry. With no document it is taken as false.
            bool seHaModificadoPreviamente = this.Documento?.SeHaModificado ?? false;
            bool seHaProcesado = false;
            // Holds, for each parameter, the letter of the selection in force before the override.
            // The restore at the end of the method reads it.
            List<char> últimaCombinación = new List<char>();

            if (this.EsParamétrico)
            {
                // Processing needs at least one alphabetic assignment whose value contains a
                // backslash. Without one, the derived concept is cleared and false is returned.
                if (this.SentenciasParamétricas.Any(sentencia => sentencia.EsAsignaciónAlfabética && sentencia.Valor.Contains("\\")))
                {
                    // A null combination keeps the current selections. A list of any other length
                    // than Parámetros, including an empty list when parameters exist, skips
                    // processing and clears the derived concept.
                    if (combinaciónConParámetrosAlfabéticos is null || combinaciónConParámetrosAlfabéticos.Count == this.Parámetros.Count)
                    {
                        // Default status-bar text for failures. An alphabetic assignment to E
                        // further down replaces it with that variable's text.
                        string mensaje = string.Format(Resources.MAMBAlibrary_BarraDeEstado_Concepto_ErrorSinDefinirEnProcesamientoParamétrico, this.ValorDeCódigoAsociadoARótuloSeleccionado);

                        // An empty list only gets here when there are no parameters, and then no
                        // override happens.
                        if (!(combinaciónConParámetrosAlfabéticos is null) && combinaciónConParámetrosAlfabéticos.Any())
                        {
                            for (int i = 0; i < combinaciónConParámetrosAlfabéticos.Count; i++)
                            {
                                char valorAlfabético = combinaciónConParámetrosAlfabéticos[i];
                                Variable parámetroAlfabético = Parámetros[i];

                                // The letter must index into the parameter's alphabetic values.
                                // With three values, 'a' to 'c' pass, while 'd' (index 3) or any
                                // character below 'a' fails.
                                if (valorAlfabético - 'a' >= 0 && valorAlfabético - 'a' < parámetroAlfabético.ValoresAlfabéticos.Count)
                                {
                                    // Before overwriting _valorSeleccionado, this records its current
                                    // position as a letter so the options can be put back after
                                    // processing. For example, a value at position 1 is stored as
                                    // 'b'.
                                    últimaCombinación.Add((char)(parámetroAlfabético.ValoresAlfabéticos.IndexOf(parámetroAlfabético._valorSeleccionado) + 'a'));
                                    // Letter i always sets Parámetros[i], so the list order must
                                    // follow the parameter order.
                                    parámetroAlfabético._valorSeleccionado = parámetroAlfabético.ValoresAlfabéticos[valorAlfabético - 'a'];
                                }
                                else
                                {
                                    // An out-of-range letter returns here without touching
                                    // ConceptoDerivado, so any previously derived concept stays in
                                    // place.
                                    this.Documento.SeHaModificado = seHaModificadoPreviamente;
                                    return false;
                                }
                            }
                        }

                        //Se generan las variables:
                        List<Variable> variables = new List<Variable>(this.Parámetros.Count + this.Documento.DatosGenerales.Parámetros.Count);

                        // Concept parameters go first and general parameters second. The
                        // FirstOrDefault lookup by code below therefore finds a concept parameter
                        // before a general one with the same code.
                        variables.AddRange(this.Parámetros);
                        variables.AddRange(this.Documento.DatosGenerales.Parámetros);

                        // Every later sentence writes into this clone. Its codes and decomposition
                        // are emptied next, so only the derived code and the content produced by
                        // sentences remain in them.
                        this.ConceptoDerivado = (Concepto)this.Clonar(null, false, false, false, true);

                        this.ConceptoDerivado.Códigos.Clear();
                        // The single code comes from the first original code's value, combined
                        // with the parameters' codes, under the document's selected code label.
                        this.ConceptoDerivado.Códigos.Add(
                            new Código(
                                this.ConceptoDerivado,
                                this.Documento.RótuloDeCódigosSeleccionado,
                                this.Códigos.First().Valor.DevolverCódigoNoParamétrico(this.Parámetros.Select(parámetro => parámetro.Código)))
                            );

                        this.ConceptoDerivado.Descomposición.Clear();

                        // Sentences run in their stored order, so an assignment must come before
                        // any substitution, price or quantity that reads its variable. Sentences
                        // of any other kind are ignored here.
                        foreach (SentenciaParamétrica sentenciaParamétrica in this.SentenciasParamétricas.Where(sentencia => sentencia.EsAsignaciónNumérica || sentencia.EsAsignaciónAlfabética || sentencia.EsSustitución || sentencia.EsDefiniciónDePrecio || sentencia.EsRendimiento || sentencia.EsMedioAuxiliar))
                        {
                            // An exception thrown while handling one sentence is swallowed by the
                            // empty catch, and the loop moves on to the next sentence. That
                            // sentence is not flagged as erroneous.
                            try
                            {
                                if (sentenciaParamétrica.EsAsignaciónNumérica || sentenciaParamétrica.EsAsignaciónAlfabética)
                                {
                                    // If GenerarVariable fails, the else branch below aborts the
                                    // whole run.
                                    if (sentenciaParamétrica.GenerarVariable(variables, false, out Variable nuevaVariable))
                                    {
                                        // An assignment replaces rather than duplicates: an
                                        // existing variable with the same code is removed and the
                                        // new one is added, so later sentences see the latest
                                        // value. The one exception is an existing E with a numeric
                                        // value other than 0, which is kept. Once E holds such a
                                        // number, a later assignment cannot clear it.
                                        Variable variablePreexistente = variables.FirstOrDefault(cualquierVariable => cualquierVariable.Código.Equals(nuevaVariable.Código));
                                        char identificador;
                                        if (!(variablePreexistente is null))
                                        {
                                            variables.Remove(variablePreexistente);
                                            identificador = variablePreexistente.Código;

                                            if (identificador.Equals('E') && variablePreexistente.ValorNumérico.HasValue && variablePreexistente.ValorNumérico != 0)
                                            {
                                                nuevaVariable = variablePreexistente;
                                            }
                                        }

                                        variables.Add(nuevaVariable);

                                        //Se evalúa el valor de la variable generada:
                                        identificador = nuevaVariable.Código;

                                        // E works as an error variable. An alphabetic E only
                                        // changes the message text, while a numeric E other than 0
                                        // aborts. ValorNumérico is nullable, so a null value also
                                        // counts as "not 0" in the lifted comparison and aborts
                                        // too.
                                        if (identificador.Equals('E'))
                                        {
                                            if (sentenciaParamétrica.EsAsignaciónAlfabética)
                                            {
                                                mensaje = nuevaVariable.ValorAlfabético;
                                            }
                                            else if (nuevaVariable.ValorNumérico != 0)
                                            {
                                                // The message is published only for calls made
                                                // without a combination. Nested calls from the
                                                // alternative-concept path below always pass a list,
                                                // so they stay silent.
                                                if (combinaciónConParámetrosAlfabéticos is null)
                                                {
                                                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje, 3000);
                                                }

                                                this.ConceptoDerivado = null;
                                                this.Documento.SeHaModificado = seHaModificadoPreviamente;
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (combinaciónConParámetrosAlfabéticos is null)
                                        {
                                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje, 3000);
                                        }

                                        this.ConceptoDerivado = null;
                                        // Unlike the E abort above, this abort also flags the
                                        // sentence that failed.
                                        sentenciaParamétrica.SeHaEncontradoErrorAlProcesarla = true;
                                        this.Documento.SeHaModificado = seHaModificadoPreviamente;
                                        return false;
                                    }
                                }
                                else if (sentenciaParamétrica.EsSustitución)
                                {
                                    //Se genera el valor de la sentencia:
                                    string valor = string.Join("\\", sentenciaParamétrica.Valor.ObtenerCampos('\\').Skip(1));
                                    string sustitución;
                                    // Substitutes again and again until the text stops changing or
                                    // substitution returns null. A null result leaves valor as the
                                    // last text that was accepted. Each accepted result is trimmed
                                    // before the next pass.
                                    while (true)
                                    {
                                        sustitución = valor.GenerarTextoDeSustituciónRecursivamente(variables);
                                        if (sustitución is null || valor.Equals(sustitución))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            valor = sustitución.Trim();
                                        }
                                    }

                                    //Se redistribuye el valor de la sustitución:
                                    if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(TITULO|CAPITULO|SUBCAPITULO|PARTIDA){1}$"))
                                    {
                                        this.ConceptoDerivado.Resumen = valor;
                                    }
                                    else if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(SIGLA|CÓDIGO_DE_ORDEN_TÉCNICO){1}$"))
                                    {
                                        this.ConceptoDerivado.Etiqueta = valor;
                                    }
                                    else if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(PLIEGO){1}$"))
                                    {
                                        List<string> camposDelRótulo = valor.ObtenerCampos('\\', false).ToList();

                                        // Fields are read as name/value pairs. The bound Count - 1
                                        // drops an unpaired last field, so A, x, B, y, C yields
                                        // (A,x) and (B,y).
                                        for (int i = 0; i < camposDelRótulo.Count - 1; i += 2)
                                        {
                                            string nombre = camposDelRótulo[i];
                                            string valorDelCampo = camposDelRótulo[i + 1];

                                            // A pair is kept only when both parts are non-empty
                                            // and the name equals a specification type code. Other
                                            // pairs are skipped without flagging the sentence.
                                            if (!string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(valorDelCampo) && this.Documento.DatosGenerales.TiposDePliego.Any(cualquierTipoDePliego => cualquierTipoDePliego.Código.Equals(nombre)))
                                            {
                                                SecciónDePliego sección = new SecciónDePliego(this.ConceptoDerivado, this.Documento.DatosGenerales.TiposDePliego.First(cualquierTipoDePliego => cualquierTipoDePliego.Código.Equals(nombre)), valorDelCampo);
                                                this.ConceptoDerivado.SeccionesDePliego.Add(sección);
                                            }
                                        }
                                    }
                                    else if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(CA\(SIGLA\)){1}$") || Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(EMPRESA_AUTORA_DEL_PROYECTO){1}$"))
                                    {
                                        // When no entity code matches, Entidad becomes null.
                                        this.ConceptoDerivado.Entidad = this.Documento.Entidades.FirstOrDefault(cualquierEntidad => cualquierEntidad.Código.Equals(valor));
                                    }
                                    else if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(CLAVE){1}$") || Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(CLAVES){1}$"))
                                    {
                                        // Each non-empty backslash segment becomes its own key.
                                        // Consecutive backslashes produce no empty keys.
                                        foreach (string claveASustituir in valor.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                                        {
                                            this.ConceptoDerivado.Claves.Add(new Clave(this.ConceptoDerivado, claveASustituir));
                                        }
                                    }
                                    else if (Regex.IsMatch(sentenciaParamétrica.Valor, @"^SUSTITUCIÓN\\(INFORMACIÓN_TÉCNICA){1}$"))
                                    {
                                        List<string> camposDelRótulo = valor.ObtenerCampos('\\', false).ToList();

                                        // Same pairing rule as the specification sections above,
                                        // matched against technical information codes instead.
                                        for (int i = 0; i < camposDelRótulo.Count - 1; i += 2)
                                        {
                                            string nombre = camposDelRótulo[i];
                                            string valorDelCampo = camposDelRótulo[i + 1];

                                            if (!string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(valorDelCampo) && this.Documento.DatosGenerales.InformacionesTécnicas.Any(cualquierInformaciónTécnica => cualquierInformaciónTécnica.CódigoIT.Equals(nombre)))
                                            {
                                                ParDeInformaciónTécnica parDeInformaciónTécnica = new ParDeInformaciónTécnica(this.ConceptoDerivado, this.Documento.DatosGenerales.InformacionesTécnicas.First(cualquierInformaciónTécnica => cualquierInformaciónTécnica.CódigoIT.Equals(nombre)), valorDelCampo);
                                                this.ConceptoDerivado.ParesDeDatosDeInformaciónTécnica.Add(parDeInformaciónTécnica);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sentenciaParamétrica.SeHaEncontradoErrorAlProcesarla = true;
                                    }
                                }
                                else if (sentenciaParamétrica.EsDefiniciónDePrecio)
                                {
                                    //Se evalúa el valor:
                                    decimal? precio = Regex.Match(sentenciaParamétrica.Valor, @"(?<=[$\s\(=\-+*/^]*PRECIO\(PROPIO\)[.])(.*)").Value.Trim().EvaluarExpresiónMatemática(variables, false);

                                    //Se comprueban los precios:
                                    if (precio.HasValue && precio >= 0)
                                    {
                                        // Adds one price per identification label, each with the
                                        // same value and the current time. With no labels, a
                                        // single price with a null label is added.
                                        this.ConceptoDerivado.Precios.Clear();

                                        if (this.Documento.DatosGenerales.RótulosDeIdentificación.Any())
                                        {
                                            foreach (RótuloDeIdentificación cualquierRótuloDeIdentificación in this.Documento.DatosGenerales.RótulosDeIdentificación)
                                            {
                                                this.ConceptoDerivado.Precios.Add(new Precio(this.ConceptoDerivado, cualquierRótuloDeIdentificación, precio.Value, DateTime.Now));
                                            }
                                        }
                                        else
                                        {
                                            this.ConceptoDerivado.Precios.Add(new Precio(this.ConceptoDerivado, null, precio.Value, DateTime.Now));
                                        }
                                    }
                                    else
                                    {
                                        sentenciaParamétrica.SeHaEncontradoErrorAlProcesarla = true;
                                    }
                                }
                                else if (sentenciaParamétrica.EsRendimiento || sentenciaParamétrica.EsMedioAuxiliar)
                                {
                                    // Takes the text between "RENDIMIENTO(" or "MEDIOAUXILIAR("
                                    // and the last ")." and keeps the part before the first colon.
                                    // For "RENDIMIENTO(ABC123:2:3).X" this gives "ABC123".
                                    string codigo = Regex.Match(sentenciaParamétrica.Valor, @"(?<=RENDIMIENTO\()(.*)(?=\)[.](.*))|(?<=MEDIOAUXILIAR\()(.*)(?=\)[.](.*))").Value.Split(':')[0].Trim();
                                    // The optional fields are the text after the first colon, up
                                    // to that same ")." and split on colons. In the example above
                                    // they are "2" and "3". With no colon, the array is empty.
                                    string[] camposParaConceptoAdicional = Regex.Match(sentenciaParamétrica.Valor.Trim(), @"(?<=RENDIMIENTO\(.*:)(.*)(?=\)[.](.*))|(?<=MEDIOAUXILIAR\(.*:)(.*)(?=\)[.](.*))").Value is string campos && campos.Length > 0 ? campos.Split(':') : new string[0];

                                    if (!string.IsNullOrEmpty(codigo))
                                    {
                                        Concepto conceptoAdicional = null;

                                        decimal? cantidadDeUsoPadre = null, cantidadDeUsoHijo = null;
                                        int tipo = 0;
                                        decimal? porcentajeDePerdida = null;

                                        // The field count decides the meaning. None gives parent
                                        // and child quantities of 1. One sets only the child. Two
                                        // set parent and child, so the example gives parent 2 and
                                        // child 3. Three add the residue type. Four or more add
                                        // the loss percentage and ignore the rest. A field that
                                        // fails to evaluate counts as 0.
                                        switch (camposParaConceptoAdicional.Length)
                                        {
                                            case 0:
                                                cantidadDeUsoPadre = 1;
                                                cantidadDeUsoHijo = 1;
                                                tipo = 0;
                                                porcentajeDePerdida = 0;
                                                break;
                                            case 1:
                                                cantidadDeUsoPadre = 1;
                                                cantidadDeUsoHijo = camposParaConceptoAdicional[0].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                tipo = 0;
                                                porcentajeDePerdida = 0;
                                                break;
                                            case 2:
                                                cantidadDeUsoPadre = camposParaConceptoAdicional[0].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                cantidadDeUsoHijo = camposParaConceptoAdicional[1].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                tipo = 0;
                                                porcentajeDePerdida = 0;
                                                break;
                                            case 3:
                                                cantidadDeUsoPadre = camposParaConceptoAdicional[0].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                cantidadDeUsoHijo = camposParaConceptoAdicional[1].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                tipo = (int)camposParaConceptoAdicional[2].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                porcentajeDePerdida = 0;
                                                break;
                                            default:
                                                cantidadDeUsoPadre = camposParaConceptoAdicional[0].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                cantidadDeUsoHijo = camposParaConceptoAdicional[1].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                tipo = (int)camposParaConceptoAdicional[2].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                porcentajeDePerdida = camposParaConceptoAdicional[3].EvaluarExpresiónMatemática(variables, false).GetValueOrDefault();
                                                break;
                                        }

                                        // Lookup order: first the code as written, then the code
                                        // with every '#' removed, and then the code rewritten by
                                        // substitution until it stops changing.
                                        if (!(this.Documento.Conceptos.IntentarObtenerConcepto(codigo, out conceptoAdicional)))
                                        {
                                            if (!(this.Documento.Conceptos.IntentarObtenerConcepto(codigo.Replace("#", string.Empty), out conceptoAdicional)))
                                            {
                                                while (!codigo.Equals(codigo.GenerarTextoDeSustituciónRecursivamente(variables, true)))
                                                {
                                                    codigo = codigo.GenerarTextoDeSustituciónRecursivamente(variables, true);
                                                }
                                            }
                                        }

                                        // The pattern matches whenever "##" appears anywhere in
                                        // the code, even at its end. The child quantity is then
                                        // read as a percentage, so 3 becomes 0.03.
                                        if (Regex.IsMatch(codigo, @"(?<=##)(.*)$"))
                                        {
                                            cantidadDeUsoHijo /= 100;
                                        }

                                        // Fallback for codes that name a variant of a parametric
                                        // concept. If the code, and the code without "##", are
                                        // still unknown and it has at least six characters, the
                                        // first six plus '#' are looked up. For "ABC123bc" that is
                                        // "ABC123#", and 'b', 'c' become the combination.
                                        if (conceptoAdicional == null && !(this.Documento.Conceptos.IntentarObtenerConcepto(codigo, out conceptoAdicional)) && !(this.Documento.Conceptos.IntentarObtenerConcepto(codigo.Replace("##", string.Empty), out conceptoAdicional)) && codigo.Length >= 6 && this.Documento.Conceptos.IntentarObtenerConcepto(string.Concat(codigo.Substring(0, 6), "#"), out Concepto conceptoAlternativo))
                                        {
                                            IList<char> combinaciónDelConceptoAlternativo = codigo.Skip(6).ToList();
                                            if (!(conceptoAlternativo.SentenciasParamétricas.Any()))
                                            {
                                                // The nested call returns false when
                                                // SentenciasParamétricas is empty, so the sentences
                                                // are generated first when there are none.
                                                conceptoAlternativo.GenerarSentenciasParamétricas();
                                            }
                                            // The nested run sets and then restores the
                                            // alternative concept's own parameter selections, and
                                            // it publishes no status message. Its ConceptoDerivado
                                            // can be null after a failure, and then no
                                            // decomposition line is added below.
                                            conceptoAlternativo.ProcesarDefiniciónParamétrica(combinaciónDelConceptoAlternativo);
                                            conceptoAdicional = conceptoAlternativo.ConceptoDerivado;
                                        }

                                        if (conceptoAdicional != null && cantidadDeUsoPadre != null && cantidadDeUsoHijo != null && porcentajeDePerdida != null)
                                        {
                                            // Parent quantity times child quantity, so 2 and 3
                                            // give 6. A product of zero adds no line.
                                            decimal? cantidadDeConceptoAdicional = cantidadDeUsoPadre * cantidadDeUsoHijo;

                                            if (cantidadDeConceptoAdicional != 0)
                                            {
                                                // Residue types 1 to 3 are kept, and any other value
                                                // maps to 0. The loss percentage becomes a factor,
                                                // so 5 gives 1.05 and 0 gives 1.
                                                Descomposición descomposiciónDeConceptoAdicional = new Descomposición(this.ConceptoDerivado, conceptoAdicional, (decimal)cantidadDeUsoPadre, (decimal)cantidadDeUsoHijo, string.Empty, false)
                                                {
                                                    TipoDeResiduo = (TipoDeResiduo)(tipo == 3 ? 3 : tipo == 2 ? 2 : tipo == 1 ? 1 : 0),
                                                    FactorDeResiduo = 1 + (decimal)porcentajeDePerdida / 100
                                                };

                                                this.ConceptoDerivado.Descomposición.Add(descomposiciónDeConceptoAdicional);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty code flags the sentence and adds nothing.
                                        sentenciaParamétrica.SeHaEncontradoErrorAlProcesarla = true;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        //Fin del procesamiento paramétrico!
                        seHaProcesado = true;
                    }
                    else
                    {
                        // Reached when the length of the combination does not match the parameter
                        // count.
                        this.ConceptoDerivado = null;
                        seHaProcesado = false;
                    }
                }
                else
                {
                    // Reached when no alphabetic assignment contains a backslash.
                    this.ConceptoDerivado = null;
                    seHaProcesado = false;
                }
            }
            else
            {
                this.ConceptoDerivado = null;
                seHaProcesado = false;
            }

            // Selections are restored only when every letter was applied, that is, when there is
            // one saved entry per letter. Paths that returned false earlier reach neither this
            // step nor the notification.
            if (!(combinaciónConParámetrosAlfabéticos is null) && combinaciónConParámetrosAlfabéticos.Any() && últimaCombinación.Count == combinaciónConParámetrosAlfabéticos.Count)
            {
                for (int i = 0; i < combinaciónConParámetrosAlfabéticos.Count; i++)
                {
                    char valorAlfabético = últimaCombinación[i];
                    Variable parámetroAlfabético = Parámetros[i];

                    // Writes each saved selection back in parameter order, through the same field
                    // that the override used.
                    parámetroAlfabético._valorSeleccionado = parámetroAlfabético.ValoresAlfabéticos[valorAlfabético - 'a'];
                }
            }

            // Raised on every path that reaches the end of the method, including those that
            // cleared the derived concept, so views refresh in either case.
            NotificarAVistaCambioEnLaPropiedad(nameof(this.ConceptoDerivado));

            return seHaProcesado;
        }
        #endregion
    }
}
