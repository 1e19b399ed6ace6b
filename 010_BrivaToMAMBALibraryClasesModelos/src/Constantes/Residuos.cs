/*
 * Holds static lookup tables keyed by six-digit code strings: a description table filled from
 * resource strings, five disjoint level sets, finer material sets, and two tables that give each
 * code a treatment value and a destination value. Nothing here computes anything. Callers take a
 * code, test it against the sets with Contains and read the dictionaries by key. For example,
 * "170101" yields a description, membership in the NaturalezaPétrea and Hormigón sets, Reciclado
 * and PlantaDeReciclajeRcd. All members are static and are built once, in declaration order, the
 * first time any member of the class is touched; the same instances are then shared by every
 * caller.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// The class is static, so it has no instances. Each collection is exposed through a get-only
    /// property, which stops the property being reassigned but does not stop changes to the
    /// collection's contents. Adding or removing a code therefore means keeping several tables in
    /// step by hand: the description dictionary, at most one level set, any material sets, and the
    /// treatment and destination dictionaries. A code left out of one of them silently drops out of
    /// that lookup.
    /// </summary>
    public static class Residuos
    {
		/// <summary>
		/// Holds four TipoDeResiduo values in a fixed order. A List keeps that order for callers
		/// that iterate it, so indexes 0 to 3 give Colocación, Excavación, Demolición and Embalaje.
		/// The List is mutable and not synchronized, so a caller that adds to it or sorts it
		/// changes what every other caller sees.
		/// </summary>
		public static List<TipoDeResiduo> Tipos { get; } = new List<TipoDeResiduo>
		{
			TipoDeResiduo.Colocación,
			TipoDeResiduo.Excavación,
			TipoDeResiduo.Demolición,
			TipoDeResiduo.Embalaje
		};

		/// <summary>
		/// Maps each of the 125 code strings to its resource text. Each value is read from its
		/// Resources property once, when the class initializes, and stored; later changes in what
		/// those properties return are not reflected here. Keys use the default ordinal,
		/// case-sensitive string comparison, so a code must be passed as exactly six digits with no
		/// spaces or padding. The indexer throws KeyNotFoundException on an unknown code, while
		/// TryGetValue returns false. This table has 200202, which the treatment and destination
		/// dictionaries lack, so a code found here may still be missing there.
		/// </summary>
		public static ConcurrentDictionary<string, string> Diccionario { get; } = new ConcurrentDictionary<string, string>
		{
			["080111"] = Resources.MAMBAlibrary_Constantes_Residuos_080111,
			["080112"] = Resources.MAMBAlibrary_Constantes_Residuos_080112,
			["080113"] = Resources.MAMBAlibrary_Constantes_Residuos_080113,
			["080114"] = Resources.MAMBAlibrary_Constantes_Residuos_080114,
			["080115"] = Resources.MAMBAlibrary_Constantes_Residuos_080115,
			["080116"] = Resources.MAMBAlibrary_Constantes_Residuos_080116,
			["080117"] = Resources.MAMBAlibrary_Constantes_Residuos_080117,
			["080118"] = Resources.MAMBAlibrary_Constantes_Residuos_080118,
			["080119"] = Resources.MAMBAlibrary_Constantes_Residuos_080119,
			["080120"] = Resources.MAMBAlibrary_Constantes_Residuos_080120,
			["080121"] = Resources.MAMBAlibrary_Constantes_Residuos_080121,
			["080199"] = Resources.MAMBAlibrary_Constantes_Residuos_080199,
			["080201"] = Resources.MAMBAlibrary_Constantes_Residuos_080201,
			["080202"] = Resources.MAMBAlibrary_Constantes_Residuos_080202,
			["080203"] = Resources.MAMBAlibrary_Constantes_Residuos_080203,
			["080299"] = Resources.MAMBAlibrary_Constantes_Residuos_080299,
			["080307"] = Resources.MAMBAlibrary_Constantes_Residuos_080307,
			["080308"] = Resources.MAMBAlibrary_Constantes_Residuos_080308,
			["080312"] = Resources.MAMBAlibrary_Constantes_Residuos_080312,
			["080313"] = Resources.MAMBAlibrary_Constantes_Residuos_080313,
			["080314"] = Resources.MAMBAlibrary_Constantes_Residuos_080314,
			["080315"] = Resources.MAMBAlibrary_Constantes_Residuos_080315,
			["080316"] = Resources.MAMBAlibrary_Constantes_Residuos_080316,
			["080317"] = Resources.MAMBAlibrary_Constantes_Residuos_080317,
			["080318"] = Resources.MAMBAlibrary_Constantes_Residuos_080318,
			["080319"] = Resources.MAMBAlibrary_Constantes_Residuos_080319,
			["080399"] = Resources.MAMBAlibrary_Constantes_Residuos_080399,
			["080409"] = Resources.MAMBAlibrary_Constantes_Residuos_080409,
			["080410"] = Resources.MAMBAlibrary_Constantes_Residuos_080410,
			["080411"] = Resources.MAMBAlibrary_Constantes_Residuos_080411,
			["080412"] = Resources.MAMBAlibrary_Constantes_Residuos_080412,
			["080413"] = Resources.MAMBAlibrary_Constantes_Residuos_080413,
			["080414"] = Resources.MAMBAlibrary_Constantes_Residuos_080414,
			["080415"] = Resources.MAMBAlibrary_Constantes_Residuos_080415,
			["080416"] = Resources.MAMBAlibrary_Constantes_Residuos_080416,
			["080417"] = Resources.MAMBAlibrary_Constantes_Residuos_080417,
			["080499"] = Resources.MAMBAlibrary_Constantes_Residuos_080499,
			["080501"] = Resources.MAMBAlibrary_Constantes_Residuos_080501,
			["130101"] = Resources.MAMBAlibrary_Constantes_Residuos_130101,
			["130104"] = Resources.MAMBAlibrary_Constantes_Residuos_130104,
			["130105"] = Resources.MAMBAlibrary_Constantes_Residuos_130105,
			["130109"] = Resources.MAMBAlibrary_Constantes_Residuos_130109,
			["130110"] = Resources.MAMBAlibrary_Constantes_Residuos_130110,
			["130111"] = Resources.MAMBAlibrary_Constantes_Residuos_130111,
			["130112"] = Resources.MAMBAlibrary_Constantes_Residuos_130112,
			["130113"] = Resources.MAMBAlibrary_Constantes_Residuos_130113,
			["130204"] = Resources.MAMBAlibrary_Constantes_Residuos_130204,
			["130205"] = Resources.MAMBAlibrary_Constantes_Residuos_130205,
			["130206"] = Resources.MAMBAlibrary_Constantes_Residuos_130206,
			["130207"] = Resources.MAMBAlibrary_Constantes_Residuos_130207,
			["130208"] = Resources.MAMBAlibrary_Constantes_Residuos_130208,
			["130301"] = Resources.MAMBAlibrary_Constantes_Residuos_130301,
			["130306"] = Resources.MAMBAlibrary_Constantes_Residuos_130306,
			["130307"] = Resources.MAMBAlibrary_Constantes_Residuos_130307,
			["130308"] = Resources.MAMBAlibrary_Constantes_Residuos_130308,
			["130309"] = Resources.MAMBAlibrary_Constantes_Residuos_130309,
			["130310"] = Resources.MAMBAlibrary_Constantes_Residuos_130310,
			["130501"] = Resources.MAMBAlibrary_Constantes_Residuos_130501,
			["130502"] = Resources.MAMBAlibrary_Constantes_Residuos_130502,
			["130503"] = Resources.MAMBAlibrary_Constantes_Residuos_130503,
			["130506"] = Resources.MAMBAlibrary_Constantes_Residuos_130506,
			["130507"] = Resources.MAMBAlibrary_Constantes_Residuos_130507,
			["130508"] = Resources.MAMBAlibrary_Constantes_Residuos_130508,
			["130701"] = Resources.MAMBAlibrary_Constantes_Residuos_130701,
			["130702"] = Resources.MAMBAlibrary_Constantes_Residuos_130702,
			["130703"] = Resources.MAMBAlibrary_Constantes_Residuos_130703,
			["130801"] = Resources.MAMBAlibrary_Constantes_Residuos_130801,
			["130802"] = Resources.MAMBAlibrary_Constantes_Residuos_130802,
			["130899"] = Resources.MAMBAlibrary_Constantes_Residuos_130899,
			["150101"] = Resources.MAMBAlibrary_Constantes_Residuos_150101,
			["150102"] = Resources.MAMBAlibrary_Constantes_Residuos_150102,
			["150103"] = Resources.MAMBAlibrary_Constantes_Residuos_150103,
			["150104"] = Resources.MAMBAlibrary_Constantes_Residuos_150104,
			["150105"] = Resources.MAMBAlibrary_Constantes_Residuos_150105,
			["150106"] = Resources.MAMBAlibrary_Constantes_Residuos_150106,
			["150107"] = Resources.MAMBAlibrary_Constantes_Residuos_150107,
			["150109"] = Resources.MAMBAlibrary_Constantes_Residuos_150109,
			["150110"] = Resources.MAMBAlibrary_Constantes_Residuos_150110,
			["150111"] = Resources.MAMBAlibrary_Constantes_Residuos_150111,
			["150202"] = Resources.MAMBAlibrary_Constantes_Residuos_150202,
			["150203"] = Resources.MAMBAlibrary_Constantes_Residuos_150203,
			["170101"] = Resources.MAMBAlibrary_Constantes_Residuos_170101,
			["170102"] = Resources.MAMBAlibrary_Constantes_Residuos_170102,
			["170103"] = Resources.MAMBAlibrary_Constantes_Residuos_170103,
			["170106"] = Resources.MAMBAlibrary_Constantes_Residuos_170106,
			["170107"] = Resources.MAMBAlibrary_Constantes_Residuos_170107,
			["170201"] = Resources.MAMBAlibrary_Constantes_Residuos_170201,
			["170202"] = Resources.MAMBAlibrary_Constantes_Residuos_170202,
			["170203"] = Resources.MAMBAlibrary_Constantes_Residuos_170203,
			["170204"] = Resources.MAMBAlibrary_Constantes_Residuos_170204,
			["170301"] = Resources.MAMBAlibrary_Constantes_Residuos_170301,
			["170302"] = Resources.MAMBAlibrary_Constantes_Residuos_170302,
			["170303"] = Resources.MAMBAlibrary_Constantes_Residuos_170303,
			["170401"] = Resources.MAMBAlibrary_Constantes_Residuos_170401,
			["170402"] = Resources.MAMBAlibrary_Constantes_Residuos_170402,
			["170403"] = Resources.MAMBAlibrary_Constantes_Residuos_170403,
			["170404"] = Resources.MAMBAlibrary_Constantes_Residuos_170404,
			["170405"] = Resources.MAMBAlibrary_Constantes_Residuos_170405,
			["170406"] = Resources.MAMBAlibrary_Constantes_Residuos_170406,
			["170407"] = Resources.MAMBAlibrary_Constantes_Residuos_170407,
			["170409"] = Resources.MAMBAlibrary_Constantes_Residuos_170409,
			["170410"] = Resources.MAMBAlibrary_Constantes_Residuos_170410,
			["170411"] = Resources.MAMBAlibrary_Constantes_Residuos_170411,
			["170503"] = Resources.MAMBAlibrary_Constantes_Residuos_170503,
			["170504"] = Resources.MAMBAlibrary_Constantes_Residuos_170504,
			["170505"] = Resources.MAMBAlibrary_Constantes_Residuos_170505,
			["170506"] = Resources.MAMBAlibrary_Constantes_Residuos_170506,
			["170507"] = Resources.MAMBAlibrary_Constantes_Residuos_170507,
			["170508"] = Resources.MAMBAlibrary_Constantes_Residuos_170508,
			["170601"] = Resources.MAMBAlibrary_Constantes_Residuos_170601,
			["170603"] = Resources.MAMBAlibrary_Constantes_Residuos_170603,
			["170604"] = Resources.MAMBAlibrary_Constantes_Residuos_170604,
			["170605"] = Resources.MAMBAlibrary_Constantes_Residuos_170605,
			["170801"] = Resources.MAMBAlibrary_Constantes_Residuos_170801,
			["170802"] = Resources.MAMBAlibrary_Constantes_Residuos_170802,
			["170901"] = Resources.MAMBAlibrary_Constantes_Residuos_170901,
			["170902"] = Resources.MAMBAlibrary_Constantes_Residuos_170902,
			["170903"] = Resources.MAMBAlibrary_Constantes_Residuos_170903,
			["170904"] = Resources.MAMBAlibrary_Constantes_Residuos_170904,
			["200201"] = Resources.MAMBAlibrary_Constantes_Residuos_200201,
			["200202"] = Resources.MAMBAlibrary_Constantes_Residuos_200202,
			["200203"] = Resources.MAMBAlibrary_Constantes_Residuos_200203,
			["200303"] = Resources.MAMBAlibrary_Constantes_Residuos_200303,
			["200304"] = Resources.MAMBAlibrary_Constantes_Residuos_200304,
			["200306"] = Resources.MAMBAlibrary_Constantes_Residuos_200306,
		};

		/// <summary>
		/// Holds three codes: 170504, 170506 and 170508. This set and the four Nivel2 sets below
		/// are pairwise disjoint, so any code matches at most one of them. Together they cover 112
		/// of the 125 description codes. The 1305xx, 1307xx and 1308xx codes and 200202 are in none
		/// of them, so a classification that tests these sets in turn must handle a code that
		/// matches nothing.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeNivel1 { get; } = new HashSet<string>
		{
			"170504",
			"170506",
			"170508"
		};

		/// <summary>
		/// Holds nine codes from the 15xxxx range: 150101 to 150107, 150109 and 150203. The other
		/// 15xxxx codes (150110, 150111 and 150202) sit in the PotencialmentePeligrososYOtros set
		/// instead. Five of these nine (150101 to 150104 and 150107) also appear in a material set
		/// below; 150105, 150106, 150109 and 150203 appear in none.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeNivel2Envases { get; } = new HashSet<string>
		{
			"150101",
			"150102",
			"150103",
			"150104",
			"150105",
			"150106",
			"150107",
			"150109",
			"150203"
		};

		/// <summary>
		/// Holds eleven 1702xx and 1704xx codes. Each one also falls in exactly one material set:
		/// 170201 in Madera, 170202 in Vidrio, 170203 in Plástico, and 170401 to 170407 plus 170411
		/// in Metales. 170204, 170409 and 170410 are left out here and sit in the
		/// PotencialmentePeligrososYOtros set.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeNivel2NaturalezaNoPétrea { get; } = new HashSet<string>
		{
			"170201",
			"170202",
			"170203",
			"170401",
			"170402",
			"170403",
			"170404",
			"170405",
			"170406",
			"170407",
			"170411"
		};

		/// <summary>
		/// Holds five codes: 170101, 170102, 170103, 170107 and 170302. 170101 is also in Hormigón,
		/// 170102 and 170107 are in LadrilloTejaYCerámica, and 170302 is in Asfalto. 170103 is in
		/// no material set, so adding up the material sets does not give this set's total. 170106
		/// is left out here and sits in PotencialmentePeligrososYOtros.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeNivel2NaturalezaPétrea { get; } = new HashSet<string>
		{
			"170101",
			"170102",
			"170103",
			"170107",
			"170302"
		};

		/// <summary>
		/// Holds 84 codes: all 38 codes of the 08xxxx range, the 19 codes from 130101 to 130310,
		/// three 15xxxx codes, 19 of the 17xxxx codes, and every 20xxxx code except 200202.
		/// Membership here does not fix the destination. For example, 080112 maps to
		/// GestorAutorizadoRcdNoPeligrosos and 200201 maps to PlantaDeReciclajeRsu, so callers that
		/// need the destination must read that dictionary rather than infer it from this set.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeNivel2PotencialmentePeligrososYOtros { get; } = new HashSet<string>
		{
			"080111",
			"080112",
			"080113",
			"080114",
			"080115",
			"080116",
			"080117",
			"080118",
			"080119",
			"080120",
			"080121",
			"080199",
			"080201",
			"080202",
			"080203",
			"080299",
			"080307",
			"080308",
			"080312",
			"080313",
			"080314",
			"080315",
			"080316",
			"080317",
			"080318",
			"080319",
			"080399",
			"080409",
			"080410",
			"080411",
			"080412",
			"080413",
			"080414",
			"080415",
			"080416",
			"080417",
			"080499",
			"080501",
			"130101",
			"130104",
			"130105",
			"130109",
			"130110",
			"130111",
			"130112",
			"130113",
			"130204",
			"130205",
			"130206",
			"130207",
			"130208",
			"130301",
			"130306",
			"130307",
			"130308",
			"130309",
			"130310",
			"150110",
			"150111",
			"150202",
			"170106",
			"170204",
			"170301",
			"170303",
			"170409",
			"170410",
			"170503",
			"170505",
			"170507",
			"170601",
			"170603",
			"170604",
			"170605",
			"170801",
			"170802",
			"170901",
			"170902",
			"170903",
			"170904",
			"200201",
			"200203",
			"200303",
			"200304",
			"200306"
		};

		/// <summary>
		/// Holds only 170302, which is also in the NaturalezaPétrea set and maps to Reciclado and
		/// PlantaDeReciclajeRcd. The material sets are finer cuts of the Envases,
		/// NaturalezaNoPétrea and NaturalezaPétrea sets, and no code belongs to two material sets.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeAsfalto { get; } = new HashSet<string>
		{
			"170302"
		};

		/// <summary>
		/// Pairs a packaging code, 150103 from the Envases set, with 170201 from
		/// NaturalezaNoPétrea, so a total for this material draws on two level sets. Both codes map
		/// to Reciclado and GestorAutorizadoRcdNoPeligrosos.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeMadera { get; } = new HashSet<string>
		{
			"150103",
			"170201"
		};

		/// <summary>
		/// Holds nine codes: 150104 from the Envases set and the eight 1704xx codes of
		/// NaturalezaNoPétrea (170401 to 170407 and 170411). All nine map to Reciclado and
		/// GestorAutorizadoRcdNoPeligrosos. 170409 and 170410, the remaining 1704xx codes, are not
		/// included here.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeMetales { get; } = new HashSet<string>
		{
			"150104",
			"170401",
			"170402",
			"170403",
			"170404",
			"170405",
			"170406",
			"170407",
			"170411"
		};

		/// <summary>
		/// Holds only 150101, a member of the Envases set; no 17xxxx code is placed in this
		/// material set.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDePapelYCartón { get; } = new HashSet<string>
		{
			"150101"
		};

		/// <summary>
		/// Holds 150102 from Envases and 170203 from NaturalezaNoPétrea; both map to Reciclado and
		/// GestorAutorizadoRcdNoPeligrosos.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDePlástico { get; } = new HashSet<string>
		{
			"150102",
			"170203"
		};

		/// <summary>
		/// Holds 150107 from Envases and 170202 from NaturalezaNoPétrea, which share the Reciclado
		/// treatment and the GestorAutorizadoRcdNoPeligrosos destination.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeVidrio { get; } = new HashSet<string>
		{
			"150107",
			"170202"
		};

		/// <summary>
		/// Holds only 170101 from the NaturalezaPétrea set; it is the one code in that set counted
		/// under this material.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeHormigón { get; } = new HashSet<string>
		{
			"170101"
		};

		/// <summary>
		/// Holds 170102 and 170107, both from NaturalezaPétrea. 170103, the remaining non-hazardous
		/// 1701xx code in that set, is included neither here nor in Hormigón.
		/// </summary>
		public static HashSet<string> CódigosDeResiduoDeLadrilloTejaYCerámica { get; } = new HashSet<string>
		{
			"170102",
			"170107"
		};

		/// <summary>
		/// Gives each code a TipoDeTratamientoDeResiduo. It has 124 keys, the description codes
		/// minus 200202, so the indexer throws KeyNotFoundException for that code and TryGetValue
		/// returns false. Reciclado goes to 150101 to 150107, 170101 to 170103, 170107, 170201 to
		/// 170203, 170302, 170401 to 170407, 170411, 170604 and 170802. Valorización goes only to
		/// 170508. Every other key maps to Eliminación, so 150109 and 150203 get Eliminación even
		/// though they are in the Envases set.
		/// </summary>
		public static ConcurrentDictionary<string, TipoDeTratamientoDeResiduo> DiccionarioDeTratamientosDeResiduoPorCódigoLer { get; } = new ConcurrentDictionary<string, TipoDeTratamientoDeResiduo>
		{
			["080111"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080112"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080113"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080114"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080115"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080116"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080117"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080118"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080119"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080120"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080121"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080199"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080201"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080202"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080203"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080299"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080307"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080308"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080312"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080313"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080314"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080315"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080316"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080317"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080318"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080319"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080399"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080409"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080410"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080411"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080412"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080413"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080414"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080415"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080416"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080417"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080499"] = TipoDeTratamientoDeResiduo.Eliminación,
			["080501"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130101"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130104"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130105"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130109"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130110"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130111"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130112"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130113"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130204"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130205"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130206"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130207"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130208"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130301"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130306"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130307"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130308"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130309"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130310"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130501"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130502"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130503"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130506"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130507"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130508"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130701"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130702"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130703"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130801"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130802"] = TipoDeTratamientoDeResiduo.Eliminación,
			["130899"] = TipoDeTratamientoDeResiduo.Eliminación,
			["150101"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150102"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150103"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150104"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150105"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150106"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150107"] = TipoDeTratamientoDeResiduo.Reciclado,
			["150109"] = TipoDeTratamientoDeResiduo.Eliminación,
			["150110"] = TipoDeTratamientoDeResiduo.Eliminación,
			["150111"] = TipoDeTratamientoDeResiduo.Eliminación,
			["150202"] = TipoDeTratamientoDeResiduo.Eliminación,
			["150203"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170101"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170102"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170103"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170106"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170107"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170201"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170202"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170203"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170204"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170301"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170302"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170303"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170401"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170402"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170403"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170404"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170405"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170406"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170407"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170409"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170410"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170411"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170503"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170504"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170505"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170506"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170507"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170508"] = TipoDeTratamientoDeResiduo.Valorización,
			["170601"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170603"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170604"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170605"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170801"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170802"] = TipoDeTratamientoDeResiduo.Reciclado,
			["170901"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170902"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170903"] = TipoDeTratamientoDeResiduo.Eliminación,
			["170904"] = TipoDeTratamientoDeResiduo.Eliminación,
			["200201"] = TipoDeTratamientoDeResiduo.Eliminación,
			["200203"] = TipoDeTratamientoDeResiduo.Eliminación,
			["200303"] = TipoDeTratamientoDeResiduo.Eliminación,
			["200304"] = TipoDeTratamientoDeResiduo.Eliminación,
			["200306"] = TipoDeTratamientoDeResiduo.Eliminación,
		};

		/// <summary>
		/// Gives each code a TipoDeDestinoDeResiduo over the same 124 keys as the treatment table.
		/// Vertedero is used only for 170504 and 170506. PlantaDeReciclajeRcd goes to 170101,
		/// 170102, 170103, 170107, 170302 and 170508, and PlantaDeReciclajeRsu goes to the five
		/// 20xxxx keys. The rest split between GestorAutorizadoRcdPeligrosos and
		/// GestorAutorizadoRcdNoPeligrosos; every 13xxxx code takes the former, and the 08xxxx
		/// codes are spread across both. Treatment and destination are separate lookups: 170508
		/// pairs Valorización with PlantaDeReciclajeRcd, while 170604 pairs Reciclado with
		/// GestorAutorizadoRcdNoPeligrosos.
		/// </summary>
		public static ConcurrentDictionary<string, TipoDeDestinoDeResiduo> DiccionarioDeDestinosDeResiduoPorCódigoLer { get; } = new ConcurrentDictionary<string, TipoDeDestinoDeResiduo>
		{
			["080111"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080112"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080113"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080114"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080115"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080116"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080117"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080118"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080119"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080120"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080121"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080199"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080201"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080202"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080203"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080299"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080307"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080308"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080312"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080313"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080314"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080315"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080316"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080317"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080318"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080319"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080399"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080409"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080410"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080411"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080412"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080413"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080414"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080415"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080416"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080417"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["080499"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["080501"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130101"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130104"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130105"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130109"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130110"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130111"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130112"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130113"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130204"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130205"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130206"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130207"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130208"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130301"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130306"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130307"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130308"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130309"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130310"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130501"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130502"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130503"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130506"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130507"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130508"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130701"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130702"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130703"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130801"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130802"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["130899"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["150101"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150102"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150103"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150104"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150105"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150106"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150107"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150109"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["150110"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["150111"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["150202"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["150203"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170101"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170102"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170103"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170106"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170107"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170201"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170202"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170203"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170204"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170301"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170302"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170303"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170401"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170402"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170403"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170404"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170405"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170406"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170407"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170409"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170410"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170411"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170503"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170504"] = TipoDeDestinoDeResiduo.Vertedero,
			["170505"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170506"] = TipoDeDestinoDeResiduo.Vertedero,
			["170507"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170508"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd,
			["170601"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170603"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170604"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170605"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170801"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170802"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["170901"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170902"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170903"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos,
			["170904"] = TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos,
			["200201"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu,
			["200203"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu,
			["200303"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu,
			["200304"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu,
			["200306"] = TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu,
		};
	}
}
