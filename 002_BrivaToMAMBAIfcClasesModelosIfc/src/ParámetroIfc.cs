using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Constantes = BrivaTo.MAMBA.Utilities.Clases.Modelos.Constantes.Constantes;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Los parámetros de los elementos siempre se referirán a un conjunto de un parámetro (también llamados atributos).
    /// Esos atributos se suelen agrupar en conjunto de propiedades (clase IfcPropertySet). Los parámetros a su vez se
    /// agruparan en grupos de parámetros (clase IfcPropertySet). Desde el punto de vista del software los parámetros 
    /// de los elementos podrán tener tres organizaciones:
    /// <para>
    ///     a) Cada parámetro estará dentro de un conjunto de parámetros cada uno con su nombre. Ese conjunto a su vez
    ///     estará dentro de un grupo con su nombre.
    /// </para>
    /// <para>
    ///     b) Cada parámetro estará dentro de un conjunto de parámetros con un nombre común y ese conjunto podrá estar
    ///     o no dentro de un grupo con su nombre.
    /// </para>
    /// <para>
    ///     d) Casos peculiares.
    /// </para>
    /// Para manejar de forma transparente esas organizaciones a través de esta clase se utilizará:
    /// <para>
    ///     a) El atributo Definición que guardará un objeto con el nombre del parámetro y referencias a los nombres del
    ///     conjunto de parámetros y el grupo donde se encuentra. Si el parámetro esta en un grupo de parámetros el nombre
    ///     de ese grupo se conocerá a través de la propiedad GrupoDeParámetrosBim.
    /// </para>
    /// <para>
    ///     b) El atributo Definición que guardará un objeto con un nombre de parámetro y referencias a: el nombre del
    ///     conjunto de parámetros y el grupo donde se encuentra. El nombre del conjunto/a de parámetros será algún texto
    ///     genérico, el nombre del parámetro será en realidad el nombre del conjunto que habrá que evaluar, los nombres
    ///     reales de los parámetros incluidos en él se encontrarán a través de la colección Attributes. Si el conjunto de
    ///     parámetros esta en un grupo su nombre se conocerá a través de la propiedad GrupoDeParámetrosBim.
    /// </para>
    /// </summary>
    public class ParámetroIfc : IParámetroBim
    {
        public IDefiniciónDeParámetroBim Definición { get; private set; }

        public IGrupoDeParámetroBim GrupoDeParámetrosBim { get; set; }

        public TipoDeValorDeParámetro TipoDeValor { get; set; }

        public string CadenaDeTextoConValor { get; set; }

        public object Valor { get; private set; }

        /// <summary>
        /// True for flags as well as numbers, because flags also get a numeric form.
        /// </summary>
        public bool EsNúmero => ValorComoNúmero.HasValue;

        public decimal? ValorComoNúmero { get; private set; }

        /// <summary>
        /// Reads the name, value kind and raw value text of one property or quantity object. Only
        /// the six quantity types get a specific kind; every property type is Objeto. Unknown
        /// types and list values give a null text, and bounded values give an empty text, so all
        /// three parse to no value.
        /// </summary>
        internal static void ReadParameterFromIfcObject(long idElemento, IntPtr idAtributo, out string nombreAtributo, out TipoDeValorDeParámetro tipoDeValor, out string cadenaDeValor)
        {
            nombreAtributo = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcNombreAtributo);
            long colección;
            long númeroDeElementosContenidosEnColección;
            switch (IfcEngine.IfcEngine.ObtenerNombreTipoDeObjetoIfc(idAtributo.ToInt64()).ToUpper())
            {
                case Constantes.IfcTipoIfcQuantityLength:
                    tipoDeValor = TipoDeValorDeParámetro.Longitud;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityLength);
                    break;
                case Constantes.IfcTipoIfcQuantityArea:
                    tipoDeValor = TipoDeValorDeParámetro.Área;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityArea);
                    break;
                case Constantes.IfcTipoIfcQuantityVolume:
                    tipoDeValor = TipoDeValorDeParámetro.Volumen;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityVolume);
                    break;
                case Constantes.IfcTipoIfcQuantityCount:
                    tipoDeValor = TipoDeValorDeParámetro.Unidades;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityCount);
                    break;
                case Constantes.IfcTipoIfcQuantityWeight:
                    tipoDeValor = TipoDeValorDeParámetro.Peso;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityWeight);
                    break;
                case Constantes.IfcTipoIfcQuantityTime:
                    tipoDeValor = TipoDeValorDeParámetro.Fecha;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcQuantityTime);
                    break;
                case Constantes.IfcTipoIfcPropertySingleValue:
                    tipoDeValor = TipoDeValorDeParámetro.Objeto;
                    cadenaDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(idAtributo, Constantes.AtributoIfcValorIfcPropertySingleValue);
                    break;
                case Constantes.IfcTipoIfcPropertyBoundedValue:
                    tipoDeValor = TipoDeValorDeParámetro.Objeto;
                    cadenaDeValor = string.Empty;
                    break;
                case Constantes.IfcTipoIfcPropertyListValue:
                    tipoDeValor = TipoDeValorDeParámetro.Objeto;
                    cadenaDeValor = null;
                    break;
                case Constantes.IfcTipoIfcPropertyEnumeratedValue:
                    tipoDeValor = TipoDeValorDeParámetro.Objeto;
                    // An enumerated value can hold several items; they are joined with the
                    // collection separator, and an empty collection gives null instead of an empty
                    // joined text.
                    númeroDeElementosContenidosEnColección = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(idAtributo.ToInt64(), Constantes.AtributoIfcValorIfcPropertyEnumeratedValue, out colección);

                    var valores = new List<string>();
                    for (int i = 0; i < númeroDeElementosContenidosEnColección; i++)
                        valores.Add(IfcEngine.IfcEngine.ObtenerValorDeEnumerado(colección, i));

                    cadenaDeValor = valores.Count > 0 ? string.Join(Constantes.SeparadorValoresDeColección, valores) : null;
                    break;
                default:
                    tipoDeValor = TipoDeValorDeParámetro.Objeto;
                    cadenaDeValor = null;
                    break;
            }
        }

        /// <summary>
        /// Turns raw value text into the stored value and its numeric form. A number is returned
        /// only when the stored value is a flag or a number.
        /// </summary>
        internal static void ParseParameterValue(string valor, out object valorConvertido, out decimal? valorComoNúmero)
        {
            // Null and empty text both give a null value and no number; a list value read from the
            // file therefore always ends here.
            if (string.IsNullOrEmpty(valor))
            {
                valorConvertido = null;
                valorComoNúmero = null;
                return;
            }

            // The order of these checks matters: the false, true and undefined markers are
            // compared exactly, before any numeric attempt, so a marker is never read as a number
            // or kept as plain text.
            if (valor.Equals(Constantes.UnidadDeConceptoFalso))
            {
                valorConvertido = false;
                // A false flag also counts as the number 0 and a true flag as 1, so EsNúmero is
                // true for both and numeric consumers can add or compare flags.
                valorComoNúmero = decimal.Zero;
                return;
            }

            if (valor.Equals(Constantes.UnidadDeConceptoVerdadero))
            {
                valorConvertido = true;
                valorComoNúmero = decimal.One;
                return;
            }

            if (valor.Equals(Constantes.TextoIfcUndefined))
            {
                // The undefined marker becomes a localized resource text with no number, so
                // EsNúmero is false for it.
                valorConvertido = Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_SinDefinir;
                valorComoNúmero = null;
                return;
            }

            if (PropiedadesGlobales.IntentarConvertirParámetrosAValoresNuméricos)
            {
                // When the global option is on, only the part matched by this pattern is tried as
                // a number, so text carrying extra characters around a figure can still yield a
                // number; if the match does not parse, the whole text is tried below.
                var coincidencia = Regex.Match(valor, Constantes.PatronMétodoBaseConAlgo);
                if (coincidencia != null && coincidencia.Success &&
                    coincidencia.Value.Trim().EsNúmero(out valorComoNúmero))
                {
                    valorConvertido = valorComoNúmero;
                    return;
                }
            }

            if (valor.EsNúmero(out valorComoNúmero))
            {
                valorConvertido = valorComoNúmero;
                return;
            }
            
            // Anything that is neither a marker nor a number is kept unchanged as text, and
            // ValorComoNúmero stays null.
            valorConvertido = valor;
            valorComoNúmero = null;
        }

        /// <summary>
        /// Reads Definición.Nombre, so it relies on Definición being set, which the constructor
        /// always does.
        /// </summary>
        public override string ToString()
            => $"{Definición.Nombre}, {Valor}";

        public ParámetroIfc(IGrupoDeParámetroBim grupoDeParámetros, string nombre, TipoDeValorDeParámetro tipoDeValor, string cadenaDeValor)
        {
            // Parsing runs first so Valor and ValorComoNúmero always come from the same text that
            // is kept in CadenaDeTextoConValor.
            ParseParameterValue(cadenaDeValor, out object valor, out decimal? númeroSiEsPosible);

            GrupoDeParámetrosBim = grupoDeParámetros;
            // The definition only carries the name here; the group is held separately in
            // GrupoDeParámetrosBim.
            Definición = new DefiniciónDeParámetroIfc() { Nombre = nombre };
            TipoDeValor = tipoDeValor;
            CadenaDeTextoConValor = cadenaDeValor;
            Valor = valor;
            ValorComoNúmero = númeroSiEsPosible;
        }
    }
}
