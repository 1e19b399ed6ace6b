using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Pasos de la lectura de una cadena FIEBDC-3 (BC3) que llama <see cref="ProcesarCadenaBC3"/>.
    /// Los registros llegan sin la tilde inicial ("C|código|…"); los de datos generales se guardan
    /// con ella ("~V|…"), que es como los busca la lectura de los datos generales.
    /// </summary>
    public sealed partial class Documento
    {
        /// <summary>
        /// Registros de descomposición cuyo concepto padre aún no existe, por código del padre.
        /// </summary>
        private readonly ConcurrentDictionary<string, IGrouping<string, string>> registrosPendientesDeVincular = new();

        /// <summary>
        /// Se emite al comenzar un refresco de los controles visuales.
        /// </summary>
        public event EventHandler IniciarRefrescoDeControles;

        /// <summary>
        /// Se emite al terminar un refresco de los controles visuales.
        /// </summary>
        public event EventHandler FinalizarRefrescoDeControles;

        /// <summary>
        /// Añade el registro precargado, sin espacios ni saltos en sus extremos, si es un registro BC3.
        /// </summary>
        private static void AñadirRegistroDelBc3(string registro, ref ConcurrentBag<string> registrosDelBc3)
        {
            string registroLimpio = registro?.Trim(' ', '\r', '\t', '\n');
            if (RegistroBc3.EsRegistroBc3Válido(registroLimpio))
            {
                registrosDelBc3.Add(registroLimpio);
            }
        }

        /// <summary>
        /// Clasifica un registro por su tipo: V, K, I, J, W y los L, P y X sin código son datos generales;
        /// M y N son mediciones; el resto pertenece a un concepto. Los X van además a la información
        /// técnica y los C de códigos con '#' (y no '##') a los capítulos.
        /// </summary>
        private void ClasificarRegistroDelBc3(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, string registro, ref ConcurrentBag<string> registrosDeCapítulos, ref ConcurrentBag<string> registrosDeDatosGenerales, ref ConcurrentBag<string> registrosDeMediciones, ref ConcurrentBag<string> registrosDeConceptos, ref ConcurrentBag<string> registrosDeInformaciónTécnica)
        {
            if (mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ProcesandoRegistro, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales));
            }

            char tipo = registro[0];
            string código = registro.Split('|').ElementAtOrDefault(1) ?? string.Empty;

            if (tipo == 'X')
            {
                registrosDeInformaciónTécnica.Add(registro);
            }

            if (tipo == 'V' || tipo == 'K' || tipo == 'I' || tipo == 'J' || tipo == 'W' || ((tipo == 'L' || tipo == 'P' || tipo == 'X') && código.Length == 0))
            {
                registrosDeDatosGenerales.Add(RegistroBc3.InicioDeDatosGenerales + registro);
            }
            else if (tipo == 'M' || tipo == 'N')
            {
                registrosDeMediciones.Add(registro);
            }
            else
            {
                registrosDeConceptos.Add(registro);
                if (tipo == 'C' && código.Contains('#') && !código.Contains("##"))
                {
                    registrosDeCapítulos.Add(registro);
                }
            }
        }

        /// <summary>
        /// Crea el concepto de un grupo de registros con el mismo código, sin su descomposición, que
        /// se procesa cuando ya existen todos los conceptos. Los registros del capítulo raíz ("##")
        /// se guardan para crearlo al final; los registros E crean sus entidades; un grupo sin registro
        /// C solo aporta su descomposición, que queda pendiente hasta que exista su padre.
        /// </summary>
        private void ProcesarConceptoAgrupadoPorCódigo(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, IGrouping<string, string> grupoDeRegistros, ref List<string> registrosDelCapítuloRaíz, ref ConcurrentDictionary<string, IGrouping<string, string>> registrosDeMedicionesPendientes, ref ConcurrentBag<IGrouping<string, string>> registrosDeDescomposicionesAdicionales, ref ConcurrentBag<IGrouping<string, string>> registrosDeDescomposiciones, ref ConcurrentDictionary<string, IGrouping<string, string>> registrosDeDescomposicionesPendientes)
        {
            if (mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ProcesandoGrupoDeRegistro, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales));
            }

            if (grupoDeRegistros.Key.EndsWith("##"))
            {
                lock (registrosDelCapítuloRaíz)
                {
                    registrosDelCapítuloRaíz.AddRange(grupoDeRegistros);
                }
                return;
            }

            bool tieneDescomposición = grupoDeRegistros.Any(registro => registro.StartsWith("D|"));
            bool tieneDescomposiciónAdicional = grupoDeRegistros.Any(registro => registro.StartsWith("Y|"));
            string registroTipoC = RegistroDeTipo("C|");

            foreach (string registroTipoE in grupoDeRegistros.Where(registro => registro.StartsWith("E|")))
            {
                CrearEntidad(mostrarProgreso, tareaAsíncrona, registroTipoE);
            }

            if (registroTipoC == null)
            {
                if (tieneDescomposición || tieneDescomposiciónAdicional)
                {
                    registrosDeDescomposicionesPendientes.TryAdd(grupoDeRegistros.Key, grupoDeRegistros);
                }
                return;
            }

            Concepto nuevoConcepto = new Concepto(this, registroTipoC, RegistroDeTipo("T|"), RegistroDeTipo("A|"), RegistroDeTipo("X|"), null, RegistroDeTipo("P|"), RegistroDeTipo("R|"), RegistroDeTipo("G|"), RegistroDeTipo("F|"), RegistroDeTipo("O|"), RegistroDeTipo("L|"));
            if (!Conceptos.Añadir(nuevoConcepto))
            {
                Registro.Warn(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorConceptoDuplicado, nuevoConcepto.ValorDeCódigoAsociadoARótuloSeleccionado), Properties = { { Resources.MAMBAlibrary_General_Documento_Concepto, nuevoConcepto } } });
                return;
            }

            // A group with D lines is read with the regular decompositions, its Y lines included;
            // a group with only Y lines is read after them, with the additional ones.
            if (tieneDescomposición)
            {
                registrosDeDescomposiciones.Add(grupoDeRegistros);
            }
            else if (tieneDescomposiciónAdicional)
            {
                registrosDeDescomposicionesAdicionales.Add(grupoDeRegistros);
            }

            string RegistroDeTipo(string inicioDeRegistro) => grupoDeRegistros.FirstOrDefault(registro => registro.StartsWith(inicioDeRegistro));
        }

        /// <summary>
        /// Marca como capítulo el concepto de un registro C cuyo código lleva la marca '#'.
        /// </summary>
        private void ProcesarRegistroDeCapítulo(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, string registroDeCapítulo)
        {
            if (mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales));
            }

            string código = registroDeCapítulo.Split('|')[1].Split('\\')[0];
            if (Conceptos.IntentarObtenerConcepto(código, out Concepto capítulo))
            {
                capítulo.EsCapítulo = true;
            }
        }

        /// <summary>
        /// Añade al concepto del grupo las líneas de sus registros D (o Y, en las descomposiciones
        /// adicionales): "D|PADRE|HIJO\FACTOR\RENDIMIENTO\…|".
        /// </summary>
        private void ProcesarDescomposiciónDeConcepto(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, IGrouping<string, string> registrosDeDescomposición)
        {
            if (mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales));
            }

            if (!Conceptos.IntentarObtenerConcepto(registrosDeDescomposición.Key, out Concepto conceptoPadre))
            {
                registrosPendientesDeVincular.TryAdd(registrosDeDescomposición.Key, registrosDeDescomposición);
                return;
            }

            // The D lines come before the Y lines that add to them.
            foreach (string registro in registrosDeDescomposición.Where(registro => registro.StartsWith("D|")).Concat(registrosDeDescomposición.Where(registro => registro.StartsWith("Y|"))))
            {
                string[] campos = registro.Split('|').ElementAtOrDefault(2)?.Split('\\') ?? Array.Empty<string>();
                for (int índice = 0; índice + 2 < campos.Length; índice += 3)
                {
                    if (string.IsNullOrEmpty(campos[índice]))
                    {
                        continue;
                    }

                    if (Conceptos.IntentarObtenerConcepto(campos[índice], out Concepto conceptoHijo))
                    {
                        conceptoPadre.InsertarDescomposición(new Descomposición(conceptoPadre, conceptoHijo, campos[índice + 1], campos[índice + 2], string.Empty, false));
                        conceptoHijo.ConceptosPadre.Add(conceptoPadre);
                    }
                    else
                    {
                        Registro.Warn(string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorRegistrosFantasma, campos[índice]));
                    }
                }
            }
        }

        /// <summary>
        /// Vuelve a intentar una descomposición pendiente: si su padre ya existe se procesa y deja de estar pendiente.
        /// </summary>
        private void ProcesarRegistroDeDescomposiciónSegunPadre(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, KeyValuePair<string, IGrouping<string, string>> registroPendiente, ConcurrentDictionary<string, IGrouping<string, string>> registrosPendientes)
        {
            if (Conceptos.IntentarObtenerConcepto(registroPendiente.Key, out _) && registrosPendientes.TryRemove(registroPendiente.Key, out _))
            {
                ProcesarDescomposiciónDeConcepto(mostrarProgreso, tareaAsíncrona, registroPendiente.Value);
            }
        }

        /// <summary>
        /// Vuelve a intentar las mediciones pendientes de un concepto: si ya existe se procesan y dejan de estar pendientes.
        /// </summary>
        private void ProcesarRegistroDeMediciónSegunPadre(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, KeyValuePair<string, IGrouping<string, string>> registroPendiente, ConcurrentDictionary<string, IGrouping<string, string>> registrosPendientes)
        {
            if (Conceptos.IntentarObtenerConcepto(registroPendiente.Key, out _) && registrosPendientes.TryRemove(registroPendiente.Key, out _))
            {
                foreach (string registro in registroPendiente.Value)
                {
                    ProcesarMedición(mostrarProgreso, tareaAsíncrona, registro);
                }
            }
        }
    }
}
