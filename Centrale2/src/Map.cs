/*
 * Picks, for a panel model code, the numeric addresses and offsets that the rest of the program
 * reads from this object's public fields, and works out buffer sizes from the constants in
 * general. The constructor calls InizializzaRam_1_00, which fills the model-specific fields in a
 * switch and then sets the fields that are the same for every model. A model code outside the two
 * handled groups leaves the switch-set fields at 0, while the mod_ and MAX_ fields are still
 * filled. Nothing else keeps state, so the fields are only meaningful once construction has
 * finished.
 */
using System;
using System.Windows.Forms;



namespace Centrale2
{
    class Map
    {
        /// <summary>
        /// 0x4000 is 16384; mod_cent_disconnect and mod_cent_codice below write this base as a
        /// literal instead of reading this field, so changing it here does not move them.
        /// </summary>
        public int k_revision = 0x4000;

        /// <summary>
        /// Each eep_ field, and the others up to stato_timers_rt, is set only inside the model
        /// switch, so it stays 0 for an unmatched model.
        /// </summary>
        public int eep_options;
        public int eep_bus_baudrate;
        public int eep_delay_fault_ac;
        public int eep_time_cnt;
        public int time_cnt;
        public int eep_evt_periodico;
        public int eep_periodicita;
        public int eep_time_mess_on_kbd;
        public int eep_pin_codici;
        public int eep_icon_16x20;
        public int eep_prg_aree;
        public int eep_prg_mod_ins;
        public int eep_prg_macro;
        public int eep_prg_codici;
        public int eep_prg_chiavi;
        public int eep_prg_timers;
        public int eep_prg_term_cent;
        public int eep_prg_terminals;
        public int eep_prg_term_onboard;
        public int eep_eventi;
        public int eep_phone_number;
        public int eep_n_squilli;
        public int eep_n_attempts;
        public int eep_n_messages;
        public int eep_count_log_head;
        public int eep_logger_ev;
        public int eep_tast_presenti;
        public int eep_tast_scomparse;
        public int eep_tast_sabotate;
        public int eep_tast_clonate;
        public int eep_user_tast_enable;
        public int eep_prg_tastiere;
        public int eep_prg_proxi;
        public int eep_lett_presenti;
        public int eep_lett_scomparsi;
        public int eep_lett_sabotati;
        public int eep_lett_clonati;
        public int eep_user_proxi_enable;
        public int eep_exp_presenti;
        public int eep_exp_scomparsi;
        public int eep_exp_sabotati;
        public int eep_exp_clonati;
        public int eep_lingua_utente;
        public int eep_prg_zones;
        public int eep_chiavi_abilitate;
        public int eep_user_code_enable;
        public int eep_voice_vol;
        public int eep_user_timer_enable;
        public int eep_guadagno_telefonico;
        public int eep_supervisione_wls;
        public int stato_timers_rt;

        /// <summary>
        /// Only descrizioni_aree (inside the switch) and descrizioni_zone (copied after it) get a
        /// value in this class; the rest keep the int default of 0.
        /// </summary>
        public int descrizioni_aree;
        public int descrizioni_zone;
        public int descrizioni_codici;
        public int descrizioni_proxi;
        public int descrizioni_tastiere;
        public int descrizioni_expander;
        public int descrizioni_chiavi;
        public int descrizioni_numtel;
        public int descrizioni_mod_ins;
        public int descrizioni_timers;
        public int descrizioni_superkeys;


        /// <summary>
        /// Both model groups set these to the same even numbers from 16404 to 16426, spaced two
        /// apart, just above the 0x4000 base held in k_revision.
        /// </summary>
        public int k_sw_str_zone;
        public int k_sw_str_aree;
        public int k_sw_str_chiavi;
        public int k_sw_str_codici;
        public int k_sw_str_expander;
        public int k_sw_str_macro;
        public int k_sw_str_mod_ins;
        public int k_sw_str_numtel;
        public int k_sw_str_proxi;
        public int k_sw_str_rele;
        public int k_sw_str_tastiere;
        public int k_sw_str_timers;
        public int zone_analogiche;


        public int d_valori_letti;
        public int d_frame_disp_addr;

