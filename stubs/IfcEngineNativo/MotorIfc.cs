// Stand-in: the native IFC engine behind the project's own IfcEngine wrapper (002). A small managed
// reader of IFC STEP files (ISO 10303-21): entities, attributes, references, lists and the inverse
// relations the wrapper asks for. No geometry kernel: quantities come from the model's quantity sets.
// Handles are integers: model n is n << 32, its instance #id is model + id, its aggregates follow 2^31.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace IfcEngineNativo
{
    public static class MotorIfc
    {
        private const long BaseDeAgregados = 1L << 31;

        /// <summary>Atributos por nombre, según IFC4 (IFC2X3 guarda las mismas posiciones): entidad, padre, atributos propios.</summary>
        private static readonly string[] Esquema =
        {
            "IfcRoot,,GlobalId,OwnerHistory,Name,Description",
            "IfcObject,IfcRoot,ObjectType",
            "IfcProduct,IfcObject,ObjectPlacement,Representation",
            "IfcElement,IfcProduct,Tag",
            "IfcProject,IfcObject,LongName,Phase,RepresentationContexts,UnitsInContext",
            "IfcSpatialStructureElement,IfcProduct,LongName,CompositionType",
            "IfcSite,IfcSpatialStructureElement,RefLatitude,RefLongitude,RefElevation,LandTitleNumber,SiteAddress",
            "IfcBuilding,IfcSpatialStructureElement,ElevationOfRefHeight,ElevationOfTerrain,BuildingAddress",
            "IfcBuildingStorey,IfcSpatialStructureElement,Elevation",
            "IfcSpace,IfcSpatialStructureElement,PredefinedType,ElevationWithFlooring",
            "IfcTypeObject,IfcRoot,ApplicableOccurrence,HasPropertySets",
            "IfcTypeProduct,IfcTypeObject,RepresentationMaps,Tag",
            "IfcElementType,IfcTypeProduct,ElementType",
            "IfcPropertySet,IfcRoot,HasProperties",
            "IfcElementQuantity,IfcRoot,MethodOfMeasurement,Quantities",
            "IfcProperty,,Name,Description",
            "IfcPropertySingleValue,IfcProperty,NominalValue,Unit",
            "IfcPropertyEnumeratedValue,IfcProperty,EnumerationValues,EnumerationReference",
            "IfcPhysicalQuantity,,Name,Description",
            "IfcQuantityLength,IfcPhysicalQuantity,Unit,LengthValue",
            "IfcQuantityArea,IfcPhysicalQuantity,Unit,AreaValue",
            "IfcQuantityVolume,IfcPhysicalQuantity,Unit,VolumeValue",
            "IfcQuantityCount,IfcPhysicalQuantity,Unit,CountValue",
            "IfcQuantityWeight,IfcPhysicalQuantity,Unit,WeightValue",
            "IfcQuantityTime,IfcPhysicalQuantity,Unit,TimeValue",
            "IfcRelDefinesByProperties,IfcRoot,RelatedObjects,RelatingPropertyDefinition",
            "IfcRelDefinesByType,IfcRoot,RelatedObjects,RelatingType",
            "IfcRelAssociatesMaterial,IfcRoot,RelatedObjects,RelatingMaterial",
            "IfcRelAssociatesClassification,IfcRoot,RelatedObjects,RelatingClassification",
            "IfcRelAggregates,IfcRoot,RelatingObject,RelatedObjects",
            "IfcRelContainedInSpatialStructure,IfcRoot,RelatedElements,RelatingStructure",
            "IfcRelVoidsElement,IfcRoot,RelatingBuildingElement,RelatedOpeningElement",
            "IfcRelSpaceBoundary,IfcRoot,RelatingSpace,RelatedBuildingElement",
            "IfcMaterial,,Name,Description,Category",
            "IfcMaterialList,,Materials",
            "IfcMaterialLayer,,Material,LayerThickness,IsVentilated,Name,Description,Category,Priority",
            "IfcMaterialLayerSet,,MaterialLayers,LayerSetName,Description",
            "IfcMaterialLayerSetUsage,,ForLayerSet,LayerSetDirection,DirectionSense,OffsetFromReferenceLine",
            "IfcClassificationReference,,Location,Identification,Name,ReferencedSource,Description,Sort",
            "IfcClassification,,Source,Edition,EditionDate,Name,Description,Location,ReferenceTokens",
        };

        /// <summary>Entidades sin atributos propios que se consulten por nombre: heredan los de su padre.</summary>
        private static readonly string[] Subtipos =
        {
            "IfcElement:IfcWall,IfcWallStandardCase,IfcSlab,IfcBeam,IfcColumn,IfcDoor,IfcWindow,IfcStair,IfcStairFlight,IfcRoof,IfcCovering,IfcRailing,IfcRamp,IfcPlate,IfcMember,IfcFooting,IfcPile,IfcCurtainWall,IfcBuildingElementProxy,IfcFurnishingElement,IfcOpeningElement,IfcOpeningStandardCase",
            "IfcElementType:IfcWallType,IfcSlabType,IfcBeamType,IfcColumnType,IfcDoorType,IfcWindowType,IfcCoveringType,IfcPlateType,IfcMemberType,IfcBuildingElementProxyType",
            "IfcProperty:IfcPropertyBoundedValue,IfcPropertyListValue,IfcPropertyTableValue",
        };

        /// <summary>Atributos inversos: nombre, y las relaciones (entidad.atributo) que apuntan a la instancia.</summary>
        private static readonly string[] Inversos =
        {
            "IsDefinedBy:IfcRelDefinesByProperties.RelatedObjects,IfcRelDefinesByType.RelatedObjects",
            "IsTypedBy:IfcRelDefinesByType.RelatedObjects",
            "HasAssociations:IfcRelAssociatesMaterial.RelatedObjects,IfcRelAssociatesClassification.RelatedObjects",
            "ContainedInStructure:IfcRelContainedInSpatialStructure.RelatedElements",
            "ContainsElements:IfcRelContainedInSpatialStructure.RelatingStructure",
            "IsDecomposedBy:IfcRelAggregates.RelatingObject",
            "Decomposes:IfcRelAggregates.RelatedObjects",
            "HasOpenings:IfcRelVoidsElement.RelatingBuildingElement",
            "VoidsElements:IfcRelVoidsElement.RelatedOpeningElement",
            "ProvidesBoundaries:IfcRelSpaceBoundary.RelatedBuildingElement",
        };

        /// <summary>
        /// What is known about entities comes only from Esquema and Subtipos. An instance of any
        /// other entity has no named attributes, so ObtenerArgumento gives null for it, and
        /// EsDelTipo matches it only by its own name. An engine that loads the whole IFC schema
        /// resolves every entity and its supertypes.
        /// </summary>
        private static readonly Dictionary<string, (string Nombre, string Padre, List<string> Atributos)> Entidades = new(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<long, Modelo> Modelos = new();

        private static long últimoModelo;

        private sealed record Referencia(int Id);

        private sealed record Tipado(string Tipo, object Valor);

        private sealed record Enumerado(string Valor);

        private sealed class Instancia
        {
            public int Id;
            public string Entidad;
            public List<object> Argumentos;
        }

        private sealed class Modelo
        {
            public long Base;
            public readonly SortedDictionary<int, Instancia> Instancias = new();
            public readonly Dictionary<(int, string), List<object>> Inversas = new();
            public readonly List<List<object>> Agregados = new();
        }

        static MotorIfc()
        {
            foreach (string línea in Esquema)
            {
                string[] partes = línea.Split(',');
                Entidades[partes[0]] = (partes[0], partes[1], (string.IsNullOrEmpty(partes[1]) ? new List<string>() : Entidades[partes[1]].Atributos).Concat(partes.Skip(2)).ToList());
            }

            foreach (string línea in Subtipos)
            {
                string[] partes = línea.Split(':');
                foreach (string subtipo in partes[1].Split(','))
                {
                    Entidades[subtipo] = (subtipo, partes[0], Entidades[partes[0]].Atributos);
                }
            }
        }

        /// <summary>
        /// Abre un archivo IFC STEP. Devuelve 0 si no existe o no es un archivo ISO 10303-21 con datos.
        /// </summary>
        public static long AbrirModelo(string ruta)
        {
            if (!File.Exists(ruta))
            {
                return 0;
            }

            string texto = File.ReadAllText(ruta, Encoding.Latin1);
            int inicioDeDatos = texto.IndexOf("DATA;", StringComparison.Ordinal);

            if (!texto.TrimStart().StartsWith("ISO-10303-21;", StringComparison.Ordinal) || inicioDeDatos < 0)
            {
                return 0;
            }

            var modelo = new Modelo();

            try
            {
                int posición = inicioDeDatos + 5;
                while (true)
                {
                    SaltarEspacios(texto, ref posición);
                    if (posición >= texto.Length || texto[posición] != '#')
                    {
                        break;
                    }

                    var instancia = new Instancia { Id = (int)LeerEntero(texto, ref posición, 1) };
                    SaltarEspacios(texto, ref posición);
                    posición++; // '='
                    SaltarEspacios(texto, ref posición);
                    instancia.Entidad = LeerPalabra(texto, ref posición);
                    instancia.Argumentos = (List<object>)LeerValor(texto, ref posición);
                    SaltarEspacios(texto, ref posición);
                    posición++; // ';'
                    modelo.Instancias[instancia.Id] = instancia;
                }
            }
            catch (Exception)
            {
                return 0;
            }

            // Índice de los atributos inversos.
            foreach (string línea in Inversos)
            {
                // Inverse attributes are indexed only for the relations listed in Inversos. Any
                // other inverse attribute name gives 0 from ObtenerAgregado, although the IFC
                // schema defines many more inverse attributes.
                string[] partes = línea.Split(':');
                foreach (string[] relación in partes[1].Split(',').Select(r => r.Split('.')))
                {
                    foreach (Instancia instancia in modelo.Instancias.Values.Where(i => i.Entidad.Equals(relación[0], StringComparison.OrdinalIgnoreCase)))
                    {
                        object valor = ObtenerArgumento(instancia, relación[1]);
                        foreach (Referencia destino in (valor as List<object> ?? new List<object> { valor }).OfType<Referencia>())
                        {
                            if (!modelo.Inversas.TryGetValue((destino.Id, partes[0]), out List<object> lista))
                            {
                                modelo.Inversas[(destino.Id, partes[0])] = lista = new List<object>();
                            }
                            lista.Add(new Referencia(instancia.Id));
                        }
                    }
                }
            }

            lock (Modelos)
            {
                modelo.Base = ++últimoModelo << 32;
                Modelos[modelo.Base] = modelo;
            }

            return modelo.Base;
        }

        public static void CerrarModelo(long modelo)
        {
            lock (Modelos)
            {
                Modelos.Remove(modelo);
            }
        }

        /// <summary>
        /// Agregado con las instancias de la entidad dada y de sus subtipos, en el orden del archivo.
        /// </summary>
        public static long ObtenerExtensión(long modelo, string entidad)
        {
            Modelo m = BuscarModelo(modelo);
            return m is null ? 0 : NuevoAgregado(m, m.Instancias.Values.Where(i => EsDelTipo(i.Entidad, entidad)).Select(i => (object)new Referencia(i.Id)).ToList());
        }

        public static string NombreDeEntidad(long instancia)
        {
            Instancia i = BuscarInstancia(instancia, out _);
            return i is null ? null : Entidades.TryGetValue(i.Entidad, out var entidad) ? entidad.Nombre : i.Entidad;
        }

        public static bool EsDelTipo(long instancia, string entidad)
        {
            Instancia i = BuscarInstancia(instancia, out _);
            return i is not null && EsDelTipo(i.Entidad, entidad);
        }

        /// <summary>
        /// Instancia a la que apunta un atributo, o 0.
        /// </summary>
        public static long ObtenerInstancia(long instancia, string atributo)
            => BuscarInstancia(instancia, out Modelo m) is Instancia i && ObtenerArgumento(i, atributo) is Referencia referencia ? m.Base + referencia.Id : 0;

        /// <summary>
        /// Agregado de un atributo de lista o de un atributo inverso, o 0.
        /// </summary>
        public static long ObtenerAgregado(long instancia, string atributo)
        {
            Instancia i = BuscarInstancia(instancia, out Modelo m);
            if (i is null)
            {
                return 0;
            }

            if (ObtenerArgumento(i, atributo) is List<object> lista)
            {
                return NuevoAgregado(m, lista);
            }

            return m.Inversas.TryGetValue((i.Id, atributo), out List<object> inversa) || Inversos.Any(línea => línea.StartsWith(atributo + ":", StringComparison.Ordinal)) ? NuevoAgregado(m, inversa ?? new List<object>()) : 0;
        }

        /// <summary>
        /// Valor simple de un atributo como texto: cadenas, números, enumerados (sin puntos) y valores tipados.
        /// </summary>
        public static string ObtenerTexto(long instancia, string atributo)
            => BuscarInstancia(instancia, out _) is Instancia i ? ComoTexto(ObtenerArgumento(i, atributo)) : null;

        /// <summary>
        /// Valor numérico de un atributo, o 0.
        /// </summary>
        public static double ObtenerReal(long instancia, string atributo)
            => double.TryParse(ObtenerTexto(instancia, atributo), NumberStyles.Float, CultureInfo.InvariantCulture, out double número) ? número : 0;

        public static long NúmeroDeMiembros(long agregado)
            => BuscarAgregado(agregado, out _)?.Count ?? 0;

        public static long ObtenerInstanciaDeAgregado(long agregado, int índice)
            => BuscarAgregado(agregado, out Modelo m) is List<object> lista && índice >= 0 && índice < lista.Count && lista[índice] is Referencia referencia ? m.Base + referencia.Id : 0;

        public static string ObtenerTextoDeAgregado(long agregado, int índice)
            => BuscarAgregado(agregado, out _) is List<object> lista && índice >= 0 && índice < lista.Count ? ComoTexto(lista[índice]) : null;

        #region Privados

        private static Modelo BuscarModelo(long handle)
        {
            lock (Modelos)
            {
                return Modelos.TryGetValue(handle & ~0xFFFFFFFFL, out Modelo modelo) ? modelo : null;
            }
        }

        private static Instancia BuscarInstancia(long handle, out Modelo modelo)
        {
            modelo = BuscarModelo(handle);
            return modelo is not null && modelo.Instancias.TryGetValue((int)(handle & 0xFFFFFFFFL), out Instancia instancia) ? instancia : null;
        }

        private static List<object> BuscarAgregado(long handle, out Modelo modelo)
        {
            modelo = BuscarModelo(handle);
            long índice = (handle & 0xFFFFFFFFL) - BaseDeAgregados;
            lock (Modelos)
            {
                return modelo is not null && índice >= 0 && índice < modelo.Agregados.Count ? modelo.Agregados[(int)índice] : null;
            }
        }

        private static long NuevoAgregado(Modelo modelo, List<object> lista)
        {
            lock (Modelos)
            {
                modelo.Agregados.Add(lista);
                return modelo.Base + BaseDeAgregados + modelo.Agregados.Count - 1;
            }
        }

        private static bool EsDelTipo(string entidadDeLaInstancia, string entidad)
        {
            for (string actual = entidadDeLaInstancia; !string.IsNullOrEmpty(actual); actual = Entidades.TryGetValue(actual, out var e) ? e.Padre : null)
            {
                if (actual.Equals(entidad, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static object ObtenerArgumento(Instancia instancia, string atributo)
        {
            int índice = Entidades.TryGetValue(instancia.Entidad, out var entidad) ? entidad.Atributos.IndexOf(atributo) : -1;
            return índice >= 0 && índice < instancia.Argumentos.Count ? instancia.Argumentos[índice] : null;
        }

        private static string ComoTexto(object valor) => valor switch
        {
            string cadena => cadena,
            double número => número.ToString(CultureInfo.InvariantCulture),
            long entero => entero.ToString(CultureInfo.InvariantCulture),
            Enumerado enumerado => enumerado.Valor,
            Tipado tipado => ComoTexto(tipado.Valor),
            _ => null,
        };

        private static void SaltarEspacios(string texto, ref int posición)
        {
            while (posición < texto.Length)
            {
                if (char.IsWhiteSpace(texto[posición]))
                {
                    posición++;
                }
                else if (string.CompareOrdinal(texto, posición, "/*", 0, 2) == 0)
                {
                    int fin = texto.IndexOf("*/", posición + 2, StringComparison.Ordinal);
                    posición = fin < 0 ? texto.Length : fin + 2;
                }
                else
                {
                    break;
                }
            }
        }

        private static string LeerPalabra(string texto, ref int posición)
        {
            int inicio = posición;
            while (char.IsLetterOrDigit(texto[posición]) || texto[posición] == '_')
            {
                posición++;
            }
            return texto.Substring(inicio, posición - inicio);
        }

        private static long LeerEntero(string texto, ref int posición, int salto)
        {
            posición += salto;
            int inicio = posición;
            while (char.IsDigit(texto[posición]))
            {
                posición++;
            }
            return long.Parse(texto.AsSpan(inicio, posición - inicio), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Lee un parámetro STEP: $ y * (null), números, cadenas, enumerados, referencias, listas y valores tipados.
        /// </summary>
        private static object LeerValor(string texto, ref int posición)
        {
            SaltarEspacios(texto, ref posición);
            char c = texto[posición];

            if (c == '$' || c == '*')
            {
                posición++;
                return null;
            }
            if (c == '#')
            {
                return new Referencia((int)LeerEntero(texto, ref posición, 1));
            }
            if (c == '(')
            {
                var lista = new List<object>();
                posición++;
                SaltarEspacios(texto, ref posición);
                while (texto[posición] != ')')
                {
                    lista.Add(LeerValor(texto, ref posición));
                    SaltarEspacios(texto, ref posición);
                    if (texto[posición] == ',')
                    {
                        posición++;
                    }
                }
                posición++;
                return lista;
            }
            if (c == '\'')
            {
                var cadena = new StringBuilder();
                for (posición++; !(texto[posición] == '\'' && (posición + 1 >= texto.Length || texto[posición + 1] != '\'')); posición++)
                {
                    cadena.Append(texto[posición]);
                    if (texto[posición] == '\'')
                    {
                        posición++;
                    }
                }
                posición++;
                return DecodificarCadena(cadena.ToString());
            }
            if (c == '.')
            {
                int fin = texto.IndexOf('.', posición + 1);
                string valor = texto.Substring(posición + 1, fin - posición - 1);
                posición = fin + 1;
                return new Enumerado(valor);
            }
            if (char.IsLetter(c))
            {
                string tipo = LeerPalabra(texto, ref posición);
                var argumentos = (List<object>)LeerValor(texto, ref posición);
                return new Tipado(tipo, argumentos.FirstOrDefault());
            }

            int inicio = posición;
            while (posición < texto.Length && "+-.0123456789Ee".IndexOf(texto[posición]) >= 0)
            {
                posición++;
            }
            string númeroEnTexto = texto.Substring(inicio, posición - inicio);
            return númeroEnTexto.IndexOfAny(new[] { '.', 'E', 'e' }) < 0
                ? long.Parse(númeroEnTexto, CultureInfo.InvariantCulture)
                : double.Parse(númeroEnTexto, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Decodifica las directivas de cadena de ISO 10303-21: \X2\..\X0\ (UTF-16), \X\hh (Latin-1) y \\.
        /// </summary>
        private static string DecodificarCadena(string cadena)
        {
            // Only the \X2\, \X\ and \\ directives are decoded here. The other string directives
            // of ISO 10303-21, such as \S\, \P..\ and \X4\, stay in the text as they were written.
            var resultado = new StringBuilder();
            for (int i = 0; i < cadena.Length; i++)
            {
                if (string.CompareOrdinal(cadena, i, "\\X2\\", 0, 4) == 0)
                {
                    int fin = cadena.IndexOf("\\X0\\", i, StringComparison.Ordinal);
                    for (int j = i + 4; j + 4 <= fin; j += 4)
                    {
                        resultado.Append((char)Convert.ToInt32(cadena.Substring(j, 4), 16));
                    }
                    i = fin + 3;
                }
                else if (string.CompareOrdinal(cadena, i, "\\X\\", 0, 3) == 0)
                {
                    resultado.Append((char)Convert.ToInt32(cadena.Substring(i + 3, 2), 16));
                    i += 4;
                }
                else if (string.CompareOrdinal(cadena, i, "\\\\", 0, 2) == 0)
                {
                    resultado.Append('\\');
                    i++;
                }
                else
                {
                    resultado.Append(cadena[i]);
                }
            }
            return resultado.ToString();
        }

        #endregion
    }
}
