using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Modelo de concepto de presupuesto.
    /// </summary>
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, System.ComponentModel.INotifyPropertyChanged, IAncestroDeImagen, System.ComponentModel.ICustomTypeDescriptor
    {
        // Métodos.
        /// <summary>
        /// Obtiene, a partir del contenido de la línea "~C", los datos del modelo correspondientes.
        /// </summary>
        /// <param name="contenido">Contenido de la línea "~C".</param>
        private void ObtenerDatosDeLíneaC(string contenido)
        {
            // Se descompone la línea en los campos que corresponden al tipo de la misma y los campos de datos del contenido.
            string[] c = contenido.Split(new char[] { '|' });

            // Si hay unidad y al menos un código, es decir, todos los campos obligatorios.
            if (c.Length >= 2)
            {
                // Se obtienen los códigos del concepto y se registran.
                foreach (string códigoActual in c[1].Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // NUL characters are removed from the stored code. Their presence is still
                    // checked later on the raw field to decide the unit and the type.
                    Códigos.Add(new Código(this, null, Regex.Replace(códigoActual, @"\x00", string.Empty)));

                    // Si se percibe que el Concepto actual es un capítulo.
                    if (códigoActual.Contains("#") && !c[2].Equals("-"))
                    {
                        // The chapter flags are set only when the type field is missing or is not
                        // empty.
                        if (c.Length < 7 || !c[6].Equals(""))
                        {
                            // Los Conceptos que tienen la marca de capítulo "#" en sus códigos se determinan como Capítulos, y el
                            // que tiene la marca "##", como Capítulo raíz.
                            _EsCapítulo = true;
                            _EsRaiz = códigoActual.Contains("##");
                        }
                    }

                    // Para los documentos emitidos por este programa solo se registra el primer código.
                    if (Documento.DatosGenerales.ProgramaDeEmisión.ToLower().Contains("eurban"))
                    {
                        // Leaving the loop here keeps only the first code for documents from this
                        // emitter.
                        break;
                    }
                }

                // Si no se encuentran Códigos, se registra como código el nombre del documento donde se reportó el Concepto.
                if (!Códigos.Any())
                {
                    // This fallback guarantees at least one code, which the "~T" writer relies on
                    // when it takes the first one.
                    Códigos.Add(new Código(this, null, Documento.NombreDeDocumento + ".esi"));
                }

                // Se determina la unidad de este Concepto.
                if (Regex.IsMatch(c[1], @"\x00"))
                {
                    _Unidad = UnidadesDeConcepto.SinDefinir;
                }
                else if (UnidadesDeConcepto.Unidades.ContainsKey(c[2].ToLower()))
                {
                    _Unidad = c[2].ToLower();
                }
                else if (c[2].ToLower().StartsWith("m3"))
                {
                    _Unidad = "m3";
                }
                else if (c[2].ToLower().Equals("m²"))
                {
                    _Unidad = "m2";
                }
                else if (c[2].ToLower().Equals("m³"))
                {
                    _Unidad = "m3";
                }
                else if (c[2].ToLower().Equals("h1"))
                {
                    _Unidad = "h";
                }
                else if (c[2].ToLower().Equals("u1"))
                {
                    _Unidad = "ud";
                }
                else if (c[2].ToLower().Equals("kgr"))
                {
                    _Unidad = "kg";
                }
                else if (c[2].ToLower().Equals("kw/mes"))
                {
                    _Unidad = "ud";
                }
            }

            // Se determina el resumen del Concepto si existe.
            if (c.Length >= 4)
            {
                _Resumen = c[3];
            }

            // Se determinan los precios y sus fechas, separados por "\", añadiendo como máximo un precio por cada rótulo de identificación
            // del documento (o uno solo si no hay rótulos).
            if (c.Length >= 5)
            {
                string[] precioActual = c[4].Split(new char[] { '\\' });
                // A line that ends after the prices has no dates: its prices take today's, as an unreadable date does.
                string[] fechaActual = (c.Length >= 6 ? c[5] : string.Empty).Split(new char[] { '\\' });
                // The loop runs once per price, capped at the number of labels, or at 1 when there
                // are no labels. For example, 3 prices with 2 labels add 2 prices, and the third
                // price is ignored.
                for (int índice = Math.Min(precioActual.Length, Documento.DatosGenerales.RótulosDeIdentificación.Any() ? Documento.DatosGenerales.RótulosDeIdentificación.Count : 1), índiceInyección = 0; índice > 0; índice--)
                {
                    RótuloDeIdentificación rótulo = (Documento.DatosGenerales.RótulosDeIdentificación.Any() ? Documento.DatosGenerales.RótulosDeIdentificación[índiceInyección] : null);
                    // When there are fewer dates than prices, the remaining prices reuse the last
                    // date.
                    Precios.Add(new Precio(this, rótulo, precioActual[índiceInyección], fechaActual.Length > índiceInyección ? fechaActual[índiceInyección] : fechaActual.Last()));
                    índiceInyección++;
                }

                // Si hay menos precios que rótulos, los rótulos restantes se completan con el último precio declarado.
                if (Precios.Any() && Precios.Count < Documento.DatosGenerales.RótulosDeIdentificación.Count)
                {
                    // Only labels that have no price yet are filled, each with the value and date
                    // of the last price added. For example, 1 price with 3 labels gives 3 prices
                    // of equal value.
                    foreach (RótuloDeIdentificación rótulo in Documento.DatosGenerales.RótulosDeIdentificación.Except(Precios.Select(x => x.RótuloDeIdentificación)).ToList())
                    {
                        Precios.Add(new Precio(this, rótulo, Precios.Last().ValorDePrecio, Precios.Last().Fecha));
                    }
                }
            }

            // Se determina los valores de tipo permitidos descritos en "Tipos".
            if (c.Length >= 7)
            {
                // A NUL character in the code field marks the concept as a global heading,
                // whatever the type field says. Any other type not found in the known list becomes
                // Undefined.
                _Tipo = Regex.IsMatch(c[1], @"\x00") ? Constantes.TiposDeConcepto.SinClasificar : (Constantes.TiposDeConcepto.Tipos.ContainsKey(c[6]) ? c[6] : Constantes.TiposDeConcepto.SinClasificar);
            }
        }

        /// <summary>
        /// Obtiene la línea "~C" que representa este <see cref="Concepto"/> en una versión de formato determinada, con sus códigos, 
        /// su unidad de medida, su resumen, sus precios con sus fechas y su tipo.
        /// </summary>
        /// <param name="versión">Versión de las existentes la cuál actúa como formato de salida del método.</param>
        /// <param name="añadirIdentificadorDeCapítulo">Indica si el primer código lleva la marca de capítulo ("#") o de capítulo raíz ("##").</param>
        /// <returns>Cadena de texto conteniendo la información de este <see cref="Concepto"/>.</returns>
        private string ObtenerLíneaC(Versión versión, bool añadirIdentificadorDeCapítulo = false)
        {
            if (Documento != null)
            {
                // Se asegura que los cálculos con decimales se realicen de forma estándar, independientemente del punto decimal del instalador con el que se ejecute.
                NumberFormatInfo nfi = new NumberFormatInfo()
                {
                    NumberDecimalSeparator = ".",
                    CurrencyDecimalSeparator = ".",
                    NumberGroupSeparator = string.Empty,
                    CurrencyGroupSeparator = string.Empty
                };
                StringBuilder s = new StringBuilder();
                s.Append(@"~C|");
                // Backslash and pipe are the field separators of the format, so they are written
                // as '?' to keep the fields aligned. The chapter mark goes after the first code, the one
                // the reader looks the chapter up by.
                s.Append(string.Join(@"\", Códigos.Select((x, índice) => x.Valor.Replace('\\', '?').Replace('|', '?') + (índice == 0 && añadirIdentificadorDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? Constantes.Constantes.CapítuloMarkDecomp : Constantes.Constantes.SuperCapítuloMarkDecomp) : string.Empty))) + @"|");
                s.Append(Unidad + @"|");
                s.Append(Resumen.Replace('\\', '?').Replace('|', '?') + @"|");
                // Si el documento no tiene rótulos de identificación se añade el precio calculado del Concepto.
                if (Documento.DatosGenerales.RótulosDeIdentificación.Any())
                {
                    // For each label this writes the price followed by its decimal count. A
                    // negative decimal setting, or export at maximum precision, writes 9 instead.
                    s.Append(string.Join(@"\", Documento.DatosGenerales.RótulosDeIdentificación.Select(z => (ObtenerPrecio(z)?.ValorDePrecio ?? Precios[0].ValorDePrecio) + @"\" + (Documento.DatosGenerales.DecimalesDePrecios < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDePrecios) + @"\")) + @"\");
                }
                else
                {
                    // The price is rounded with the configured midpoint mode and then formatted
                    // with the fixed separator and no grouping, so the output does not depend on
                    // the machine culture. For example, with 2 decimals and rounding to even,
                    // 2.125 becomes 2.12.
                    s.Append((Math.Round(CalcularPrecioDescompuesto(null, true), Documento.DatosGenerales.DecimalesDePrecios < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)).ToString("F" + (Documento.DatosGenerales.DecimalesDePrecios < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDePrecios).ToString(), nfi) + @"\");
                }
                // The dates are a field of their own, after the prices, so the type is the seventh field; they are
                // written as FIEBDC-3 has them (ddMMyyyy), not in the machine's date format, which the reader does not parse.
                s.Append(@"|" + string.Join(@"\", Precios.Select(x => x.Fecha.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + @"\")) + @"|");
                // Versions after 2004 always write the type. Earlier versions write it only for
                // material, labor and equipment, and leave the field empty for any other type.
                if (versión > Versión.FIEBDC3_2004)
                {
                    s.Append(Tipo + @"|");
                }
                else if (!Tipo.Equals(Constantes.TiposDeConcepto.Materiales) && !Tipo.Equals(Constantes.TiposDeConcepto.ManoDeObra) && !Tipo.Equals(Constantes.TiposDeConcepto.Maquinaria))
                {
                    s.Append(@"|");
                }
                else
                {
                    s.Append(Tipo + @"|");
                }
                // Versions up to 2003 get one extra empty field at the end of the line.
                if (versión <= Versión.FIEBDC3_2002)
                {
                    s.Append(@"|");
                }
                return s.ToString();
            }
            // A concept with no document produces an empty line rather than a partial one.
            return string.Empty;
        }

        /// <summary>
        /// Obtiene, a partir del contenido de la línea "~T|", los datos correspondientes.
        /// </summary>
        /// <param name="contenido">Contenido de la línea "~T|".</param>
        private void ObtenerDatosDeLíneaT(string contenido)
        {
            // Se descompone la línea, se determina si hay descripción.
            string[] c = contenido.Split(new char[] { '|' });

            // The description is the third field. When it is absent, the current description is
            // left as it is.
            if (c.Length >= 3)
            {
                // Igual al resumen, se almacena la descripción.
                _Descripción = c[2];
            }
        }

        /// <summary>
        /// Obtiene una cadena de texto sólidamente declarada que representa este <see cref="Concepto"/> en una versión de formato 
        /// determinada, una cadena de texto que representa el código y la descripción de este <see cref="Concepto"/>.
        /// </summary>
        /// <param name="versión">Versión de las existentes la cuál actúa como formato de salida del método.</param>
        /// <param name="incluirInformaciónDeCapítuloPadre">Indica si el método añadirá la marca de capítulo tras el código.</param>
        /// <returns>Cadena de texto conteniendo la línea "~T" de este <see cref="Concepto"/>.</returns>
        private string ObtenerLíneaT(Versión versión, bool incluirInformaciónDeCapítuloPadre = false)
        {
            StringBuilder s = new StringBuilder();
            s.Append(@"~T|");
            // Only the first code is written. When a chapter is marked, the root chapter gets the
            // super-chapter mark plus the balance mark as an extra field, and every other chapter
            // gets the plain chapter mark.
            s.Append(Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (incluirInformaciónDeCapítuloPadre && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? @"/$" + Constantes.Constantes.CapítuloMarkDecomp + @"/" : @"/$" + Constantes.Constantes.SuperCapítuloMarkDecomp + @"/" + @"|" + @"/$" + Constantes.Constantes.BalanceMark + @"/") : string.Empty) + @"|");
            s.Append(Descripción.Replace('\\', '?').Replace('|', '?') + @"|");
            return s.ToString();
        }

        /// <summary>
        /// Obtiene la línea "~D" con la descomposición de este <see cref="Concepto"/>: por cada hijo, su código, el factor y el
        /// rendimiento ("~D|PADRE|HIJO\FACTOR\RENDIMIENTO\…|"), que es el campo que lee <see cref="Documento.ProcesarCadenaBC3"/>; se
        /// escribe igual en todas las versiones.
        /// </summary>
        /// <param name="versión">Versión de las existentes la cuál actúa como formato de salida del método.</param>
        /// <param name="certificación">Si no es nula, su cuantía certificada a origen ocupa el lugar del rendimiento.</param>
        /// <param name="añadirIdentificadorDeCapítulo">Indica si los códigos de capítulo llevan su marca, como en la línea "~C".</param>
        /// <returns>Cadena de texto conteniendo la línea "~D" de este <see cref="Concepto"/>.</returns>
        private string ObtenerRegistroDeCertificación(Versión versión, Certificación certificación, bool añadirIdentificadorDeCapítulo = false)
        {
            NumberFormatInfo nfi = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ".",
                NumberGroupSeparator = string.Empty
            };
            // A negative decimal setting, or export at maximum precision, writes 9 decimals.
            int decimalesDeFactor = Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento;
            int decimalesDeRendimiento = Documento.DatosGenerales.DecimalesDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento;
            MidpointRounding redondeo = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero;
            StringBuilder s = new StringBuilder();
            s.Append(@"~D|");
            s.Append(Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? Constantes.Constantes.CapítuloMarkDecomp : Constantes.Constantes.SuperCapítuloMarkDecomp) : string.Empty) + @"|");
            foreach (Descomposición descomposición in Descomposición.Where(x => x.ConceptoHijo != null))
            {
                s.Append(descomposición.ConceptoHijo.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && descomposición.ConceptoHijo.EsCapítulo ? Constantes.Constantes.CapítuloMarkDecomp : string.Empty) + @"\");
                s.Append(Math.Round(descomposición.FactorDeRendimiento, decimalesDeFactor, redondeo).ToString("F" + decimalesDeFactor, nfi) + @"\");
                // The certified quantity replaces the yield only for decomposed children, and for simple
                // items measured by units under a chapter; the others keep their yield.
                s.Append(Math.Round(certificación == null || (!descomposición.ConceptoHijo.EsDescompuesto && (!descomposición.ConceptoHijo.EsSimple || descomposición.ConceptoHijo.Tipo != TipoDeConcepto.Unitario || !EsCapítulo)) ? descomposición.Rendimiento : descomposición.ObtenerCuantíaCertificadaAOrigen(certificación), decimalesDeRendimiento, redondeo).ToString("F" + decimalesDeRendimiento, nfi) + @"\");
            }
            s.Append(@"|");
            return s.ToString();
        }

        /// <summary>
        /// Obtiene la línea "~X" con los pares de información técnica de este <see cref="Concepto"/>: por cada par, el código de su
        /// información técnica y su valor ("~X|CÓDIGO|CÓDIGO_IT\VALOR\…|"), que es el registro que lee <see cref="ProcesarRegistroTipoX"/>.
        /// </summary>
        /// <param name="versión">Versión de las existentes la cuál actúa como formato de salida del método.</param>
        /// <param name="añadirIdentificadorDeCapítulo">Indica si el código de un capítulo lleva su marca, como en la línea "~C".</param>
        /// <returns>Cadena de texto conteniendo la línea "~X" de este <see cref="Concepto"/>.</returns>
        private string ObtenerRegistroDeDatosTécnicos(Versión versión, bool añadirIdentificadorDeCapítulo = false)
        {
            StringBuilder s = new StringBuilder();
            s.Append(@"~X|");
            s.Append(Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? Constantes.Constantes.CapítuloMarkDecomp : Constantes.Constantes.SuperCapítuloMarkDecomp) : string.Empty) + @"|");
            foreach (ParDeInformaciónTécnica par in ParesDeDatosDeInformaciónTécnica)
            {
                s.Append(par.InformaciónTécnica.CódigoIT.Replace('\\', '?').Replace('|', '?') + @"\");
                // Numbers are written with the invariant culture, so 7.25 is "7.25" whatever the machine's separator.
                s.Append(Convert.ToString(par.Valor, CultureInfo.InvariantCulture).Replace('\\', '?').Replace('|', '?') + @"\");
            }
            s.Append(@"|");
            return s.ToString();
        }

        /// <summary>
        /// Lee un registro ~A (claves del concepto): una clave por cada subcampo del tercer campo.
        /// </summary>
        private void ProcesarRegistroTipoA(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length >= 3)
                foreach (string clave in c[2].Split('\\').Where(clave => !string.IsNullOrWhiteSpace(clave)))
                    Claves.Add(new Clave(this, clave));
        }

        /// <summary>
        /// Lee un registro ~X (informaciones técnicas): pares de código y valor; solo se guardan los códigos que
        /// el documento declara y que el concepto aún no tiene.
        /// </summary>
        private void ProcesarRegistroTipoX(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length < 3 || Documento is null) return;
            string[] campos = c[2].Split('\\');
            for (int i = 0; i + 1 < campos.Length; i += 2)
            {
                InformaciónTécnica informaciónTécnica = Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(información => información.CódigoIT == campos[i]);
                if (informaciónTécnica != null && !ParesDeDatosDeInformaciónTécnica.Any(par => par.InformaciónTécnica == informaciónTécnica))
                    ParesDeDatosDeInformaciónTécnica.Add(new ParDeInformaciónTécnica(this, informaciónTécnica, campos[i + 1]));
            }
        }

        /// <summary>
        /// Lee un registro ~R (residuos): a cada descomposición cuyo hijo tiene el código indicado se le asigna el
        /// tipo de residuo que le precede.
        /// </summary>
        private void ProcesarRegistroTipoR(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length < 3) return;
            string[] campos = c[2].Split('\\');
            for (int i = 0; i + 1 < campos.Length; i++)
            {
                if (!int.TryParse(campos[i], out int tipo) || !Enum.IsDefined(typeof(TipoDeResiduo), tipo)) continue;
                foreach (Descomposición descomposición in Descomposición.Where(d => d.ConceptoHijo?.Códigos.Any(código => código.Valor == campos[i + 1]) == true))
                    descomposición.tipoDeResiduo = (TipoDeResiduo)tipo;
            }
        }

        /// <summary>
        /// Lee un registro ~G (imágenes): un archivo de imagen por cada subcampo del tercer campo.
        /// </summary>
        private void ProcesarRegistroTipoG(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length >= 3)
                foreach (string archivo in c[2].Split('\\').Where(archivo => !string.IsNullOrWhiteSpace(archivo)))
                    Imágenes.Add(new Uri(archivo, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Lee un registro ~F (documentos adjuntos): grupos de tipo, archivos (separados por ';') y descripción.
        /// </summary>
        private void ProcesarRegistroTipoF(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length < 3) return;
            string[] campos = c[2].Split('\\');
            for (int i = 0; i + 1 < campos.Length; i += 3)
            {
                TipoDeDocumentoAdjunto tipo = int.TryParse(campos[i], out int númeroDeTipo) && Enum.IsDefined(typeof(TipoDeDocumentoAdjunto), númeroDeTipo) ? (TipoDeDocumentoAdjunto)númeroDeTipo : TipoDeDocumentoAdjunto.Otros;
                string descripción = i + 2 < campos.Length ? campos[i + 2] : string.Empty;
                foreach (string archivo in campos[i + 1].Split(';').Where(archivo => !string.IsNullOrWhiteSpace(archivo)))
                    DocumentosAdjuntos.Add(new DocumentoAdjunto(this, tipo, new Uri(archivo, UriKind.RelativeOrAbsolute), descripción));
            }
        }

        /// <summary>
        /// Lee un registro ~O (información comercial): el concepto queda asociado a la entidad cuyo código precede
        /// a "#" en el segundo campo, si el documento la tiene.
        /// </summary>
        private void ProcesarRegistroTipoO(string contenido)
        {
            string[] c = contenido.Split('|');
            if (c.Length < 2 || Documento is null) return;
            string códigoDeEntidad = c[1].Split('#').First();
            Entidad entidad = Documento.Entidades.FirstOrDefault(cualquierEntidad => cualquierEntidad.Código == códigoDeEntidad);
            if (entidad != null)
                _Entidad = entidad;
        }

        /// <summary>
        /// Obtiene, a partir del contenido de la línea "~D|", los datos del modelo correspondientes.
        /// </summary>
        /// <param name="contenido">Contenido de la línea "~D|".</param>
        private void ObtenerDatosDeLíneaD(string contenido)
        {
            // Se descompone la línea.
            string[] c = contenido.Split(new char[] { '|' });

            // Si hay al menos rendimientos.
            if (c.Length >= 3)
            {
                string[] códigosHastaPrimerPunto;
                int índiceDeÚltimoCampo;

                // Si la línea incluye números de orden para la descomposición, cada registro tiene cuatro campos; si no, tres.
                if (c.Length >= 4 && !string.IsNullOrEmpty(c[3]) && Regex.IsMatch(c[3], @"(\\.+){3}"))
                {
                    códigosHastaPrimerPunto = c[3].Split(new char[] { '\\' });
                    índiceDeÚltimoCampo = 4;
                }
                else
                {
                    códigosHastaPrimerPunto = c[2].Split(new char[] { '\\' });
                    índiceDeÚltimoCampo = 3;
                }

                // Se añaden Conceptos que forman parte de la Descomposición a la Descomposición.
                int cantidadDeConceptosEnDescomposición = (int)(Math.Truncate((double)códigosHastaPrimerPunto.Length / índiceDeÚltimoCampo) * índiceDeÚltimoCampo);
                for (int índiceDeAñadidoADescomposición = 0; índiceDeAñadidoADescomposición < cantidadDeConceptosEnDescomposición; índiceDeAñadidoADescomposición = índiceDeAñadidoADescomposición + índiceDeÚltimoCampo)
                {
                    // Empty code slots are skipped without logging, so a record with an empty code
                    // adds nothing.
                    if (!string.IsNullOrEmpty(códigosHastaPrimerPunto[índiceDeAñadidoADescomposición]))
                    {
                        string códigoAñadido = Regex.Replace(códigosHastaPrimerPunto[índiceDeAñadidoADescomposición], @"\x00", string.Empty);
                        Concepto conceptoAñadidoADescomposición;
                        // A child that resolves only as a derived concept is registered in the
                        // collection before it is linked. The link is written both ways, as a
                        // breakdown entry here and as a parent on the child.
                        if (Documento.Conceptos.IntentarObtenerConceptoODerivado(códigoAñadido, out conceptoAñadidoADescomposición))
                        {
                            if (!Documento.Conceptos.Existe(conceptoAñadidoADescomposición))
                            {
                                Documento.Conceptos.Añadir(conceptoAñadidoADescomposición);
                            }
                            // Pieces +1 and +2 are the factor and the yield of the same record; +3 is its
                            // percentage code only in four-field records (in three-field ones it is the next child's code).
                            this.Descomposición.Add(new Descomposición(this, conceptoAñadidoADescomposición, códigosHastaPrimerPunto[índiceDeAñadidoADescomposición + 1], códigosHastaPrimerPunto[índiceDeAñadidoADescomposición + 2], índiceDeÚltimoCampo == 4 ? códigosHastaPrimerPunto[índiceDeAñadidoADescomposición + 3] : string.Empty, false));
                            conceptoAñadidoADescomposición.ConceptosPadre.Add(this);
                        }
                        else
                        {
                            // An unknown child is only logged as a warning, and the remaining
                            // records of the line are still processed.
                            InstanciaDeMonitorización.Warn(string.Format(Resources.MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado, códigoAñadido, this.ValorDeCódigoAsociadoARótuloSeleccionado));
                        }
                    }
                }
            }
            else
            {
                // Se descomponen los registros de la descomposición en grupos de tres campos: código, factor y rendimiento.
                // A line with fewer than three fields has no breakdown field; it is read as empty and adds no children.
                string[] códigosHastaPrimerPunto = (c.ElementAtOrDefault(2) ?? string.Empty).Split(new char[] { '\\' });

                double cantidadDeConceptosEnDescomposición = Math.Truncate((double)códigosHastaPrimerPunto.Length / 3) * 3;
                for (int i = 0; i < cantidadDeConceptosEnDescomposición; i = i + 3)
                {
                    if (!string.IsNullOrEmpty(códigosHastaPrimerPunto[i]))
                    {
                        string códigoAñadido = Regex.Replace(códigosHastaPrimerPunto[i], @"\x00", string.Empty);
                        Concepto conceptoAñadidoADescomposición;
                        if (Documento.Conceptos.IntentarObtenerConceptoODerivado(códigoAñadido, out conceptoAñadidoADescomposición))
                        {
                            if (!Documento.Conceptos.Existe(conceptoAñadidoADescomposición))
                            {
                                Documento.Conceptos.Añadir(conceptoAñadidoADescomposición);
                            }
                            // Three-field records carry no order number, so an empty string is
                            // passed in its place.
                            this.Descomposición.Add(new Descomposición(this, conceptoAñadidoADescomposición, códigosHastaPrimerPunto[i + 1], códigosHastaPrimerPunto[i + 2], string.Empty, false));
                            conceptoAñadidoADescomposición.ConceptosPadre.Add(this);
                        }
                        else
                        {
                            InstanciaDeMonitorización.Warn(string.Format(Resources.MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado, códigoAñadido, this.ValorDeCódigoAsociadoARótuloSeleccionado));
                        }
                    }
                }
            }
        }
    }
}
