namespace BrivaTo.MAMBA.Collections.Recursos
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrivaTo.MAMBA.Collections.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string MAMBAcollections_Excepciones_Asegurador_ValorFueraDeRango
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_Asegurador_ValorFueraDeRango", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_Asegurador_ValorNoVálido
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_Asegurador_ValorNoVálido", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_Asegurador_ValorNulo
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_Asegurador_ValorNulo", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_Asegurador_ValorVacíoONulo
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_Asegurador_ValorVacíoONulo", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ÍndiceInválido
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ÍndiceInválido", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_LímiteInferiorInválido
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_LímiteInferiorInválido", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_MatricesMultidimensionalesNoPermitidas
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_MatricesMultidimensionalesNoPe" +
                        "rmitidas", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ReentradaNoPermitida
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ReentradaNoPermitida", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_TipoDeMatrizInválido
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_TipoDeMatrizInválido", resourceCulture);
            }
        }

        internal static string MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ValorDeTipoIncorrecto
        {
            get
            {
                return ResourceManager.GetString("MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ValorDeTipoIncorrecto", resourceCulture);
            }
        }
    }
}
