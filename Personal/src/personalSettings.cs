/*
 * Holds a flat set of default settings as public, mutable instance fields with initializers and no
 * methods, so each new personalSettings object starts with the same values in its own fields. The
 * strings cover product and model names, printed text lines, menu labels, help and manual file
 * names, and links. The bool fields are on/off flags, mostly one per device and grouped by name
 * prefix, followed by group-level flags at the end. Every bool flag starts true. Fields without an
 * initializer start at the type default, which is null for string.
 */
namespace Personal
{
    /// <summary>
    /// Only the implicit constructor exists, so the initializers below are the sole source of
    /// defaults. Because the fields are public and not readonly, any holder of an instance can
    /// change any value, and nothing here checks what is assigned.
    /// </summary>
    public class personalSettings
    {
        /// <summary>
        /// XML_DEFAULT and URL start with the same text but are separate fields, so assigning one
        /// leaves the other unchanged.
        /// </summary>
        public string XML_DEFAULT = "http://www.garretec.example";
        public string URL = "http://www.garretec.example";
        /// <summary>
        /// This is an empty string rather than null, so an equality test against an empty string
        /// matches it but a null test does not.
        /// </summary>
        public string Print_PrintImage = ""; //vuoto non stampo
        public string Print_rigaint1 = "Ability Suite";
        /// <summary>
        /// Tel. plus one space and Fax plus two spaces are both five characters long, so text
        /// appended directly to either starts at the same column.
        /// </summary>
        public string Print_rigaint2 = "Tel. ";
        public string Print_rigaint3 = "Fax  ";
        public string Print_rigaint4 = "www.garretec.example";
        public string menu_help  = "";
        public string menu_web = "Home Page";
        /// <summary>
        /// menu_about has no initializer and starts null, while menu_help starts as an empty
        /// string, so code reading both must handle null and empty separately.
        /// </summary>
        public string menu_about;
        public string menu_registrazione = "www.garretec.example";
        public string nomeapplicazione = "Ability Suite"; //anche titolo manuali
        /// <summary>
        /// nomecentrale1 has two _mod variants and nomecentrale5 has six, each a separate string
        /// field rather than a list, so adding a model means adding a field.
        /// </summary>
        public string nomecentrale1 = "SmartLink";
        public string nomecentrale1_mod1 = "G";
        public string nomecentrale1_mod2 = "GP";
        public string nomecentrale5 = "Ability";
        public string nomecentrale5_mod1 = "510 B";
        public string nomecentrale5_mod2 = "510 V";
        public string nomecentrale5_mod3 = "1030 B";
        public string nomecentrale5_mod4 = "1030 V";
        public string nomecentrale5_mod5 = "510 M";
        public string nomecentrale5_mod6 = "1030 M";
        /// <summary>
        /// All eleven helpCentrale strings start empty, and the set is uneven: _inst exists for 1
        /// to 5, _prog only for 1 and 2, and _user only for 2 to 5.
        /// </summary>
        public string helpCentrale1_prog = "";
        public string helpCentrale1_inst = "";
        public string helpCentrale2_prog = "";
        public string helpCentrale2_inst = "";
        public string helpCentrale2_user = "";
        public string helpCentrale3_user = "";
        public string helpCentrale3_inst = "";
        public string helpCentrale4_user = "";
        public string helpCentrale4_inst = "";
        public string helpCentrale5_inst = "";
        public string helpCentrale5_user = "";
        /// <summary>
        /// suggestion_link and info_link carry a mailto: scheme prefix, while faq_link has no
        /// scheme at all, so the three are not in the same format.
        /// </summary>
        public string suggestion_link ="mailto:suggestion@talmenex.example";
        public string info_link = "mailto:info@talmenex.example";
        public string faq_link = "www.talmenex.example/faq.html";
        /// <summary>
        /// The centrale1 names follow one pattern, the name followed by inst or prog and then ita
        /// or eng, and are bare file names with no folder part.
        /// </summary>
        public string centrale1_pdf_inst_ita = "smartlink_inst_ita.pdf";
        public string centrale1_pdf_prog_ita = "smartlink_prog_ita.pdf";
        public string centrale1_pdf_inst_eng = "smartlink_inst_eng.pdf";
        public string centrale1_pdf_prog_eng = "smartlink_prog_eng.pdf";
        /// <summary>
        /// These four centrale2 names have no initializer, so they start null, unlike the centrale1
        /// names above.
        /// </summary>
        public string centrale2_pdf_inst_ita;
        public string centrale2_pdf_prog_ita;
        public string centrale2_pdf_inst_eng;
        public string centrale2_pdf_prog_eng;
        public string intMess = "TALMENEX S_LINK";
        /// <summary>
        /// SP_ST, SP_PN and SP_CI have parallel SP_1_ counterparts, giving two sets of three
        /// independent flags.
        /// </summary>
        public bool SP_ST = true;
        public bool SP_PN = true;
        public bool SP_CI = true;
        public bool SP_1_ST = true;
        public bool SP_1_PN = true;
        public bool SP_1_CI = true;
        /// <summary>
        /// The value includes the leading dot, so joining it directly to a base name such as ita
        /// gives ita.str with no separator to add.
        /// </summary>
        public string lngExt = ".str"; 
        /// <summary>
        /// BR_Centrale2 is a string while BR_Centrale3 and BR_Centrale4 are bytes, so the BR_
        /// fields cannot be treated as one type.
        /// </summary>
        public string BR_Centrale2 = "Talmenex";
        public byte BR_Centrale3 = 0;
        public byte BR_Centrale4 = 0;
        /// <summary>
        /// As a byte this can hold only 0 to 255.
        /// </summary>
        public byte Tipo_Centrale4 = 0x80;
        /// <summary>
        /// Each SP_ARGUS_ flag is an independent field; changing one affects no other, including
        /// the Arg_ group flags declared at the end of the class.
        /// </summary>
        public bool SP_ARGUS_V100 = true;
        public bool SP_ARGUS_V200 = true;
        public bool SP_ARGUS_V300 = true;
        public bool SP_ARGUS_V400 = true;

