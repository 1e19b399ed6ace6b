/*
 * Parses spreadsheet exports into two in-memory models: a budget tree and a catalogue of unit-cost
 * breakdowns. PrespuestoS10 reads the first sheet row by row from its constructor. It turns rows
 * with an empty column 1 into Título chapters and the rest into Item lines, and links each one to
 * its parent through dotted codes prefixed with a running chapter tag such as C1.
 * DocumentoUnitariosS10 scans its sheet for header and item-start markers and passes the shared
 * row index by ref to PartidaS10, which consumes the item's own rows and its groups of SimpleS10
 * components. Both report success through ProcesadoCorrectamente, which stays false unless the
 * whole sheet was read without an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Shared code handling for budget rows: column 0 holds the dotted S10 code, and the parent
    /// code is everything before its last dot.
    /// </summary>
    public class BaseS10
    {
        protected readonly List<string> filaExcel;
        protected bool error;
        protected string código;
        protected string códigoS10;
        protected string códigoAncestro;
        protected string descripción;
        public BaseS10(List<string> filaExcel)
        {
            this.error = true;
            this.código = string.Empty;
            this.códigoS10 = string.Empty;
            this.códigoAncestro = string.Empty;
            this.descripción = string.Empty;
            this.filaExcel = filaExcel;
            this.códigoS10 = filaExcel[0];
            var códigoSeparado = códigoS10.Split('.');
            if (códigoSeparado.Length < 1)
            {
                throw new Exception("Error. El código tiene un formato inválido: " + códigoS10);
            }

            // Example: "01.02.03" gives the ancestor "01.02", while a single segment such as "01"
            // gives null, marking the top of its branch.
            this.códigoAncestro = códigoSeparado.Length == 1 ? null : string.Join(".", códigoSeparado.Take(códigoSeparado.Length - 1));
            this.error = false;
        }
        public void AsignarAncestro(string ancestro)
        {
            // Example: AsignarAncestro("C1") on "01.02" turns the ancestor "01" into "C1.01" and
            // the code into "C1.01.02", which is exactly the code its parent "01" received, so
            // lookups in PrespuestoS10 match; calling it again stacks another prefix onto the
            // ancestor.
            this.códigoAncestro = string.IsNullOrEmpty(this.códigoAncestro) ? ancestro : ancestro + "." + this.códigoAncestro;
            this.código = ancestro + "." + this.códigoS10;
        }
        public bool ProcesadoCorrectamente()
        {
            return !this.error;
        }
        public string ObtenerCódigoAncestro()
        {
            return this.códigoAncestro;
        }
        public string ObtenerCódigoS10()
        {
            return this.códigoS10;
        }
        public string ObtenerCódigo()
        {
            return this.código;
        }
        public string ObtenerDescripción()
        {
            return this.descripción;
        }
        public override string ToString()
        {
            return this.código + "§" + descripción;
        }
    }
    /// <summary>
    /// A budget line row: column 1 is the line code, 5 the description, 6 the unit, 7 the
    /// measurement and 10 the price.
    /// </summary>
    public class Item : BaseS10
    {
        private string unidad;
        private string códigoPartida;
        private decimal? medición;
        private decimal? precio;
        public Item(List<string> filaExcel) : base(filaExcel)
        {
            this.unidad = string.Empty;
            this.códigoPartida = string.Empty;
            this.medición = 0M;
            this.precio = 0M;
            this.códigoPartida = filaExcel[1].TrimStart();
            this.descripción = filaExcel[5].TrimStart();
            this.unidad = filaExcel[6];
            // The result of EsNúmero is ignored and its out value is kept as given; a null value
            // reads as 0 through the getters.
            filaExcel[7].EsNúmero(out decimal? mediciónNumérica);
            this.medición = mediciónNumérica;
            filaExcel[10].EsNúmero(out decimal? precioNumérico);
            this.precio = precioNumérico;
        }
        public string ObtenerCódigoPartida()
        {
            return this.códigoPartida;
        }
        public string ObtenerUnidad()
        {
            return this.unidad;
        }
        public decimal ObtenerMedición()
        {
            return this.medición ?? 0;
        }
        public decimal ObtenerPrecio()
        {
            return this.precio ?? 0;
        }
    }
    /// <summary>
    /// Builds the chapter tree of a budget sheet during construction; callers check
    /// ProcesadoCorrectamente before using ObtenerCapítulosPrincipales.
    /// </summary>
    public class PrespuestoS10
    {
        private enum EnumTipoFilaPresupuesto
        {
            Título,
            Partida
        }

        private readonly string rutaArchivo;
        private bool error;
        private int índiceFilaAcual;
        /// <summary>
        /// Every accepted title, main or sub, is stored under its prefixed code;
        /// capítulosPrincipales keeps main chapters in order, and its count is the current chapter
        /// number.
        /// </summary>
        private readonly IDictionary<string,Título> dicCódigosTítulo;
        private readonly IList<Título> capítulosPrincipales;
        public static string RótuloÍtems = "VALORACIÓN";
        public static string RótuloPartidas = "§";
        public PrespuestoS10(string rutaArchivo)
        {
            this.error = true;
            // Reading starts at row index 2, so the rows before it are not parsed.
            this.índiceFilaAcual = 2;
            this.dicCódigosTítulo = new Dictionary<string, Título>();
            this.capítulosPrincipales = new List<Título>();
            this.rutaArchivo = rutaArchivo;
            this.LeerPresupuesto();
        }
        private void LeerPresupuesto()
        {
            try
            {
                using DocumentoExcel? doc = DocumentoExcel.Abrir(rutaArchivo);
                var hoja = doc?.Hojas?.FirstOrDefault();
                // Returning here leaves error at its initial true.
                if (hoja == null)
                    return;
                // The post-increment moves each read to the next index; the loop ends when
                // LeerFila returns false.
                while (hoja.LeerFila(this.índiceFilaAcual++, out var filaLeída))
                {
                    if (TipoFilaPresupuesto(filaLeída) == EnumTipoFilaPresupuesto.Título)
                    {
                        ProcesarTítulo(filaLeída);
                        continue;
                    }
                    ProcesarPartida(filaLeída);
                }
            }
            catch(Exception)
            {
                // Any exception, such as a duplicate title code or an item without a parent, stops
                // reading; the titles built so far stay in the tree.
                this.error = true;
                return;
            }
            this.error = false;
        }
        private EnumTipoFilaPresupuesto TipoFilaPresupuesto(List<string> fila)
        {
            // Column 1 holds the line code, so an empty cell marks a title row.
            return string.IsNullOrEmpty(fila[1]) ? EnumTipoFilaPresupuesto.Título : EnumTipoFilaPresupuesto.Partida;
        }
       
        /// <summary>
        /// The caller ignores the result; false only means the row was dropped.
        /// </summary>
        private bool ProcesarTítulo(List<string> fila)
        {
            var título = new Título(fila);
            if (!título.ProcesadoCorrectamente())
                return false;
            if (título.EsPrincipal())
            {
                // Example: with two main chapters stored, a new one gets "C3" and is then added,
                // so the following subtitles and items use C3.
                título.AsignarAncestro($"C{this.capítulosPrincipales.Count + 1}");
                this.capítulosPrincipales.Add(título);
            }
            else
            {
                título.AsignarAncestro($"C{this.capítulosPrincipales.Count}");
                // A subtitle whose parent isn't already stored under its full prefixed code is
                // skipped silently, whereas an item in the same case throws.
                if (!this.dicCódigosTítulo.ContainsKey(título.ObtenerCódigoAncestro()))
                    return false;                
                this.dicCódigosTítulo[título.ObtenerCódigoAncestro()].AñadirTítulo(título);
            }
            // Add throws on a duplicate code, which ends the whole read through the catch.
            this.dicCódigosTítulo.Add(título.ObtenerCódigo(), título);
            return true;
        }
        private void ProcesarPartida(List<string> fila)
        {
            var partida = new Item(fila);
            // Items always attach under the latest main chapter; for example, "01.02" under C2
            // looks for the title "C2.01".
            partida.AsignarAncestro($"C{capítulosPrincipales.Count}");
            if (!this.dicCódigosTítulo.ContainsKey(partida.ObtenerCódigoAncestro()))
            {
                throw new Exception($"El capítulo {partida.ObtenerCódigoAncestro()}-{partida} no almacen es válido cod");
            }
            this.dicCódigosTítulo[partida.ObtenerCódigoAncestro()].AñadirÍtem(partida);
        }

        public IEnumerable<Título> ObtenerCapítulosPrincipales()
        {
            return this.capítulosPrincipales;
        }
        public bool ProcesadoCorrectamente()
        {
            return !this.error;
        }
    }
    /// <summary>
    /// Chapter or subchapter row: it is main when column 0 contains no underscore, and its
    /// description comes from column 3.
    /// </summary>
    public class Título : BaseS10
    {
        private readonly List<Título> subCapítulos;
        private readonly List<Item> partidas;
        private bool esPrincipal;
        public Título(List<string> filaExcel) : base(filaExcel)
        {
            this.subCapítulos = new List<Título>();
            this.partidas = new List<Item>();
            this.esPrincipal = !this.filaExcel[0].Contains("_");
            this.descripción = this.filaExcel[3].TrimStart();
            this.error = false ;
        }
        public IEnumerable<Título> ObtenerSubcapítulos()
        {
            return this.subCapítulos;
        }
        public IEnumerable<Item> ObtenerPartidas()
        {
            return this.partidas;
        }
        public bool EsPrincipal()
        {
            return this.esPrincipal;
        }
        public void AñadirTítulo(Título título)
        {
            this.subCapítulos.Add(título);
        }
        public void AñadirÍtem(Item item)
        {
            this.partidas.Add(item);
        }

        public override string ToString()
        {
            return código + " " + descripción;
        }
    }

    /// <summary>
    /// Fields are filled by subclasses; this class sets none of them itself.
    /// </summary>
    public class BaseUnitario
    {
        protected string código;
        protected string descripción;
        protected string unidad;

        public string ObtenerCódigo()
        {
            return this.código;
        }

        public string ObtenerDescripción()
        {
            return this.descripción;
        }

        public string ObtenerUnidad()
        {
            return this.unidad;
        }
    }
    /// <summary>
    /// One component of an item: the simple resource, its rendimiento read from column 5, and the
    /// group type it was listed under.
    /// </summary>
    public class DescompuestoS10
    {
        private readonly SimpleS10 simple;
        private readonly decimal rendimiento;
        private readonly TipoDescompuestoS10 tipo;

        public SimpleS10 ObtenerSimple()
        {
            return this.simple;
        }

        public decimal ObtenerRendimiento()
        {
            return this.rendimiento;
        }
        public TipoDescompuestoS10 ObtenerTipo()
        {
            return this.tipo;
        }
        public DescompuestoS10(SimpleS10 simple, decimal rendimiento, TipoDescompuestoS10 tipo)
        {
            this.simple = simple;
            this.rendimiento = rendimiento;
            this.tipo = tipo;
            this.tipo = tipo;
        }
    }
    /// <summary>
    /// Indexes the item breakdowns of a unit-cost sheet by code while it is constructed.
    /// </summary>
    public class DocumentoUnitariosS10
    {
        private enum EnumTipoFilaDesgloseS10
        {
            Encabezado,
            Descompuesto,
            Indefinido
        }

        private readonly string rutaArchivo;
        private string código;
        private string nombre;
        private readonly IDictionary<string, PartidaS10> dicPartidas;
        private bool error;
        private int índiceFilaAcual;
        /// <summary>
        /// The current row and the sheet are fields so that the row handlers and PartidaS10 can
        /// share them during the read.
        /// </summary>
        private List<string> filaLeida;
        private HojaDeExcel? hoja;
        public DocumentoUnitariosS10(string rutaArchivo)
        {
            this.dicPartidas = new Dictionary<string, PartidaS10>();
            this.error = true;
            // This sheet is read from index 1, unlike the budget, which starts at 2.
            this.índiceFilaAcual = 1;
            this.rutaArchivo = rutaArchivo;
            this.ProcesarDocumento();
        }
        private void ProcesarDocumento()
        {
            try
            {
                using var doc = DocumentoExcel.Abrir(rutaArchivo);
                this.hoja = doc?.Hojas?.FirstOrDefault();
                if (this.hoja == null)
                    return;
                while (this.hoja.LeerFila(this.índiceFilaAcual, out this.filaLeida))
                {
                    // The result is ignored; rows of type Indefinido are simply passed over.
                    this.ProcesarFila();
                    // After an item, PartidaS10 has left the index on the last row it read, so
                    // this step moves past that row.
                    this.índiceFilaAcual++;
                }
            }
            catch(Exception){ return; }
            // Reached only when the loop ends normally; a missing sheet or any exception leaves
            // error true.
            this.error = false;
        }
        private bool ProcesarFila()
        {
            var eResultado = this.DeterminarTipoFila();
            switch(eResultado)
            {
                case EnumTipoFilaDesgloseS10.Encabezado:
                    return this.ProcesarEncabezado();
                case EnumTipoFilaDesgloseS10.Descompuesto:
                    return ProcesarDescompuesto();                    
                case EnumTipoFilaDesgloseS10.Indefinido:
                default:
                    return false;
            }
        }
        private EnumTipoFilaDesgloseS10 DeterminarTipoFila()
        {
            // Markers are compared exactly, with case, against column 0.
            if (this.filaLeida[0].Equals("NUMERO_OBRA_BEDEC"))
                return EnumTipoFilaDesgloseS10.Encabezado;
            if (this.filaLeida[0].Equals("UNIDADOBRA"))
                return EnumTipoFilaDesgloseS10.Descompuesto;
            return EnumTipoFilaDesgloseS10.Indefinido;
        }
        private bool ProcesarEncabezado()
        {
            this.código = this.filaLeida[1];
            this.nombre = this.filaLeida[2];
            return true;
        }
        private bool ProcesarDescompuesto()
        {
            // Passing the field by ref lets PartidaS10 advance the shared index over every row it
            // consumes.
            PartidaS10 partida = new PartidaS10(this.hoja, ref this.índiceFilaAcual);
            // A repeated item code throws here and, through the catch, stops reading the
            // rest of the file.
            this.dicPartidas.Add(partida.ObtenerCódigo(), partida);
            return true;
        }
        public string ObtenerCódigo()
        {
            return this.código;
        }
        public string ObtenerNombre()
        {
            return this.nombre;
        }
        public IEnumerable<PartidaS10> ObtenerPartidas()
        {
            return this.dicPartidas.Values;
        }
        public IEnumerable<SimpleS10> ObtenerSimplesDistintos()
        {
            // Distinct relies on SimpleS10 equality, so it keeps one instance per component code.
            return dicPartidas.Values.SelectMany(p => p.ObtenerDescompuestos()).Select(des=>des.ObtenerSimple()).Distinct();
        }
        /// <summary>
        /// Try-style lookup: returns false and a null out value when the code is unknown.
        /// </summary>
        public bool ObtenerPartidaPorCódigo(string códigoÍtem, out PartidaS10? descompuestoEncontrado)
        {
            descompuestoEncontrado = null;
            if (!this.dicPartidas.ContainsKey(códigoÍtem))
                return false;
            descompuestoEncontrado = dicPartidas[códigoÍtem];
            return true;
        }
    }
    /// <summary>
    /// Parses one item block that starts at its marker row: a header over three rows, then groups
    /// of components.
    /// </summary>
    public class PartidaS10
    {
        private readonly IList<DescompuestoS10> descompuestos;
        private readonly HojaDeExcel hojaExcel;
        private List<string> filaActual;
        private string código;
        private string nombre;
        private string unidad;
        private TipoDescompuestoS10 tipoActual;

        public PartidaS10(HojaDeExcel hojaExel, ref int índiceFilaAcual)
        {
            this.descompuestos = new List<DescompuestoS10>();
            this.hojaExcel = hojaExel;
            this.ProcesarDatosCabecera(ref índiceFilaAcual);
        }
        private void ProcesarDatosCabecera(ref int índice)
        {
            // Reads the marker row itself (call it i); the name is in column 3.
            this.LeerFila(ref índice);
            this.nombre = this.filaActual[3];
            this.ProcesarCódigo(ref índice);
            this.ProcesarUnidad(ref índice);
            this.ProcesarDescompuestos(ref índice);
        }
        private void ProcesarCódigo(ref int índice)
        {
            // Example: column 1 of row i is "AB12" and row i+1 column 0 is "X(PQ)"; splitting on
            // the parentheses gives "PQ" at index 1, so the code is "PQ.AB12". A cell without "("
            // makes index 1 throw.
            var parteDerecha = this.filaActual[1];
            this.LeerFilaSiguiente(ref índice);
            var parteIzquierda = this.filaActual[0].Split(new[] { '(', ')' });
            // The code part from row i must have at least two characters.
            if (parteDerecha.Length < 2)
                throw new Exception("Código incorrecto en elemento del descompuesto: " + string.Join("-", this.filaActual));
            this.código = parteIzquierda[1] + "." + parteDerecha;
        }
        private void ProcesarUnidad(ref int índice)
        {
            this.LeerFilaSiguiente(ref índice);
            // The unit is the text before the first "/" in column 1 of row i+2; for example,
            // "m2/ud" gives "m2".
            var partes = this.filaActual[1].Split('/');
            this.unidad = partes.FirstOrDefault();
        }

        private void ProcesarDescompuestos(ref int índice)
        {
            // Skips rows i+3 and i+4, so the first group header is expected at row i+5.
            índice = índice + 3;
            this.LeerFila(ref índice);
            while (this.ProcesarCabeceraDescompuesto() != TipoDescompuestoS10.Ninguno)
            {
                this.LeerFilaSiguiente(ref índice);
                // Component rows run until column 0 is empty; the next row read is then expected
                // to be another group header.
                while (!string.IsNullOrEmpty(filaActual[0]))
                {
                    var componente = new SimpleS10(this.filaActual);
                    // A component row whose column 5 isn't numeric is not added.
                    if(this.filaActual[5].EsNúmero(out decimal? rendimiento))
                    {
                        var descompuesto = new DescompuestoS10(componente, rendimiento ?? 0, tipoActual);
                        this.descompuestos.Add(descompuesto);
                    }
                    this.LeerFilaSiguiente(ref índice);
                }
                this.LeerFilaSiguiente(ref índice);
            }
        }
        /// <summary>
        /// Sets tipoActual as a side effect, so the components that follow take this type; any
        /// unmatched caption returns Ninguno and ends the block.
        /// </summary>
        private TipoDescompuestoS10 ProcesarCabeceraDescompuesto()
        {
            var nombreTipo = this.filaActual[1];
            return this.tipoActual = nombreTipo switch
            {
                "MATERIALES" => TipoDescompuestoS10.Materiales,
                "MANO DE OBRA" => TipoDescompuestoS10.ManoObra,
                "MAQUINARIA" => TipoDescompuestoS10.Equipos,
                "SUBCAPITULOS" => TipoDescompuestoS10.Subpartidas,
                "SUBCONTRATOS" => TipoDescompuestoS10.Subcontratos,
                _ => TipoDescompuestoS10.Ninguno,
            };
        }
        /// <summary>
        /// Callers ignore the returned bool from both readers.
        /// </summary>
        private bool LeerFilaSiguiente(ref int índice)
        {
            índice = índice + 1;
            return this.hojaExcel.LeerFila(índice, out this.filaActual);
        }
        private bool LeerFila(ref int índice)
        {
            return this.hojaExcel.LeerFila(índice, out this.filaActual);
        }

        public string ObtenerCódigo()
        {
            return this.código;
        }

        public string ObtenerDescripción()
        {
            return this.nombre;
        }

        public string ObtenerUnidad()
        {
            return this.unidad;
        }

        public IEnumerable<DescompuestoS10> ObtenerDescompuestos()
        {
            return this.descompuestos;
        }

        public void AñadirDescompuesto(DescompuestoS10 descompuesto)
        {
            this.descompuestos.Add(descompuesto);
        }

    }
    /// <summary>
    /// A resource row: column 0 is the code, 1 the description, 3 the unit and 6 the price.
    /// </summary>
    public class SimpleS10 : BaseUnitario
    {
        private readonly IList<string> filaActual;
        private decimal? precio;
        public SimpleS10(IList<string> fila)
        {
            this.precio = 0;
            filaActual = fila;
            this.ProcesarDatos();
        }
        private void ProcesarDatos()
        {
            this.código = filaActual[0];
            this.descripción = filaActual[1];
            this.unidad = filaActual[3];
            filaActual[6].EsNúmero(out decimal? res);
            this.precio = res;
        }
        public decimal ObtenerPrecio()
        {
            return this.precio ?? 0;
        }
        /// <summary>
        /// Equality uses the code only, so two rows with the same code but different prices are
        /// equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            SimpleS10 other = (SimpleS10)obj;
            return código == other.ObtenerCódigo();
        }
        public override int GetHashCode()
        {
            // 17 * 23 is the constant 391; the hash depends only on the code, matching Equals.
            return unchecked(17 * 23) + código.GetHashCode();
        }
        public override string ToString()
        {
            // Starts with a newline and formats the price as currency in the current culture; a
            // null price adds nothing after the unit.
            return "\n" + código + " " + descripción + " " + unidad + " " + this.precio?.ToString("C");
        }
    }

}
