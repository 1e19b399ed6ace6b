namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Linq;
	using System.Threading.Tasks;

	using BrivaTo.MAMBA.Collections.Clases.Modelos;
	using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
	using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
	using BrivaTo.MAMBA.Utilities.Recursos;

	using ConcurrentCollections;

	using Newtonsoft.Json;

	using NLog;

	/// <summary>
	/// Usado para almacenar los <see cref="Concepto"/> de un documento:
	/// tales como conceptos simples, auxiliares…
	/// que serán utilizados tanto en los conceptos compuestos como en los derivados.
	/// </summary>
	public class AlmacénDeConceptos : NotificaciónAVistas
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		// Miembros privados

		private Documento documento;
		private ColecciónObservableConcurrente<Concepto> colecciónObservable;
		private readonly ColecciónObservableConcurrente<Concepto> colecciónObservableConcurrenteDeConceptosSimples;
		[JsonIgnore]
		private readonly ConcurrentDictionary<string, Concepto> búsquedaPorCódigos;
		private ConcurrentHashSet<Concepto> conceptosParamétricos;
		[JsonProperty("capítuloRaiz")]
		private Concepto capitulo_raiz;
		// Colecciones para búsquedas específicas
		[JsonIgnore]
		private readonly ConcurrentDictionary<InformaciónTécnica, ConcurrentHashSet<Concepto>> búsquedaPorInformaciónTécnica;
		[JsonIgnore]
		private readonly ConcurrentDictionary<TipoDePliego, ConcurrentHashSet<Concepto>> búsquedaPorTipoDePliego;
		[JsonIgnore]
		private readonly ConcurrentDictionary<string, ConcurrentHashSet<Concepto>> búsquedaPorTipo;
		[JsonIgnore]
		private readonly ConcurrentDictionary<Entidad, ConcurrentHashSet<Concepto>> búsquedaPorEntidad;
		// Colecciones para las mediciones
		[JsonIgnore]
		private readonly ConcurrentDictionary<string, ConcurrentHashSet<Descomposición>> búsquedaPorElementosBim;
		[JsonIgnore]
		private readonly ConcurrentDictionary<string, ConcurrentHashSet<Medición>> búsquedaPorMediciones;


		// Miembros públicos

		[JsonProperty("Documento")]
		public Documento Documento { get => this.documento; internal set => this.documento = value; }
		[JsonProperty("ColecciónObservable")]
		public ColecciónObservableConcurrente<Concepto> ColecciónObservable { get => this.colecciónObservable; private set => this.colecciónObservable = value; }
		[JsonIgnore]
		public IEnumerable<string> CódigosDeConceptosSimplesYAuxiliares => this.colecciónObservableConcurrenteDeConceptosSimples.Select(cualquierConcepto => cualquierConcepto.ValorDeCódigoAsociadoARótuloSeleccionado);
		[JsonIgnore]
		public ConcurrentHashSet<Concepto> ColecciónDeParamétricos { get => this.conceptosParamétricos; private set => this.conceptosParamétricos = value; }
		[JsonIgnore]
		public ConcurrentHashSet<Concepto> ColecciónDeDescompuestosYPartidasAlzadas
		{
			get
			{
				// This reads only the Descompuesto type bucket. Concepts are filtered from there,
				// and a new set is returned, so changing it does not touch the index.
				if (!this.búsquedaPorTipo.TryGetValue(TipoDeConcepto.Descompuesto, out ConcurrentHashSet<Concepto> conceptosRelacionados))
				{
					return new ConcurrentHashSet<Concepto>();
				}

				// Null entries are skipped. A concept qualifies if it is decomposed or simple.
				return new ConcurrentHashSet<Concepto>(conceptosRelacionados.Where(cualquierConcepto => !(cualquierConcepto is null) && (cualquierConcepto.EsDescompuesto || cualquierConcepto.EsSimple)));
			}
		}
		[DisponibilidadEnExportación(TipoDeValorMamba.Concepto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_AlmacénDeConceptos_CapítuloRaizTexto))]
		[JsonIgnore]
		// Añado la propiedad para tenerla disponible en ConceptoVM
		public Concepto CapítuloRaiz
		{
			get => this.capitulo_raiz;
			set => this.capitulo_raiz = value;
		}

		/// <summary>
		/// Método de inicialización usado tras la deserialización
		/// </summary>
		/// <param name="contexto"></param>
		[System.Runtime.Serialization.OnDeserialized]
		private void EnDeserializado(System.Runtime.Serialization.StreamingContext contexto)
		{
			// Only the observable collection and the handlers are restored after deserialisation.
			// The search dictionaries are excluded from JSON and stay empty until
			// RellenarDatosConceptos rebuilds them.
			this.ColecciónObservable.CollectionChanged += this.ColecciónObservable_CollectionChanged;
			// The parallel path and the sequential path must subscribe the same set of handlers.
			// Any handler added to one branch has to be added to the other, and to the Add branch
			// of ColecciónObservable_CollectionChanged.
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				// Each concept is handled by a single worker, so a concept's events are never
				// subscribed concurrently from two threads.
				Parallel.ForEach(this.ColecciónObservable, cualquierConcepto =>
				{
					cualquierConcepto.Códigos.CollectionChanged += this.ColecciónCódigos_CollectionChanged;
					cualquierConcepto.ParesDeDatosDeInformaciónTécnica.CollectionChanged += this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged;
					cualquierConcepto.SeccionesDePliego.CollectionChanged += this.ColecciónSeccionesDePliego_CollectionChanged;
					cualquierConcepto.EventoDeCambioDeTipo += this.Concepto_EventoDeCambioDeTipo;
					cualquierConcepto.EventoDeCambioDeEntidad += this.Concepto_EventoDeCambioDeEntidad;
					// Each existing code must be subscribed individually, because the
					// collection-level handler only sees codes added later.
					foreach (var códigoDelConcepto in cualquierConcepto.Códigos)
					{
						códigoDelConcepto.EventoDeCambioDeValor += this.Código_EventoDeCambioDeValor;
					}
				});
			}
			else
			{
				foreach (var cualquierConcepto in this.ColecciónObservable)
				{
					cualquierConcepto.Códigos.CollectionChanged += this.ColecciónCódigos_CollectionChanged;
					cualquierConcepto.ParesDeDatosDeInformaciónTécnica.CollectionChanged += this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged;
					cualquierConcepto.SeccionesDePliego.CollectionChanged += this.ColecciónSeccionesDePliego_CollectionChanged;
					cualquierConcepto.EventoDeCambioDeTipo += this.Concepto_EventoDeCambioDeTipo;
					cualquierConcepto.EventoDeCambioDeEntidad += this.Concepto_EventoDeCambioDeEntidad;
					foreach (var códigoDelConcepto in cualquierConcepto.Códigos)
					{
						códigoDelConcepto.EventoDeCambioDeValor += this.Código_EventoDeCambioDeValor;
					}
				}
			}
		}

		/// <summary>
		/// Utilizado para normalizar los datos del documento XML con los datos almacenados del modelo
		/// </summary>
		internal void RellenarDatosConceptos()
		{
			// Cacheo la lista de todas las descomposiciones por si la llamo varias veces, lo que puede ocurrir y en el caso de documentos grandes es contraproducente:
			HashSet<Descomposición> todasLasDescomposiciones = new HashSet<Descomposición>();
			// Every decomposition under the root is gathered once into a set. A decomposition
			// reachable from several parents is therefore indexed only once.
			this.Documento.DescomposiciónRaiz?.FirstOrDefault()?.ObtenerDescomposicionesAnidadasRecursivamente(ref todasLasDescomposiciones, true, true);
			foreach (var cualquierConcepto in this.ColecciónObservable)
			{
				// Códigos
				foreach (var código in cualquierConcepto.Códigos)
				{
					// When two concepts share a code value, the first one indexed keeps it. TryAdd
					// leaves the existing entry untouched.
					this.búsquedaPorCódigos.TryAdd(código.Valor, cualquierConcepto);
				}

				// Almacenados visibles
				if (cualquierConcepto.EsSimple || cualquierConcepto.EsAuxiliar)
				{
					// Only the initial classification happens here. Later type changes move
					// concepts in and out of the visible collection through
					// Concepto_EventoDeCambioDeTipo.
					this.colecciónObservableConcurrenteDeConceptosSimples.Add(cualquierConcepto);
				}

				// Almacenados paramétricos
				if (cualquierConcepto.EsParamétrico)
				{
					this.ColecciónDeParamétricos.Add(cualquierConcepto);
				}

				// Pares de datos de información técnica
				foreach (ParDeInformaciónTécnica parDeInformaciónTécnica in cualquierConcepto.ParesDeDatosDeInformaciónTécnica)
				{
					if (this.búsquedaPorInformaciónTécnica.TryGetValue(parDeInformaciónTécnica.InformaciónTécnica, out ConcurrentHashSet<Concepto> colecciónDeConcepto))
					{
						colecciónDeConcepto.Add(cualquierConcepto);
					}
					else
					{
						this.búsquedaPorInformaciónTécnica.TryAdd(parDeInformaciónTécnica.InformaciónTécnica, new ConcurrentHashSet<Concepto> { cualquierConcepto });
					}
				}

				// Secciones de pliego
				foreach (SecciónDePliego seccionDePliego in cualquierConcepto.SeccionesDePliego)
				{
					if (this.búsquedaPorTipoDePliego.TryGetValue(seccionDePliego.TipoDePliego, out ConcurrentHashSet<Concepto> colecciónDeConcepto))
					{
						colecciónDeConcepto.Add(cualquierConcepto);
					}
					else
					{
						this.búsquedaPorTipoDePliego.TryAdd(seccionDePliego.TipoDePliego, new ConcurrentHashSet<Concepto> { cualquierConcepto });
					}
				}

				// Tipo
				if (this.búsquedaPorTipo.TryGetValue(cualquierConcepto.Tipo, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorTipo))
				{
					colecciónDeConceptoPorTipo.Add(cualquierConcepto);
				}
				else
				{
					this.búsquedaPorTipo.TryAdd(cualquierConcepto.Tipo, new ConcurrentHashSet<Concepto> { cualquierConcepto });
				}

				// Entidad
				if (!(cualquierConcepto.Entidad is null))
				{
					if (this.búsquedaPorEntidad.TryGetValue(cualquierConcepto.Entidad, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorEntidad))
					{
						colecciónDeConceptoPorEntidad.Add(cualquierConcepto);
					}
					else
					{
						this.búsquedaPorEntidad.TryAdd(cualquierConcepto.Entidad, new ConcurrentHashSet<Concepto> { cualquierConcepto });
					}
				}
			}

			// Mediciones por identificador único BIM
			foreach (var descomposición in todasLasDescomposiciones)
			{
				foreach (Medición medición in descomposición.Mediciones)
				{
					// Measurements without BIM identifiers are not indexed. Only element
					// identifiers are read here, not hole identifiers, unlike AñadirElementoBim.
					if (medición.IdentificadoresDeElementosBim.Any())
					{
						foreach (string elementoBIM in medición.IdentificadoresDeElementosBim)
						{
							// Las mediciones
							if (this.búsquedaPorMediciones.TryGetValue(elementoBIM, out ConcurrentHashSet<Medición> hashDeMediciones))
							{
								hashDeMediciones.Add(medición);
							}
							else
							{
								this.búsquedaPorMediciones.TryAdd(elementoBIM, new ConcurrentHashSet<Medición> { medición });
							}

							// Además para facilitar los resaltados e invalidaciones guardaremos también la descomposición:
							if (this.búsquedaPorElementosBim.TryGetValue(elementoBIM, out ConcurrentHashSet<Descomposición> hashDeDescomposiciones))
							{
								hashDeDescomposiciones.Add(descomposición);
							}
							else
							{
								this.búsquedaPorElementosBim.TryAdd(elementoBIM, new ConcurrentHashSet<Descomposición> { descomposición });
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Replace is handled as a removal followed by an addition. Reset rebuilds nothing and only
		/// unsubscribes and clears.
		/// </summary>
		private void ColecciónObservable_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			bool agregar = false, eliminar = false, reiniciar = false;
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					agregar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					agregar = true;
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					reiniciar = true;
					break;
			}

			if (agregar)
			{
				foreach (Concepto cualquierConcepto in e.NewItems)
				{
					if (!(cualquierConcepto is null))
					{
						cualquierConcepto.Códigos.CollectionChanged += this.ColecciónCódigos_CollectionChanged;
						cualquierConcepto.ParesDeDatosDeInformaciónTécnica.CollectionChanged += this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged;
						cualquierConcepto.SeccionesDePliego.CollectionChanged += this.ColecciónSeccionesDePliego_CollectionChanged;
						cualquierConcepto.EventoDeCambioDeTipo += this.Concepto_EventoDeCambioDeTipo;
						cualquierConcepto.EventoDeCambioDeEntidad += this.Concepto_EventoDeCambioDeEntidad;

						// Códigos
						this.ColecciónCódigos_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Add, cualquierConcepto.Códigos, null);

						// Almacenados paramétricos
						if (cualquierConcepto.EsParamétrico)
						{
							this.ColecciónDeParamétricos.Add(cualquierConcepto);
						}

						// If several root concepts are added, the last one wins. Removing any root
						// clears the root, even if it is not the current one.
						if (cualquierConcepto.EsRaiz)
						{
							this.capitulo_raiz = cualquierConcepto;
						}

						// Pares de datos de información técnica
						this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Add, cualquierConcepto.ParesDeDatosDeInformaciónTécnica, null);

						// Secciones de pliego
						this.ColecciónSeccionesDePliego_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Add, cualquierConcepto.SeccionesDePliego, null);

						// Tipo de concepto
						if (this.búsquedaPorTipo.TryGetValue(cualquierConcepto.Tipo, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorTipo))
						{
							colecciónDeConceptoPorTipo.Add(cualquierConcepto);
						}
						else
						{
							this.búsquedaPorTipo.TryAdd(cualquierConcepto.Tipo, new ConcurrentHashSet<Concepto> { cualquierConcepto });
						}

						// Entidad
						if (!(cualquierConcepto.Entidad is null))
						{
							if (this.búsquedaPorEntidad.TryGetValue(cualquierConcepto.Entidad, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorEntidad))
							{
								colecciónDeConceptoPorEntidad.Add(cualquierConcepto);
							}
							else
							{
								this.búsquedaPorEntidad.TryAdd(cualquierConcepto.Entidad, new ConcurrentHashSet<Concepto> { cualquierConcepto });
							}
						}
					}
				}
			}

			if (eliminar)
			{
				// Unlike the Add branch, this branch does not skip null entries.
				foreach (Concepto cualquierConcepto in e.OldItems)
				{
					cualquierConcepto.Códigos.CollectionChanged -= this.ColecciónCódigos_CollectionChanged;
					cualquierConcepto.ParesDeDatosDeInformaciónTécnica.CollectionChanged -= this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged;
					cualquierConcepto.SeccionesDePliego.CollectionChanged -= this.ColecciónSeccionesDePliego_CollectionChanged;
					cualquierConcepto.EventoDeCambioDeTipo -= this.Concepto_EventoDeCambioDeTipo;
					cualquierConcepto.EventoDeCambioDeEntidad -= this.Concepto_EventoDeCambioDeEntidad;

					// Códigos
					this.ColecciónCódigos_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Remove, null, cualquierConcepto.Códigos);

					// Almacenados paramétricos
					if (cualquierConcepto.EsParamétrico)
					{
						this.ColecciónDeParamétricos.TryRemove(cualquierConcepto);
					}

					if (cualquierConcepto.EsRaiz)
					{
						this.capitulo_raiz = null;
					}

					// Pares de datos de información técnica
					this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Remove, null, cualquierConcepto.ParesDeDatosDeInformaciónTécnica);

					// Secciones de pliego
					this.ColecciónSeccionesDePliego_CollectionChanged(cualquierConcepto, System.Collections.Specialized.NotifyCollectionChangedAction.Remove, null, cualquierConcepto.SeccionesDePliego);

					// Tipo de concepto
					if (this.búsquedaPorTipo.TryGetValue(cualquierConcepto.Tipo, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorTipo))
					{
						colecciónDeConceptoPorTipo.TryRemove(cualquierConcepto);
					}

					// Entidad
					if (!(cualquierConcepto.Entidad is null) && this.búsquedaPorEntidad.TryGetValue(cualquierConcepto.Entidad, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorEntidad))
					{
						colecciónDeConceptoPorEntidad.TryRemove(cualquierConcepto);
					}
				}
			}

			if (reiniciar)
			{
				// Códigos, tipo, entidad:
				foreach (Concepto cualquierConcepto in this.búsquedaPorCódigos.Values)
				{
					cualquierConcepto.Códigos.CollectionChanged -= this.ColecciónCódigos_CollectionChanged;
					cualquierConcepto.ParesDeDatosDeInformaciónTécnica.CollectionChanged -= this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged;
					cualquierConcepto.SeccionesDePliego.CollectionChanged -= this.ColecciónSeccionesDePliego_CollectionChanged;
					cualquierConcepto.EventoDeCambioDeTipo -= this.Concepto_EventoDeCambioDeTipo;
					cualquierConcepto.EventoDeCambioDeEntidad -= this.Concepto_EventoDeCambioDeEntidad;

					// The Reset action makes each sub-handler walk the concept's current codes,
					// pairs and sections rather than the lists passed in.
					this.ColecciónCódigos_CollectionChanged(cualquierConcepto, e.Action, null, cualquierConcepto.Códigos);
					this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(cualquierConcepto, e.Action, null, cualquierConcepto.ParesDeDatosDeInformaciónTécnica);
					this.ColecciónSeccionesDePliego_CollectionChanged(cualquierConcepto, e.Action, null, cualquierConcepto.SeccionesDePliego);

					if (this.búsquedaPorTipo.TryGetValue(cualquierConcepto.Tipo, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorTipo))
					{
						colecciónDeConceptoPorTipo.TryRemove(cualquierConcepto);
					}

					if (!(cualquierConcepto.Entidad is null) && this.búsquedaPorEntidad.TryGetValue(cualquierConcepto.Entidad, out ConcurrentHashSet<Concepto> colecciónDeConceptoPorEntidad))
					{
						colecciónDeConceptoPorEntidad.TryRemove(cualquierConcepto);
					}
				}

				// Capítulo raíz:
				this.capitulo_raiz = null;
				this.ColecciónDeParamétricos.Clear();
				// Otros miembros
				this.búsquedaPorCódigos.Clear();
				this.búsquedaPorInformaciónTécnica.Clear();
				this.búsquedaPorTipoDePliego.Clear();
				this.búsquedaPorTipo.Clear();
				this.búsquedaPorEntidad.Clear();
			}
		}
		private void ColecciónCódigos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			var códigosNuevos = new List<Código>();
			var códigosAntiguos = new List<Código>();
			if (e.NewItems != null)
			{
				foreach (Código código in e.NewItems)
				{
					códigosNuevos.Add(código);
				}
			}

			if (e.OldItems != null)
			{
				foreach (Código código in e.OldItems)
				{
					códigosAntiguos.Add(código);
				}
			}

			// The owning concept is taken from the first new code, or from the first old code if
			// there are no new ones.
			var primerCódigo = códigosNuevos.Concat(códigosAntiguos).FirstOrDefault();
			if (primerCódigo is null)
			{
				return;
			}

			this.ColecciónCódigos_CollectionChanged(primerCódigo.Concepto, e.Action, códigosNuevos, códigosAntiguos);
		}
		private void ColecciónCódigos_CollectionChanged(Concepto concepto, System.Collections.Specialized.NotifyCollectionChangedAction accion, System.Collections.Generic.IList<Código> códigosNuevos, System.Collections.Generic.IList<Código> códigosAntiguos)
		{
			bool agregar = false, eliminar = false, reiniciar = false;
			switch (accion)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					agregar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					agregar = true;
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					reiniciar = true;
					break;
			}
			if (agregar)
			{
				foreach (Código códigoNuevo in códigosNuevos)
				{
					códigoNuevo.EventoDeCambioDeValor += this.Código_EventoDeCambioDeValor;
					// An existing entry is not overwritten, so a code value already used by
					// another concept keeps pointing to that concept.
					if (!this.búsquedaPorCódigos.ContainsKey(códigoNuevo.Valor))
					{
						this.búsquedaPorCódigos.TryAdd(códigoNuevo.Valor, códigoNuevo.Concepto);
					}
				}
			}
			if (eliminar)
			{
				foreach (Código códigoAntiguo in códigosAntiguos)
				{
					códigoAntiguo.EventoDeCambioDeValor -= this.Código_EventoDeCambioDeValor;
					// Removal is by value only. If the value belonged to another concept, that
					// concept's entry is removed.
					if (this.búsquedaPorCódigos.ContainsKey(códigoAntiguo.Valor))
					{
						this.búsquedaPorCódigos.TryRemove(códigoAntiguo.Valor, out _);
					}
				}
			}
			if (reiniciar)
			{
				// Recorro la lista de códigos ya en cache y paro y me llevo los antiguos
				// Dejo de escuchar todos los eventos de cambio de valor
				foreach (Código códigoAnfeterior in concepto.Códigos)
				{
					códigoAnfeterior.EventoDeCambioDeValor -= this.Código_EventoDeCambioDeValor;
					if (this.búsquedaPorCódigos.ContainsKey(códigoAnfeterior.Valor))
					{
						this.búsquedaPorCódigos.TryRemove(códigoAnfeterior.Valor, out _);
					}
				}
			}
		}
		private void Código_EventoDeCambioDeValor(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			var cual = sender as Código;
			var valorAntiguo = e.ValorAnterior as string;
			// The old value's entry is removed whichever concept it pointed to. The new value is
			// then added only if no other concept already holds it.
			this.búsquedaPorCódigos.TryRemove(valorAntiguo, out _);
			// No me molesto en comprobar el resultado, gane o no siempre añado el nuevo valor.
			this.búsquedaPorCódigos.TryAdd(e.NuevoValor as string, cual.Concepto);

			// Any code change can rename an entry of the simple and auxiliary list, so the view is
			// refreshed unconditionally.
			this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigosDeConceptosSimplesYAuxiliares));
		}
		private void ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			var paresNuevos = new System.Collections.Generic.List<ParDeInformaciónTécnica>();
			var paresAntiguos = new System.Collections.Generic.List<ParDeInformaciónTécnica>();
			// Bien, es algo idiota pues solo voy a poder pasar Concepto como sender, nunca TablaDePares ya que no tiene referencia, no obstante es mejor evitar casting.
			Concepto concepto = null;
			if (e.NewItems != null)
			{
				foreach (ParDeInformaciónTécnica parNuevo in e.NewItems)
				{
					paresNuevos.Add(parNuevo);
				}

				// When both lists are present, as in Replace, the concept from the old items wins,
				// because it is assigned last.
				concepto = paresNuevos.First().Concepto;
			}

			if (e.OldItems != null)
			{
				foreach (ParDeInformaciónTécnica parAntiguo in e.OldItems)
				{
					paresAntiguos.Add(parAntiguo);
				}

				concepto = paresAntiguos.First().Concepto;
			}

			if (concepto is null)
			{
				return;
			}

			this.ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(concepto, e.Action, paresNuevos, paresAntiguos);
		}
		private void ColecciónParesDeDatosDeInformaciónTécnica_CollectionChanged(Concepto concepto, System.Collections.Specialized.NotifyCollectionChangedAction accion, IList<ParDeInformaciónTécnica> paresNuevos, IList<ParDeInformaciónTécnica> paresAntiguos)
		{
			bool agregar = false, eliminar = false, reiniciar = false;
			switch (accion)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					agregar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					agregar = true;
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					reiniciar = true;
					break;
			}
			if (agregar)
			{
				foreach (ParDeInformaciónTécnica parNuevo in paresNuevos)
				{
					if (this.búsquedaPorInformaciónTécnica.TryGetValue(parNuevo.InformaciónTécnica, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						// The index sets use set semantics, so a concept appears once per
						// technical information, however many pairs it has for it.
						conceptosRelacionados.Add(concepto);
					}
					else
					{
						this.búsquedaPorInformaciónTécnica.TryAdd(parNuevo.InformaciónTécnica, new ConcurrentHashSet<Concepto> { concepto });
					}
				}
			}
			if (eliminar)
			{
				foreach (ParDeInformaciónTécnica parAntiguo in paresAntiguos)
				{
					// En caso de una acción de reemplazo, ya habremos añadido.
					if (this.búsquedaPorInformaciónTécnica.TryGetValue(parAntiguo.InformaciónTécnica, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						// The concept is removed from a technical information's set even if it
						// still has another pair for that same information.
						conceptosRelacionados.TryRemove(concepto);
					}
				}
			}
			if (reiniciar)
			{
				foreach (ParDeInformaciónTécnica parAntiguo in concepto.ParesDeDatosDeInformaciónTécnica)
				{
					if (this.búsquedaPorInformaciónTécnica.TryGetValue(parAntiguo.InformaciónTécnica, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						conceptosRelacionados.TryRemove(concepto);
					}
				}
			}
		}
		private void ColecciónSeccionesDePliego_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			var seccionesNuevas = new List<SecciónDePliego>();
			var seccionesAntiguas = new List<SecciónDePliego>();

			if (e.NewItems != null)
			{
				foreach (SecciónDePliego seccionNueva in e.NewItems)
				{
					seccionesNuevas.Add(seccionNueva);
				}
			}

			if (e.OldItems != null)
			{
				foreach (SecciónDePliego seccionAntigua in e.OldItems)
				{
					seccionesAntiguas.Add(seccionAntigua);
				}
			}

			Concepto concepto = (sender as IEnumerable<SecciónDePliego>)?.FirstOrDefault()?.Concepto ?? seccionesNuevas.Concat(seccionesAntiguas).FirstOrDefault()?.Concepto;
			if (concepto is null)
			{
				return;
			}

			this.ColecciónSeccionesDePliego_CollectionChanged(
				concepto,
				e.Action,
				seccionesNuevas,
				seccionesAntiguas);
		}
		private void ColecciónSeccionesDePliego_CollectionChanged(Concepto concepto, System.Collections.Specialized.NotifyCollectionChangedAction accion, IList<SecciónDePliego> seccionesNuevas, IList<SecciónDePliego> seccionesAntiguas)
		{
			bool agregar = false, eliminar = false, reiniciar = false;
			switch (accion)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					agregar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					agregar = true;
					eliminar = true;
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					reiniciar = true;
					break;
			}
			if (agregar)
			{
				foreach (SecciónDePliego seccionNueva in seccionesNuevas)
				{
					if (this.búsquedaPorTipoDePliego.TryGetValue(seccionNueva.TipoDePliego, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						conceptosRelacionados.Add(concepto);
					}
					else
					{
						this.búsquedaPorTipoDePliego.TryAdd(seccionNueva.TipoDePliego, new ConcurrentHashSet<Concepto> { concepto });
					}
				}
			}
			if (eliminar)
			{
				foreach (SecciónDePliego seccionAntigua in seccionesAntiguas)
				{
					// En caso de una acción de reemplazo, ya habremos añadido.
					if (this.búsquedaPorTipoDePliego.TryGetValue(seccionAntigua.TipoDePliego, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						conceptosRelacionados.TryRemove(concepto);
					}
				}
			}
			if (reiniciar)
			{
				foreach (SecciónDePliego seccionAntigua in concepto.SeccionesDePliego)
				{
					if (this.búsquedaPorTipoDePliego.TryGetValue(seccionAntigua.TipoDePliego, out ConcurrentHashSet<Concepto> conceptosRelacionados))
					{
						conceptosRelacionados.TryRemove(concepto);
					}
				}
			}
		}
		private void Concepto_EventoDeCambioDeTipo(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			var concepto = sender as Concepto;
			var valorAntiguo = e.ValorAnterior as string;
			var nuevoValor = e.NuevoValor as string;
			// Eliminamos de su Tipo anterior
			if (e.ValorAnterior != null && this.búsquedaPorTipo.TryGetValue(valorAntiguo, out ConcurrentHashSet<Concepto> listaDeConceptosPorTipo))
			{
				listaDeConceptosPorTipo.TryRemove(concepto);
			}

			// Eliminamos de simples y auxiliares:
			this.colecciónObservableConcurrenteDeConceptosSimples.Remove(concepto);

			// Lo metemos en el nuevo Tipo
			if (!string.IsNullOrEmpty(nuevoValor))
			{
				if (this.búsquedaPorTipo.TryGetValue(nuevoValor, out listaDeConceptosPorTipo))
				{
					listaDeConceptosPorTipo.Add(concepto);
				}
				else
				{
					this.búsquedaPorTipo.TryAdd(nuevoValor, new ConcurrentHashSet<Concepto> { concepto });
				}

				// Lo añadimos a los almacenes visibles en caso de que cumpla los requisitos:
				if (concepto.EsAuxiliar ||
					 concepto.EsSimple ||
					 nuevoValor.Equals(TipoDeConcepto.Material) ||
					 nuevoValor.Equals(TipoDeConcepto.MaquinariaMotorizada) ||
					 nuevoValor.Equals(TipoDeConcepto.EquipoAuxiliar) ||
					 nuevoValor.Equals(TipoDeConcepto.OtrosMedios) ||
					 nuevoValor.Equals(TipoDeConcepto.ManoDeObra) ||
					 (nuevoValor.Equals(TipoDeConcepto.Descompuesto) && concepto.EsAuxiliar))
				{
					this.colecciónObservableConcurrenteDeConceptosSimples.Add(concepto);
				}
			}

			// Notificamos a la interfaz gráfica de los cambios
			this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigosDeConceptosSimplesYAuxiliares));
		}
		private void Concepto_EventoDeCambioDeEntidad(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			var cualquierConcepto = sender as Concepto;

			// Eliminamos de su antigua Entidad:
			if (e.ValorAnterior is Entidad entidadAnterior && this.búsquedaPorEntidad.TryGetValue(entidadAnterior, out ConcurrentHashSet<Concepto> colecciónDeConceptos))
			{
				colecciónDeConceptos.TryRemove(cualquierConcepto);
			}

			// Lo metemos en la nueva Entidad
			if (e.NuevoValor is Entidad entidadNueva)
			{
				if (this.búsquedaPorEntidad.TryGetValue(entidadNueva, out colecciónDeConceptos))
				{
					colecciónDeConceptos.Add(cualquierConcepto);
				}
				else
				{
					this.búsquedaPorEntidad.TryAdd(entidadNueva, new ConcurrentHashSet<Concepto> { cualquierConcepto });
				}
			}
		}
		/// <summary>
		/// Calcula recursivamente los conceptos de exportación a partir del concepto dado y de sus descomposiciones.
		/// </summary>
		/// <param name="concepto">Concepto a partir del cual se calcula.</param>
		/// <param name="conceptosDeExportación">Conjunto donde se acumulan los conceptos de exportación.</param>
		/// <param name="factorAcumulado">Factor para aplicar que se irá multiplicando sobre la cuantía del concepto obtenida entre las coincidencias halladas del mismo en el anidamiento de descomposiciones.</param>
		private void CalcularConceptosDeExportaciónRecursivo(Concepto concepto, ref HashSet<ConceptoDeExportación> conceptosDeExportación, decimal factorAcumulado = 1.0m)
		{
			// The lookup matches by reference on the base concept, not by hash set equality. Each
			// visit scans the whole set, so the cost grows with the number of distinct concepts
			// times the number of visits.
			var conceptoDeExportaciónExistente = conceptosDeExportación.FirstOrDefault(cualquierConceptoDeExportación => ReferenceEquals(cualquierConceptoDeExportación.ConceptoBase, concepto));

			// Recursion continues into the children even when the entry already existed. The
			// children's totals must also grow by this new path's factor.
			if (!(conceptoDeExportaciónExistente is null))
			{
				// Si ya existe, acumulamos la cuantía:
				conceptoDeExportaciónExistente.CuantíaTotal += factorAcumulado;
			}
			// En caso de no poder encontrar el concepto de exportación dado, lo añadimos directamente al HashSet de conceptos de exportación...
			else
			{
				// Creamos el concepto de exportación con la cuantía total inicial
				var conceptoDeExportación = new ConceptoDeExportación(concepto, factorAcumulado);

				// Si es el capítulo raíz, recalculamos las propiedades de los órdenes de iteración:
				if (ReferenceEquals(concepto, this.CapítuloRaiz))
				{
					// Propiedades:
					PropiedadesDeDocumento.InstanciaÚnica.RecalcularPropiedades(concepto.Documento);
					// Concepto:
					ConceptoDeOrdenDeIteración.InstanciaÚnica.RecalcularPropiedades(conceptoDeExportación);
					// Descomposición en base al capítulo raíz:
					CapítuloDeOrdenDeIteración.InstanciaÚnica.RecalcularPropiedades(concepto.Documento.DescomposiciónRaiz.First());
					// Descomposición:
					DescomposiciónDeOrdenDeIteración.InstanciaÚnica.RecalcularPropiedades(concepto.Documento.DescomposiciónRaiz.First());
					// Unidad de obra:
					UnidadDeObraDeOrdenDeIteración.InstanciaÚnica.RecalcularPropiedades(concepto.Documento.DescomposiciónRaiz.First());
				}

				conceptosDeExportación.Add(conceptoDeExportación);
			}

			// En cualquier caso, sea nuevo o no, tenemos que recalcular las sumas de las cuantías debido a que ha podido sufrir un cambio por el rendimiento y factor de rendimiento las mediciones sobrantes del concepto hijo.
			foreach (var descomposicionesHijas in concepto.Descomposición)
			{
				// Each child is visited with the parent's factor multiplied by the child's rounded
				// factor times its rounded yield, and that product is rounded again. A negative
				// decimals setting means 9 decimals. For example, with 2 decimals, an accumulated
				// factor of 2, a yield factor of 1.5 and a yield of 0.333, the step is Round(1.5,
				// 2) × Round(0.333, 2) = 1.5 × 0.33 = 0.495. That rounds to 0.50 under both
				// midpoint modes, so the child receives 2 × 0.50 = 1.00. The final rounding uses
				// the yield decimals, not the yield-factor decimals.
				this.CalcularConceptosDeExportaciónRecursivo(
					descomposicionesHijas.ConceptoHijo,
					ref conceptosDeExportación,
					factorAcumulado * Math.Round(
						Math.Round(descomposicionesHijas.FactorDeRendimiento, descomposicionesHijas.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : descomposicionesHijas.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)
						* Math.Round(descomposicionesHijas.Rendimiento, descomposicionesHijas.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : descomposicionesHijas.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero),
						descomposicionesHijas.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : descomposicionesHijas.Documento.DatosGenerales.DecimalesDeRendimiento,
						ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}
		private IEnumerable<Concepto> ObtenerConceptosNoUtilizadosRecursivo()
		{
			// Hasta el momento utilizado
			HashSet<Concepto> conceptosUtilizados = new HashSet<Concepto>();
			// Everything reachable from the root chapter is in use. Without a root, every stored
			// concept counts as unused.
			this.CapítuloRaiz?.ObtenerDescendientesRecursivamente(ref conceptosUtilizados);
			// Con la complementaria (Except) ya se obtienen los no utilizados en el proyecto
			return this.ColecciónObservable.Except(conceptosUtilizados);
		}
		/// <summary>
		/// Intenta obtener el concepto almacenado con el código dado en el almacén de conceptos del proyecto.
		/// </summary>
		/// <param name="código">Código a buscar por concepto.</param>
		/// <param name="conceptoEncontrado">Concepto que ha sido encontrado (si lo hay) o <see langword="null"/>.</param>
		/// <returns>Booleano que indica si se ha encontrado el concepto pedido.</returns>
		public bool IntentarObtenerConcepto(string código, out Concepto conceptoEncontrado) => this.búsquedaPorCódigos.TryGetValue(código, out conceptoEncontrado);
		/// <summary>
		/// Intenta obtener el concepto almacenado entre sus códigos (de cualquier código de las dos colecciones) en el almacén de conceptos del proyecto.
		/// </summary>
		/// <param name="conceptoABuscar">Concepto a buscar.</param>
		/// <param name="conceptoEncontrado">Concepto que ha sido encontrado (si lo hay) o <see langword="null"/>.</param>
		/// <returns>Booleano que indica si se ha encontrado el concepto pedido.</returns>
		public bool IntentarObtenerConcepto(Concepto conceptoABuscar, out Concepto conceptoEncontrado)
		{
			// The lookup stops at the first code that is found. It returns false only when none of
			// the concept's codes is indexed.
			conceptoEncontrado = null;
			foreach (var código in conceptoABuscar.Códigos)
			{
				if (this.IntentarObtenerConcepto(código.Valor, out conceptoEncontrado))
				{
					break;
				}
			}

			return !(conceptoEncontrado is null);
		}
		/// <summary>
		/// Intenta obtener el concepto derivado del paramétrico del código dado en el almacén de conceptos del proyecto.
		/// </summary>
		/// <param name="código">Código a buscar por concepto (o derivado del mismo).</param>
		/// <param name="resultado">Concepto (o derivado del mismo) que ha sido encontrado (si lo hay) o <see langword="null"/>.</param>
		/// <returns>Booleano que indica si se ha encontrado el concepto pedido o el derivado a partir de sus parámetros.</returns>
		public bool IntentarObtenerConceptoODerivado(string código, out Concepto resultado)
		{
			resultado = null;
			if (!string.IsNullOrEmpty(código))
			{
				// An exact code match takes priority over the parametric derivation.
				if (!this.IntentarObtenerConcepto(código, out resultado))
				{
					// A parametric parent is stored under the first six characters of the code
					// followed by the asterisk character. The remaining characters are passed one
					// by one as parameters. For example, "ABC123XY" looks up "ABC123*" with the
					// parameters 'X' and 'Y'. Codes shorter than six characters are never treated
					// as derived.
					if (código.Length >= 6)
					{
						var códigoParamétrico = código.Substring(0, 6) + CaracterDeConceptoParamétrico.Asterisco;
						var parámetros = código.Skip(6).ToList();
						// The derived concept comes from the parent after
						// ProcesarDefiniciónParamétrica accepts the parameters. If that call
						// returns false, the result stays null.
						if (this.IntentarObtenerConcepto(códigoParamétrico, out Concepto conceptoDelAlmacén) && conceptoDelAlmacén.ProcesarDefiniciónParamétrica(parámetros))
						{
							resultado = conceptoDelAlmacén.ConceptoDerivado;
						}
					}
				}
			}

			return !(resultado is null);
		}
		/// <summary>
		/// Comprueba si en el almacén de conceptos del proyecto existe un concepto con el código dado o bien, en caso de usar <paramref name="comprobarParamétrico"/>, si el código carece de paramétricos al final o si el código sustituido por el parámetro padre existe.
		/// </summary>
		/// <param name="código">Código a comparar.</param>
		/// <param name="comprobarParamétrico">Booleano para activar la comparación de la parte paramétrica del código.</param>
		/// <returns>Booleano que indica si existe el código dado.</returns>
		public bool Existe(string código, bool comprobarParamétrico = false) => this.búsquedaPorCódigos.ContainsKey(código) || (comprobarParamétrico && código.Length >= 6 && this.búsquedaPorCódigos.ContainsKey(código.Substring(0, 6) + CaracterDeConceptoParamétrico.Asterisco));
		/// <summary>
		/// Comprueba si en el almacén de conceptos del proyecto existe un concepto entre los códigos del dado.
		/// </summary>
		/// <param name="conceptoAComprobar">Concepto a comparar.</param>
		/// <param name="comprobarParamétrico">Booleano para activar la comparación de la parte paramétrica de los códigos del mismo.</param>
		/// <returns>Booleano que indica si existe el concepto entre varios de sus códigos en el almacén.</returns>
		public bool Existe(Concepto conceptoAComprobar, bool comprobarParamétrico = false)
		{
			foreach (var código in conceptoAComprobar.Códigos)
			{
				if (this.Existe(código.Valor, comprobarParamétrico))
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Añade un nuevo concepto al almacén de conceptos del proyecto.
		/// </summary>
		/// <param name="nuevoConcepto">Nuevo concepto a añadir.</param>
		/// <returns>Booleano que indica si se ha conseguido añadir el concepto al almacén o no.</returns>
		public bool Añadir(Concepto nuevoConcepto)
		{
			// Si existe el concepto no se puede añadir pues generaría inconsistencias con dos Código con el mismo valor
			if (this.Existe(nuevoConcepto))
			{
				return false;
			}

			this.ColecciónObservable.Add(nuevoConcepto);
			// The visible simple collection is maintained here and in the type-change handler, not
			// in ColecciónObservable_CollectionChanged.
			if (nuevoConcepto.EsSimple || nuevoConcepto.EsAuxiliar)
			{
				this.colecciónObservableConcurrenteDeConceptosSimples.Add(nuevoConcepto);
				this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigosDeConceptosSimplesYAuxiliares));
			}

			return true;
		}
		/// <summary>
		/// Eliminar un concepto del almacén de conceptos del proyecto.
		/// </summary>
		/// <param name="conceptoAEliminar">Concepto a eliminar.</param>
		/// <returns>Booleano que indica si el concepto ha sido eliminado.</returns>
		public bool Eliminar(Concepto conceptoAEliminar)
		{
			// Cualquiera de sus códigos debería estar en la lista, pero pueden existir varios fallos…
			bool seElimino = false;
			foreach (var código in conceptoAEliminar.Códigos)
			{
				// The concept is removed when any of its codes is indexed. Later codes repeat the
				// removal. The return value is false only when none of its codes was indexed.
				if (this.búsquedaPorCódigos.ContainsKey(código.Valor))
				{
					seElimino = true;
					this.ColecciónObservable.Remove(conceptoAEliminar);
					if (this.colecciónObservableConcurrenteDeConceptosSimples.Remove(conceptoAEliminar))
					{
						this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigosDeConceptosSimplesYAuxiliares));
					}
				}
			}

			return seElimino;
		}
		/// <summary>
		/// <para>Recorrido de todos los conceptos de la colección de conceptos eliminando las relaciones de padre-hijo en concepto dado.</para>
		/// <para>Esto puede usarse cuando se añade un concepto padre, de este modo se evitan relaciones de padre a hijo inexistentes sin que falte el concepto de inicio.</para>
		/// </summary>
		/// <param name="conceptoPadreAEliminar">Concepto que eliminar del resto de conceptos.</param>
		/// <returns>Número de conceptos a los que se ha eliminado el concepto dado como padre (no siempre tienen que ser los hijos de ese).</returns>
		public int EliminarPadreDeTodosLosConceptos(Concepto conceptoPadreAEliminar)
		{
			var resultado = 0;
			foreach (var cualquierConcepto in this.ColecciónObservable)
			{
				// A concept is never removed as its own parent. Only removals that actually
				// succeed are counted.
				if (!ReferenceEquals(cualquierConcepto, conceptoPadreAEliminar) && cualquierConcepto.ConceptosPadre.Contains(conceptoPadreAEliminar) &&
					cualquierConcepto.ConceptosPadre.TryRemove(conceptoPadreAEliminar))
				{
					resultado++;
				}
			}

			return resultado;
		}

		/// <summary>
		/// Intenta obtener los conceptos relacionados con la información técnica solicitada.
		/// </summary>
		/// <param name="informaciónTécnicaSolicitada">Información técnica por la que se va a filtrar.</param>
		/// <param name="conceptosRelacionados">Colección de conceptos relacionados con la búsqueda.</param>
		/// <returns>Booleano que indica si se han encontrado conceptos relacionados.</returns>
		public bool IntentarObtenerConceptosDeInformaciónTécnica(InformaciónTécnica informaciónTécnicaSolicitada, out ConcurrentHashSet<Concepto> conceptosRelacionados)
			=> this.búsquedaPorInformaciónTécnica.TryGetValue(informaciónTécnicaSolicitada, out conceptosRelacionados);
		/// <summary>
		/// Intenta obtener los conceptos relacionados con el tipo de pliego solicitado.
		/// </summary>
		/// <param name="tipoDePliegoSolicitado">Tipo de pliego por el que se va a filtrar.</param>
		/// <param name="conceptosRelacionados">Colección de conceptos relacionados con la búsqueda.</param>
		/// <returns>Booleano que indica si se han encontrado conceptos relacionados.</returns>
		public bool IntentarObtenerConceptosDeTipoDePliego(TipoDePliego tipoDePliegoSolicitado, out ConcurrentHashSet<Concepto> conceptosRelacionados)
			=> this.búsquedaPorTipoDePliego.TryGetValue(tipoDePliegoSolicitado, out conceptosRelacionados);
		/// <summary>
		/// Intenta obtener los conceptos relacionados con el tipo de concepto solicitado.
		/// </summary>
		/// <param name="tipoDeConcepto">Tipo de concepto dado por la constante <see cref="TipoDeConcepto"/>.</param>
		/// <param name="conceptosRelacionados">Colección de conceptos relacionados con la búsqueda.</param>
		/// <returns>Booleano que indica si se han encontrado conceptos relacionados.</returns>
		public bool IntentarObtenerConceptosPorTipo(string tipoDeConcepto, out ConcurrentHashSet<Concepto> conceptosRelacionados)
			=> this.búsquedaPorTipo.TryGetValue(tipoDeConcepto, out conceptosRelacionados);
		/// <summary>
		/// Intenta obtener los conceptos relacionados con la entidad dada.
		/// </summary>
		/// <param name="entidad">Entidad dada en un objeto.</param>
		/// <param name="conceptosRelacionados">Colección de conceptos relacionados con la búsqueda.</param>
		/// <returns>Booleano que indica si se han encontrado conceptos relacionados.</returns>
		public bool IntentarObtenerConceptosPorEntidad(Entidad entidad, out ConcurrentHashSet<Concepto> conceptosRelacionados)
			=> this.búsquedaPorEntidad.TryGetValue(entidad, out conceptosRelacionados);
		/// <summary>
		/// Intenta obtener los conceptos relacionados con la cadena dada.
		/// </summary>
		/// <param name="cadena">Cadena por la que se va a filtrar.</param>
		/// <param name="sensibleAMayúsculas">Booleano que indica si el filtrado va a ser sensible a mayúsculas (<see langword="true"/>) o no (<see langword="false"/>).</param>
		/// <param name="conceptosRelacionados">Colección de conceptos relacionados con la búsqueda.</param>
		/// <returns>Booleano que indica si se han encontrado conceptos relacionados.</returns>
		public bool IntentarObtenerConceptoPorCadena(string cadena, bool sensibleAMayúsculas, out HashSet<Concepto> conceptosRelacionados)
		{
			var conceptosHallados = new ConcurrentBag<Concepto>();
			List<string> códigosDelAlmacén;
			// Filtrado primero por código
			if (sensibleAMayúsculas)
			{
				códigosDelAlmacén = (from cualquierClave
									 in this.búsquedaPorCódigos.Keys
									 where cualquierClave.Contains(cadena)
									 select cualquierClave).ToList();
			}
			else
			{
				códigosDelAlmacén = (from cualquierClave
									 in this.búsquedaPorCódigos.Keys
									 where cualquierClave.ToLower().Contains(cadena.ToLower())
									 select cualquierClave).ToList();
			}

			foreach (string clave in códigosDelAlmacén)
			{
				// The keys come from a snapshot of the index. A key removed after the snapshot
				// would make this indexer throw.
				conceptosHallados.Add(this.búsquedaPorCódigos[clave]);
			}

			// Filtrado por el resto (descripción y código)
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				// Concepts found by code in the first pass are found again here. The bag may hold
				// duplicates, and the set built at the end removes them.
				Parallel.ForEach(this.ColecciónObservable, (cualquierConcepto, estado) =>
				{
					if (sensibleAMayúsculas ?
						cualquierConcepto.Códigos.Any(cualquierCódigo => cualquierCódigo.Valor.Contains(cadena)) ||
						cualquierConcepto.Resumen.Contains(cadena) ||
						cualquierConcepto.Descripción.Contains(cadena) ||
						(cualquierConcepto.InformacionesTécnicas.ObtenerValorDePropiedad("Keywords") != null &&
						((string)cualquierConcepto.InformacionesTécnicas["Keywords"]).Contains(cadena))
						:
						cualquierConcepto.Códigos.Any(cualquierCódigo => cualquierCódigo.Valor.ToLower().Contains(cadena.ToLower())) ||
						cualquierConcepto.Resumen.ToLower().Contains(cadena.ToLower()) ||
						cualquierConcepto.Descripción.ToLower().Contains(cadena.ToLower()) ||
						(cualquierConcepto.InformacionesTécnicas.ObtenerValorDePropiedad("Keywords") != null &&
						((string)cualquierConcepto.InformacionesTécnicas["Keywords"]).Contains(cadena)))
					{
						conceptosHallados.Add(cualquierConcepto);
					}
				});
			}
			else
			{
				foreach (var cualquierConcepto in this.ColecciónObservable)
				{
					if (sensibleAMayúsculas ?
					cualquierConcepto.Códigos.Any(cualquierCódigo => cualquierCódigo.Valor.Contains(cadena)) ||
					cualquierConcepto.Resumen.Contains(cadena) ||
					cualquierConcepto.Descripción.Contains(cadena) ||
					(cualquierConcepto.InformacionesTécnicas.ObtenerValorDePropiedad("Keywords") != null &&
					((string)cualquierConcepto.InformacionesTécnicas["Keywords"]).Contains(cadena))
					:
					cualquierConcepto.Códigos.Any(cualquierCódigo => cualquierCódigo.Valor.ToLower().Contains(cadena.ToLower())) ||
					cualquierConcepto.Resumen.ToLower().Contains(cadena.ToLower()) ||
					cualquierConcepto.Descripción.ToLower().Contains(cadena.ToLower()) ||
					(cualquierConcepto.InformacionesTécnicas.ObtenerValorDePropiedad("Keywords") != null &&
					((string)cualquierConcepto.InformacionesTécnicas["Keywords"]).Contains(cadena)))
					{
						conceptosHallados.Add(cualquierConcepto);
					}
				}
			}

			// Returns false with an empty set when nothing matches, never null.
			conceptosRelacionados = new HashSet<Concepto>(conceptosHallados);
			return conceptosRelacionados.Any();
		}
		/// <summary>
		/// Calcula los conceptos de exportación para el documento basándose en todos los conceptos presentes así como sus descomposiciones.
		/// </summary>
		/// <returns>Conjunto de conceptos de exportación que han sido encontrados en el documento.</returns>
		public HashSet<ConceptoDeExportación> CalcularConceptosDeExportación()
		{
			var conceptosDeExportación = new HashSet<ConceptoDeExportación>();
			// Obtenemos el concepto raíz para empezar el recorrido
			this.CalcularConceptosDeExportaciónRecursivo(this.CapítuloRaiz, ref conceptosDeExportación);
			// Retornamos el hashset con todos los conceptos con sus cantidades totales
			return conceptosDeExportación;
		}

		/// <summary>
		/// Añade una medición a la colección por código único de BIM dada la descomposición.
		/// </summary>
		/// <param name="guidDeElementoBimAAñadir">Identificador único de BIM a añadir.</param>
		/// <param name="descomposiciónDondeSeMide">Descomposición a añadir para el identificador único de BIM indicado.</param>
		public void AñadirElementoBim(string guidDeElementoBimAAñadir, Descomposición descomposiciónDondeSeMide)
		{
			if (!string.IsNullOrEmpty(guidDeElementoBimAAñadir))
			{
				// Creating the set and then indexing it relies on no concurrent removal of the
				// same key between the two steps.
				if (!this.búsquedaPorElementosBim.ContainsKey(guidDeElementoBimAAñadir))
				{
					this.búsquedaPorElementosBim.TryAdd(guidDeElementoBimAAñadir, new ConcurrentHashSet<Descomposición>());
				}

				this.búsquedaPorElementosBim[guidDeElementoBimAAñadir].Add(descomposiciónDondeSeMide);

				if (!this.búsquedaPorMediciones.ContainsKey(guidDeElementoBimAAñadir))
				{
					this.búsquedaPorMediciones.TryAdd(guidDeElementoBimAAñadir, new ConcurrentHashSet<Medición>());
				}

				// Only the measurements of this decomposition that reference the identifier as an
				// element or as a hole are indexed. Adding the same decomposition again leaves the
				// sets unchanged.
				this.búsquedaPorMediciones[guidDeElementoBimAAñadir].AddRange(descomposiciónDondeSeMide.Mediciones.Where(
					cualquierMedición => cualquierMedición.IdentificadoresDeElementosBim.Contains(guidDeElementoBimAAñadir) || cualquierMedición.IdentificadoresDeHuecosBim.Contains(guidDeElementoBimAAñadir)));
			}
		}
		/// <summary>
		/// Añade un conjunto de mediciones a la colección por código único de BIM dada la descomposición.
		/// </summary>
		/// <param name="guidsDeElementosBimAAñadir">Conjunto de identificadores únicos de BIM a añadir.</param>
		/// <param name="descomposiciónDondeSeMide">Descomposición a añadir para el identificador único de BIM indicado.</param>
		public void AñadirElementoBim(IEnumerable<string> guidsDeElementosBimAAñadir, Descomposición descomposiciónDondeSeMide)
		{
			if (guidsDeElementosBimAAñadir != null)
			{
				foreach (string guidDeElementoBimAAñadir in guidsDeElementosBimAAñadir)
				{
					this.AñadirElementoBim(guidDeElementoBimAAñadir, descomposiciónDondeSeMide);
				}
			}
		}
		/// <summary>
		/// Elimina una medición de la colección por código único de BIM dada la descomposición.
		/// </summary>
		/// <param name="guidDeElementoBimAEliminar">Identificador único de BIM a eliminar.</param>
		/// <param name="descomposiciónDondeSeMedía">Descomposición a eliminar para el identificador único de BIM indicado.</param>
		public void EliminarElementoBim(string guidDeElementoBimAEliminar, Descomposición descomposiciónDondeSeMedía)
		{
			if (!string.IsNullOrEmpty(guidDeElementoBimAEliminar))
			{
				if (this.búsquedaPorElementosBim.ContainsKey(guidDeElementoBimAEliminar))
				{
					this.búsquedaPorElementosBim[guidDeElementoBimAEliminar].TryRemove(descomposiciónDondeSeMedía);
					// An identifier whose decomposition set becomes empty is dropped, so the key's
					// existence means at least one decomposition.
					if (!this.búsquedaPorElementosBim[guidDeElementoBimAEliminar].Any())
					{
						this.búsquedaPorElementosBim.TryRemove(guidDeElementoBimAEliminar, out _);
					}
				}

				if (this.búsquedaPorMediciones.TryGetValue(guidDeElementoBimAEliminar, out ConcurrentHashSet<Medición> medicionesDelElemento))
				{
					// Hacemos esto en vez de eliminar directamente dado que puede haber mediaciones que compartan el mismo identificador (por ejemplo si se elige la misma fase para MEP en dos IFCs)
					foreach (Medición medición in descomposiciónDondeSeMedía.Mediciones)
					{
						if (medición.IdentificadoresDeElementosBim.Contains(guidDeElementoBimAEliminar) || medición.IdentificadoresDeHuecosBim.Contains(guidDeElementoBimAEliminar))
						{
							medicionesDelElemento.TryRemove(medición);

							// The key is dropped as soon as its set empties, even in the middle of
							// the loop; the rest of the loop keeps working on the set taken above.
							if (!medicionesDelElemento.Any())
							{
								this.búsquedaPorMediciones.TryRemove(guidDeElementoBimAEliminar, out _);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Elimina un conjunto de la colección mediciones por código único de BIM dada la descomposición.
		/// </summary>
		/// <param name="guidsDeElementosBimAEliminar">Conjunto de identificadores únicos de BIM a eliminar.</param>
		/// <param name="descomposiciónDondeSeMedía">Descomposición a eliminar para el identificador único de BIM indicado.</param>
		public void EliminarElementoBim(IEnumerable<string> guidsDeElementosBimAEliminar, Descomposición descomposiciónDondeSeMedía)
		{
			if (guidsDeElementosBimAEliminar != null)
			{
				foreach (string guidDeElementoBimAEliminar in guidsDeElementosBimAEliminar)
				{
					this.EliminarElementoBim(guidDeElementoBimAEliminar, descomposiciónDondeSeMedía);
				}
			}
		}
		/// <summary>
		/// Elimina una medición de la colección por código único de BIM.
		/// </summary>
		/// <remarks>
		/// Este método ignora si la descomposición tiene las mediciones generales por nivel repartidas en cada descomposición hija de mediciones asociadas a cada medición BIM concreta.
		/// Esto puede dar lugar a que quede alguna medición. Para eliminar por completo los elementos de medición y las medidas repartidas en las descomposiciones procedentes se debe indicar la descomposición.
		/// </remarks>
		/// <param name="guidDeElementoBimAEliminar">Identificador único de BIM a eliminar.</param>
		public void EliminarElementoBim(string guidDeElementoBimAEliminar)
		{
			if (!string.IsNullOrEmpty(guidDeElementoBimAEliminar))
			{
				if (this.búsquedaPorElementosBim.ContainsKey(guidDeElementoBimAEliminar))
				{
					// Both indexes lose the whole identifier, whatever decompositions and
					// measurements it had.
					this.búsquedaPorElementosBim.TryRemove(guidDeElementoBimAEliminar, out _);
				}

				if (this.búsquedaPorMediciones.ContainsKey(guidDeElementoBimAEliminar))
				{
					this.búsquedaPorMediciones.TryRemove(guidDeElementoBimAEliminar, out _);
				}
			}
		}
		/// <summary>
		/// Elimina un conjunto de mediciones de la colección por código único de BIM.
		/// </summary>
		/// <remarks>
		/// Este método ignora si la descomposición tiene las mediciones generales por nivel repartidas en cada descomposición hija de mediciones asociadas a cada medición BIM concreta.
		/// Esto puede dar lugar a que queden mediciones. Para eliminar por completo los elementos de medición y las medidas repartidas en las descomposiciones procedentes se debe indicar la descomposición.
		/// </remarks>
		/// <param name="guidsDeElementosBimAEliminar">Conjunto de identificadores únicos de BIM a eliminar.</param>
		public void EliminarElementoBim(IEnumerable<string> guidsDeElementosBimAEliminar)
		{
			if (guidsDeElementosBimAEliminar != null)
			{
				foreach (string guidDeElementoBimAEliminar in guidsDeElementosBimAEliminar)
				{
					this.EliminarElementoBim(guidDeElementoBimAEliminar);
				}
			}
		}
		/// <summary>
		/// Obtiene todas las descomposiciones que tienen una medición con dicho identificador único de BIM.
		/// </summary>
		/// <param name="guidDeElementoBim">Identificador único de BIM por el que se obtendrá una descomposición.</param>
		/// <returns><see cref="ConcurrentHashSet{Descomposición}"/> que contiene todas las descomposiciones con las mediciones de dicho elemento. Si no se ha filtrado o no se ha encontrado nada, se retorna un conjunto vacío.</returns>
		public ConcurrentHashSet<Descomposición> ObtenerDescomposicionesPorElementoBim(string guidDeElementoBim) => string.IsNullOrEmpty(guidDeElementoBim) || !this.búsquedaPorElementosBim.TryGetValue(guidDeElementoBim, out ConcurrentHashSet<Descomposición> elemento) ? new ConcurrentHashSet<Descomposición>() : elemento;
		/// <summary>
		/// Obtiene todas las descomposiciones que tienen una medición con los identificadores únicos de BIM indicados (al menos uno de los identificadores).
		/// </summary>
		/// <param name="guidsDeElementoBim">Conjunto de identificadores únicos de BIM por el que se obtendrá uua descomposición.</param>
		/// <returns>Colección de <see cref="Descomposición"/> que contiene todas las descomposiciones con las mediciones de cada elemento. Si no se ha filtrado o no se ha encontrado nada, se retorna un conjunto vacío.</returns>
		public IEnumerable<Descomposición> ObtenerDescomposicionesPorElementoBim(IEnumerable<string> guidsDeElementoBim)
		{
			HashSet<Descomposición> resultado = new HashSet<Descomposición>();
			// A null or empty input gives an empty set. Duplicates across identifiers are merged.
			if (guidsDeElementoBim != null && guidsDeElementoBim.Any())
			{
				foreach (string guidDeElementoBim in guidsDeElementoBim)
				{
					resultado.AddRange(this.ObtenerDescomposicionesPorElementoBim(guidDeElementoBim));
				}
			}

			return resultado;
		}
		/// <summary>
		/// Obtiene todas las descomposiciones que tienen una medición con los identificadores únicos de BIM indicados (ambos tienen que coexistir).
		/// </summary>
		/// <param name="guidsDeElementoBim">Conjunto de identificadores únicos de BIM por el que se obtendrá uua descomposición.</param>
		/// <returns>Colección de <see cref="Descomposición"/> que contiene todas las descomposiciones con las mediciones de cada elemento. Si no se ha filtrado o no se ha encontrado nada, se retorna un conjunto vacío.</returns>
		public IEnumerable<Descomposición> ObtenerDescomposicionesCompartidasPorElementosBim(IEnumerable<string> guidsDeElementoBim)
		{
			if (guidsDeElementoBim is null || !guidsDeElementoBim.Any())
			{
				// With a null or empty input this returns null, unlike the other lookups, which
				// return an empty collection.
				return null;
			}

			// The result is the intersection of the sets of every identifier. For example, if A
			// maps to {d1, d2} and B to {d2, d3}, the result is {d2}. It is evaluated lazily
			// against the live index sets.
			return guidsDeElementoBim.Skip(1).Aggregate(
				(IEnumerable<Descomposición>)this.ObtenerDescomposicionesPorElementoBim(guidsDeElementoBim.First()), (conjuntoIntersectado, elementoBimAFiltrar) => conjuntoIntersectado.Intersect(this.ObtenerDescomposicionesPorElementoBim(elementoBimAFiltrar)));
		}
		/// <summary>
		/// Obtiene todas las mediciones que tienen dicho identificador único de BIM.
		/// </summary>
		/// <param name="guidDeElementoBim">Identificador único de BIM por el que se obtendrá una medición.</param>
		/// <returns>Colección de <see cref="Medición"/> que contiene todas las mediciones de dicho elemento. Si no se ha filtrado o no se ha encontrado nada, se retorna un conjunto vacío.</returns>
		public IEnumerable<Medición> ObtenerMedicionesPorElementoBim(string guidDeElementoBim) => string.IsNullOrEmpty(guidDeElementoBim) || !this.búsquedaPorMediciones.ContainsKey(guidDeElementoBim) ? new List<Medición>() : this.búsquedaPorMediciones[guidDeElementoBim].ToList();
		/// <summary>
		/// Obtiene todas las mediciones que tienen los identificadores únicos de BIM indicados (al menos uno de los identificadores).
		/// </summary>
		/// <param name="guidsDeElementoBim">Conjunto de identificadores únicos de BIM por el que se obtendrá la lista de mediciones.</param>
		/// <returns>Colección de <see cref="Medición"/> que contiene todas las mediciones con cada elemento. Si no se ha filtrado o no se ha encontrado nada, se retorna un conjunto vacío.</returns>
		public IList<Medición> ObtenerMedicionesPorElementoBim(IEnumerable<string> guidsDeElementoBim)
		{
			List<Medición> resultado = new List<Medición>();
			if (guidsDeElementoBim != null && guidsDeElementoBim.Any())
			{
				foreach (string guidDeElementoBim in guidsDeElementoBim)
				{
					// A measurement linked to several of the given identifiers appears once per
					// identifier.
					resultado.AddRange(this.ObtenerMedicionesPorElementoBim(guidDeElementoBim));
				}
			}

			return resultado;
		}
		/// <summary>
		/// Limpia toda la colección de conceptos no utilizados en el documento.
		/// </summary>
		/// <returns>Número de conceptos purgados que no se han utilizado en el documento.</returns>
		public int PurgarConceptosNoUtilizados()
		{
			bool loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ConceptosNoUtilizadosVaciados, nameof(this.PurgarConceptosNoUtilizados));
			int conceptosEliminados = 0;
			// The unused set is materialised first because Except is lazy over
			// ColecciónObservable, which the loop removes from.
			foreach (Concepto conceptoNoUtilizado in this.ObtenerConceptosNoUtilizadosRecursivo().ToList())
			{
				// Conjunto de descendientes a los que se quitará este concepto como padre.
				HashSet<Concepto> conceptosAEliminar = new HashSet<Concepto>();
				// The removal goes through the undo manager so the purge can be undone. The
				// following Eliminar call then only touches the indexes and the visible simple
				// collection, which may already have been updated by the change handler.
				this.Documento.DeshacerRehacer.EliminarElemento(this.ColecciónObservable, conceptoNoUtilizado, Resources.MAMBAlibrary_Mementor_Documento_ConceptosNoUtilizadosVaciados, nameof(this.PurgarConceptosNoUtilizados));
				// Se elimina el código del almacén de conceptos.
				_ = this.Eliminar(conceptoNoUtilizado);
				if (this.colecciónObservableConcurrenteDeConceptosSimples.Remove(conceptoNoUtilizado))
				{
					this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigosDeConceptosSimplesYAuxiliares));
				}
				// Se eliminan las referencias a él y sus derivados de los padres otros.
				conceptoNoUtilizado.ObtenerDescendientesRecursivamente(ref conceptosAEliminar);
				foreach (Concepto descendiente in conceptosAEliminar)
				{
					_ = descendiente.ConceptosPadre.TryRemove(conceptoNoUtilizado);
				}

				conceptosEliminados++;
			}

			// The document is marked as modified even when nothing was purged.
			this.Documento.SeHaModificado = true;
			// The batch is closed only when this call opened it. When the purge runs inside
			// another batch, the outer caller closes that batch.
			if (loteComenzado)
			{
				this.Documento.DeshacerRehacer.FinalizarLote();
			}

			return conceptosEliminados;
		}
		/// <summary>
		/// Limpia todas las descomposiciones de conceptos cuyo rendimiento sea nulo (vacías de contenido e inservibles) a excepción de las hojas.
		/// </summary>
		/// <returns>Número de descomposiciones eliminadas</returns>
		public int PurgarDescompuestosSinRendimiento()
		{
			bool loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ConceptosDescompuestosSinRendimientoVaciados, nameof(this.PurgarDescompuestosSinRendimiento));
			HashSet<Descomposición> eliminaciones = new HashSet<Descomposición>();
			// Obtengo la lista anidada
			this.Documento.DescomposiciónRaiz.First().ObtenerDescomposicionesAnidadasRecursivamente(ref eliminaciones, true, true);
			// After this filter, the set holds only zero-yield lines whose child is neither a
			// chapter, nor an auxiliary, nor a simple concept of a type other than Descompuesto.
			_ = eliminaciones.RemoveWhere(cualquierDescomposición => cualquierDescomposición.Rendimiento != decimal.Zero || cualquierDescomposición.ConceptoHijo.EsCapítulo || cualquierDescomposición.ConceptoHijo.EsAuxiliar || (cualquierDescomposición.ConceptoHijo.EsSimple && cualquierDescomposición.ConceptoHijo.Tipo != TipoDeConcepto.Descompuesto));
			// The count is taken before the removals, so it reports the lines selected, not the
			// concepts purged afterwards.
			int elementosEliminados = eliminaciones.Count;
			foreach (var eliminación in eliminaciones)
			{
				// The false argument is passed to EliminarDescomposición for every line. This all
				// runs inside the batch opened above, so a single undo reverts it.
				eliminación.ConceptoPadre.EliminarDescomposición(eliminación, false);
			}

			// Removing those lines can leave child concepts unreachable. They are purged within
			// the same batch. Because that nested call finds a batch already open, it leaves the
			// batch for this method to close.
			this.PurgarConceptosNoUtilizados();
			if (elementosEliminados > 0)
			{
				this.Documento.SeHaModificado = true;
			}

			if (loteComenzado)
			{
				this.Documento.DeshacerRehacer.FinalizarLote();
			}

			return elementosEliminados;
		}

		[JsonConstructor]
		public AlmacénDeConceptos()
		{
			// This constructor is left for the JSON serializer. The Documento and the collection
			// come from JSON, and handlers are attached in EnDeserializado.
			this.ColecciónObservable = null; // Tiene que ser nulo para que de modo predeterminado coja la lista para reordenar.
			this.colecciónObservableConcurrenteDeConceptosSimples = new ColecciónObservableConcurrente<Concepto>();
			this.búsquedaPorCódigos = new ConcurrentDictionary<string, Concepto>();
			// Reservamos conceptos paramétricos
			this.ColecciónDeParamétricos = new ConcurrentHashSet<Concepto>();
			// Preparamos las búsquedas específicas
			this.capitulo_raiz = null;
			this.búsquedaPorInformaciónTécnica = new ConcurrentDictionary<InformaciónTécnica, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorTipoDePliego = new ConcurrentDictionary<TipoDePliego, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorTipo = new ConcurrentDictionary<string, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorEntidad = new ConcurrentDictionary<Entidad, ConcurrentHashSet<Concepto>>();
			// Preparamos las colecciones relativas a las mediciones:
			this.búsquedaPorElementosBim = new ConcurrentDictionary<string, ConcurrentHashSet<Descomposición>>();
			this.búsquedaPorMediciones = new ConcurrentDictionary<string, ConcurrentHashSet<Medición>>();
		}
		public AlmacénDeConceptos(Documento documento)
		{
			this.Documento = documento;
			this.ColecciónObservable = new ColecciónObservableConcurrente<Concepto>();
			this.colecciónObservableConcurrenteDeConceptosSimples = new ColecciónObservableConcurrente<Concepto>();
			this.búsquedaPorCódigos = new ConcurrentDictionary<string, Concepto>();
			// Reservamos conceptos paramétricos
			this.ColecciónDeParamétricos = new ConcurrentHashSet<Concepto>();
			// Preparamos las búsquedas específicas
			this.capitulo_raiz = null;
			this.búsquedaPorInformaciónTécnica = new ConcurrentDictionary<InformaciónTécnica, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorTipoDePliego = new ConcurrentDictionary<TipoDePliego, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorTipo = new ConcurrentDictionary<string, ConcurrentHashSet<Concepto>>();
			this.búsquedaPorEntidad = new ConcurrentDictionary<Entidad, ConcurrentHashSet<Concepto>>();
			// Preparamos las colecciones relativas a las mediciones:
			this.búsquedaPorElementosBim = new ConcurrentDictionary<string, ConcurrentHashSet<Descomposición>>();
			this.búsquedaPorMediciones = new ConcurrentDictionary<string, ConcurrentHashSet<Medición>>();
			// Se sigue el mismo flujo de inicialización que tras la deserialización.
			this.EnDeserializado(default);
		}
	}
}
