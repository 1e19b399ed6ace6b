/*
 * Builds and maintains one measurement line. Its constructors seed the line's fields and
 * collections. Each one except the JSON constructor then pads the magnitudes to three, computes
 * the partial measurement and subscribes to changes in the certified values.
 * IdentificadoresDeElementosBimCertificados compares the line's certified value in a certification
 * with the previous one and reports the BIM ids whose value changed. The remaining public methods
 * add generating rules inside an undo/redo batch, set private fields by name through reflection,
 * and overwrite single magnitudes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;

using ClosedXML.Excel;

using ConcurrentCollections;

using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Medición : NotificaciónAVistas, Interfaces.ICertificable
    {
        #region Métodos públicos.

        /// <summary>
        /// Returns at most one entry, keyed by ModeloBim, holding the ids whose certified value in
        /// this certification differs from the previous one. When there is no previous value, the
        /// ids with any non-zero value are returned instead. With no current value, or no
        /// qualifying id, the dictionary comes back empty.
        /// </summary>
        public IDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>> IdentificadoresDeElementosBimCertificados(Certificación certificaciónAConsultar)
        {
            // A hash set, so an id is reported once even if it is added twice.
            ConcurrentHashSet<string> idsAAñadir = new ConcurrentHashSet<string> ();

            ValorCertificado valorCertificadoActual = ObtenerValorCertificado(certificaciónAConsultar);

            ValorCertificado valorCertificado_Anterior = ObtenerValorCertificadoAnterior(certificaciónAConsultar);

            Dictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>> resultado = new Dictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>> ();

            if (valorCertificadoActual != null) {
                
                if (valorCertificado_Anterior != null) {

                // Only keys of the current certification are walked; a key missing from the
                // previous dictionary reads as zero there, as with no previous certification.
                foreach (var identificador in valorCertificadoActual.ValoresCertificadosPorElementoOHuecoBim.Keys) {
                        
                        // Both sides are rounded alike before comparing. A negative
                        // DecimalesDeMagnitudes becomes 9, since Math.Round rejects negative
                        // decimals. Example with 2 decimals, current 1.005 and previous 1.00:
                        // AwayFromZero gives 1.01 against 1.00, so the id is added. ToEven gives
                        // 1.00 against 1.00, so it is not.
                        if (
                            
                            Math.Round(valorCertificadoActual.ValoresCertificadosPorElementoOHuecoBim[identificador], Documento.DatosGenerales.DecimalesDeMagnitudes < default(int) ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) != Math.Round (valorCertificado_Anterior.ValoresCertificadosPorElementoOHuecoBim.GetValueOrDefault(identificador), (Documento.DatosGenerales.DecimalesDeMagnitudes < default (int)) ? (9) : (Documento.DatosGenerales.DecimalesDeMagnitudes), (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) ? (MidpointRounding.ToEven) : (MidpointRounding.AwayFromZero))
                        
                            )
                        
                        { idsAAñadir.Add(identificador); }
                    }
                }
                else
                {
                    // With no previous certification, every id carrying a value is new.
                    foreach (var identificador in valorCertificadoActual.ValoresCertificadosPorElementoOHuecoBim.Keys) {

                        // Compared exactly, without the rounding used above, so 0.001 counts as
                        // non-zero even when magnitudes show two decimals.
                        if (valorCertificadoActual.ValoresCertificadosPorElementoOHuecoBim[identificador] != decimal.Zero) { idsAAñadir.Add (identificador); }

                    }
                }
                
                // An empty id set is not added, so callers see either no entry or one entry with
                // at least one id.
                if (idsAAñadir.Any ()) { resultado.Add(ModeloBim, idsAAñadir); }
            }

            return resultado;
        }

        /// <summary>
        /// El único constructor vacío necesario para la serialización y deserialización de JSON.
        /// </summary>
        [JsonConstructor]
        public Medición() : base()
        {
            // Only these members are set here; fields not given in the JSON keep their type
            // defaults. Unlike the other constructors, this one neither pads Magnitudes nor
            // subscribes to ValoresCertificados.
            desbloqueado = true;
            multiplicador = decimal.One;
            IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> ();
            IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> ();
            generadaManualmente = true;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado>();
            ReglasQueLaGeneran = new List<ReglaDeMedición>();
        }

        /// <summary>
        /// Minimal normal line: no BIM model, no level, and empty text fields.
        /// </summary>
        public Medición(Descomposición descomposición, string expresión, decimal unidades, IList<decimal?> magnitudes)
        {
            descomposiciónAsociada = descomposición;
            desbloqueado = true;
            tipoDeMedición = Constantes.TipoDeMedición.LíneaNormal;
            tipoDelElementoBim = string.Empty;
            comentarioEjemplar = string.Empty;
            comentarioTipo = string.Empty;
            notas = string.Empty;
            this.expresión = expresión;
            multiplicador = decimal.One;
            this.unidades = unidades;
            Magnitudes = new ColecciónObservableConcurrente<decimal?> (magnitudes);
            nivel = string.Empty;
            // -999 is the level height used whenever no level is given; the constructors taking an
            // ElementoBim level fall back to the same value.
            cotaDeNivel = -999m;
            fase = string.Empty;
            opciónDeDiseño = string.Empty;
            unidadRegistral = string.Empty;
            códigoDeHabitación = string.Empty;
            IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> ();
            IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> ();
            modeloBim = null;
            congelada = false;
            generadaManualmente = true;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado> ();
            ReglasQueLaGeneran = new List<ReglaDeMedición>();

            // Must run after Magnitudes and ValoresCertificados are assigned. The first call pads
            // the magnitudes and computes the partial measurement; the second finds the collection
            // already created and only subscribes to it. A default StreamingContext is passed
            // because there is no deserialization here.
            AñadirMagnitudesSiFalta();
            AñadirValoresCertificadosSiFalta(default(StreamingContext));
        }

        /// <summary>
        /// Line built from whole BIM elements. Every element's id goes into the element list, holes
        /// included, and the hole list stays empty.
        /// </summary>
        public Medición(Descomposición descomposición, Constantes.TipoDeMedición tipo, string nombreDelTipo, string comentarioDeEjemplar, string comentarioDeTipo, string notas, string expresión, decimal multiplicador, decimal? unidades, IList<decimal?> magnitudes, ElementoBim nivel, string fase, string opciónDeDiseño, string unidadRegistral, string códigoDeHabitación, IList<ElementoBim> elementosBim, MetadatosDeModeloBim modeloBim, bool generadaManualmente)
        {
            descomposiciónAsociada = descomposición;
            desbloqueado = true;
            tipoDeMedición = tipo;
            tipoDelElementoBim = nombreDelTipo;
            comentarioEjemplar = comentarioDeEjemplar;
            comentarioTipo = comentarioDeTipo;
            this.notas = notas;
            this.expresión = expresión;
            this.multiplicador = multiplicador;
            this.unidades = unidades;
            Magnitudes = new ColecciónObservableConcurrente<decimal?> (magnitudes);
            // A null level gives an empty name and the -999 height.
            this.nivel = nivel?.Nombre ?? string.Empty;
            cotaDeNivel = nivel?.Elevación ?? -999m;
            this.fase = fase;
            this.opciónDeDiseño = opciónDeDiseño;
            this.unidadRegistral = unidadRegistral;
            this.códigoDeHabitación = códigoDeHabitación;
            IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> (elementosBim.Select(cualquierElementoBim => cualquierElementoBim.Identificador));
            IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> ();
            this.modeloBim = modeloBim;
            congelada = false;
            this.generadaManualmente = generadaManualmente;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado> ();
            ReglasQueLaGeneran = new List<ReglaDeMedición>();

            AñadirMagnitudesSiFalta();
            AñadirValoresCertificadosSiFalta(default(StreamingContext));
        }

        /// <summary>
        /// Line whose descriptive fields are taken from the first BIM element. The given ids are
        /// split into elements and holes.
        /// </summary>
        public Medición(Descomposición descomposición, Constantes.TipoDeMedición tipo, string expresión, decimal? unidades, IList<decimal?> magnitudes, IList<ElementoBim> elementosBim, MetadatosDeModeloBim modeloBim, bool generadaManualmente)
        {
            descomposiciónAsociada = descomposición;
            desbloqueado = true;
            tipoDeMedición = tipo;
            notas = string.Empty;
            this.expresión = expresión;
            multiplicador = decimal.One;
            this.unidades = unidades;
            Magnitudes = new ColecciónObservableConcurrente<decimal?> (magnitudes);
            this.modeloBim = modeloBim;
            congelada = false;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado> ();

            if (elementosBim != null && elementosBim.Any())
            {
                // Every element whose hierarchy is not Hueco.
                IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> (elementosBim.Where (cualquierElementoBim => cualquierElementoBim.Jerarquía != BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes.TipoDeJerarquíaBim.Hueco).Select(cualquierElementoBim => cualquierElementoBim.Identificador));
                // The remaining ids, which are the holes. Example: A (wall) and B (Hueco) give
                // elements {A} and holes {B}. Except also drops repeated ids.
                IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> (elementosBim.Select (cualquierElementoBim => cualquierElementoBim.Identificador).Except (IdentificadoresDeElementosBim));
                // Only the first element supplies type, comments, level, phase, design option and
                // registry unit; the others contribute just their ids.
                TipoDelElementoBim = elementosBim.First ().Tipo;
                comentarioEjemplar = elementosBim.First().ComentarioDeEjemplar;
                comentarioTipo = elementosBim.First().ComentarioDeTipo;
                // Only the level name is copied. cotaDeNivel and códigoDeHabitación are not
                // assigned in this constructor, so they keep their type defaults rather than -999
                // or an empty string.
                nivel = elementosBim.First().Nivel?.Nombre;
                fase = elementosBim.First().Fase;
                opciónDeDiseño = elementosBim.First().OpciónDeDiseño;
                unidadRegistral = elementosBim.First().UnidadRegistral;
            }
            else
            {
                IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> ();
                IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> ();
                // Here the text fields become null, not string.Empty as in the other constructors.
                TipoDelElementoBim = default;
                comentarioEjemplar = default;
                comentarioTipo = default;
                nivel = default;
                fase = default;
                opciónDeDiseño = default;
                unidadRegistral = default;
            }

            this.generadaManualmente = generadaManualmente;
            ReglasQueLaGeneran = new List<ReglaDeMedición>();

            AñadirMagnitudesSiFalta();
            AñadirValoresCertificadosSiFalta(default(StreamingContext));
        }

        /// <summary>
        /// Takes hole ids only. Apart from the parameter names, this overload differs from the next
        /// one just in unidades being decimal instead of decimal?. A plain decimal argument
        /// therefore lands here and stores the ids as holes, while a decimal? argument stores them
        /// as elements.
        /// </summary>
        public Medición(Descomposición descomposición, Constantes.TipoDeMedición tipo, string nombreDelTipo, string comentarioDeEjemplar, string comentarioDeTipo, string notas, string expresión, decimal multiplicador, decimal unidades, IList<decimal?> magnitudes, ElementoBim nivel, string fase, string opciónDeDiseño, string unidadRegistral, string códigoDeHabitación, IList<string> huecosBim, MetadatosDeModeloBim modeloBim, bool generadaManualmente)
        {
            descomposiciónAsociada = descomposición;
            desbloqueado = true;
            tipoDeMedición = tipo;
            TipoDelElementoBim = nombreDelTipo;
            comentarioEjemplar = comentarioDeEjemplar;
            comentarioTipo = comentarioDeTipo;
            this.notas = notas;
            this.expresión = expresión;
            this.multiplicador = multiplicador;
            this.unidades = unidades;
            Magnitudes = new ColecciónObservableConcurrente<decimal?> (magnitudes);
            this.nivel = nivel?.Nombre ?? string.Empty;
            cotaDeNivel = nivel?.Elevación ?? -999m;
            this.fase = fase;
            this.opciónDeDiseño = opciónDeDiseño;
            this.unidadRegistral = unidadRegistral;
            this.códigoDeHabitación = códigoDeHabitación;
            IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> ();
            // A null hole list is replaced by an empty one.
            IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> (huecosBim ?? new List<string> ());
            this.modeloBim = modeloBim;
            congelada = false;
            this.generadaManualmente = generadaManualmente;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado> ();
            ReglasQueLaGeneran = new List<ReglaDeMedición>();

            AñadirMagnitudesSiFalta();
            AñadirValoresCertificadosSiFalta(default(StreamingContext));
        }

        /// <summary>
        /// Ids become element ids; the hole list stays empty.
        /// </summary>
        public Medición(Descomposición descomposición, Constantes.TipoDeMedición tipo, string nombreDelTipo, string comentarioDeEjemplar, string comentarioDeTipo, string notas, string expresión, decimal multiplicador, decimal? unidades, IList<decimal?> magnitudes, ElementoBim nivel, string fase, string opciónDeDiseño, string unidadRegistral, string códigoDeHabitación, IList<string> idsDeElementosBim, MetadatosDeModeloBim modeloBim, bool generadaManualmente)
        {
            descomposiciónAsociada = descomposición;
            desbloqueado = true;
            tipoDeMedición = tipo;
            TipoDelElementoBim = nombreDelTipo;
            comentarioEjemplar = comentarioDeEjemplar;
            comentarioTipo = comentarioDeTipo;
            this.notas = notas;
            this.expresión = expresión;
            this.multiplicador = multiplicador;
            this.unidades = unidades;
            Magnitudes = new ColecciónObservableConcurrente<decimal?> (magnitudes);
            this.nivel = nivel?.Nombre ?? string.Empty;
            cotaDeNivel = nivel?.Elevación ?? -999m;
            this.fase = fase;
            this.opciónDeDiseño = opciónDeDiseño;
            this.unidadRegistral = unidadRegistral;
            this.códigoDeHabitación = códigoDeHabitación;
            IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string> (idsDeElementosBim);
            IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string> ();
            this.modeloBim = modeloBim;
            congelada = false;
            this.generadaManualmente = generadaManualmente;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado> ();
            ReglasQueLaGeneran = new List<ReglaDeMedición>();

            AñadirMagnitudesSiFalta();
            AñadirValoresCertificadosSiFalta(default(StreamingContext));
        }

        #endregion

        #region Métodos privados.

        /// <summary>
        /// Maps the letter to its index by subtracting 97, the code of 'a': b→1, c→2, d→3. Example
        /// with 1 magnitude: b (1&lt;1) adds nothing, c (1&lt;2) adds one, d (2&lt;3) adds another,
        /// which leaves 3.
        /// </summary>
        private bool CondiciónParaAñadirMagnitud(string cualquierLetra) => Magnitudes.Count < cualquierLetra.First() - 97;

        /// <summary>
        /// Completa las magnitudes hasta las tres de la línea (b, c y d), añadiendo las que falten vacías, y calcula con
        /// ellas la medición parcial de la línea nueva.
        /// </summary>
        private void AñadirMagnitudesSiFalta()
        {
            // A null collection starts empty, so the loop pads it to three nulls.
            if (Magnitudes is null)
                Magnitudes = new ColecciónObservableConcurrente<decimal?>(new decimal?[0]);
            // Letters are checked in order and Count grows as each null is added, so the result is
            // always at least three magnitudes. Existing values are never removed.
            foreach (string letra in new[] { "b", "c", "d" })
                if (CondiciónParaAñadirMagnitud(letra))
                    Magnitudes.Add(null);
            ActualizarMediciónParcial();
        }

        /// <summary>
        /// Crea vacía la colección de valores certificados si no la tiene y, como AlDeserializar en una línea leída, se
        /// suscribe a sus cambios, para que cada valor certificado registre la línea en su certificación.
        /// </summary>
        private void AñadirValoresCertificadosSiFalta(StreamingContext contexto)
        {
            if (ValoresCertificados is null)
                ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado>(new ValorCertificado[0]);
            // Each call adds another handler, so the constructors call this once per instance.
            ValoresCertificados.CollectionChanged += ColecciónDeCertificables_CollectionChanged;
        }

        #endregion

        #region Métodos públicos de la interfaz.

        /// <summary>
        /// A rule already in the list is ignored, as judged by Contains and the rule's equality. A
        /// new rule is recorded for undo/redo and marks the line as not manually generated.
        /// </summary>
        public void AñadirReglaDeMedición(ReglaDeMedición nuevaRegla)
        {
            if (ReglasQueLaGeneran.Contains(nuevaRegla) == false)
            {
                // The description embeds the rule code, the current partial measurement and the
                // child concept's unit and label value. FinalizarLote below runs only when this
                // call returned true.
                bool seHaugmentadoElNivel = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Medición_ReglaAñadida, nuevaRegla.Código, MediciónParcial, DescomposiciónAsociada.ConceptoHijo.Unidad, DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                ReglasQueLaGeneran.Add(nuevaRegla);

                // Receives the same description text as the batch.
                Documento.DeshacerRehacer.AñadirElemento(ReglasQueLaGeneran, nuevaRegla, string.Format(Resources.MAMBAlibrary_Mementor_Medición_ReglaAñadida, nuevaRegla.Código, MediciónParcial, DescomposiciónAsociada.ConceptoHijo.Unidad, DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                // Set through the property while the batch is still open.
                GeneradaManualmente = false;

                if (seHaugmentadoElNivel) { Documento.DeshacerRehacer.FinalizarLote(); }

                // ReglasQueLaGeneran is a plain List, which raises no change events, so the view
                // is told explicitly.
                NotificarAVistaCambioEnLaPropiedad(nameof(ReglasQueLaGeneran));
            }
        }

        /// <summary>
        /// Looks up a non-public instance field of Medición by name, ignoring case. The value is
        /// written only if its runtime type equals the field type, or the field's Nullable
        /// underlying type. Example: a decimal is accepted for a decimal? field, but an int for a
        /// decimal field is silently skipped. An unknown name is silently skipped too. No change
        /// notification is raised.
        /// </summary>
        public void AsignarValorACampoPrivado(string nombreDeCampo, object nuevoValor)
        {
            FieldInfo campoAReconocer = typeof(Medición).GetField(nombreDeCampo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase);

            if (campoAReconocer is object) {

                if (campoAReconocer.FieldType == nuevoValor.GetType() || Nullable.GetUnderlyingType(campoAReconocer.FieldType) == nuevoValor.GetType()) {
                campoAReconocer.SetValue(this, nuevoValor);
}
            }
        }

        /// <summary>
        /// Indexes outside 0 to Count−1 are ignored; the collection never grows here.
        /// </summary>
        public void AsignarValorACampoPrivadoDeMagnitudes(int índiceDeLaMagnitud, decimal? nuevoValor)
        { if (índiceDeLaMagnitud >= default(int) && índiceDeLaMagnitud < Magnitudes.Count) { Magnitudes[índiceDeLaMagnitud] = nuevoValor; } }

        /// <summary>
        /// Returns the stored descomposiciónAsociada reference, which may be null after the JSON
        /// constructor.
        /// </summary>
        public Descomposición ObtenerDescomposición() => descomposiciónAsociada;

        #endregion
    }
}
