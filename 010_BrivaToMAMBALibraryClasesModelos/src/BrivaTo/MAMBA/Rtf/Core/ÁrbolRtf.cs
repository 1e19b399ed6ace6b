using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BrivaTo.MAMBA.Rtf.Core
{
    /// <summary>
    /// Árbol de nodos de un texto RTF: grupos con palabras clave, controles y texto.
    /// </summary>
    public class ÁrbolRtf
    {
        /// <summary>
        /// Nodo del árbol: su tipo, su palabra clave o texto, el parámetro numérico si lo tiene y sus hijos si es grupo.
        /// </summary>
        private class NodoRtf
        {
            public TipoDeNodoRtf Tipo;
            public string Valor;
            /// <summary>
            /// Null when the control word has no numeric parameter or the parameter does not fit in
            /// an int.
            /// </summary>
            public int? Parámetro;
            /// <summary>
            /// Only filled for the root and for group nodes.
            /// </summary>
            public List<NodoRtf> Hijos = new List<NodoRtf>();
        }

        /// <summary>
        /// Grupos de destino cuyo contenido no es texto del documento.
        /// </summary>
        private static readonly HashSet<string> destinosIgnorados = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "listtable", "listoverridetable", "generator", "themedata", "colorschememapping", "latentstyles", "datastore", "xmlnstbl", "rsidtbl" };

        /// <summary>
        /// Starts empty, so Texto returns an empty string until something is loaded.
        /// </summary>
        private NodoRtf raíz = new NodoRtf { Tipo = TipoDeNodoRtf.Raíz };

        /// <summary>
        /// Carga el texto RTF y construye su árbol de nodos.
        /// </summary>
        public void CargarTextoRtf(string textoRtf)
        {
            raíz = new NodoRtf { Tipo = TipoDeNodoRtf.Raíz };
            Stack<NodoRtf> grupos = new Stack<NodoRtf>();
            grupos.Push(raíz);
            string rtf = textoRtf ?? string.Empty;
            int i = 0;
            while (i < rtf.Length)
            {
                char carácter = rtf[i];
                if (carácter == '{')
                {
                    NodoRtf grupo = new NodoRtf { Tipo = TipoDeNodoRtf.Grupo };
                    grupos.Peek().Hijos.Add(grupo);
                    grupos.Push(grupo);
                    i++;
                }
                else if (carácter == '}')
                {
                    // An unmatched closing brace is ignored and the root is never popped; unclosed
                    // groups simply stay open when the input ends.
                    if (grupos.Count > 1) grupos.Pop();
                    i++;
                }
                else if (carácter == '\\' && i + 1 < rtf.Length)
                {
                    int inicio = ++i;
                    if (char.IsLetter(rtf[i]))
                    {
                        while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                        string palabra = rtf.Substring(inicio, i - inicio);
                        int inicioDelParámetro = i;
                        // The parameter is an optional minus sign plus digits: "\fs-24 " gives
                        // word "fs" with parameter -24, while a lone "-" is consumed but leaves
                        // the parameter null.
                        if (i < rtf.Length && rtf[i] == '-') i++;
                        while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                        int? parámetro = i > inicioDelParámetro && int.TryParse(rtf.Substring(inicioDelParámetro, i - inicioDelParámetro), out int número) ? número : (int?)null;
                        // One space after a control word is its delimiter, not document text.
                        if (i < rtf.Length && rtf[i] == ' ') i++;
                        grupos.Peek().Hijos.Add(new NodoRtf { Tipo = TipoDeNodoRtf.PalabraClave, Valor = palabra, Parámetro = parámetro });
                    }
                    else if (rtf[i] == '\'' && i + 2 < rtf.Length)
                    {
                        // Carácter de la página de códigos Windows-1252 escrito en hexadecimal.
                        byte código = byte.Parse(rtf.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                        // The two hex digits become one byte, decoded with Latin1 into a single
                        // character; the next step skips the quote and both digits.
                        grupos.Peek().Hijos.Add(new NodoRtf { Tipo = TipoDeNodoRtf.Texto, Valor = Encoding.Latin1.GetString(new[] { código }) });
                        i += 3;
                    }
                    else
                    {
                        // Any other symbol (\*, \~, \\, \{, \}…) is stored as a one-character
                        // control node.
                        grupos.Peek().Hijos.Add(new NodoRtf { Tipo = TipoDeNodoRtf.Control, Valor = rtf[i].ToString() });
                        i++;
                    }
                }
                else if (carácter == '\r' || carácter == '\n')
                {
                    // Raw line breaks carry no content in RTF; breaks come only from \par and
                    // \line.
                    i++;
                }
                else
                {
                    // A text run extends up to the next brace, backslash or line break.
                    int inicio = i;
                    while (i < rtf.Length && rtf[i] != '{' && rtf[i] != '}' && rtf[i] != '\\' && rtf[i] != '\r' && rtf[i] != '\n') i++;
                    grupos.Peek().Hijos.Add(new NodoRtf { Tipo = TipoDeNodoRtf.Texto, Valor = rtf.Substring(inicio, i - inicio) });
                }
            }
        }

        /// <summary>
        /// Obtiene el texto plano del documento RTF cargado: párrafos y tabuladores como saltos de línea y tabuladores,
        /// sin los grupos de destino (fuentes, colores, estilos…).
        /// </summary>
        public string Texto
        {
            get
            {
                StringBuilder texto = new StringBuilder();
                EscribirTexto(raíz, texto);
                // TrimEnd drops the trailing line break a final \par leaves.
                return texto.ToString().TrimEnd();
            }
        }

        private static void EscribirTexto(NodoRtf grupo, StringBuilder texto)
        {
            // A group opening with \* or an ignored destination word is skipped together with all
            // its nested groups.
            if (grupo.Hijos.FirstOrDefault() is NodoRtf primero && ((primero.Tipo == TipoDeNodoRtf.Control && primero.Valor == "*") || (primero.Tipo == TipoDeNodoRtf.PalabraClave && destinosIgnorados.Contains(primero.Valor))))
                return;

            int caracteresAOmitir = 0;
            int omitirTrasUnicode = 1;
            foreach (NodoRtf nodo in grupo.Hijos)
            {
                switch (nodo.Tipo)
                {
                    case TipoDeNodoRtf.Grupo:
                        EscribirTexto(nodo, texto);
                        break;
                    case TipoDeNodoRtf.PalabraClave:
                        switch (nodo.Valor)
                        {
                            case "par":
                            case "line":
                                texto.AppendLine();
                                break;
                            case "tab":
                                texto.Append('\t');
                                break;
                            case "uc":
                                omitirTrasUnicode = nodo.Parámetro ?? 1;
                                break;
                            case "u" when nodo.Parámetro.HasValue:
                                texto.Append((char)(nodo.Parámetro.Value < 0 ? nodo.Parámetro.Value + 65536 : nodo.Parámetro.Value));
                                caracteresAOmitir = omitirTrasUnicode;
                                break;
                        }
                        break;
                    case TipoDeNodoRtf.Control:
                        // Escaped backslashes and braces come out literally, \~ becomes a
                        // non-breaking space, and other symbols are dropped.
                        if (nodo.Valor == "\\" || nodo.Valor == "{" || nodo.Valor == "}")
                            texto.Append(nodo.Valor);
                        else if (nodo.Valor == "~")
                            texto.Append('\u00A0');
                        break;
                    case TipoDeNodoRtf.Texto:
                        string valor = nodo.Valor;
                        if (caracteresAOmitir > 0)
                        {
                            // The skip can span several text nodes, including \'hh nodes: with 2
                            // to skip and runs "a" then "bc", the first loses "a" and the second
                            // loses "b".
                            int omitidos = System.Math.Min(caracteresAOmitir, valor.Length);
                            valor = valor.Substring(omitidos);
                            caracteresAOmitir -= omitidos;
                        }
                        texto.Append(valor);
                        break;
                }
            }
        }
    }
}