        public bool SP_ARGUS_VCP100 = true;
        public bool SP_ARGUS_VMI100 = true;
        public bool SP_ARGUS_VMMI100 = true;
        public bool SP_ARGUS_VMC100 = true;
        public bool SP_ARGUS_VMMC100 = true;
        public bool SP_ARGUS_VMC120 = true;
        public bool SP_ARGUS_VMMC120 = true;
        public bool SP_ARGUS_VMIC100 = true;
        public bool SP_ARGUS_VMMIC100 = true;
        public bool SP_ARGUS_VMIC120 = true;
        public bool SP_ARGUS_VMMIC120 = true;
        public bool SP_ARGUS_VSL100 = true;
        public bool SP_ARGUS_SG100 = true;
        public bool SP_ARGUS_SG200 = true;
        public bool SP_ARGUS_SG300 = true;
        public bool SP_ARGUS_SG400 = true;
        public bool SP_ARGUS_SGMI100 = true;
        public bool SP_ARGUS_SGMC100 = true;
        public bool SP_ARGUS_SGCP100 = true;
        public bool SP_ARGUS_SGKS100 = true;
        public bool SP_ARGUS_SGW2W_MASTER = true;
        public bool SP_ARGUS_SGW2W_SLAVE = true;
        public bool SP_ARGUS_UNUSED1 = true;
        public bool SP_ARGUS_UNUSED2 = true;
        public bool SP_ARGUS_UNUSED3 = true;
        public bool SP_ARGUS_UNUSED4 = true;
        public bool SP_ARGUS_UNUSED5 = true;
        public bool SP_ARGUS_UNUSED6 = true;
        public bool SP_ARGUS_UNUSED7 = true;
        public bool SP_ARGUS_UNUSED8 = true;
        public bool SP_ARGUS_UNUSED9 = true;
        public bool SP_ARGUS_UNUSED10 = true;
        public bool SP_ARGUS_UNUSED11 = true;
        public bool SP_ARGUS_UNUSED12 = true;
        public bool SP_ARGUS_UNUSED13 = true;
        public bool SP_ARGUS_UNUSED14 = true;
        public bool SP_ARGUS_UNUSED15 = true;
        public bool SP_ARGUS_UNUSED16 = true;
        public bool SP_ARGUS_UNUSED17 = true;
        public bool SP_ARGUS_UNUSED18 = true;
        public bool SP_ARGUS_UNUSED19 = true;
        public bool SP_ARGUS_UNUSED_TAPPO = true;
        /// <APOLLO/>
        /// 
        /// Rilevatori da XP95
        /// 
        public bool SP_APOLLO_XP95_MULTISENSOR_DET = true;
        /// <summary>
        /// The SP_APOLLO_ flags are split into groups by the comments between them; the compiler
        /// does not check those labels, so a flag's group is shown only by where it is declared.
        /// </summary>
        public bool SP_APOLLO_XP95_OPTICAL_SMOKE = true;
        public bool SP_APOLLO_XP95_IONISATION_DET = true;
        public bool SP_APOLLO_XP95_HEAT_DET_STAND = true;
        public bool SP_APOLLO_XP95_HEAT_DET_HIGH = true;
        public bool SP_APOLLO_XP95_IS_SMOKE = true;
        public bool SP_APOLLO_XP95_IS_HEAT = true;
        public bool SP_APOLLO_XP95_IS_IONISATION = true;
        // Rilevatori da Discovery
        public bool SP_APOLLO_DISC_OPTICAL_SMOKE = true;
        public bool SP_APOLLO_DISC_HEAT_DETECTOR = true;
        public bool SP_APOLLO_DISC_MULTISENSOR_DET = true;
        public bool SP_APOLLO_DISC_CARBON_MONOXIDE = true;
        public bool SP_APOLLO_DISC_IONISATION_SMOKE = true;
        // Moduli Xp95
        public bool SP_APOLLO_XP95_MCP_SURFACE_MOUN = true;
        public bool SP_APOLLO_XP95_MCP_FLUSH_MOUN = true;
        public bool SP_APOLLO_XP95_IS_MCP = true;
        // Moduli Discovery
        public bool SP_APOLLO_DISC_MCP_ESTERNO = true;
        public bool SP_APOLLO_DISC_MCP_INCASSO = true;
        // Moduli Discovery
        public bool SP_APOLLO_LOOP_POWERED_SOUNDER = true;
        public bool SP_APOLLO_WEATHERPROOF_LOOP_POW = true;
        public bool SP_APOLLO_INTELLIGENT_BASE_SOUND = true;
        public bool SP_APOLLO_LOOP_POWERED_BEACON = true;
        public bool SP_APOLLO_LOOP_POWERED_SOUNDER_FLA = true;
        public bool SP_APOLLO_XP95_SWITCH_MON_PLUS = true;
        public bool SP_APOLLO_XP95_SWITCH_MON = true;
        public bool SP_APOLLO_XP95_ZONE_MONITOR = true;
        public bool SP_APOLLO_XP95_IN_OUT_MODULE = true;
        public bool SP_APOLLO_XP95_OUT_MODULE = true;
        public bool SP_APOLLO_XP95_SOUNDER_CONTROL = true;

