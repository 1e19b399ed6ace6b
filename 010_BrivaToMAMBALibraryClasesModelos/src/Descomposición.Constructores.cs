/*
 * Builds a decomposition that links a parent concept to a child concept with a factor and a yield,
 * and re-raises property changes to views. Both instance constructors fill the same fields and
 * empty collections, then call OnDeserialized by hand so that setup which deserialization also
 * runs happens here too. The static constructor reflects over the class's public properties once
 * to build the custom property descriptors it keeps. The two private handlers re-raise incoming
 * PropertyChanged events as this object's own.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BrivaTo.MAMBA.Collections;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Constructores

        /// <summary>
        /// Text input is parsed with the invariant culture, allowing only surrounding spaces, a
        /// leading sign and a dot decimal point. So " -1.5 " reads as -1.5, while "1,5", "1,000" or
        /// "1e3" fail, as does null.
        /// </summary>
        public Descomposición(Concepto conceptoPadre, Concepto conceptoHijo, string factor, string rendimiento, string códigoDePorcentaje, bool expandida = false)
        {
            #region Modificaciones Standarizacion
            if (!decimal.TryParse(factor, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowTrailingWhite, System.Globalization.CultureInfo.InvariantCulture, out decimal factorLeído))
            {
                // An unreadable factor becomes 1, whereas an unreadable yield becomes 0 just
                // below.
                factorLeído = 1;
            }
            #endregion

            #region Modificaciones Standarizacion
            if (!decimal.TryParse(rendimiento, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowTrailingWhite, System.Globalization.CultureInfo.InvariantCulture, out decimal rendimientoLeído))
                rendimientoLeído = 0;
            #endregion

            this.conceptoPadre = conceptoPadre;
            this.conceptoHijo = conceptoHijo;
            factorDeRendimiento = factorLeído;
            this.rendimiento = rendimientoLeído;
            // Each of the three label maps gets its own empty ObjetoExpansible, so instances never
            // share them.
            PreciosPorRótulo = new ObjetoExpansible();
            ImportesPorRótulo = new ObjetoExpansible();
            VariacionesDePrecioPorRótulo = new ObjetoExpansible();
            #region Modificaciones 1.1.20
            // Manual and automatic measurements start as separate empty concurrent observable
            // collections.
            MedicionesManuales = new ColecciónObservableConcurrente<Medición>();
            MedicionesAutomáticas = new ColecciónObservableConcurrente<Medición>();
            #endregion
            #region Optimización
            // Mediciones starts null rather than empty, so code that reads it right after
            // construction has to handle null.
            Mediciones = null;
            #endregion
            this.códigoDePorcentaje = códigoDePorcentaje;
            this.expandida = expandida;

            Estado = EstadoDeDescomposición.Indefinido;
            TipoDeResiduo = null;
            factorDeResiduo = 0;
            #region Certificado
            certificada = false;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado>();
            #endregion
            #region CalidadBIM
            // The automation indicators receive this before InformacionesTécnicas and the rest of
            // the constructor have run.
            CalidadBim = new IndicadoresDeAutomatización(this);
            #endregion
            #region Optimización
            InformacionesTécnicas = new ObjetoExpansible();
            #endregion

            //Los constructores de clase no son llamados durante la deserialización. Para ejecutar la última parte de este constructor, se invoca a mano el método
            this.OnDeserialized(new StreamingContext());
        }

        /// <summary>
        /// The decimal overload stores factor and yield exactly as given, with no fallback values.
        /// Apart from that it repeats the string overload step by step, so a change to one
        /// constructor must be copied to the other.
        /// </summary>
        public Descomposición(Concepto conceptoPadre, Concepto conceptoHijo, decimal factor, decimal rendimiento, string códigoDePorcentaje, bool expandida = false)
        {
            this.conceptoPadre = conceptoPadre;
            this.conceptoHijo = conceptoHijo;
            factorDeRendimiento = factor;
            this.rendimiento = rendimiento;
            PreciosPorRótulo = new ObjetoExpansible();
            ImportesPorRótulo = new ObjetoExpansible();
            VariacionesDePrecioPorRótulo = new ObjetoExpansible();
            #region Modificaciones 1.1.20
            MedicionesManuales = new ColecciónObservableConcurrente<Medición>();
            MedicionesAutomáticas = new ColecciónObservableConcurrente<Medición>();
            #endregion
            #region Optimización
            Mediciones = null;
            #endregion
            this.códigoDePorcentaje = códigoDePorcentaje;
            this.expandida = expandida;

            Estado = EstadoDeDescomposición.Indefinido;
            TipoDeResiduo = null;
            factorDeResiduo = 0;
            #region Certificado
            certificada = false;
            ValoresCertificados = new ColecciónObservableConcurrente<ValorCertificado>();
            #endregion
            #region CalidadBIM
            CalidadBim = new IndicadoresDeAutomatización(this);
            #endregion
            #region Optimización
            InformacionesTécnicas = new ObjetoExpansible();
            #endregion

            //Los constructores de clase no son llamados durante la deserialización. Para ejecutar la última parte de este constructor, se invoca a mano el método
            this.OnDeserialized(new StreamingContext());
        }

        /// <summary>
        /// Runs once per process before the type is first used. It turns every public property into
        /// a DescriptorDePropiedadPersonalizado, reading its display name, description and category
        /// attributes.
        /// </summary>
        static Descomposición()
        {
            Logger = LogManager.GetCurrentClassLogger();
            // Where attributes are missing, a property counts as not browsable, sorts last with
            // order int.MaxValue and needs no variable height. It is editable only if it has a
            // public setter, because GetSetMethod() without arguments returns only public
            // accessors.
            _descriptoresPersonalizados = new System.Collections.Concurrent.ConcurrentBag<DescriptorDePropiedadPersonalizado>(typeof(Descomposición).GetProperties().Select(cualquierInformaciónDePropiedad => new DescriptorDePropiedadPersonalizado(null, cualquierInformaciónDePropiedad.Name, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisplayNameAttribute)) as DisplayNameAttribute)?.DisplayName, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute)?.Description, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(CategoryAttribute)) as CategoryAttribute)?.Category, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(BrowsableAttribute)) as BrowsableAttribute)?.Browsable ?? false, cualquierInformaciónDePropiedad.CanWrite && (cualquierInformaciónDePropiedad.GetSetMethod() != null), (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute)) as System.ComponentModel.DataAnnotations.DisplayAttribute)?.Order ?? int.MaxValue, cualquierInformaciónDePropiedad.PropertyType, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(AlturaVariableAttribute)) as AlturaVariableAttribute)?.RequiereAlturaVariable ?? false, cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisponibilidadEnExportaciónAttribute)) as DisponibilidadEnExportaciónAttribute, null)));
        }

        #endregion Constructores

        #region Optimización 27.7.18
        /// <summary>
        /// Only names that exist as keys of InformacionesTécnicas are re-raised. Changes to any
        /// other property on the source are dropped.
        /// </summary>
        private void NotificarCambiosDePropiedadesISustituta(object objetoOrigen, PropertyChangedEventArgs evento)
        {
            if (InformacionesTécnicas.ContainsKey(evento.PropertyName))
                NotificarAVistaCambioEnLaPropiedad(evento.PropertyName);
        }

        /// <summary>
        /// Every property change from the child concept is re-raised under the same name, with no
        /// filtering, so views bound to this object also refresh for the child's properties.
        /// </summary>
        private void NotificarCambiosDePropiedadesDelConceptoHijo(object objetoOrigen, PropertyChangedEventArgs evento)
        {
            NotificarAVistaCambioEnLaPropiedad(evento.PropertyName);
        }

        #endregion Optimización 27.7.18
    }
}
