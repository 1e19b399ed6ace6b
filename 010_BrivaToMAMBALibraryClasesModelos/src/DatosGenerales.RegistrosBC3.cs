/*
 * Builds the text of the FIEBDC-3 K, I, L, J and X records from the general data and the
 * document's BIM models. In each record, fields are joined with backslashes and groups end with a
 * pipe, so values pass through Limpiar to keep those separators out. The L and X records replace
 * only '|'. The J and X records separate items with a double backslash.
 */
using System;
using System.Globalization;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Registros FIEBDC-3 de los datos generales que escribe GenerarRegistrosBC3, cada uno en la
    /// forma en que lo leen CargarDecimalesYPorcentajes, LeerInformacionesTécnicas,
    /// ProcesarRegistroTipoP, LeerTiposDePliego y LeerModelosBim.
    /// </summary>
    public partial class DatosGenerales
    {
        /// <summary>
        /// ~K|DN\DD\DS\DR\DI\DP\DC\DM\DIVISA\|CI\GG\BI\BAJA\IVA\|DRC\DC\DFS\DRS\DFO\DUO\DI\DES\DN\DD\DS\DSP\DEC\DIVISA\|
        /// Los porcentajes se escriben en tanto por cien.
        /// </summary>
        private string RegistroTipoK(Versión versión)
        {
            // Invariant culture keeps the digits independent of the machine's locale.
            static string Decimales(int decimales) => decimales.ToString(CultureInfo.InvariantCulture);
            // Stored values are fractions written as percentages, for example 0.13m * 100 =
            // 13.00m, written "13.00" with a point even on a Spanish-locale machine.
            static string Porcentaje(decimal fracción) => (fracción * 100).ToString(CultureInfo.InvariantCulture);

            // Three groups, each closed by "\|": nine fields, five percentages and fifteen fields.
            // Empty strings keep the positions of fields this code does not fill, and
            // DecimalesDePrecios, DecimalesDePartesIguales, DecimalesDeMagnitudes,
            // DecimalesDeMediciones and Divisa each appear in both the first and third groups.
            return "~K|" + string.Join("\\", Decimales(DecimalesDePartesIguales), Decimales(DecimalesDeMagnitudes), Decimales(DecimalesDeMediciones), Decimales(DecimalesDeFactorDeRendimiento), Decimales(DecimalesDePrecios), string.Empty, string.Empty, string.Empty, Divisa.ToString()) + "\\|"
                 + string.Join("\\", Porcentaje(CostesIndirectos), Porcentaje(GastosGenerales), Porcentaje(BeneficioIndustrial), Porcentaje(Baja), Porcentaje(Iva)) + "\\|"
                 + string.Join("\\", Decimales(DecimalesDeRendimiento), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, Decimales(DecimalesDePrecios), string.Empty, Decimales(DecimalesDePartesIguales), Decimales(DecimalesDeMagnitudes), Decimales(DecimalesDeMediciones), string.Empty, string.Empty, Divisa.ToString()) + "\\|";
        }

        /// <summary>
        /// ~I||{CÓDIGO_IT\DESCRIPCIÓN\UNIDAD\}|
        /// </summary>
        private string RegistroTipoI(Versión versión) =>
            "~I||" + string.Concat(InformacionesTécnicas.Select(it => Limpiar(it.CódigoIT) + "\\" + Limpiar(it.Descripción) + "\\" + Limpiar(it.UnidadDeMedida) + "\\")) + "|";

        /// <summary>
        /// ~L||línea{salto de línea}línea|
        /// </summary>
        private string RegistroTipoL(Versión versión) =>
            "~L||" + string.Join(Environment.NewLine, LíneasParamétricas.Select(línea => (línea.ToString() ?? string.Empty).Replace('|', '?'))) + "|";

        /// <summary>
        /// ~J||{CÓDIGO\\DESCRIPCIÓN\\}|
        /// </summary>
        private string RegistroTipoJ(Versión versión) =>
            "~J||" + string.Concat(TiposDePliego.Select(tp => Limpiar(tp.Código) + "\\\\" + Limpiar(tp.Descripción) + "\\\\")) + "|";

        /// <summary>
        /// ~X|{RUTA_ABSOLUTA\\}|
        /// </summary>
        private string RegistroTipoX(Versión versión) =>
            "~X|" + string.Concat(Documento.ModelosBim.Select(modelo => modelo.ObtenerRutaAbsoluta().Replace('|', '?') + "\\\\")) + "|";

        /// <summary>
        /// Null becomes empty, and both separators become '?', so "A|B\C" is written as "A?B?C".
        /// </summary>
        private static string Limpiar(string texto) => (texto ?? string.Empty).Replace('\\', '?').Replace('|', '?');
    }
}