        public bool SP_APOLLO_XP95_MAINS_SWITCH = true;
        public bool SP_APOLLO_XP95_MINI_SWITCH_INT = true;
        public bool SP_APOLLO_XP95_MINI_SWITCH = true;
        // Moduli da DIN
        public bool SP_APOLLO_XP95_DIN_RAIL_IN_OUT = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_OUT = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_SW_MON_PLUS = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_SW_MON = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_ZONE_MON = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_SOUND = true;
        public bool SP_APOLLO_XP95_DIN_RAIL_DUAL_ISO = true;
        // Moduli da Loop
        public bool SP_APOLLO_XP95_SWITCH_MON_PLUS_ISOL = true;
        public bool SP_APOLLO_XP95_SWITCH_MON_ISOL = true;
        public bool SP_APOLLO_XP95_ZONE_MON_ISOL = true;
        public bool SP_APOLLO_XP95_IN_OUT = true;
        public bool SP_APOLLO_XP95_OUT_ISOL = true;
        public bool SP_APOLLO_XP95_SOUND_CONTROL_ISOL = true;
        public bool SP_APOLLO_XP95_ISOLATOR = true;
        // Rilevatori da Xplorer
        public bool SP_APOLLO_FLAME_DETECTOR = true;
        public bool SP_APOLLO_STANDARD_HEAT_DETECTOR = true;
        public bool SP_APOLLO_HIGH_TEMPERATURE_HEAT_DETECTOR = true;
        /// <summary>
        /// Optical smoke has three separate flags: XP95_OPTICAL_SMOKE, DISC_OPTICAL_SMOKE and this
        /// unprefixed one, so turning off one leaves the other two true.
        /// </summary>
        public bool SP_APOLLO_OPTICAL_SMOKE_DETECTOR = true;
        // Moduli da Xplorer
        public bool SP_APOLLO_XPLORER_MANUAL_CALL_POINT = true;
        public bool SP_APOLLO_XPLORER_OUTPUT_UNIT = true;
        public bool SP_APOLLO_XPLORER_SWITCH_MONITOR = true;
        //Aspirazione
        public bool SP_APOLLO_XP95_BEAM_DETECTOR = true;
        // Linea ottica
        public bool SP_APOLLO_INTELLIGENT_REFLECTIVE_BEAM_DETECTOR_50 = true;
        public bool SP_APOLLO_INTELLIGENT_REFLECTIVE_BEAM_DETECTOR_100 = true;
        // Protocol Translator
        public bool SP_APOLLO_XP95_PROTOCOL_TRANSLATOR = true;
        public bool SP_APOLLO_XP95_PROTOCOL_TRANSLATOR_DUAL_CHANNEL = true;
        public bool SP_APOLLO_UNUSED_1 = true;
        public bool SP_APOLLO_UNUSED_2 = true;
        public bool SP_APOLLO_UNUSED_3 = true;
        public bool SP_APOLLO_UNUSED_4 = true;
        public bool SP_APOLLO_UNUSED_5 = true;
        public bool SP_APOLLO_UNUSED_6 = true;
        public bool SP_APOLLO_UNUSED_7 = true;
        public bool SP_APOLLO_UNUSED_8 = true;
        public bool SP_APOLLO_UNUSED_9 = true;
        public bool SP_APOLLO_UNUSED_10 = true;
        public bool SP_APOLLO_UNUSED_11 = true;
        public bool SP_APOLLO_UNUSED_12 = true;
        public bool SP_APOLLO_UNUSED_13 = true;
        public bool SP_APOLLO_UNUSED_14 = true;
        public bool SP_APOLLO_UNUSED_15 = true;
        public bool SP_APOLLO_UNUSED_16 = true;
        public bool SP_APOLLO_UNUSED_17 = true;
        public bool SP_APOLLO_UNUSED_18 = true;
        public bool SP_APOLLO_UNUSED_19 = true;
        public bool SP_APOLLO_UNUSED_TAPPO = true;
        /// /WIZMART/
        /// 
        public bool SP_WIZMART_SMOKE_DETECTOR = true;
        /// <summary>
        /// The six named SP_WIZMART_ flags pair each of smoke, smoke heat and heat with a
        /// _USCITA_LED_REMOTO variant, and every one is set independently.
        /// </summary>
        public bool SP_WIZMART_SMOKE_DETECTOR_USCITA_LED_REMOTO = true;
        public bool SP_WIZMART_SMOKE_HEAT_DETECTOR = true;
        public bool SP_WIZMART_SMOKE_HEAT_DETECTOR_USCITA_LED_REMOTO = true;
        public bool SP_WIZMART_HEAT_DETECTOR = true;
        public bool SP_WIZMART_HEAT_DETECTOR_USCITA_LED_REMOTO = true;
        public bool SP_WIZMART_UNUSED_1 = true;
        public bool SP_WIZMART_UNUSED_2 = true;
        public bool SP_WIZMART_UNUSED_3 = true;
        public bool SP_WIZMART_UNUSED_4 = true;
        public bool SP_WIZMART_UNUSED_5 = true;
        public bool SP_WIZMART_UNUSED_6 = true;
        public bool SP_WIZMART_UNUSED_7 = true;
        public bool SP_WIZMART_UNUSED_8 = true;
        public bool SP_WIZMART_UNUSED_9 = true;
        public bool SP_WIZMART_UNUSED_10 = true;
        public bool SP_WIZMART_UNUSED_11 = true;
        public bool SP_WIZMART_UNUSED_12 = true;
        public bool SP_WIZMART_UNUSED_13 = true;
        public bool SP_WIZMART_UNUSED_14 = true;
        public bool SP_WIZMART_UNUSED_15 = true;
        public bool SP_WIZMART_UNUSED_16 = true;
        public bool SP_WIZMART_UNUSED_17 = true;
        public bool SP_WIZMART_UNUSED_18 = true;
        public bool SP_WIZMART_UNUSED_19 = true;
        public bool SP_WIZMART_UNUSED_TAPPO = true;


