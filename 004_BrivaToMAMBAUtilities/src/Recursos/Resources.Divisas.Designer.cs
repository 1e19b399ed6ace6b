namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   Textos que el código de las demás partes lee de esta clase y que ninguna otra pieza declaraba.
    /// </summary>
    public partial class Resources {
        public static string AcciónIconoÁrbolCapítulos_Descripción {
            get { return ResourceManager.GetString("AcciónIconoÁrbolCapítulos_Descripción", resourceCulture); }
        }
        public static string AcciónIconoÁrbolPartidas_Descripción {
            get { return ResourceManager.GetString("AcciónIconoÁrbolPartidas_Descripción", resourceCulture); }
        }
        public static string AppDeMetadatosCultureInfo {
            get { return ResourceManager.GetString("AppDeMetadatosCultureInfo", resourceCulture); }
        }
        public static string MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar {
            get { return ResourceManager.GetString("MAMBA_Herramientas_PrefijoColecciónDeObjetosAlPegar", resourceCulture); }
        }
        public static string MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar {
            get { return ResourceManager.GetString("MAMBA_Herramientas_SufijoColecciónDeObjetosAlPegar", resourceCulture); }
        }
        public static string MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia {
            get { return ResourceManager.GetString("MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia", resourceCulture); }
        }
        public static string MAMBAlibrary_Atributos_Descomposición_InformaciónTécnica {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Descomposición_InformaciónTécnica", resourceCulture); }
        }
        public static string MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad", resourceCulture); }
        }
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificado {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificado", resourceCulture); }
        }
        public static string MAMBAlibrary_Atributos_Medición_ValorCertificado {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ValorCertificado", resourceCulture); }
        }
        public static string MAMBAlibrary_Atributos_ReglaDeMedición_ÍndiceGenérico {
            get { return ResourceManager.GetString("MAMBAlibrary_Atributos_ReglaDeMedición_ÍndiceGenérico", resourceCulture); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_PluralSufijo {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_PluralSufijo", resourceCulture); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_SingularSufijo {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorLíneasDeMediciónNoPegadas_SingularSufijo", resourceCulture); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionMedidas {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionMedidas", resourceCulture); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionSubcuentas {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionSubcuentas", resourceCulture); }
        }
        public static string MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionUnidades {
            get { return ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionUnidades", resourceCulture); }
        }
        public static string MAMBAlibrary_Basico_NuevoCódigo {
            get { return ResourceManager.GetString("MAMBAlibrary_Basico_NuevoCódigo", resourceCulture); }
        }
        public static string MAMBAlibrary_Conceptos_EtiquetasDeCódigoBrivaTo_NotasDeDescomposición {
            get { return ResourceManager.GetString("MAMBAlibrary_Conceptos_EtiquetasDeCódigoBrivaTo_NotasDeDescomposición", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DracmaGriego {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DracmaGriego", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DracmasGriegos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DracmasGriegos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DólarSingapur {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarSingapur", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_DólarTrinitense {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarTrinitense", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudoCaboverdiano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudoCaboverdiano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudoPortugués {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudoPortugués", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudosCaboverdianos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudosCaboverdianos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_EscudosPortugueses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_EscudosPortugueses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_Euro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_Euro", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_Euros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_Euros", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesAntillanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesAntillanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesArubeños {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesArubeños", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesHúngaros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesHúngaros", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorinesNeerlandeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorinesNeerlandeses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínAntillano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínAntillano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínArubeño {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínArubeño", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínHúngaro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínHúngaro", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FlorínNeerlandés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FlorínNeerlandés", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoBelga {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoBelga", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoFrancés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoFrancés", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoLuxemburgués {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoLuxemburgués", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancoSuizo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancoSuizo", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosBelgas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosBelgas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosFranceses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosFranceses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosLuxemburgueses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosLuxemburgueses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_FrancosSuizos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_FrancosSuizos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GourdeHaitiana {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GourdeHaitiana", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GourdesHaitianas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GourdesHaitianas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GuaraníParaguayo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GuaraníParaguayo", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_GuaraníesParaguayos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_GuaraníesParaguayos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LatsLetones {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LatsLetones", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LatsLetón {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LatsLetón", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LempiraDeHonduras {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LempiraDeHonduras", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LempirasDeHonduras {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LempirasDeHonduras", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LeuRumano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LeuRumano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LeusRumanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LeusRumanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LevBúlgaro {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LevBúlgaro", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LevaBúlgaros {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LevaBúlgaros", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraChipriota {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraChipriota", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraEsterlina {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraEsterlina", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraIrlandesa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraIrlandesa", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibraMalvinense {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibraMalvinense", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasChipriotas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasChipriotas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasEsterlinas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasEsterlinas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasIrlandesas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasIrlandesas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LibrasMalvinenses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LibrasMalvinenses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraItaliana {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraItaliana", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraMaltesa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraMaltesa", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LiraTurca {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LiraTurca", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasItalianas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasItalianas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasMaltesas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasMaltesas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LirasTurcas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LirasTurcas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LitasLituano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LitasLituano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_LitasLituanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_LitasLituanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcoAlemán {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcoAlemán", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcoFinlandés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcoFinlandés", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcosAlemanes {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcosAlemanes", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_MarcosFinlandeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_MarcosFinlandeses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesetaEspañola {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesetaEspañola", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesetasEspañolas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesetasEspañolas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoArgentino {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoArgentino", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoChileno {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoChileno", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoColombiano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoColombiano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoCubano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoCubano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoDominicano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoDominicano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoMexicano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoMexicano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesoUruguayo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesoUruguayo", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosArgentinos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosArgentinos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosChilenos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosChilenos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosColombianos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosColombianos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosCubanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosCubanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosDominicanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosDominicanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosMexicanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosMexicanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_PesosUruguayos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_PesosUruguayos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_QuetzalGuatemalteco {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_QuetzalGuatemalteco", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_QuetzalesGuatemaltecos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_QuetzalesGuatemaltecos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RandSudafricano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RandSudafricano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RandsSudafricanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RandsSudafricanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RealBrasileño {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RealBrasileño", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RealesBrasileños {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RealesBrasileños", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RupiaMaldiva {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RupiaMaldiva", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_RupiasMaldivas {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_RupiasMaldivas", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_SolPeruano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_SolPeruano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_SolesPeruanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_SolesPeruanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_TolarEsloveno {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_TolarEsloveno", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_TolaresEslovenos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_TolaresEslovenos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_UnidadDeFomento {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_UnidadDeFomento", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_UnidadesDeFomento {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_UnidadesDeFomento", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_WonSurcoreano {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_WonSurcoreano", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_WonesSurcoreanos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_WonesSurcoreanos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_YenJaponés {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_YenJaponés", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_YenesJaponeses {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_YenesJaponeses", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_ZlotyPolaco {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ZlotyPolaco", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Divisa_ZlotysPolacos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ZlotysPolacos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Central {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Central", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Delegación {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Delegación", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_Filiales_Representante {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_Filiales_Representante", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_Actualización {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_Actualización", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_BaseDeDatos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_BaseDeDatos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_Certificación {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_InformaciónDeDocumento_Certificación", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A3 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A3", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A4 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A4", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_A5 {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TamañosDePágina_A5", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_00_Todos {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_00_Todos", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Emision {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Emision", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Energía {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Energía", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Masa {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Masa", resourceCulture); }
        }
        public static string MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Volumen {
            get { return ResourceManager.GetString("MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Volumen", resourceCulture); }
        }
        public static string MAMBAlibrary_CualquierClase_Excepcion {
            get { return ResourceManager.GetString("MAMBAlibrary_CualquierClase_Excepcion", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaX {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaX", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaY {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaY", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadaZ {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadaZ", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_CoordenadasVacías {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_CoordenadasVacías", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_FormatoNumérico {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_FormatoNumérico", resourceCulture); }
        }
        public static string MAMBAlibrary_Datos_Medición_Separador {
            get { return ResourceManager.GetString("MAMBAlibrary_Datos_Medición_Separador", resourceCulture); }
        }
        public static string MAMBAlibrary_ElementoBim_Categoría_Huecos {
            get { return ResourceManager.GetString("MAMBAlibrary_ElementoBim_Categoría_Huecos", resourceCulture); }
        }
        public static string MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado {
            get { return ResourceManager.GetString("MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado", resourceCulture); }
        }
        public static string MAMBAlibrary_FormatoND {
            get { return ResourceManager.GetString("MAMBAlibrary_FormatoND", resourceCulture); }
        }
        public static string MAMBAlibrary_FormatoNG {
            get { return ResourceManager.GetString("MAMBAlibrary_FormatoNG", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_ConfiguracionesDeDocumento {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_ConfiguracionesDeDocumento", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_Encabezado {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Encabezado", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_EncabezadoDePrimeraPágina {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_EncabezadoDePrimeraPágina", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_EncabezadoPáginasImpares {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_EncabezadoPáginasImpares", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_Imagen {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Imagen", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_Pie {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_Pie", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_PieDePrimeraPágina {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_PieDePrimeraPágina", resourceCulture); }
        }
        public static string MAMBAlibrary_GD_PiePáginasImpares {
            get { return ResourceManager.GetString("MAMBAlibrary_GD_PiePáginasImpares", resourceCulture); }
        }
        public static string MAMBAlibrary_General_CajaDeTexto_BarraSpaceSpace {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CajaDeTexto_BarraSpaceSpace", resourceCulture); }
        }
        public static string MAMBAlibrary_General_CajaDeTexto_Símbolos___Porcentaje {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CajaDeTexto_Símbolos___Porcentaje", resourceCulture); }
        }
        public static string MAMBAlibrary_General_CapítuloSingular {
            get { return ResourceManager.GetString("MAMBAlibrary_General_CapítuloSingular", resourceCulture); }
        }
        public static string MAMBAlibrary_General_ConceptoSingular {
            get { return ResourceManager.GetString("MAMBAlibrary_General_ConceptoSingular", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Concepto_Nulo {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_Nulo", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Concepto_ProcesamientoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_ProcesamientoParamétrico", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Concepto_Varias {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Concepto_Varias", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Cualquier_Nombre {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Cualquier_Nombre", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Documento_ActualizaciónCompleta {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_ActualizaciónCompleta", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Documento_Entidad {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_Entidad", resourceCulture); }
        }
        public static string MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo {
            get { return ResourceManager.GetString("MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo", resourceCulture); }
        }
        public static string MAMBAlibrary_General_FechaHoraFormato {
            get { return ResourceManager.GetString("MAMBAlibrary_General_FechaHoraFormato", resourceCulture); }
        }
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_AtributosPropiedades {
            get { return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_AtributosPropiedades", resourceCulture); }
        }
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_EsPropiedades {
            get { return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_EsPropiedades", resourceCulture); }
        }
        public static string MAMBAlibrary_Genéricos_Anterior {
            get { return ResourceManager.GetString("MAMBAlibrary_Genéricos_Anterior", resourceCulture); }
        }
        public static string MAMBAlibrary_InformaciónDeProgreso_EncabezadoEliminaciónDeRótuloDeIdentificación {
            get { return ResourceManager.GetString("MAMBAlibrary_InformaciónDeProgreso_EncabezadoEliminaciónDeRótuloDeIdentificación", resourceCulture); }
        }
        public static string MAMBAlibrary_InformaciónDeProgreso_EncabezadoPreparación {
            get { return ResourceManager.GetString("MAMBAlibrary_InformaciónDeProgreso_EncabezadoPreparación", resourceCulture); }
        }
        public static string MAMBAlibrary_Instalación_SistemaDescomposición_TipoMConcepto {
            get { return ResourceManager.GetString("MAMBAlibrary_Instalación_SistemaDescomposición_TipoMConcepto", resourceCulture); }
        }
        public static string MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción {
            get { return ResourceManager.GetString("MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarResto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarResto", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariableYPi {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariableYPi", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariables {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariables", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_InversorXyPiyResto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_InversorXyPiyResto", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_Pi {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_Pi", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_Resto {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_Resto", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_VariableX {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_VariableX", resourceCulture); }
        }
        public static string MAMBAlibrary_Lógica_ReglasDeMedición_XNorma {
            get { return ResourceManager.GetString("MAMBAlibrary_Lógica_ReglasDeMedición_XNorma", resourceCulture); }
        }
        public static string MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresCapítulo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresCapítulo", resourceCulture); }
        }
        public static string MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresMedición {
            get { return ResourceManager.GetString("MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresMedición", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_CongelarMedicionesRecursivamente {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_CongelarMedicionesRecursivamente", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_CongelarODescongelarMediciones {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_CongelarODescongelarMediciones", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_DescongelarMedicionesRecursivamente {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_DescongelarMedicionesRecursivamente", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Descomposición_NPrefijo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Descomposición_NPrefijo", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_DescripciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_DescripciónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_TipoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_TipoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_DocumentoAdjunto_UrlCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_DocumentoAdjunto_UrlCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Documento_EliminarObjetos {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_EliminarObjetos", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Documento_RutaDeBancoDePreciosCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_RutaDeBancoDePreciosCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_AñadidoEstadoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_AñadidoEstadoParamétrico", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_EliminadoEstadoParamétrico {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_EliminadoEstadoParamétrico", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EnlaceParamétrico_VaciadoDeEstados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EnlaceParamétrico_VaciadoDeEstados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_CifCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_CifCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_ConceptosEnlazados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_ConceptosEnlazados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_CódigoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_CódigoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_EmailCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_EmailCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialAñadida", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialEliminada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_FilialesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_FilialesVaciadas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_LogoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_LogoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_NombreAbreviadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_NombreAbreviadoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_NombreCompletoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_NombreCompletoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesAsignadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesAsignadas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicacionesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicacionesVaciadas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_UbicaciónEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_UbicaciónEliminada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Entidad_WebCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Entidad_WebCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactoAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactoAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactoEliminado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ContactosVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ContactosVaciados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_CódigoPostalCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_CódigoPostalCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_DirecciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_DirecciónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxEliminado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_FaxesVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_FaxesVaciados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_LocalidadCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_LocalidadCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_PaísCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_PaísCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_ProvinciaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_ProvinciaCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_SubnombreCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_SubnombreCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonoAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonoAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonoEliminado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TeléfonosVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TeléfonosVaciados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Filial_TipoDeFilialCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Filial_TipoDeFilialCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesAñadidas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesAñadidas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeElementosBim {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeElementosBim", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeOtroFiltroBim {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeOtroFiltroBim", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesEliminadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesEliminadas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_FiltroBim_CondiciónEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_FiltroBim_CondiciónEliminada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_General_ClaveGenérica {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_General_ClaveGenérica", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Genéricos_SufijoPlural {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Genéricos_SufijoPlural", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_CalcularRecursivamenteCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_CalcularRecursivamenteCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_CódigoITCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_CódigoITCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_DescripciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_DescripciónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_NombreITCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_NombreITCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_InformaciónTécnica_UnidadDeMedidaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_InformaciónTécnica_UnidadDeMedidaCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_LíneaParamétrica_ValorCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_LíneaParamétrica_ValorCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_DesbloqueadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_DesbloqueadoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_AlturaCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_AlturaCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ComentarioDeEjemplarCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ComentarioDeEjemplarCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ComentarioDeTipoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ComentarioDeTipoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CongeladaCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CongeladaCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ConjuntoSeleccionAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ConjuntoSeleccionAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CotaDeNivelCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CotaDeNivelCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_CódigoDeHabitaciónCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_CódigoDeHabitaciónCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_DesbloqueadoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_DesbloqueadoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ElementoBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ElementoBimAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ExpresiónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ExpresiónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_FaseCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_FaseCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_GeneradaManualmenteCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_GeneradaManualmenteCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_HuecoBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_HuecoBimAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_IdentificadoresBimAVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_IdentificadoresBimAVaciados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_LatitudCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_LatitudCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_LongitudCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_LongitudCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimAñadido {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimAñadido", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModeloBimEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModeloBimEliminado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ModelosBimVaciados {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ModelosBimVaciados", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_MultiplicadorCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_MultiplicadorCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_NivelCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_NivelCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_NotasCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_NotasCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_OpciónDeDiseñoCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_OpciónDeDiseñoCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ReglaAñadida {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ReglaAñadida", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_TipoDeMediciónCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_TipoDeMediciónCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_TipoDelElementoBimCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_TipoDelElementoBimCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_UnidadRegistralCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_UnidadRegistralCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_UnidadesCambiada {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_UnidadesCambiada", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_Medición_ValorCertificadoEliminado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_Medición_ValorCertificadoEliminado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_Capítulo {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_Capítulo", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_Concepto {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_Concepto", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_SecciónDePliego_ValorDeTipoDePliegoCambiado {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_ValorDeTipoDePliegoCambiado", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_TareaMementor_Descripción {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_TareaMementor_Descripción", resourceCulture); }
        }
        public static string MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado {
            get { return ResourceManager.GetString("MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_LongitudIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_LongitudIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_MaterialIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_MaterialIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_VolumenIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_VolumenIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador", resourceCulture); }
        }
        public static string MAMBAlibrary_Modelos_Descomposición_SeparadorPosición {
            get { return ResourceManager.GetString("MAMBAlibrary_Modelos_Descomposición_SeparadorPosición", resourceCulture); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_ClaseBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_ClaseBC3", resourceCulture); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_CódigoDeConcepto {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_CódigoDeConcepto", resourceCulture); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel", resourceCulture); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_ResumenBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_ResumenBC3", resourceCulture); }
        }
        public static string MAMBAlibrary_RedaccionDeReglasDeMedicion_UnidadBC3 {
            get { return ResourceManager.GetString("MAMBAlibrary_RedaccionDeReglasDeMedicion_UnidadBC3", resourceCulture); }
        }
        public static string MAMBAlibrary_Tareas_Descomposición_AjusteNoRealizado {
            get { return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposición_AjusteNoRealizado", resourceCulture); }
        }
        public static string MAMBAlibrary_Tareas_Descomposición_CertificandoCuantíaParcialCorrespondiente {
            get { return ResourceManager.GetString("MAMBAlibrary_Tareas_Descomposición_CertificandoCuantíaParcialCorrespondiente", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_ClasificaciónDeResiduos {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ClasificaciónDeResiduos", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_ComponenteDeResiduo {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ComponenteDeResiduo", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_Herramientas {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Herramientas", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_ManoDeObra {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_ManoDeObra", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_Maquinaria {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Maquinaria", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_Materiales {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_Materiales", resourceCulture); }
        }
        public static string MAMBAlibrary_Textos_TipoDeConceptoSinClasificar {
            get { return ResourceManager.GetString("MAMBAlibrary_Textos_TipoDeConceptoSinClasificar", resourceCulture); }
        }
        public static string MAMBAshared_General_CualquierClase_SinDefinir {
            get { return ResourceManager.GetString("MAMBAshared_General_CualquierClase_SinDefinir", resourceCulture); }
        }
        public static string MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_ConfirmaciónDeOperaciónContenido", resourceCulture); }
        }
        public static string MAMBAshared_General_VistaModeloBase_ImportarConfiguracionesIfcTítulo {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_ImportarConfiguracionesIfcTítulo", resourceCulture); }
        }
        public static string MAMBAshared_General_VistaModeloBase_NombreDeSecciónPorDefecto {
            get { return ResourceManager.GetString("MAMBAshared_General_VistaModeloBase_NombreDeSecciónPorDefecto", resourceCulture); }
        }
        public static string MAMBAshared_Logger_CualquierClase_ExcepciónEnComando {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_ExcepciónEnComando", resourceCulture); }
        }
        public static string MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo", resourceCulture); }
        }
        public static string MAMBAshared_Logger_CualquierClase_MétodoFinalizado {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_MétodoFinalizado", resourceCulture); }
        }
        public static string MAMBAshared_Logger_CualquierClase_MétodoIniciado {
            get { return ResourceManager.GetString("MAMBAshared_Logger_CualquierClase_MétodoIniciado", resourceCulture); }
        }
        public static string TextoLoteDeHistorialMedicionRendimientoCero {
            get { return ResourceManager.GetString("TextoLoteDeHistorialMedicionRendimientoCero", resourceCulture); }
        }
        public static string TextoLoteDeHistorialMedicionRendimientoNoCero {
            get { return ResourceManager.GetString("TextoLoteDeHistorialMedicionRendimientoNoCero", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia", resourceCulture); }
        }
        public static string MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia {
            get { return ResourceManager.GetString("MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia", resourceCulture); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotIfc {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotIfc", resourceCulture); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotPln {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotPln", resourceCulture); }
        }
        public static string MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotRvtDotRfa {
            get { return ResourceManager.GetString("MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotRvtDotRfa", resourceCulture); }
        }
    }
}