        public int e_valori_letti;
        public int e_valori_letti_WR_EX;

        /// <summary>
        /// Four consecutive values, 8192 to 8195, identical for every handled model.
        /// </summary>
        public int com_read_stato_area;
        public int com_read_tr_zone;
        public int com_read_stato_zone1;
        public int com_read_stato_zone2;

        public int kResetBus;

        /// <summary>
        /// The mod_ fields are assigned after the switch, so they get the same values whatever the
        /// model code.
        /// </summary>
        public int mod_tel_buffer;
        public int mod_dato_a;
        public int mod_status_frame;
        public int mod_cent_disconnect;
        public int mod_cent_codice;

        public int mod_num_squilli;
        public int mod_sens_squillo;
        public int mod_num_opzioni;
        public int mod_revision;
        public int eep_advanced_par;
        public int eep_sensib_squillo;
        public int stato_centrale;
        public int var_prg_1;
        public int eep_exp_wireless;
        public int eep_wls_pgm_data;

        public int arruolasensori;
        public int verificasensarruolati;
        public int walk_test_zones;
        public int tastiera_tipo;
        public int lettore_wls_sw;
        public int user_options;

        /// <summary>
        /// Sizes worked out from the counts in general; apart from a few fixed literals they do not
        /// depend on the model.
        /// </summary>
        public int MAX_NUM_STRUCT_ICONA;
        public int MAX_NUM_STRUCT_PARTIZIONI;
        public int MAX_NUM_STRUCT_MODI_INS;
        public int MAX_NUM_STRUCT_MACRO;
        public int MAX_NUM_STRUCT_CODICI;
        public int MAX_NUM_STRUCT_CHIAVI;
        public int MAX_NUM_STRUCT_TIMERS;
        public int MAX_NUM_STRUCT_EVENTI;
        public int MAX_NUM_STRUCT_TELEFONO;
        public int MAX_NUM_STRUCT_LOGGER;
        public int MAX_NUM_STRUCT_TASTIERE;
        public int MAX_NUM_STRUCT_TASTIERE_PRESENTI;
        public int MAX_NUM_STRUCT_TASTIERE_SCOMPARSE;
        public int MAX_NUM_STRUCT_TASTIERE_SABOTATE;
        public int MAX_NUM_STRUCT_TASTIERE_CLONATE;
        public int MAX_NUM_STRUCT_TASTIERE_ATTIVATI;
        public int MAX_NUM_STRUCT_PROXI;
        public int MAX_NUM_STRUCT_PROXI_PRESENTI;
        public int MAX_NUM_STRUCT_PROXI_SCOMPARSI;
        public int MAX_NUM_STRUCT_PROXI_SABOTATI;
        public int MAX_NUM_STRUCT_PROXI_CLONATI;
        public int MAX_NUM_STRUCT_PROXI_ATTIVATI;
        public int MAX_NUM_STRUCT_EXPANDER_PRESENTI;
        public int MAX_NUM_STRUCT_EXPANDER_SCOMPARSI;
        public int MAX_NUM_STRUCT_EXPANDER_SABOTATI;
        public int MAX_NUM_STRUCT_EXPANDER_CLONATI;
        public int MAX_NUM_DESCRIZIONI_AREE;
        public int MAX_NUM_DESCRIZIONI_ZONE;
        public int MAX_NUM_DESCRIZIONI_CODICI;
        public int MAX_NUM_DESCRIZIONI_PROXI;
        public int MAX_NUM_DESCRIZIONI_TASTIERE;
        public int MAX_NUM_DESCRIZIONI_EXPANDER;
        public int MAX_NUM_DESCRIZIONI_CHIAVI;
        public int MAX_NUM_DESCRIZIONI_NUMTEL;
        public int MAX_NUM_DESCRIZIONI_MOD_INS;
        public int MAX_NUM_DESCRIZIONI_TIMERS;
        public int MAX_NUM_DESCRIZIONI_SUPERKEYS;

        public int MAX_STRUCT_REVISION;
        public int MAX_NUM_EXP_WIRELESS;
        public int MAX_NUM_WLS_PGM_DATA;


