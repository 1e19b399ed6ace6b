namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   Textos que el código de las demás partes lee de esta clase y que ninguna otra pieza declaraba.
    /// </summary>
    public partial class Resources {
        public static string AcciónIconoÁrbolCapítulos_Descripción {
            get { return ResourceManager.GetString("AcciónIconoÁrbolCapítulos_Descripción", L9kga1EV5); }
        }
        public static string AcciónIconoÁrbolPartidas_Descripción {
            get { return ResourceManager.GetString("AcciónIconoÁrbolPartidas_Descripción", L9kga1EV5); }
        }
        public static string AppDeMetadatosCultureInfo {
            get { return ResourceManager.GetString("AppDeMetadatosCultureInfo", L9kga1EV5); }
        }
        public static string MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar {
            get { return ResourceManager.GetString("MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar", L9kga1EV5); }
        }
        public static string MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar {
            get { return ResourceManager.GetString("MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar", L9kga1EV5); }
        }
        public static string MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia {
            get { return ResourceManager.GetString("MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Atributos_Descomposición_InformaciónTécnica {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Descomposición_InformaciónTécnica", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificado {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Atributos_Medición_ValorCertificado {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ValorCertificado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Atributos_ReglaDeMedición_ÍndiceGenérico {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_ReglaDeMedición_ÍndiceGenérico", L9kga1EV5); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_PluralSufijo {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_PluralSufijo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_SingularSufijo {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_SingularSufijo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionMedidas {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionMedidas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionSubcuentas {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionSubcuentas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionUnidades {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionUnidades", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Basico_NuevoCódigo {
            get { return ResourceManager.GetString("MAMBAlibrary_Basico_NuevoCódigo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Conceptos_EtiquetasDeCódigoBrivaTo_NotasDeDescomposición {
            get { return ResourceManager.GetString("MAMBAlibrary_Conceptos_EtiquetasDeCódigoBrivaTo_NotasDeDescomposición", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DracmaGriego {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DracmaGriego", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DracmasGriegos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DracmasGriegos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DólarSingapur {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarSingapur", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DólarTrinitense {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarTrinitense", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudoCaboverdiano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudoCaboverdiano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudoPortugués {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudoPortugués", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudosCaboverdianos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudosCaboverdianos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudosPortugueses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudosPortugueses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_Euro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_Euro", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_Euros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_Euros", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesAntillanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesAntillanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesArubeños {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesArubeños", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesHúngaros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesHúngaros", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesNeerlandeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesNeerlandeses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínAntillano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínAntillano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínArubeño {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínArubeño", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínHúngaro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínHúngaro", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínNeerlandés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínNeerlandés", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoBelga {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoBelga", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoFrancés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoFrancés", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoLuxemburgués {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoLuxemburgués", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoSuizo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoSuizo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosBelgas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosBelgas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosFranceses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosFranceses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosLuxemburgueses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosLuxemburgueses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosSuizos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosSuizos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GourdeHaitiana {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GourdeHaitiana", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GourdesHaitianas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GourdesHaitianas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GuaraníParaguayo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GuaraníParaguayo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GuaraníesParaguayos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GuaraníesParaguayos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LatsLetones {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LatsLetones", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LatsLetón {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LatsLetón", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LempiraDeHonduras {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LempiraDeHonduras", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LempirasDeHonduras {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LempirasDeHonduras", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LeuRumano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LeuRumano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LeusRumanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LeusRumanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LevBúlgaro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LevBúlgaro", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LevaBúlgaros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LevaBúlgaros", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraChipriota {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraChipriota", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraEsterlina {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraEsterlina", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraIrlandesa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraIrlandesa", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraMalvinense {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraMalvinense", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasChipriotas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasChipriotas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasEsterlinas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasEsterlinas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasIrlandesas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasIrlandesas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasMalvinenses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasMalvinenses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraItaliana {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraItaliana", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraMaltesa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraMaltesa", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraTurca {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraTurca", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasItalianas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasItalianas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasMaltesas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasMaltesas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasTurcas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasTurcas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LitasLituano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LitasLituano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LitasLituanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LitasLituanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcoAlemán {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcoAlemán", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcoFinlandés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcoFinlandés", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcosAlemanes {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcosAlemanes", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcosFinlandeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcosFinlandeses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesetaEspañola {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesetaEspañola", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesetasEspañolas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesetasEspañolas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoArgentino {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoArgentino", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoChileno {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoChileno", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoColombiano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoColombiano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoCubano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoCubano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoDominicano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoDominicano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoMexicano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoMexicano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoUruguayo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoUruguayo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosArgentinos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosArgentinos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosChilenos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosChilenos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosColombianos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosColombianos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosCubanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosCubanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosDominicanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosDominicanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosMexicanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosMexicanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosUruguayos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosUruguayos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_QuetzalGuatemalteco {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_QuetzalGuatemalteco", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_QuetzalesGuatemaltecos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_QuetzalesGuatemaltecos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RandSudafricano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RandSudafricano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RandsSudafricanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RandsSudafricanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RealBrasileño {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RealBrasileño", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RealesBrasileños {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RealesBrasileños", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RupiaMaldiva {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RupiaMaldiva", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RupiasMaldivas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RupiasMaldivas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_SolPeruano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_SolPeruano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_SolesPeruanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_SolesPeruanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_TolarEsloveno {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_TolarEsloveno", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_TolaresEslovenos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_TolaresEslovenos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_UnidadDeFomento {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_UnidadDeFomento", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_UnidadesDeFomento {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_UnidadesDeFomento", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_WonSurcoreano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_WonSurcoreano", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_WonesSurcoreanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_WonesSurcoreanos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_YenJaponés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_YenJaponés", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_YenesJaponeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_YenesJaponeses", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_ZlotyPolaco {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ZlotyPolaco", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_ZlotysPolacos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ZlotysPolacos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Central {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Central", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Delegación {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Delegación", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Representante {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Representante", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_Actualización {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_Actualización", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_BaseDeDatos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_BaseDeDatos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_Certificación {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_Certificación", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A3 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A3", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A4 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A4", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A5 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A5", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_00_Todos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_00_Todos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Emision {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Emision", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Energía {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Energía", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Masa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Masa", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Volumen {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Volumen", L9kga1EV5); }
        }
        public static string MAMBAlibrary_CualquierClase_Excepcion {
            get { return ResourceManager.GetString("MAMBAlibrary_CualquierClase_Excepcion", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaX {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaX", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaY {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaY", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaZ {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaZ", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadasVacías {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadasVacías", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_FormatoNumérico {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_FormatoNumérico", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Datos_Medición_Separador {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_Separador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_ElementoBim_Categoría_Huecos {
            get { return ResourceManager.GetString("MAMBAlibrary_ElementoBim_Categoría_Huecos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado {
            get { return ResourceManager.GetString("MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_FormatoND {
            get { return ResourceManager.GetString("MAMBAlibrary_FormatoND", L9kga1EV5); }
        }
        public static string MAMBAlibrary_FormatoNG {
            get { return ResourceManager.GetString("MAMBAlibrary_FormatoNG", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_ConfiguracionesDeDocumento {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_ConfiguracionesDeDocumento", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_Encabezado {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Encabezado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_EncabezadoDePrimeraPágina {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_EncabezadoDePrimeraPágina", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_EncabezadoPáginasImpares {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_EncabezadoPáginasImpares", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_Imagen {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Imagen", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_Pie {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Pie", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_PieDePrimeraPágina {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_PieDePrimeraPágina", L9kga1EV5); }
        }
        public static string MAMBAlibrary_GD_PiePáginasImpares {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_PiePáginasImpares", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_CajaDeTexto_BarraSpaceSpace {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CajaDeTexto_BarraSpaceSpace", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_CajaDeTexto_Símbolos___Porcentaje {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CajaDeTexto_Símbolos___Porcentaje", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_CapítuloSingular {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CapítuloSingular", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_ConceptoSingular {
            get { return ResourceManager.GetString("MAMBAlibrary_General_ConceptoSingular", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Concepto_Nulo {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_Nulo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Concepto_ProcesamientoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_ProcesamientoParamétrico", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Concepto_Varias {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_Varias", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Cualquier_Nombre {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Cualquier_Nombre", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Documento_ActualizaciónCompleta {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_ActualizaciónCompleta", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Documento_Entidad {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_Entidad", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_FechaHoraFormato {
            get { return ResourceManager.GetString("MAMBAlibrary_General_FechaHoraFormato", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_AtributosPropiedades {
            get { return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_AtributosPropiedades", L9kga1EV5); }
        }
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_EsPropiedades {
            get { return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_EsPropiedades", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Genéricos_Anterior {
            get { return ResourceManager.GetString("MAMBAlibrary_Genéricos_Anterior", L9kga1EV5); }
        }
        public static string MAMBAlibrary_InformaciónDeProgreso_EncabezadoEliminaciónDeRótuloDeIdentificación {
            get { return ResourceManager.GetString("MAMBAlibrary_InformaciónDeProgreso_EncabezadoEliminaciónDeRótuloDeIdentificación", L9kga1EV5); }
        }
        public static string MAMBAlibrary_InformaciónDeProgreso_EncabezadoPreparación {
            get { return ResourceManager.GetString("MAMBAlibrary_InformaciónDeProgreso_EncabezadoPreparación", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Instalación_SistemaDescomposición_TipoMConcepto {
            get { return ResourceManager.GetString("MAMBAlibrary_Instalación_SistemaDescomposición_TipoMConcepto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción {
            get { return ResourceManager.GetString("MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarResto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarResto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariableYPi {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariableYPi", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariables {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariables", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_InversorXyPiyResto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_InversorXyPiyResto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_Pi {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_Pi", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_Resto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_Resto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_VariableX {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_VariableX", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_XNorma {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_XNorma", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresCapítulo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresCapítulo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresMedición {
            get { return ResourceManager.GetString("MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresMedición", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_CongelarMedicionesRecursivamente {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_CongelarMedicionesRecursivamente", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_CongelarODescongelarMediciones {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_CongelarODescongelarMediciones", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_DescongelarMedicionesRecursivamente {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_DescongelarMedicionesRecursivamente", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_NPrefijo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_NPrefijo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_DescripciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_DescripciónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_TipoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_TipoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_UrlCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_UrlCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Documento_EliminarObjetos {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_EliminarObjetos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Documento_RutaDeBancoDePreciosCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_RutaDeBancoDePreciosCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_AñadidoEstadoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_AñadidoEstadoParamétrico", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_EliminadoEstadoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_EliminadoEstadoParamétrico", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_VaciadoDeEstados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_VaciadoDeEstados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_CifCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_CifCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_ConceptosEnlazados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_ConceptosEnlazados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_CódigoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_CódigoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_EmailCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_EmailCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialAñadida", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialEliminada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialesVaciadas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_LogoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_LogoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_NombreAbreviadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_NombreAbreviadoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_NombreCompletoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_NombreCompletoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesAsignadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesAsignadas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesVaciadas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicaciónEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicaciónEliminada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_WebCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_WebCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactoAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactoAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactoEliminado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactosVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactosVaciados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_CódigoPostalCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_CódigoPostalCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_DirecciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_DirecciónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxEliminado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxesVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxesVaciados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_LocalidadCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_LocalidadCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_PaísCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_PaísCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ProvinciaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ProvinciaCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_SubnombreCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_SubnombreCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonoAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonoAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonoEliminado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonosVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonosVaciados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TipoDeFilialCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TipoDeFilialCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesAñadidas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesAñadidas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeElementosBim {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeElementosBim", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeOtroFiltroBim {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeOtroFiltroBim", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesEliminadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesEliminadas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondiciónEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondiciónEliminada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_General_ClaveGenérica {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_General_ClaveGenérica", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Genéricos_SufijoPlural {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Genéricos_SufijoPlural", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_CalcularRecursivamenteCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_CalcularRecursivamenteCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_CódigoITCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_CódigoITCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_DescripciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_DescripciónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_NombreITCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_NombreITCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_UnidadDeMedidaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_UnidadDeMedidaCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_LíneaParamétrica_ValorCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_LíneaParamétrica_ValorCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_DesbloqueadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_DesbloqueadoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_AlturaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_AlturaCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ComentarioDeEjemplarCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ComentarioDeEjemplarCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ComentarioDeTipoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ComentarioDeTipoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CongeladaCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CongeladaCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ConjuntoSeleccionAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ConjuntoSeleccionAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CotaDeNivelCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CotaDeNivelCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CódigoDeHabitaciónCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CódigoDeHabitaciónCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_DesbloqueadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_DesbloqueadoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ElementoBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ElementoBimAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ExpresiónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ExpresiónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_FaseCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_FaseCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_GeneradaManualmenteCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_GeneradaManualmenteCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_HuecoBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_HuecoBimAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_IdentificadoresBimAVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_IdentificadoresBimAVaciados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_LatitudCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_LatitudCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_LongitudCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_LongitudCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimAñadido", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimEliminado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModelosBimVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModelosBimVaciados", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_MultiplicadorCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_MultiplicadorCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_NivelCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_NivelCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_NotasCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_NotasCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_OpciónDeDiseñoCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_OpciónDeDiseñoCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ReglaAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ReglaAñadida", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_TipoDeMediciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_TipoDeMediciónCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_TipoDelElementoBimCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_TipoDelElementoBimCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_UnidadRegistralCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_UnidadRegistralCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_UnidadesCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_UnidadesCambiada", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ValorCertificadoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ValorCertificadoEliminado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_Capítulo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_Capítulo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_Concepto {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_Concepto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_ValorDeTipoDePliegoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_ValorDeTipoDePliegoCambiado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_TareaMementor_Descripción {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_TareaMementor_Descripción", L9kga1EV5); }
        }
        public static string MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado {
            get { return ResourceManager.GetString("MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_LongitudIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_LongitudIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_MaterialIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_MaterialIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_VolumenIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_VolumenIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Modelos_Descomposición_SeparadorPosición {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelos_Descomposición_SeparadorPosición", L9kga1EV5); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_ClaseBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_ClaseBC3", L9kga1EV5); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_CódigoDeConcepto {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_CódigoDeConcepto", L9kga1EV5); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel", L9kga1EV5); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_ResumenBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_ResumenBC3", L9kga1EV5); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_UnidadBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_UnidadBC3", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Tareas_Descomposición_AjusteNoRealizado {
            get { return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposición_AjusteNoRealizado", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Tareas_Descomposición_CertificandoCuantíaParcialCorrespondiente {
            get { return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposición_CertificandoCuantíaParcialCorrespondiente", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_ClasificaciónDeResiduos {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ClasificaciónDeResiduos", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_ComponenteDeResiduo {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ComponenteDeResiduo", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_Herramientas {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Herramientas", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_ManoDeObra {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ManoDeObra", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_Maquinaria {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Maquinaria", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_Materiales {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Materiales", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Textos_TipoDeConceptoSinClasificar {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_TipoDeConceptoSinClasificar", L9kga1EV5); }
        }
        public static string MAMBAshared_General_CualquierClase_SinDefinir {
            get { return ResourceManager.GetString("MAMBAshared_General_CualquierClase_SinDefinir", L9kga1EV5); }
        }
        public static string MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido", L9kga1EV5); }
        }
        public static string MAMBAshared_General_VistaModeloBase_ImportarConfiguracionesIfcTítulo {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_ImportarConfiguracionesIfcTítulo", L9kga1EV5); }
        }
        public static string MAMBAshared_General_VistaModeloBase_NombreDeSecciónPorDefecto {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_NombreDeSecciónPorDefecto", L9kga1EV5); }
        }
        public static string MAMBAshared_Logger_CualquierClase_ExcepciónEnComando {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_ExcepciónEnComando", L9kga1EV5); }
        }
        public static string MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo", L9kga1EV5); }
        }
        public static string MAMBAshared_Logger_CualquierClase_MétodoFinalizado {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_MétodoFinalizado", L9kga1EV5); }
        }
        public static string MAMBAshared_Logger_CualquierClase_MétodoIniciado {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_MétodoIniciado", L9kga1EV5); }
        }
        public static string TextoLoteDeHistorialMedicionRendimientoCero {
            get { return ResourceManager.GetString("TextoLoteDeHistorialMedicionRendimientoCero", L9kga1EV5); }
        }
        public static string TextoLoteDeHistorialMedicionRendimientoNoCero {
            get { return ResourceManager.GetString("TextoLoteDeHistorialMedicionRendimientoNoCero", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotIfc {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotIfc", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotPln {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotPln", L9kga1EV5); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotRvtDotRfa {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotRvtDotRfa", L9kga1EV5); }
        }
    }
}
