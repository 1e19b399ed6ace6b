using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Método constructor

        /// <summary>
        /// Crea una nueva definición de un concepto.
        /// </summary>
        /// <param name="documento">Documento al que pertenece.</param>
        /// <param name="registroTipoC">Registro Tipo C del concepto a crear.</param>
        /// <param name="registroTipoT">Registro Tipo T del concepto a crear.</param>
        /// <param name="registroTipoA">Registro Tipo A del concepto a crear.</param>
        /// <param name="registroTipoX">Registro Tipo X del concepto a crear.</param>
        /// <param name="registroTipoD">Registro Tipo D del concepto a crear.</param>
        /// <param name="registroTipoP">Registro Tipo P del concepto a crear.</param>
        /// <param name="registroTipoR">Registro Tipo R del concepto a crear.</param>
        /// <param name="registroTipoG">Registro Tipo G del concepto a crear.</param>
        /// <param name="registroTipoF">Registro Tipo F del concepto a crear.</param>
        /// <param name="registroTipoO">Registro Tipo O del concepto a crear.</param>
        /// <param name="registroTipoL">Registro Tipo L del concepto a crear.</param>
        public Concepto(Documento documento, string registroTipoC, string registroTipoT, string registroTipoA, string registroTipoX, string registroTipoD, string registroTipoP, string registroTipoR, string registroTipoG, string registroTipoF, string registroTipoO, string registroTipoL)
        {
            #region Datos

            Documento = documento;

            // Every field gets a default before any record is read, so a record that is absent
            // leaves unit and type Desconocido, text empty and collections empty but never null.
            _Desbloqueado = true;
            Códigos = new ColecciónObservableConcurrente<Código>();
            _Unidad = Constantes.UnidadesDeConcepto.SinDefinir;
            _Resumen = string.Empty;
            Precios = new ColecciónObservableConcurrente<Precio>();
            _Tipo = Constantes.TiposDeConcepto.SinClasificar;
            _Descripción = string.Empty;
            Descomposición = new ColecciónObservableConcurrente<Descomposición>();
            Claves = new ColecciónObservableConcurrente<Clave>();
            ParesDeDatosDeInformaciónTécnica = new ColecciónObservableConcurrente<ParDeInformaciónTécnica>();
            InformacionesTécnicas = new ObjetoExpansible();
            _EsCapítulo = false;
            _EsRaiz = false;
            _Entidad = null;
            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>();
            SentenciasParamétricas = new HashSet<SentenciaParamétrica>();
            Parámetros = new ColecciónObservableConcurrente<Variable>();
            _ConceptoDerivado = null;
            SeccionesDePliego = new ColecciónObservableConcurrente<SecciónDePliego>();
            ConceptosPadre = new ConcurrentHashSet<Concepto>();
            Imágenes = new ColecciónObservableConcurrente<Uri>();
            DocumentosAdjuntos = new ColecciónObservableConcurrente<DocumentoAdjunto>();

            #endregion Datos
            #region Móvil

            // Runs after all collections exist, since the descriptor setup may read them; moving
            // it above the assignments would see null members.
            PropiedadDescriptorMatricial(new StreamingContext());

            #endregion Móvil
            #region Registros

            // Records are applied in a fixed order, C first, so later records work on a concept
            // that already has its code and type; a null or empty record is skipped and its
            // defaults stay.
            if (!string.IsNullOrEmpty(registroTipoC))
                this.ObtenerDatosDeLíneaC(registroTipoC);

            if (!string.IsNullOrEmpty(registroTipoT))
                this.ObtenerDatosDeLíneaT(registroTipoT);

            if (!string.IsNullOrEmpty(registroTipoA))
                this.ProcesarRegistroTipoA(registroTipoA);

            if (!string.IsNullOrEmpty(registroTipoX))
                this.ProcesarRegistroTipoX(registroTipoX);

            if (!string.IsNullOrEmpty(registroTipoD))
                this.ObtenerDatosDeLíneaD(registroTipoD);

            if (!string.IsNullOrEmpty(registroTipoP))
                this.ProcesarRegistroTipoP(registroTipoP);

            if (!string.IsNullOrEmpty(registroTipoR))
                this.ProcesarRegistroTipoR(registroTipoR);

            if (!string.IsNullOrEmpty(registroTipoG))
                this.ProcesarRegistroTipoG(registroTipoG);

            if (!string.IsNullOrEmpty(registroTipoF))
                this.ProcesarRegistroTipoF(registroTipoF);

            if (!string.IsNullOrEmpty(registroTipoO))
                this.ProcesarRegistroTipoO(registroTipoO);

            if (!string.IsNullOrEmpty(registroTipoL))
                this.GenerarSecciónDePliego(registroTipoL);

            // A summary left empty by the C record falls back to the first 64 characters of the
            // description; shorter descriptions are taken whole, so Substring never runs past the
            // end.
            if (string.IsNullOrEmpty(_Resumen) && !string.IsNullOrEmpty(_Descripción))
                _Resumen = _Descripción.Substring(0, Math.Min(64, _Descripción.Length));

            #endregion Registros
        }

        /// <summary>
        /// Crea una nueva definición de un concepto.
        /// </summary>
        /// <param name="documento">Documento al que pertenece.</param>
        /// <param name="código">Código del concepto.</param>
        /// <param name="rótulo">Rótulo del código del concepto.</param>
        /// <param name="esCapítulo">Se indica si el concepto es capítulo.</param>
        /// <param name="esRaiz">Se indica si el concepto es raíz.</param>
        /// <param name="unidad">Unidad del concepto.</param>
        /// <param name="resumen">Resumen del concepto.</param>
        /// <param name="tipo">Tipo del concepto.</param>
        /// <param name="descripción">Descripción del concepto.</param>
        public Concepto(Documento documento, string código, RótuloDeCódigo rótulo, bool esCapítulo, bool esRaiz, string unidad, string resumen, string tipo, string descripción)
        {
            #region Datos

            Documento = documento;

            _Desbloqueado = true;
            Códigos = new ColecciónObservableConcurrente<Código>() { new Código(this, rótulo, código) };
            // An unit or type not in the known tables is stored as Desconocido rather than
            // rejected, so any string is accepted here.
            _Unidad = Constantes.UnidadesDeConcepto.Unidades.ContainsKey(unidad) ? unidad : Constantes.UnidadesDeConcepto.SinDefinir;
            // A null summary becomes the localized "new concept" text, while a null description
            // becomes an empty string.
            _Resumen = resumen ?? Resources.MAMBAlibrary_General_Concepto_NuevoConcepto;
            // The first price starts at zero, dated today, and takes the first identification
            // label of the document; with no document or no labels that label is null.
            Precios = new ColecciónObservableConcurrente<Precio>();
            Precios.Add(new Precio(this, Documento?.DatosGenerales?.RótulosDeIdentificación?.FirstOrDefault(), 0m, DateTime.Today));
            _Tipo = Constantes.TiposDeConcepto.Tipos.ContainsKey(tipo) ? tipo : Constantes.TiposDeConcepto.SinClasificar;
            _Descripción = descripción ?? string.Empty;
            Descomposición = new ColecciónObservableConcurrente<Descomposición>();
            Claves = new ColecciónObservableConcurrente<Clave>();
            ParesDeDatosDeInformaciónTécnica = new ColecciónObservableConcurrente<ParDeInformaciónTécnica>();
            InformacionesTécnicas = new ObjetoExpansible();
            // A root is always also treated as a chapter flag, even when esCapítulo is false.
            _EsCapítulo = esRaiz || esCapítulo;
            _EsRaiz = esRaiz;
            _Entidad = null;
            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>();
            SentenciasParamétricas = new HashSet<SentenciaParamétrica>();
            Parámetros = new ColecciónObservableConcurrente<Variable>();
            _ConceptoDerivado = null;
            SeccionesDePliego = new ColecciónObservableConcurrente<SecciónDePliego>();
            ConceptosPadre = new ConcurrentHashSet<Concepto>();
            Imágenes = new ColecciónObservableConcurrente<Uri>();
            DocumentosAdjuntos = new ColecciónObservableConcurrente<DocumentoAdjunto>();

            #endregion Datos
            #region Móvil

            PropiedadDescriptorMatricial(new StreamingContext());

            #endregion Móvil
        }

        #endregion Método constructor
        #region Métodos

        /// <summary>
        /// Cancela la suscripción a eventos.
        /// </summary>
        [Obsolete("Desde versión 21.7.1. Creado temporalmente para procesar versiones anteriores.", false)]
        public void AnularSuscripciónAEventos()
        {
            Claves.CollectionChanged -= Claves_CollectionChanged;
            Descomposición.CollectionChanged -= Descomposición_CollectionChanged;

            // Only non-chapters have their parametric line handlers detached, so chapter concepts
            // keep any such subscriptions.
            if (!EsCapítulo)
            {
                _LíneasParamétricasObsoletas.CollectionChanged -= LíneasParamétricas_CollectionChanged;

                // Each line's value-change handler is detached one by one, because removing the
                // collection handler does not reach events raised by the lines themselves.
                if (_LíneasParamétricasObsoletas.Any())
                    foreach (LíneaParamétrica líneaParamétrica in _LíneasParamétricasObsoletas)
                        líneaParamétrica.EventoDeCambioDeValor -= LíneaParamétrica_EventoDeCambioDeValor;
            }
        }

        /// <summary>
        /// Suscribe el concepto a los cambios de sus claves, de su descomposición y, si no es capítulo, de sus
        /// líneas paramétricas; se llama al crear el concepto y tras deserializarlo.
        /// </summary>
        [OnDeserialized]
        internal void PropiedadDescriptorMatricial(StreamingContext contexto)
        {
            Claves.CollectionChanged += Claves_CollectionChanged;
            Descomposición.CollectionChanged += Descomposición_CollectionChanged;

            if (!EsCapítulo)
            {
                LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;
                foreach (LíneaParamétrica líneaParamétrica in LíneasParamétricas)
                    líneaParamétrica.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;
            }
        }

        #endregion Métodos
        #region Métodos de apoyo

        /// <summary>
        /// Comprueba si existe un rótulo de identificación en los precios de este concepto.
        /// </summary>
        /// <param name="rótulo">Rótulo que se buscará en los precios almacenados en el concepto.</param>
        /// <returns>verdadero si no existe el rótulo, falso en caso contrario.</returns>
        private bool existeRótuloDeNuevoPrecio(RótuloDeIdentificación rótulo)
            => !this.Precios.Any(PreciosExistentes => PreciosExistentes.RótuloDeIdentificación.Equals(rótulo));
        /// <summary>
        /// Comprueba si existe un rótulo de código en los códigos de este concepto.
        /// </summary>
        /// <param name="rótulo">Rótulo que se buscará en los códigos almacenados en el concepto.</param>
        /// <returns>verdadero si no existe el rótulo, falso en caso contrario.</returns>
        private bool existeDuplicadoDeRótulo(RótuloDeCódigo rótulo)
            => !Códigos.Any(código => código.RótuloDeCódigo.Equals(rótulo));
        /// <summary>
        /// Comprueba si existe un concepto descompuesto en los datos del concepto actual.
        /// </summary>
        /// <param name="descomposición">Descomposición que será buscada en los conceptos descompuestos de este concepto.</param>
        /// <returns>Verdadero si existe la descomposición, falso en caso contrario.</returns>
        private bool existeDescomposiciónDelConceptoActual(Descomposición descomposición)
            => descomposición.ConceptoHijo == this;
        /// <summary>
        /// Comprueba si la descomposición que recibe por parámetros, tiene un hijo igual al concepto actual.
        /// </summary>
        /// <param name="descomposición">Descomposición a validar si el concepto hijo es igual al actual.</param>
        /// <returns></returns>
        private bool esDescomposiciónConConceptoHijoActual(Descomposición descomposición)
            => descomposición.ConceptoHijo == this;
        /// <summary>
        /// Comprueba si existe un par de datos técnicos en la lista y la información técnica que recibe por parámetros.
        /// </summary>
        /// <param name="itEnLista">Información técnica que se buscará en la lista.</param>
        /// <returns>Verdadero si no existe el par de datos técnicos en la lista y la información técnica es aplicable; falso en caso contrario.</returns>
        private bool existeParDeDatosTécnicos(InformaciónTécnica itEnLista)
        {
            // A code already present in the pairs is never offered again, so each technical data
            // code appears at most once.
            if (ParesDeDatosDeInformaciónTécnica.Any(itNuevo => itNuevo.InformaciónTécnica.CódigoIT.Equals(itEnLista.CódigoIT)))
                return false;

            // Each known code is restricted to concept kinds: IT-01 only to simple concepts other
            // than MO and MS, IT-06 to IT-08 only to simple MO or MS.
            if (itEnLista.CódigoIT.Equals("IT-01") && !(EsSimple && Tipo != "MO" && Tipo != "MS"))
                return false;

            if (itEnLista.CódigoIT.Equals("IT-06") && !(EsSimple && (Tipo == "MO" || Tipo == "MS")))
                return false;

            if (itEnLista.CódigoIT.Equals("IT-07") && !(EsSimple && (Tipo == "MO" || Tipo == "MS")))
                return false;

            if (itEnLista.CódigoIT.Equals("IT-08") && !(EsSimple && (Tipo == "MO" || Tipo == "MS")))
                return false;

            // IT-09 applies only to simple CM concepts; IT-10 and IT-11 to simple MO, MS, CM, CA
            // or CI.
            if (itEnLista.CódigoIT.Equals("IT-09") && !(EsSimple && Tipo == "CM"))
                return false;

            if (itEnLista.CódigoIT.Equals("IT-10") && !(EsSimple && (Tipo == "MO" || Tipo == "MS" || Tipo == "CM" || Tipo == "CA" || Tipo == "CI")))
                return false;

            if (itEnLista.CódigoIT.Equals("IT-11") && !(EsSimple && (Tipo == "MO" || Tipo == "MS" || Tipo == "CM" || Tipo == "CA" || Tipo == "CI")))
                return false;

            // IT-15 is rejected only for chapters that are not the root; every other code not
            // listed above is accepted.
            return !itEnLista.CódigoIT.Equals("IT-15") || !EsCapítulo || EsRaiz;
        }
        /// <summary>
        /// Comprueba si existe una sección de pliego del tipo indicado en el concepto actual.
        /// </summary>
        /// <param name="cp">Tipo de pliego que será buscado en las secciones de pliego del concepto actual.</param>
        /// <returns>Verdadero si no existe una sección con ese tipo; falso en caso contrario.</returns>
        private bool existeConceptoParamétricoEnPliego(TipoDePliego cp)
            => !SeccionesDePliego.Any(p => p.TipoDePliego.Equals(cp));
        /// <summary>
        /// Concatena el código y su tipo por partes.
        /// </summary>
        /// <param name="cualquierCódigo">Código al que se le reemplazarán los caracteres no permitidos.</param>
        /// <returns>Devuelve la cadena del código concatenada con su tipo por partes.</returns>
        private string caracteresDelCódigo(Código cualquierCódigo)
            => cualquierCódigo.Valor.Replace('\\', '?').Replace('|', '?') + (EsCapítulo ? (ReferenceEquals(this, Documento.Conceptos.CapítuloRaiz) ? "_R" : "_C") : String.Empty);
        /// <summary>
        /// Comprueba si el hijo de la descomposición recibida por parámetro es igual a este concepto.
        /// </summary>
        /// <param name="descomposición">Descomposición en la que se buscará el hijo.</param>
        /// <returns>Verdadero si coincide; falso en caso contrario.</returns>
        private bool existeHijoDescomposición(Descomposición descomposición)
            => descomposición.ConceptoHijo == this;
        /// <summary>
        /// Comprueba si existe el código recibido en la lista de códigos de este concepto.
        /// </summary>
        /// <param name="cualquierCódigo">Código a buscar en la lista de códigos.</param>
        /// <returns>Verdadero si se encuentra; falso en caso contrario.</returns>
        private bool existeCódigoRepetidoEnCódigos(Código cualquierCódigo)
            => Códigos.Any(códigoEnListaDeCódigosDelConcepto => códigoEnListaDeCódigosDelConcepto.Valor.Equals(cualquierCódigo.Valor));
        /// <summary>
        /// Método que será usado si un elemento de la lista de ubicaciones del concepto es modificado.
        /// </summary>
        /// <param name="remitente"></param>
        /// <param name="argumentos"></param>
        private void PropiedadObservable_PropertyChanged(object remitente, PropertyChangedEventArgs argumentos)
            => NotificarAVistaCambioEnLaPropiedad(argumentos.PropertyName);
        /// <summary>
        /// Indica si el descendiente tiene una descomposición hacia este concepto con mediciones.
        /// </summary>
        /// <param name="descendiente">Descendiente.</param>
        /// <returns></returns>
        private bool existePliegoActivo(Concepto descendiente)
            => descendiente.Descomposición.Any(descomposición => descomposición.ConceptoHijo == this && descomposición.Mediciones.Any());
        /// <summary>
        /// Comprueba si existe la ubicación que recibe por parámetro.
        /// </summary>
        /// <param name="ubicación"></param>
        /// <returns>Verdadero si no existe; falso en caso contrario.</returns>
        private bool existeUbicación(Ubicación ubicación)
            => !Ubicaciones.Any(usada => usada.Equals(ubicación));
        /// <summary>
        /// Devuelve una nueva instancia de línea paramétrica a partir de la cadena recibida por parámetro.
        /// </summary>
        /// <param name="encabezado"></param>
        /// <returns></returns>
        private LíneaParamétrica return_instancia_línea_paramétrica(string encabezado)
            => new LíneaParamétrica(this, encabezado);
        /// <summary>
        /// Indica si el concepto actual tiene un valor dentro de la lista de información técnica.
        /// </summary>
        /// <param name="kvp"></param>
        /// <returns></returns>
        private bool existeItConcepto(KeyValuePair<string, object> kvp)
            => Documento.DatosGenerales.InformacionesTécnicas.Any(informaciónTécnica => informaciónTécnica.CódigoIT == kvp.Key);
        /// <summary>
        /// Devuelve el descriptor de propiedad predeterminado.
        /// </summary>
        /// <param name="kvp"></param>
        /// <returns></returns>
        private DescriptorDePropiedadPersonalizado return_descriptor_de_propiedad_predeterminado(KeyValuePair<string, object> kvp)
        {
            // A key without a matching definition gives null, so callers must skip null
            // descriptors.
            InformaciónTécnica informaciónTécnica = Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(it => it.CódigoIT == kvp.Key);
            ValorDinámico valorDinámico = kvp.Value as ValorDinámico;
            if (informaciónTécnica == null)
                return null;

            // A missing name falls back to the key itself; editability follows the dynamic value
            // and is true when the value is not a ValorDinámico.
            return new DescriptorDePropiedadPersonalizado(this,
                kvp.Key,
                string.IsNullOrEmpty(informaciónTécnica.Nombre) ? kvp.Key : informaciónTécnica.Nombre,
                informaciónTécnica.Descripción,
                Resources.MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaCategoría,
                true,
                valorDinámico?.Editable ?? true,
                int.MaxValue,
                null,
                false,
                new DisponibilidadEnExportaciónAttribute(TipoDeValorMamba.ParesDeInformaciónTécnica, TiposDeObjetoDeOrdenDeIteración.Todos),
                valorDinámico);
        }
        #endregion Métodos de apoyo
    }
}
