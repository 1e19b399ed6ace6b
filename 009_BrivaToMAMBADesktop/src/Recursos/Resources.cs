#pragma warning disable 1591

namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        
        /// <summary>
        /// AbrirGestor is the one stem in the PlantillasDeInforme group that is exposed only
        /// through a Título key, so no content, description or notes text for it is read through
        /// this class.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_AbrirGestorTítulo {
            // Only a get accessor is declared, so callers cannot assign text here; changing the
            // wording means changing the resource entry that the key names, not this property.
            get {
                // The literal must match the resource entry's name character for character, the
                // accented í included. Whatever GetString returns for a key it cannot match is
                // handed straight to the caller, because there is no fallback text or check in
                // this getter.
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_AbrirGestorTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Exportar in this group comes as Contenido, Descripción and Título with no Notas entry,
        /// unlike Importar further down, which adds ImportarNotas.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarContenido {
            get {
                // resourceCulture is read on each call rather than captured once, so assigning it
                // a different value changes what the next read of this property returns, without
                // any change to the property.
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarContenido", resourceCulture);
            }
        }
        
        /// <summary>
        /// Descripción carries an accented ó both in the identifier and in the literal. C# accepts
        /// it as an identifier letter, and the literal has to keep it for the lookup to find the
        /// entry.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título sorts after Contenido, Descripción and Notas, which is why a stem's title
        /// property comes last in that stem's run of properties.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarTítulo {
            get {
                // The key is the same for every culture, and only the culture argument selects
                // which translation comes back. New languages are therefore added as resource
                // entries rather than as new properties.
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ExportarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grupo stems such as GrupoPlantillasDeInforme come with Contenido, Descripción and
        /// Título. None of the Grupo stems in this class has a Notas property.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// The group title key differs from the two properties above it only in its suffix, so an
        /// edit to one suffix's literal leaves the other two lookups untouched.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_GrupoPlantillasDeInformeTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Importar has all four suffixes, but its Título property is not next to the others. The
        /// ImportarPlantillasPorDefecto keys sort between ImportarNotas and ImportarTítulo, so the
        /// title lies four properties further down.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// In the PlantillasDeInforme group, only Importar and ImportarPlantillasPorDefecto supply
        /// a Notas key.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarNotas", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stem ImportarPlantillasPorDefecto begins with the letters Importar. Code that picks
        /// keys by that prefix alone would therefore also match these four entries, and it has to
        /// compare the full stem to tell the two sets apart.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the other Notas properties, the returned string is not stored. Two reads with a
        /// change of resourceCulture between them can give different text.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarPlantillasPorDefectoTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property completes the Importar set of Contenido, Descripción, Notas and Título,
        /// after the four ImportarPlantillasPorDefecto properties that sort ahead of it.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_ImportarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// PlantillaSeleccionada closes the PlantillasDeInforme group with Contenido and
        /// Descripción only; no Título or Notas key for this stem is read through this class.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_PlantillaSeleccionadaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_PlantillaSeleccionadaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_PlantillaSeleccionadaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePlantillasDeInforme_PlantillaSeleccionadaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PliegosGenerales group starts here. Its action stems Añadir, Eliminar and Vaciar
        /// each have Contenido, Descripción, Notas and Título, and its Grupo stem has the
        /// three-suffix set.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirContenido {
            get {
                // The literal holds the complete key, including the ComandosDePliegosGenerales
                // segment. Stems such as Añadir recur in other groups, so the group segment is
                // what keeps these entries distinct from theirs.
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// Notas keys appear only on some stems. A caller that builds a key from a stem plus Notas
        /// can use this one, but not a Notas key for a Grupo stem.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_AñadirTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eliminar appears in three groups: PliegosGenerales, PreciosDeConceptos and
        /// ReglasDeBiblioteca. Each has its own four keys, so the wording can differ from group to
        /// group.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarNotas", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property is static, it is read as Resources plus the member name, with no
        /// instance; the only state it consults is the shared ResourceManager and resourceCulture.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_EliminarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Grupo properties for PliegosGenerales sort between Eliminar and Vaciar, since
        /// G falls between E and V.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_GrupoPliegosGeneralesTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vaciar is the last stem in the PliegosGenerales group and has all four suffixes,
        /// matching the Vaciar stem in ReglasDeBiblioteca.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePliegosGenerales_VaciarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Portapapeles is the largest group here, with thirty properties, and none of its stems
        /// has a Notas property. Copiar's Contenido and Descripción come first, but its Título sits
        /// at the end of the Copiar run, because the CopiarEstructura and CopiarSelección keys sort
        /// between Descripción and Título.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// CopiarEstructura and CopiarSelección each come in a Bc3 and a Json variant, which gives
        /// four stems that share the Copiar prefix. Each variant has its own Contenido, Descripción
        /// and Título.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraBc3Título", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Json variant of CopiarEstructura has separate entries from the Bc3 one. Changing its
        /// text touches only these three keys and leaves the Bc3 wording alone.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarEstructuraJsonTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// CopiarSelección differs from CopiarEstructura only in its middle segment. The keys are
        /// distinct strings, so each must exist in the resource data under its exact spelling, the
        /// ó in Selección included.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónBc3Título", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarSelecciónJsonTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Título belongs to the plain Copiar stem, whose Contenido and Descripción sit near
        /// the start of the group; the twelve properties between them belong to the Bc3 and Json
        /// variants.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CopiarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cortar has Contenido, Descripción and Título, the same three-suffix shape as most
        /// Portapapeles stems.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_CortarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Grupo stem for Portapapeles sorts between Cortar and Pegar and, like the other Grupo
        /// stems, has no Notas key.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_GrupoPortapapelesTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pegar follows the same split as Copiar: its Contenido and Descripción come first, the
        /// three PegarEstructura keys follow, and PegarTítulo closes the run.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// PegarEstructura has a single form, whereas the copy side has Bc3 and Json variants of
        /// both Estructura and Selección.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarEstructuraTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this title for Pegar and the one for PegarEstructura means two separate lookups
        /// with two different keys; neither derives its text from the other.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_PegarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vaciar in Portapapeles has no Notas key, unlike the Vaciar stems in PliegosGenerales and
        /// ReglasDeBiblioteca.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePortapapeles_VaciarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PreciosDeConceptos group has Añadir, DuplicarPrecios and Eliminar stems with all
        /// four suffixes, and a three-suffix Grupo stem.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_AñadirTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// DuplicarPrecios is a different stem from the Duplicar stem in ReglasDeMedición, and the
        /// two sets of keys share no entries.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here stores the returned string, so repeated reads repeat the lookup with
        /// whatever culture is current at each read.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_DuplicarPreciosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_EliminarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Grupo properties come last in PreciosDeConceptos because G sorts after A, D and E.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDePreciosDeConceptos_GrupoPreciosDeConceptosTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReglasDeBiblioteca holds two Grupo stems, GrupoCategoríasIfc and
        /// GrupoReglasDeBiblioteca, each with three suffixes. It also has Eliminar, Exportar,
        /// Importar and Vaciar stems, each with four suffixes.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_EliminarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Exportar in this group has a Notas key, whereas Exportar in PlantillasDeInforme does
        /// not.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ExportarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// CategoríasIfc carries an accented í in the middle of a word. The literal and the
        /// resource entry must spell it identically, or GetString is asked for a name that no entry
        /// has.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoCategoríasIfcTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Grupo stem for ReglasDeBiblioteca repeats the group's own name in the stem, so this
        /// key contains ReglasDeBiblioteca twice and must be spelled in full both times.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_GrupoReglasDeBibliotecaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Importar here is separate from Importar in PlantillasDeInforme. Both have four suffixes,
        /// but under different group segments.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_ImportarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vaciar is the last stem of ReglasDeBiblioteca and has all four suffixes.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeBiblioteca_VaciarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReglasDeMedición is the last group. Añadir and CrearEstructura have four suffixes each,
        /// and then Duplicar ends the class with its Contenido and Descripción properties.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_AñadirTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// CrearEstructura sorts between Añadir and Duplicar; any new stem has to be placed by the
        /// same alphabetical order of keys to keep this layout.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ó in Medición appears in the group segment of every ReglasDeMedición key, so each of
        /// these literals depends on that accented letter matching the resource entries.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_CrearEstructuraTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarContenido", resourceCulture);
            }
        }
        
        /// <summary>
        /// This last property, like the rest, does nothing but the lookup. Its result depends only
        /// on its key and on the values of ResourceManager and resourceCulture at the moment it is
        /// read.
        /// </summary>
        public static string MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeReglasDeMedición_DuplicarDescripción", resourceCulture);
            }
        }
    }
}
