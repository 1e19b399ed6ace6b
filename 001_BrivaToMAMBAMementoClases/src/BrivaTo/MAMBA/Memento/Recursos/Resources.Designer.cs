namespace BrivaTo.MAMBA.Memento.Recursos {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrivaTo.MAMBA.Memento.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string MAMBAmementor_Excepciones_LoteDeEventos_ErrorDeshaciendo {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_LoteDeEventos_ErrorDeshaciendo", resourceCulture);
        }

        internal static string MAMBAmementor_Excepciones_Mementor_ErrorDeshacerSinFinalizarLote {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_Mementor_ErrorDeshacerSinFinalizarLote", resourceCulture);
        }
        
        internal static string MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo", resourceCulture);
        }
        
        internal static string MAMBAmementor_Excepciones_Mementor_ErrorLoteNoIniciado {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_Mementor_ErrorLoteNoIniciado", resourceCulture);
        }
        
        internal static string MAMBAmementor_Excepciones_Mementor_ErrorLotesAnidados {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_Mementor_ErrorLotesAnidados", resourceCulture);
        }
        
        internal static string MAMBAmementor_Excepciones_Mementor_ErrorRehacerSinFinalizarLote {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_Mementor_ErrorRehacerSinFinalizarLote", resourceCulture);
        }
        
        internal static string MAMBAmementor_Excepciones_OperaciónDeCambioDeÍndiceDeElemento_ErrorÍndiceNoSuministrado {
            get => ResourceManager.GetString("MAMBAmementor_Excepciones_OperaciónDeCambioDeÍndiceDeElemento_ErrorÍndiceNoSupminis" + "trado", resourceCulture);
        }

        internal static string MAMBAmementor_General_LoteDeEvetntos_Deshaciendo {
            get => ResourceManager.GetString("MAMBAmementor_General_LoteDeEvetntos_Deshaciendo", resourceCulture);
        }
        
        internal static string MAMBAmementor_General_LoteDeEvetntos_Rehaciendo {
            get => ResourceManager.GetString("MAMBAmementor_General_LoteDeEvetntos_Rehaciendo", resourceCulture);
        }
    }
}
