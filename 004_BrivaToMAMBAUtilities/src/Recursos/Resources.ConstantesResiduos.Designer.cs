namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        public static string MAMBAlibrary_Constantes_InformaciónDeDocumento_Presupuesto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((-(-1415022484)) ^ 1414894726), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_Cuerpo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((1739932876 ^ 644367836)) ^ 1105138330)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPáginasImpares {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2042707027 ^ 2042834851), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPorDefecto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(2118736927 ^ -1334286914) ^ -835506725), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPrimeraPágina {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647794953), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_PiePáginasImpares {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1134293017 >> 5) ^ 35572228), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_PiePorDefecto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((274497521 ^ 274622961)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_PiePrimeraPágina {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-568602589 ^ 1645433487) ^ -1140157224)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_PlantillaDeInforme_SinEditor {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((~34443380 ^ -34571931)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080111 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((-1309067188 ^ -1308938474)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080112 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-1845370556 ^ 804350682) ^ -1108173774)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080113 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-2055891410 + -2053984048) ^ 185225472)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080114 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((2034426296 ^ 2034301416)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080115 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((773877711 ^ 774010733)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080116 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((270181016 << 5) ^ 55987188)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080117 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((~468857259 ^ -468723950)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080118 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((56168633 ^ 56297761)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080119 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-(-1025468495)) ^ 1025339813)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080120 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((1462774730 ^ 1462907382)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080121 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((-2023000471 ^ -2023133977)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080199 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((1739932876 ^ 644367836)) ^ 1105140720)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080201 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((-231519743 ^ -231648973)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080202 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-2092261388 + 2087732194) ^ -4655022)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080203 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-436451561 ^ 1895249351) ^ -1794545402))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080299 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647793117), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080307 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-(-1652823825)) ^ 1652951915)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080308 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1612379876 ^ 1612245544), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080312 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((83863696 ^ -1537005324) ^ -1600217734)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080313 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((~695529808 ^ -695659553)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080314 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(105083338 >> 5) ^ 3147340)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080315 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-496933532 ^ -44600251) ^ 523505461)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080316 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-496933532 ^ -44600251) ^ 523505479)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080317 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034302720), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080318 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(1224529705 ^ 1224656931))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080319 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-559552496 ^ -559417524)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080399 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-1072891712 - -208467865) ^ -864292873)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080409 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(~-1705491205 ^ 1705351940))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080410 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-545512509 ^ -545389679))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080411 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1662181667 ^ -1662042503)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080412 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-(10775544)) ^ -10898178)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080413 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(~468857259 ^ -468717796))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080414 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((-1502081045 << 1)) ^ 1290944076)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080415 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-685835273 ^ -685975013))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080416 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-563707461 ^ -563829883))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080417 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-573799973 ^ 2138802221) ^ -1565185178)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080499 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-2066276672 ^ -2066400222))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_080501 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((56168633 ^ 56308621)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130101 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-563707461 ^ -563830211)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130104 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-545512509 ^ -545390565)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130105 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((293455562 ^ 293593824))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130109 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((444576342 ^ 444438058)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130110 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((~34443380 ^ -34583739)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130111 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-1399758537 ^ -1399634921)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130112 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((1739932876 ^ 644367836)) ^ 1105142882)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130113 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(-1072891712 - -208467865) ^ -864299619)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130204 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-973910148 ^ -974034582)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130205 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(~-1357409573 ^ 1357531980))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130206 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((-(15209769)) ^ -15348627))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130207 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((773877711 ^ 773998787))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130208 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1915524514 ^ -1915663104))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130301 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((207693124 ^ 207815412)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130306 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(~695529808 ^ -695654739))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130307 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(-1072891712 - -208467865) ^ -864298995)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130308 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked((105083338 >> 5)) ^ 3158824))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130309 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-685835273 ^ -685976817))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130310 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-685835273 ^ -685976899)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130501 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((406553550 ^ -1526902012) ^ -1127941802)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130502 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((unchecked(-(15209769)) ^ -15350983))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130503 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(274497521 ^ 274617777))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130506 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(~-1593243231 ^ 1593105612))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130507 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(~646416253 ^ -646294938)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130508 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((-1699938441 << 5)) ^ 1436403158)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130701 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked(1134293017 >> 5) ^ 35582984))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130702 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(-(-1539183846 ))^ 1539063612)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130703 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-1913464585 ^ -1913588517)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130801 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((719020273 ^ 718883983))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130802 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(-(1795767167)) ^ -1795889071)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_130899 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((625626905 ^ 625500731))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150101 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1036366691 ^ -1036492311))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150102 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(~1126073899 ^ -1125952494)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150103 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(318917564 - 880241288) ^ -561459412)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150104 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1627959030 ^ -1628078240))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150105 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((-(334690301)) ^ -334551361))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150106 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-2023000471 ^ -2023138969)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150107 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((625626905 ^ 625500281))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150109 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1627959030 ^ -1628078408))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150110 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(471582584 - 1062465366) ^ -591009754)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150111 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((2042707027 ^ 2042825733)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150202 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-193835442 ^ -193954074)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_150203 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((625626905 ^ 625508323)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170101 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-545512509 ^ -545385841)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170102 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1905026035 ^ -1905152621))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170103 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-2003937915 ^ -2004065163))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170106 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(-(-28339933 ))^ 28466335)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170107 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked((1468030003 << 5)) ^ -267799308))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170201 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked(-161559796 << 5)) ^ -874818714)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170202 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked((-1430855014 ^ -1430990430))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170203 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked(-(334690301 ))^ -334546039))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170204 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked(-(1188476545 ))^ -1188332893)), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170301 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((-1486009499 ^ -1485865141)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170302 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked((1382867005 ^ 1382995133)))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170303 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4((unchecked(unchecked((381214624 << 4)) ^ 1804586706))), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Residuos_170401 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(unchecked((-1437973687 ^ 961966501) ^ -1826748472))), resourceCulture);
            }
        }
    }
}