        //Aggiunta dispositivi da nascondere... per ogni tipo di produttore

        public bool Arg_Sensori = true;
        /// <summary>
        /// The group flags number three for Arg_, eleven for Apo_ and two for Wiz_. They are plain
        /// fields with no link to the matching SP_ flags, so this class never turns a device flag
        /// off when its group is off.
        /// </summary>
        public bool Arg_Moduli = true;
        public bool Arg_Radio_Devices = true;
        /// <summary>
        /// Apo_Sensori and Apo_Moduli each have sub-family flags, with Moduli adding DIN; nothing
        /// here ties a parent to its sub-flags, so setting Apo_Sensori false leaves
        /// Apo_Sensori_XP95 true.
        /// </summary>
        public bool Apo_Sensori = true;
        public bool Apo_Sensori_XP95 = true;
        public bool Apo_Sensori_Discovery = true;
        public bool Apo_Sensori_Xplorer = true;
        public bool Apo_Sensori_IS = true;
        public bool Apo_Moduli = true;
        public bool Apo_Moduli_XP95 = true;
        public bool Apo_Moduli_Discovery = true;
        public bool Apo_Moduli_Xplorer = true;
        public bool Apo_Moduli_IS = true;
        public bool Apo_Moduli_DIN = true;
        /// <summary>
        /// The Wiz_ group has no sub-family flags, unlike Apo_.
        /// </summary>
        public bool Wiz_Sensori = true;
        public bool Wiz_Moduli = true;

    }
}