        /// <summary>
        /// Builds the whole map at once by passing the model code to InizializzaRam_1_00; the
        /// fields can be read as soon as the object exists.
        /// </summary>
        public Map(string Firmware, Int16 Modello)
        {

            InizializzaRam_1_00(Modello);
        }



        /// <summary>
        /// Fills every address and size field for the given model. The method is public and the
        /// switch clears nothing before it assigns, so calling it again with an unmatched code
        /// keeps the switch-set values from the previous call and only refreshes the shared mod_
        /// and MAX_ fields.
        /// </summary>
        public void InizializzaRam_1_00(Int16 Modello)

        
        {
 
            // Modello is an Int16 compared against enum values cast to int. Each group of three
            // capacity variants shares one layout, so adding a model means adding a case label to
            // the matching group or writing a full new block.
            switch (Modello)
            {
                // Non-PRO layout; most eep_ values in the 2854 to 4908 range sit well below their
                // PRO counterparts, for example eep_prg_aree 3416 here against 5396 in the PRO
                // block.
                case (int)general.MODELLI.GAMMA_IP_1216:
                case (int)general.MODELLI.GAMMA_IP_1648:
                case (int)general.MODELLI.GAMMA_IP_3296:
                
                    // eep_options, eep_eventi, eep_tast_presenti, eep_exp_presenti and
                    // eep_lett_presenti get the same small values (12, 22, 10, 4, 0) in both
                    // groups.
                    eep_options = 12;
                    eep_bus_baudrate = 4715;
                    eep_delay_fault_ac = 4564;
                    // The 32xxx values (time count, log head, enable masks) form a separate block
                    // from the 3xxx and 4xxx ones, matching the 43xxx block in the PRO layout.
                    eep_time_cnt = 32810;
                    time_cnt = 3354;
                    // The ordering here is repeated in the PRO block: the periodic event sits 4
                    // below the periodicity, which is 2 below the AC fault delay (4558, 4562, 4564
                    // against 7900, 7904, 7906).
                    eep_evt_periodico = 4558;
                    eep_periodicita = 4562;
                    eep_time_mess_on_kbd = 4874;
                    eep_pin_codici = 3518;
                    eep_icon_16x20 = 33280;
                    eep_prg_aree = 3416;
                    eep_prg_mod_ins = 4716;
                    // As in the PRO layout, the macros follow the ring sensitivity and end where
                    // the telephone gain starts.
                    eep_prg_macro = 4879;
                    eep_prg_codici = 3590;
                    eep_prg_chiavi = 4034;
                    eep_prg_timers = 3280;
                    eep_prg_term_cent = 4458;
                    eep_prg_terminals = 3094;
                    eep_prg_term_onboard = 3274;
                    eep_prg_zones = 2854;
                    eep_chiavi_abilitate = 32859;
                    eep_user_code_enable = 32786;
                    eep_voice_vol = 4876;
                    eep_user_timer_enable = 32863;
                    eep_guadagno_telefonico = 4908;
                    eep_supervisione_wls = 4877;
                    stato_timers_rt = 3395;
                    eep_eventi = 22;
                    // The phone number area starts one past the ring count and runs 145 units to
                    // eep_n_attempts (4566 to 4711), the same span as 7908 to 8053 in the PRO
                    // layout.
                    eep_phone_number = 4566;
                    eep_n_squilli = 4565;
                    eep_n_attempts = 4711;
                    eep_n_messages = 4712;
                    eep_count_log_head = 32823;
                    eep_logger_ev = 30464;
                    // These tamper, missing and cloned device addresses, together with
                    // stato_centrale, are the same in both groups, so a change here has to be made
                    // in both blocks.
                    eep_tast_presenti = 10;
                    eep_tast_scomparse = 3316;
                    eep_tast_sabotate = 3348;
                    eep_tast_clonate = 3350;
                    eep_exp_scomparsi = 3310;
                    eep_exp_sabotati = 3318;
                    eep_exp_clonati = 3324;
                    eep_lett_scomparsi = 3306;
                    eep_lett_sabotati = 3330;
                    eep_lett_clonati = 3334;
                    eep_user_tast_enable = 32862;
                    eep_user_proxi_enable = 32784;
                    eep_prg_tastiere = 4791;
                    eep_prg_proxi = 4274;
                    eep_lett_presenti = 0;
                    eep_exp_presenti = 4;
                    eep_lingua_utente = 9472;
                    eep_wls_pgm_data = 4528;
                    descrizioni_aree = 25984;
                    // k_sw_str_rele is assigned twice with the same value, so the second
                    // assignment changes nothing.
                    k_sw_str_aree = 16404;
                    k_sw_str_chiavi = 16416;
                    k_sw_str_codici = 16408;
                    k_sw_str_expander = 16414;
                    k_sw_str_macro = 16426;
                    k_sw_str_mod_ins = 16420;
                    k_sw_str_numtel = 16418;
                    k_sw_str_proxi = 16410;
                    k_sw_str_rele = 16424;
                    k_sw_str_tastiere = 16412;
                    k_sw_str_timers = 16422;
                    k_sw_str_zone = 16406;
                    k_sw_str_rele = 16424;
                    // d_valori_letti, e_valori_letti and the other read-value addresses are the
                    // same in both layouts.
                    d_valori_letti = 1220;
                    d_frame_disp_addr = 65200;
                    e_valori_letti = 1046;
                    e_valori_letti_WR_EX = 1037;
                    com_read_stato_area = 8192;
                    com_read_tr_zone = 8193;
                    com_read_stato_zone1 = 8194;
                    com_read_stato_zone2 = 8195;
                    zone_analogiche = 3264;
                    eep_advanced_par = 9248;
                    eep_sensib_squillo = 4878;
                    kResetBus = 16389;
                    stato_centrale = 3346;
                    var_prg_1 = 1032;
                    eep_exp_wireless = 3516;
                    arruolasensori = 1024;
                    verificasensarruolati = 1287;
                    var_prg_1 = 1032;
                    walk_test_zones = 3388;
                    tastiera_tipo = 1113;
                    lettore_wls_sw = 3396;
                    user_options = 1053;
                    
                    break;
                // PRO layout: same fields, mostly with higher eep_ addresses; values such as
                // time_cnt, the k_sw_str_ set and com_read_ are repeated from the first block.
                case (int)general.MODELLI.GAMMA_IP_1216_PRO:
                case (int)general.MODELLI.GAMMA_IP_1648_PRO:
                case (int)general.MODELLI.GAMMA_IP_3296_PRO:
                    eep_options = 12;
                    eep_bus_baudrate = 8060;
                    eep_delay_fault_ac = 7906;
                    eep_time_cnt = 43742;
                    time_cnt = 3354;
                    eep_evt_periodico = 7900;
                    eep_periodicita = 7904;
                    eep_time_mess_on_kbd = 8143;
                    eep_pin_codici = 5556;
                    eep_icon_16x20 = 44544;
                    eep_prg_aree = 5396;
                    eep_prg_mod_ins = 8061;
                    // Same 29-unit span as the non-PRO block: 8148 up to the telephone gain at
                    // 8177, against 4879 to 4908.
                    eep_prg_macro = 8148;
                    eep_prg_codici = 5688;
                    eep_prg_chiavi = 6546;
                    eep_prg_timers = 5260;
                    eep_prg_term_cent = 7710;
                    eep_prg_terminals = 4894;
                    eep_prg_term_onboard = 5254;
                    eep_chiavi_abilitate = 43765;
                    eep_user_code_enable = 43775;
                    // Keyboard message time, voice volume, wireless supervision and ring
                    // sensitivity keep the same offsets from one another in both layouts (8143,
                    // 8145, 8146, 8147 against 4874, 4876, 4877, 4878).
                    eep_voice_vol = 8145;
                    eep_user_timer_enable = 43778;
                    eep_guadagno_telefonico = 8177;
                    eep_supervisione_wls = 8146;
                    stato_timers_rt = 3429;
                    eep_prg_zones = 4414;
                    eep_eventi = 22;
                    eep_phone_number = 7908;
                    eep_n_squilli = 7907;
                    eep_n_attempts = 8053;
                    eep_n_messages = 8054;
                    eep_count_log_head = 43754;
                    eep_logger_ev = 41250;
                    eep_tast_presenti = 10;
                    eep_tast_scomparse = 3316;
                    eep_tast_sabotate = 3348;
                    eep_tast_clonate = 3350;
                    eep_exp_scomparsi = 3310;
                    eep_exp_sabotati = 3318;
                    eep_exp_clonati = 3324;
                    eep_lett_scomparsi = 3306;
                    eep_lett_sabotati = 3330;
                    eep_lett_clonati = 3334;
                    eep_user_tast_enable = 43670;
                    eep_user_proxi_enable = 43772;
                    eep_prg_tastiere = 7146;
                    eep_prg_proxi = 7296;
                    eep_lett_presenti = 0;
                    eep_exp_presenti = 4;
                    eep_lingua_utente = 17152;
                    eep_wls_pgm_data = 7840;
                    descrizioni_aree = 25984;
                    k_sw_str_aree = 16404;
                    k_sw_str_chiavi = 16416;
                    k_sw_str_codici = 16408;
                    k_sw_str_expander = 16414;
                    k_sw_str_macro = 16426;
                    k_sw_str_mod_ins = 16420;
                    k_sw_str_numtel = 16418;
                    k_sw_str_proxi = 16410;
                    k_sw_str_rele = 16424;
                    k_sw_str_tastiere = 16412;
                    k_sw_str_timers = 16422;
                    k_sw_str_zone = 16406;
                    k_sw_str_rele = 16424;
                    d_valori_letti = 1220;
                    d_frame_disp_addr = 65200;
                    e_valori_letti = 1046;
                    e_valori_letti_WR_EX = 1037;
                    com_read_stato_area = 8192;
                    com_read_tr_zone = 8193;
                    com_read_stato_zone1 = 8194;
                    com_read_stato_zone2 = 8195;
                    zone_analogiche = 3264;
                    kResetBus = 16389;
                    eep_advanced_par = 16640;
                    eep_sensib_squillo = 8147;
                    stato_centrale = 3346;
                    var_prg_1 = 1032;
                    eep_exp_wireless = 8056;
                    arruolasensori = 1024;
                    verificasensarruolati = 1287;
                    var_prg_1 = 1032;
                    // walk_test_zones, stato_timers_rt and lettore_wls_sw are the only 33xx/34xx
                    // values that differ between the two groups; the others in that range are
                    // shared.
                    walk_test_zones = 3418;
                    tastiera_tipo = 1113;
                    lettore_wls_sw = 3430;
                    user_options = 1053;
                    break;
            }




            mod_tel_buffer = 2568;
            mod_dato_a = 2304;
            mod_status_frame = 2650;
            // Works out to 16388, and mod_cent_codice to 16386, the same 0x4000-based range as
            // kResetBus at 16389.
            mod_cent_disconnect = (0x4000+3+1);
            mod_cent_codice = (0x4000+1+1);
            mod_num_squilli = 2658;
            mod_sens_squillo = 2659;
            mod_num_opzioni = 2654;
            mod_revision = 65232;


            // Each size is an element count multiplied by the per-element data count from general,
            // so it changes if either constant changes.
            MAX_NUM_STRUCT_ICONA = (general.MAX_NUM_DATI_ICONA * general.MAX_NUM_ICONE);
            MAX_NUM_STRUCT_PARTIZIONI = (general.MAX_NUM_PARTIZIONI * general.MAX_NUM_DATI_PARTIZIONI);
            MAX_NUM_STRUCT_MODI_INS = (general.MAX_NUM_MODI_INS * general.MAX_NUM_DATI_MODI_INS);
            MAX_NUM_STRUCT_MACRO = (general.MAX_NUM_MACRO);
            MAX_NUM_STRUCT_CODICI = (general.MAX_NUM_CODICI * general.MAX_NUM_DATI_CODICI);
            MAX_NUM_STRUCT_CHIAVI = (general.MAX_NUM_CHIAVI * general.MAX_NUM_DATI_CHIAVI);
            MAX_NUM_STRUCT_TIMERS = (general.MAX_NUM_TIMERS * general.MAX_NUM_DATI_TIMERS);
            MAX_NUM_STRUCT_EVENTI = (general.MAX_NUM_EVENTI * general.MAX_NUM_DATI_EVENTI);
            MAX_NUM_STRUCT_TELEFONO = (general.MAX_NUM_TELEFONO * general.MAX_NUM_DATI_TELEFONO);
            MAX_NUM_STRUCT_LOGGER = (general.MAX_NUM_LOGGER * general.MAX_NUM_DATI_LOGGER);
            MAX_NUM_STRUCT_TASTIERE = ( general.MAX_NUM_TASTIERE * general.MAX_NUM_DATI_TASTIERE);
            // Fixed sizes that do not follow general: 2 for the keypad status groups and 6 for the
            // reader and expander status groups.
            MAX_NUM_STRUCT_TASTIERE_PRESENTI = 2;
            MAX_NUM_STRUCT_TASTIERE_SCOMPARSE = 2;
            MAX_NUM_STRUCT_TASTIERE_SABOTATE = 2;
            MAX_NUM_STRUCT_TASTIERE_CLONATE = 2;
            MAX_NUM_STRUCT_TASTIERE_ATTIVATI = 2;
            MAX_NUM_STRUCT_PROXI = (general.MAX_NUM_PROXI * general.MAX_NUM_DATI_PROXI);
            MAX_NUM_STRUCT_PROXI_PRESENTI = (6);
            MAX_NUM_STRUCT_PROXI_SCOMPARSI = (6);
            MAX_NUM_STRUCT_PROXI_SABOTATI = (6);
            MAX_NUM_STRUCT_PROXI_CLONATI = (6);
            MAX_NUM_STRUCT_PROXI_ATTIVATI = (6);
            MAX_NUM_STRUCT_EXPANDER_PRESENTI =(6);
            MAX_NUM_STRUCT_EXPANDER_SCOMPARSI = (6);
            MAX_NUM_STRUCT_EXPANDER_SABOTATI = (6);
            MAX_NUM_STRUCT_EXPANDER_CLONATI = (6);
            // Every description takes 16 units per element; for example, 8 partitions would give 8
            // × 16 = 128.
            MAX_NUM_DESCRIZIONI_AREE = (general.MAX_NUM_PARTIZIONI * 16);
            MAX_NUM_DESCRIZIONI_ZONE = (general.MAX_NUM_TERMINALI_LOGICI * 16);
            MAX_NUM_DESCRIZIONI_CODICI = (general.MAX_NUM_CODICI * 16);
            MAX_NUM_DESCRIZIONI_PROXI = (general.MAX_NUM_PROXI * 16);
            MAX_NUM_DESCRIZIONI_TASTIERE = (general.MAX_NUM_TASTIERE * 16);
            MAX_NUM_DESCRIZIONI_EXPANDER = (general.MAX_NUM_EXPANDER * 16);
            MAX_NUM_DESCRIZIONI_CHIAVI = (general.MAX_NUM_CHIAVI * 16);
            MAX_NUM_DESCRIZIONI_NUMTEL = (general.MAX_NUM_TELEFONO * 16);
            MAX_NUM_DESCRIZIONI_MOD_INS = (general.MAX_NUM_MODI_INS * 16);
            MAX_NUM_DESCRIZIONI_TIMERS = (general.MAX_NUM_TIMERS * 16);
            // A fixed literal, unlike the other description sizes, which are derived from counts.
            MAX_NUM_DESCRIZIONI_SUPERKEYS = 48;
            // Integer division plus one: 16 expanders give 16/8 + 1 = 3, and 7 give 0 + 1 = 1, so
            // the result is always one more than the number of full groups of eight.
            MAX_NUM_EXP_WIRELESS = (general.MAX_NUM_EXPANDER/8 + 1);
            // Two entries per logical terminal, for example 64 terminals give 128.
            MAX_NUM_WLS_PGM_DATA = (general.MAX_NUM_TERMINALI_LOGICI * 2);
        
            // Has to come after the switch because it copies a value the switch sets; moved above
            // it, the copy would read 0. For an unmatched model it is still 0.
            descrizioni_zone = (k_sw_str_zone);

            // Fixed at 12 for every model, since it is set outside the switch.
            MAX_STRUCT_REVISION = 12;
        }
    }
}
