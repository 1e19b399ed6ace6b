/*
 * Reads and writes the ~V record and the decimals and percentages record of a FIEBDC-3 style
 * document for the partial DatosGenerales class. Records are split on '|' into fields and on '\'
 * into subfields. A field is applied only when it is present, so absent fields keep whatever the
 * object already held. In the ~V record the version read from the third field gates the charset,
 * comment, information type and URL fields, so it must be parsed first. The serializer writes
 * fields in the same positions and ends each one with '|', which matches the loader dropping the
 * text after the last '|'.
 */
using System;
using System.Text;
using System.Linq;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System.Globalization;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
#pragma warning disable CS0618 // Esto está seteado pero ya no se recomienda a usar.
    /// <summary>
    /// Datos generales que identifican al y configuran el documento.
    /// </summary>
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición
    {
        #region Propiedades públicas comunes y sus serializadores

        /// <summary>
        /// Método de carga del registro de datos generales.
        /// </summary>
        /// <param name="línea">La línea leída del documento.</param>
        private void CargarRegistroDeDatosGenerales(string línea)
        {
            // Removes the element after the final '|': "~V|P|X|" gives ["~V","P","X"]. Field 0 is
            // the record tag and is not read.
            string[] campos = línea.Split('|').Reverse().Skip(1).Reverse().ToArray();

            // The labels are rebuilt on each load. Every other field keeps its previous value when
            // the record is too short to contain it.
            RótulosDeIdentificación.Clear();

            // Each field is read when the record reaches it (its length exceeds the field's index),
            // so the last field of a record that ends early, as earlier versions write it, is read.
            if (campos.Length > 1) propiedad = campos[1];

            // Field 2 holds the format version and the date, separated by '\'.
            if (campos.Length > 2)
            {
                // Deleting '-' and turning '/' into '_' gives the shape of the Versión member
                // names: "FIEBDC-3/2004" becomes "FIEBDC3_2004".
                string versiónDelFormato = campos[2].Split('\\').First().Replace("-", string.Empty).Replace("/", "_");

                // The version is replaced only when the parsed member is listed in
                // VersionesFIEBDC3.Versiones. Otherwise the earlier value stays and gates the
                // fields below.
                if (VersionesFIEBDC3.Versiones.ContainsKey((Versión)Enum.Parse(typeof(Versión), versiónDelFormato))) versión = (Versión)Enum.Parse(typeof(Versión), versiónDelFormato);

                // The date is the last '\' subfield, tried against each listed format in the
                // invariant culture. With no '\' the whole field is tried, and unparseable text
                // gives today's date.
                this.fecha = DateTime.TryParseExact(campos[2].Split('\\').Last(), new string[] { "yyyyMMdd", "ddMMyy", "MMyy", "yyyy", "yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime fecha) ? fecha : DateTime.Today;
            }

            if (campos.Length > 3) programaDeEmisión = campos[3];

            if (campos.Length > 4)
            {
                // The header is the first '\' subfield. The labels are the subfields after it, and
                // are added only when a '\' is present.
                cabecera = campos[4].Split('\\').First();

                if (campos[4].Contains('\\'))
                {
                    foreach (string rótulo in MétodosDeExtensión.ObtenerCampos(campos[4].Substring(campos[4].IndexOf('\\') + 1), '\\', true, true))
                    {
                        RótulosDeIdentificación.Add(new RótuloDeIdentificación(Documento, rótulo));
                    }
                }
            }

            // The charset is stored as the dictionary key whose value equals the field text
            // exactly, so an unknown name leaves juegoDeCaracteres unchanged. The Any check keeps
            // First from failing when nothing matches.
            if (versión >= Versión.FIEBDC3_98 && campos.Length > 5 && Caracteres.Juegos.Any(juego => juego.Value == campos[5]))
            {
                juegoDeCaracteres = Caracteres.Juegos.First(juego => juego.Value == campos[5]).Key;
            }

            if (versión >= Versión.FIEBDC3_2004 && campos.Length > 6) comentario = campos[6];

            // Fields 7 to 9 are read only from version 2007 on.
            if (versión >= Versión.FIEBDC3_2007)
            {
                if (campos.Length > 7)
                {
                    // The type must parse as an integer and be a key of
                    // InformaciónDeDocumento.Tipos. Otherwise it becomes Presupuesto, so "abc" and
                    // an unlisted number both give Presupuesto.
                    tipoDeInformación = int.TryParse(campos[7], NumberStyles.Any, CultureInfo.InvariantCulture, out int tipo) && InformaciónDeDocumento.Tipos.ContainsKey((TipoDeInformaciónDeDocumento)tipo) ? (TipoDeInformaciónDeDocumento)tipo : TipoDeInformaciónDeDocumento.Presupuesto;
                }

                // A certification needs both fields 8 and 9 non-empty and is turned into
                // Presupuesto if either is empty. With fewer than ten fields the check is skipped
                // and the parsed type stays.
                if (campos.Length > 9 && tipoDeInformación == TipoDeInformaciónDeDocumento.Certificación && (campos[8].Equals(string.Empty) || campos[9].Equals(string.Empty)))
                {
                    tipoDeInformación = TipoDeInformaciónDeDocumento.Presupuesto;
                }
            }

            if (versión >= Versión.FIEBDC3_2012 && campos.Length > 10)
            {
                // Only absolute http or https URIs are kept. A relative URI, any other scheme or
                // unparseable text sets urlBase to the fixed default below.
                if (!Uri.TryCreate(campos[10], UriKind.Absolute, out urlBase) || (urlBase.Scheme != Uri.UriSchemeHttp && urlBase.Scheme != Uri.UriSchemeHttps))
                {
                    urlBase = new Uri("https://anexos.example/");
                }
            }
        }

        /// <summary>
        /// Método de carga del registro de decimales, divisa y porcentajes.
        /// </summary>
        /// <param name="línea">La línea leída del documento.</param>
        private void CargarDecimalesYPorcentajes(string línea)
        {
            // Unlike the ~V loader, this keeps the element after the last '|': "X|a|b|" gives four
            // parts, and parts[3] is empty.
            string[] parts = línea.Split('|');
            // Locals gather the raw subfields first, so the optional fourth part can override them
            // before any parsing.
            string decimalesDePartesEnteras = string.Empty;
            string decimalesDePartesDecimales = string.Empty;
            string decimalDeMagnitudesAreaMedicion = string.Empty;
            string decimalDeMagnitudesVolumétricasMedicion = string.Empty;
            string decimalesDeMediciones = string.Empty;
            string decimalesDeRendimientos = string.Empty;
            TipoDeDivisa divisa = TipoDeDivisa.EUR;
            string gastosGenerales = string.Empty;
            string beneficiosIndustriales = string.Empty;
            string bajaDelLicitador = string.Empty;
            string iva = string.Empty;
            string tipoDeRendimientoPorDefecto = string.Empty;

            // With fewer than three parts nothing is changed, not even the currency.
            if (parts.Length < 3) return;

            string[] atributosDePartesEnterasYMagnitudesYRendimiento = parts[1].Split(new char[] { '\\' });
            string[] atributosDelIva = parts[2].Split(new char[] { '\\' });

            // By position in the first field, subfields 0 to 4 fill the decimal locals, 5 to 7 are
            // skipped, and 8 names the currency.
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 1) decimalesDePartesEnteras = atributosDePartesEnterasYMagnitudesYRendimiento[0];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 2) decimalesDePartesDecimales = atributosDePartesEnterasYMagnitudesYRendimiento[1];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 3) decimalDeMagnitudesAreaMedicion = atributosDePartesEnterasYMagnitudesYRendimiento[2];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 4) decimalDeMagnitudesVolumétricasMedicion = atributosDePartesEnterasYMagnitudesYRendimiento[3];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 5) decimalesDeMediciones = atributosDePartesEnterasYMagnitudesYRendimiento[4];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 6) _ = atributosDePartesEnterasYMagnitudesYRendimiento[5];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 7) _ = atributosDePartesEnterasYMagnitudesYRendimiento[6];
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 8) _ = atributosDePartesEnterasYMagnitudesYRendimiento[7];
            // Currency text that is not a TipoDeDivisa member resets to EUR. With fewer than nine
            // subfields the local keeps its EUR initializer.
            if (atributosDePartesEnterasYMagnitudesYRendimiento.Length >= 9 && !Enum.TryParse(atributosDePartesEnterasYMagnitudesYRendimiento[8], out divisa)) divisa = TipoDeDivisa.EUR;

            // The five subfields of the second field are percentage texts, parsed at the end.
            if (atributosDelIva.Length >= 1) gastosGenerales = atributosDelIva[0];
            if (atributosDelIva.Length >= 2) beneficiosIndustriales = atributosDelIva[1];
            if (atributosDelIva.Length >= 3) bajaDelLicitador = atributosDelIva[2];
            if (atributosDelIva.Length >= 4) iva = atributosDelIva[3];
            if (atributosDelIva.Length >= 5) tipoDeRendimientoPorDefecto = atributosDelIva[4];

            // The optional fourth part overrides by position. Subfield 0 gives the yield decimals,
            // 7, 9, 10 and 11 replace locals taken from the first field, and 14 replaces the
            // currency. Other positions are skipped.
            if (parts.Length >= 4)
            {
                string[] atributosDePrecios = parts[3].Split(new char[] { '\\' });

                if (atributosDePrecios.Length >= 1) decimalesDeRendimientos = atributosDePrecios[0];
                if (atributosDePrecios.Length >= 2) _ = atributosDePrecios[1];
                if (atributosDePrecios.Length >= 3) _ = atributosDePrecios[2];
                if (atributosDePrecios.Length >= 4) _ = atributosDePrecios[3];
                if (atributosDePrecios.Length >= 5) _ = atributosDePrecios[4];
                if (atributosDePrecios.Length >= 6) _ = atributosDePrecios[5];
                if (atributosDePrecios.Length >= 7) _ = atributosDePrecios[6];
                if (atributosDePrecios.Length >= 8) decimalesDeMediciones = atributosDePrecios[7];
                if (atributosDePrecios.Length >= 9) _ = atributosDePrecios[8];
                if (atributosDePrecios.Length >= 10) decimalesDePartesEnteras = atributosDePrecios[9];
                if (atributosDePrecios.Length >= 11) decimalesDePartesDecimales = atributosDePrecios[10];
                if (atributosDePrecios.Length >= 12) decimalDeMagnitudesAreaMedicion = atributosDePrecios[11];
                if (atributosDePrecios.Length >= 13) _ = atributosDePrecios[12];
                if (atributosDePrecios.Length >= 14) _ = atributosDePrecios[13];
                if (atributosDePrecios.Length >= 15 && !Enum.TryParse(atributosDePrecios[14], out divisa)) divisa = TipoDeDivisa.EUR;
            }

            // A decimal count is applied only when it parses as an sbyte (-128 to 127). A negative
            // count becomes 9, and unparseable or out-of-range text leaves the field unchanged.
            // For example, "3" gives 3, "-1" gives 9 and "300" changes nothing.
            if (sbyte.TryParse(decimalesDePartesEnteras, NumberStyles.Any, CultureInfo.InvariantCulture, out sbyte sbytePorDefecto))
            {
                decimalesDePartesIguales = sbytePorDefecto >= 0 ? sbytePorDefecto : 9;
            }

            if (sbyte.TryParse(decimalesDePartesDecimales, NumberStyles.Any, CultureInfo.InvariantCulture, out sbytePorDefecto))
            {
                decimalesDeMagnitudes = sbytePorDefecto >= 0 ? sbytePorDefecto : 9;
            }

            if (sbyte.TryParse(decimalDeMagnitudesAreaMedicion, NumberStyles.Any, CultureInfo.InvariantCulture, out sbytePorDefecto))
            {
                this.decimalesDeMediciones = sbytePorDefecto >= 0 ? sbytePorDefecto : 9;
            }

            if (sbyte.TryParse(decimalDeMagnitudesVolumétricasMedicion, NumberStyles.Any, CultureInfo.InvariantCulture, out sbytePorDefecto))
            {
                decimalesDeFactorDeRendimiento = sbytePorDefecto >= 0 ? sbytePorDefecto : 9;
            }

            // With no usable yield decimals this copies decimalesDeFactorDeRendimiento, so it must
            // run after that field is set above. The copy is the previous value if that subfield
            // was also unparseable.
            decimalesDeRendimiento = sbyte.TryParse(decimalesDeRendimientos, NumberStyles.Any, CultureInfo.InvariantCulture, out sbytePorDefecto) ? (sbytePorDefecto >= 0 ? sbytePorDefecto : 9) : decimalesDeFactorDeRendimiento;

            // The local decimalesDeMediciones comes from the first field's fifth subfield or the
            // fourth part's eighth, and it sets decimalesDePrecios.
            if (sbyte.TryParse(decimalesDeMediciones, NumberStyles.Any, CultureInfo.InvariantCulture, out sbytePorDefecto))
            {
                decimalesDePrecios = sbytePorDefecto >= 0 ? sbytePorDefecto : 9;
            }

            // This is always assigned, so a record without a valid currency sets EUR instead of
            // keeping the old currency.
            this.divisa = divisa;

            // Percentages are stored as fractions: "13" gives 0.13 and "-5" gives 0. Subfields 0
            // to 4 set costesIndirectos, gastosGenerales, beneficioIndustrial, baja and iva in
            // that order. Unparseable text leaves each one unchanged.
            if (decimal.TryParse(gastosGenerales, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal decimalPorDefecto)) costesIndirectos = decimalPorDefecto < 0 ? 0 : decimalPorDefecto / 100;
            if (decimal.TryParse(beneficiosIndustriales, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalPorDefecto)) this.gastosGenerales = decimalPorDefecto < 0 ? 0 : decimalPorDefecto / 100;
            if (decimal.TryParse(bajaDelLicitador, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalPorDefecto)) beneficioIndustrial = decimalPorDefecto < 0 ? 0 : decimalPorDefecto / 100;
            // Only baja keeps negative values, so "-5" gives -0.05.
            if (decimal.TryParse(iva, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalPorDefecto)) baja = decimalPorDefecto / 100;
            if (decimal.TryParse(tipoDeRendimientoPorDefecto, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalPorDefecto)) this.iva = decimalPorDefecto < 0 ? 0 : decimalPorDefecto / 100;
        }

        /// <summary>
        /// Método de serialización del registro de datos generales.
        /// </summary>
        /// <param name="versión">La versión del documento</param>
        /// <param name="certificación">Puede que se necesite información del certificado</param>
        private string SerializarRegistroDeDatosGenerales(Versión versión, Certificación certificación = null)
        {
            // Free text has '\' and '|' replaced by '?' so it cannot open extra fields or
            // subfields. The version is written from the enum name after its last '_', so
            // FIEBDC3_2004 gives FIEBDC-3/2004, which the loader maps back.
            var c = new StringBuilder();

            //a) Registro obligatorio.
            c.Append("~V|");

            //b) Un campo
            c.Append(Propiedad.Replace('\\', '?').Replace('|', '?') + "|");

            //c) Un campo
            c.Append("FIEBDC-3/" + versión.ToString().Split(new char[] { '_' }).Last() + "\\" + Fecha.ToString("yyyyMMdd") + "|");

            //d) Un campo
            c.Append(ProgramaDeEmisión.Replace('\\', '?').Replace('|', '?') + "|");

            //e) Subcampos (en el caso de tener campos con más de un subcampo, el separador de subcampo será el carácter “\”):
            c.Append(Cabecera.Replace('\\', '?').Replace('|', '?'));

            // Each label follows the header after a '\', with a closing '\' after the last one, so
            // header H with labels A and B gives "H\A\B\". With no labels only the header is
            // written.
            if (RótulosDeIdentificación.Any()) c.Append("\\" + string.Join("\\", RótulosDeIdentificación.Select(RótuloDeIdentificación => RótuloDeIdentificación.Valor.Replace('\\', '?').Replace('|', '?'))) + "\\");

            c.Append("|");

            // The charset is written as the dictionary value for JuegoDeCaracteres, the reverse of
            // the lookup used when loading.
            if (versión >= Versión.FIEBDC3_98) c.Append(Caracteres.Juegos[JuegoDeCaracteres] + "|");

            if (versión >= Versión.FIEBDC3_2004)
            {
                // A given certification supplies its own comment in place of the document's.
                string Comentario = certificación == null ? this.Comentario : certificación.Comentario;

                c.Append(Comentario.Replace('\\', '?').Replace('|', '?') + "|");
            }

            if (versión >= Versión.FIEBDC3_2007)
            {
                if (certificación == null)
                {
                    // Without a certification its code and issue date are written empty, so the base
                    // URL stays in the field where the reader takes it.
                    c.Append((int)TipoDeInformación + "|||");
                }
                else
                {
                    // With a certification the type is written as Certificación whatever
                    // TipoDeInformación holds, followed by the certification's code and issue
                    // date.
                    c.Append(((int)TipoDeInformaciónDeDocumento.Certificación).ToString() + "|");
                    c.Append(certificación.Código + "|");
                    c.Append(certificación.FechaDeEmisión.ToString("yyyyMMdd") + "|");
                }
            }

            // A null UrlBase writes an empty field. On load, an empty field fails the absolute URI
            // check and becomes the default.
            if (versión >= Versión.FIEBDC3_2012) c.Append((UrlBase != null ? UrlBase.ToString() : string.Empty) + "|");

            return c.ToString();
        }
        #endregion
    }
#pragma warning restore CS0618 // Esto está seteado pero ya no se recomienda a usar.
}
