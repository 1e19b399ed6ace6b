/*
 * Assigns one new value to a dot-separated property path on every object in
 * OrigenesDeModificacion, walking each path by reflection and writing through the current
 * synchronization context. The writes are grouped as one undo/redo batch. When that batch was
 * opened, it is closed once all objects are processed, and visuals, certified percentages and
 * economic indicators are then refreshed. Progress is advanced per object and cleared at the end.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Wordprocessing;
using log4net;
using log4net.Repository.Hierarchy;
using NLog;
using Npgsql;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Serialization;
using System.Text.Json.Nodes;
using Npgsql.Replication.PgOutput.Messages;
using Newtonsoft.Json;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using BrivaTo.MAMBA.Utilities.Recursos;
using Math = System.Math;


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Documento raíz de MAMBA. A través de él accederemos al resto de información relativa al trabajo que el usuario está realizando.
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas,
                                            IReglasDeMedición,
                                            IRutaDeBancoDePrecios
    {
        /// <summary>
        /// PropiedadModificada and OrigenesDeModificacion must be set before the call, since they
        /// supply the path and the targets.
        /// </summary>
        async void CambiarValoresDePropiedadesEnObjetos(object NuevoValorDePropiedad)
        {
            // Send runs each assignment synchronously on the captured context. A plain
            // SynchronizationContext used as fallback invokes the delegate directly on the calling
            // thread.
            SynchronizationContext ContextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();

            // The batch is only finished, and the refreshes only run, when ComenzarLote returns
            // true.
            bool EsUnLote = DeshacerRehacer.ComenzarLote(string.Format(
                Resources.MAMBAlibrary_Mementor_Documento_PropiedadesDeObjetosModificadas,
                PropiedadModificada, OrigenesDeModificacion.Count()));

            // For example, "Medición.Cantidad" gives ["Medición", "Cantidad"]; empty segments such
            // as those from "A..B" are dropped.
            string[] ListaPropiedadesYsubPropiedades = PropiedadModificada.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < OrigenesDeModificacion.Count(); i++)
            {
                // Any exception for one object is swallowed, so the remaining objects are still
                // processed.
                try
                {
                object Comodín = OrigenesDeModificacion.ElementAt(i);
                dynamic Propiedad = null;
                System.Type Tipo = null;
                // Progress is counted before the path is walked, so objects that later fail still
                // count.
                BarraDeProgreso.IncrementarIteraciónActual();
                // Only intermediate segments move Comodín forward, so after the loop it is the
                // owner of the last segment and Propiedad is that segment's PropertyInfo. A null
                // intermediate value leaves Tipo and Propiedad null.
                for (int p = 0; p < ListaPropiedadesYsubPropiedades.Length; p++)
                {
                    object Valor;
                    Tipo = Comodín?.GetType();
                    Propiedad = Tipo?.GetProperty(ListaPropiedadesYsubPropiedades[p]);
                    if (Propiedad != null)
                    {
                        Valor = Propiedad?.GetValue(Comodín);
                    }
                    else if(Tipo == typeof(ObjetoExpansible))
                    {
                        ((ObjetoExpansible)Comodín).TryGetValue(ListaPropiedadesYsubPropiedades.Last(), out Valor);
                    }
                    else
                    {
                        Valor = null;
                    }

                    if (p < ListaPropiedadesYsubPropiedades.Length - 1)
                    {
                        Comodín = Valor;
                    }
                }

                // A null new value never reaches this branch. For an ObjetoExpansible it is stored
                // through the indexer below.
                if (Propiedad != null && Comodín != null && NuevoValorDePropiedad != null)
                {
                    // A value already assignable to the property type is assigned without conversion.
                    if (Propiedad.PropertyType.IsInstanceOfType(NuevoValorDePropiedad))
                    {
                        // For example, a string assigned to a string property is set as-is.
                        ContextoDeSincronización.Send(_ => Propiedad.SetValue(Comodín, NuevoValorDePropiedad), null);
                    }
                    else
                    {
                        // Non-null only for Nullable<T>. For example, a decimal? property
                        // receiving the double 2.5 gets the decimal 2.5.
                        dynamic TipoSubyacente = Nullable.GetUnderlyingType(Propiedad.PropertyType);
                        if (TipoSubyacente != null)
                        {
                            if (NuevoValorDePropiedad == null)
                            {
                                ContextoDeSincronización.Send(_ => Propiedad.SetValue(Comodín, null), null);
                            }
                            else
                            {
                                // A value that Convert.ChangeType cannot convert throws here; that
                                // object is skipped and the remaining objects are still processed.
                                ContextoDeSincronización.Send(_ => Propiedad.SetValue(Comodín, Convert.ChangeType(NuevoValorDePropiedad, TipoSubyacente)), null);
                            }
                        }
                        else
                        {
                            // Convert.ChangeType needs an IConvertible value. Failures throw and
                            // that object is skipped.
                            ContextoDeSincronización.Send(_ => Propiedad.SetValue(Comodín, Convert.ChangeType(NuevoValorDePropiedad, Propiedad.PropertyType)), null);
                        }
                    }
                }
                //Campos variables
                else if(Tipo == typeof(ObjetoExpansible))
                {
                    ((ObjetoExpansible)Comodín)[ListaPropiedadesYsubPropiedades.Last()] = NuevoValorDePropiedad;
                }
                }
                catch { }
            }

           
            if (EsUnLote)
            {
                //Limpiamos la memoria de operaciones
     
                await Task.Run(() => GC.Collect());

                // The batch is closed only after every object has been processed.
                DeshacerRehacer.FinalizarLote();
                ControladorDeRefresco.RefrescarControlesVisuales();
                try
                {
                    // First() throws when DescomposiciónRaiz is empty. That exception is swallowed
                    // so the indicator refresh still runs.
                    DescomposiciónRaiz.First().RecalcularPorcentajesYCuantíasCertificadas();
                }
                catch { }
                //Como se han modificado datos, hay que refrescar la vista de los indicadores económicos
                Certificaciones.CertificaciónActiva?.RefrescarIndicadoresEconómicos();
            }
            // Runs whether or not a batch was opened.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }
    }
}
