using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Converter for properties of type T that are stored as a JSON string which itself holds an
    /// object with "$type" metadata. Reading and writing must stay symmetric: WriteJson emits a
    /// string value, and ReadJson parses that string again.
    /// </summary>
    public class ConversorJsonDeTipo<T> : JsonConverter
    {
        /// <summary>
        /// Reading is always enabled because stored values arrive as strings that need to be parsed
        /// back into objects.
        /// </summary>
        public override bool CanRead => true;

        /// <summary>
        /// T and the types derived from it or implementing it match: on writing, Json.NET asks with
        /// the value's runtime type (a concrete iteration item), and on reading with the declared
        /// type (the interface).
        /// </summary>
        public override bool CanConvert(Type tipoDeObjetoAConvertir) =>
            typeof(T).IsAssignableFrom(tipoDeObjetoAConvertir);

        /// <summary>
        /// Expects the reader to sit on a string token whose text is a JSON object. When Value is
        /// null (a JSON null), the method returns null without parsing. A non-string Value turns
        /// into a null argument for the parse calls.
        /// </summary>
        public override Object ReadJson(JsonReader lectorJson,
                                        Type tipoDeObjetoDeLaPropiedadDeLaClase,
                                        Object valorActualDeLaPropiedadDeLaClase,
                                        JsonSerializer serializadorJson)
        {
            /* Si el nodo de entrada tiene valor... */
            if (lectorJson.Value != default)
            {
                // When T is OrdenDeExportaciónBase, the concrete order is chosen from the "$type"
                // value. An OrdenDeIteración is read with the item converter so that its embedded
                // item strings become concrete items. An unmatched name falls through to
                // deserializing as T.
                if (typeof(T) == typeof(Base.OrdenDeExportaciónBase))
                {
                    /* Obtenemos el nombre del tipo que tendrá el objeto en runtime */
                    String nombreDelTipoDelObjeto =
                        ((dynamic)JObject.Parse(lectorJson.Value as String))["$type"]?.ToString().Split(',')[0];

                    /* Si el tipo del objeto en runtime es una orden de iteración, lo procesamos como una... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(OrdenDeIteración).FullName))
                        return JsonConvert.DeserializeObject<OrdenDeIteración>(lectorJson.Value as string,
                                                                               new ConversorJsonDeTipo<Interfaces.IObjetoDeOrdenDeIteración>());

                    /* Si el tipo del objeto en runtime es una orden de inserción de párrafo, lo procesamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(OrdenDeInserciónDePárrafo).FullName))
                        return JsonConvert.DeserializeObject<OrdenDeInserciónDePárrafo>(lectorJson.Value as string);
                }

                /* De lo contrario, si el tipo que debemos deserializar es un objeto de orden de iteración, lo procesamos como tal... */
                else if (typeof(T) == typeof(Interfaces.IObjetoDeOrdenDeIteración))
                {
                    /* Obtenemos el tipo del objeto a procesar... */
                    var nombreDelTipoDelObjeto =
                        ((dynamic)JObject.Parse(lectorJson.Value as String))["$type"]?.ToString().Split(',')[0];

                    /* Si el tipo del objeto a procesar es un capítulo, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(CapítuloDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<CapítuloDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es una entidad, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(EntidadDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<EntidadDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es una descomposición, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(DescomposiciónDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<DescomposiciónDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es un concepto, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(ConceptoDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<ConceptoDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es una medición, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(MediciónDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<MediciónDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es un modelo BIM, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(ModeloBimDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<ModeloBimDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es un elemento BIM, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(ElementoBimDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<ElementoBimDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es un nivel BIM, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(NivelBimDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<NivelBimDeOrdenDeIteración>(lectorJson.Value as string);

                    /* Si el tipo del objeto a procesar es un espacio BIM, lo deserializamos como tal... */
                    if (nombreDelTipoDelObjeto.Equals(typeof(EspacioBimDeOrdenDeIteración).FullName)) return
                        JsonConvert.DeserializeObject<EspacioBimDeOrdenDeIteración>(lectorJson.Value as string);
                }

                /* De lo contrario, lo deserializamos como el objeto tal cual se nos ha pasado... */
                return JsonConvert.DeserializeObject<T>(lectorJson.Value as string);
            }

            /* De lo contrario, devolvemos un nulo... */
            return default;
        }

        /// <summary>
        /// Serializes against typeof(T) with TypeNameHandling.All, so the nested text records each
        /// runtime type's "$type" name that ReadJson later splits at the first comma and compares
        /// with Type.FullName. Renaming or moving a concrete type therefore stops stored text from
        /// matching its branch. The nested converter for IObjetoDeOrdenDeIteración makes iteration
        /// items inside an order be written as strings too; an item itself is written without it,
        /// which would otherwise take the item again.
        /// </summary>
        public override void WriteJson(JsonWriter escritorJson, Object objetoASerializar, JsonSerializer serializadorJson)
        {
            /* Realizamos la serialización con los convertidores necesarios... */
            var cadenaJsonGenerada =
                JsonConvert.SerializeObject(objetoASerializar, typeof(T),
                                            settings: new JsonSerializerSettings
                                                      {
                                                          MaxDepth = default,
                                                          PreserveReferencesHandling = PreserveReferencesHandling.All,
                                                          ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                                                          ObjectCreationHandling = ObjectCreationHandling.Auto,
                                                          TypeNameHandling = TypeNameHandling.All,
                                                          Converters = typeof(T) == typeof(Interfaces.IObjetoDeOrdenDeIteración) ? new List<JsonConverter>() : new List<JsonConverter> { new ConversorJsonDeTipo<Interfaces.IObjetoDeOrdenDeIteración>() }
                                                      });

            /* ... y escribimos la cadena JSON generada */
            escritorJson.WriteValue(value: cadenaJsonGenerada);
        }
    }
}
