/*
 * Holds the addresses and lengths of named fields in a device memory image, and fills them in from
 * one of four fixed layouts chosen by a release byte. Callers create a Map, call
 * InizializzaRamAddress once with the release code, and then read the public fields to find where
 * each field starts and how many bytes it spans. Each layout pins a few anchors to constants
 * (0xA00, 0x2400, 0x4000, 0xFEC0) and chains the other addresses off them by offsets, so one
 * anchor change moves every field derived from it.
 */
namespace Centrale1
{
    /// <summary>
    /// All fields are public and writable, and only InizializzaRamAddress sets them (apart from the
    /// two declared with initial values), so the object keeps all zeros until that call.
    /// </summary>
    class Map
    {
        /// <summary>
        /// Start addresses in the memory image. Which of them get a value depends on the layout
        /// chosen in InizializzaRamAddress.
        /// </summary>
        public int data_numtel;
        public int data_uscite;
        public int opz_num;
        public int vect_events;
        public int blocco_1;
        public int blocco_2;
        public int factory_data;
        public int sms;
        public int options;
        public int primo_evento;
        public int prefix;
        public int remove_tone;
        public int USSD_STR;
        public int at;
        public int code;
        public int zone_threshold;
        public int time_delay;
        public int delayed_zone;
        public int installer_code;
        public int logger_ev;
        public int count_log_tail;
        public int time_cnt;
        public int n_attempts;
        public int zones_adj;
        public int squilli_risp;
        public int valori_res;
        public int var_zones_adj;
        public int forward_sms;
        public int sys_soft;
        public int sys_4;
        public int v_input;
        public int val_analog;
        public int serialkey;
        public int swdata;
        public int swdata_h24;
        public int swdata_bila;
        public int comando_fine_evper;
        public int options_1;
        /// <summary>
        /// Fixed at declaration and never changed by any layout method, so it stays 0xFED4 whatever
        /// release is chosen. It lies 20 bytes above serialkey.
        /// </summary>
        public int revision = 0xFED4;

        /// <summary>
        /// Byte counts that go with the address fields of the same name. Not every address field
        /// has one: factory_data, forward_sms and the swdata fields have no length here.
        /// </summary>
        public int len_vect_events;
        public int len_data_uscite;
        public int len_data_numtel;
        public int len_opz_num;
        public int len_sms;
        public int len_options;
        public int len_primo_evento;
        public int len_prefix;
        public int len_remove_tone;
        public int len_USSD_STR;
        public int len_code;
        public int len_zone_threshold;
        public int len_time_delay;
        public int len_delayed_zone;
        public int len_installer_code;
        public int len_logger_ev;
        public int len_count_log_tail;
        public int len_time_cnt;
        public int len_n_attempts;
        public int len_zones_adj;
        public int len_squilli_risp;
        public int len_valori_res;
        public int len_v_input;

        /// <summary>
        /// Only the layouts for release codes 1, 2 and 3 assign these. After release 0 on a new
        /// instance they keep their default 0.
        /// </summary>
        public int Limite_Cre;
        public int len_options_1;
        public int CREDITO_TIM;
        public int FIND_CRE_TIM;
        public int FIND_CRE_VODA;
        public int FIND_CRE_WIND;
        public int VOLUME;

        public int len_credito_tim;
        public int len_find_cre;

        /// <summary>
        /// Like revision, this is set only here and never touched by any layout method.
        /// </summary>
        public int len_revision = 4;

        // modelle SM3xxCLX versione file di rel1.00  (analogico)
        private void InizializzaMappaRel1_00()
        {
            // Release 0 layout. It differs from the others in val_analog (0x402) and sys_4
            // (0x7a3), and it packs USSD_STR before prefix.
            this.val_analog = 0x402;
            this.v_input = 0x422;
            this.sys_4 = 0x7a3;
            this.time_cnt = 0xA00;
            // Log area chained from time_cnt, each step equal to the previous field's length.
            // time_cnt 2560 (4 bytes), logger_ev 2564 (160), valori_res 2724 (10), count_log_tail
            // 2734 (2), var_zones_adj 2736, and sys_soft 2741.
            this.logger_ev = this.time_cnt + 4;
            this.valori_res = this.logger_ev + 160;
            this.count_log_tail = this.valori_res + 10;
            this.var_zones_adj = this.count_log_tail + 2;
            this.sys_soft = this.var_zones_adj + 5;
            // Each step in this chain equals the length set below for the field before it.
            // vect_events 9216 + 598 gives data_uscite 9814, + 110 gives opz_num 9924, + 400 gives
            // sms 10324, + 600 gives data_numtel 10924.
            this.vect_events = 0x2400;
            this.data_uscite = this.vect_events + 598;
            this.opz_num = this.data_uscite + 110;
            this.sms = this.opz_num + 400;
            this.data_numtel = this.sms + 600;
            // The 226-byte step is 6 more than len_data_numtel (220). installer_code (code - 6,
            // length 6) fills that gap: data_numtel ends at 11144, installer_code is 11144, and
            // code is 11150.
            this.code = this.data_numtel + 226;
            this.options = this.code + 10;
            // In this layout USSD_STR comes straight after the 2-byte options block (11162, 12
            // bytes), so prefix is 11174 and primo_evento is 11178.
            this.USSD_STR = this.options + 2;
            this.prefix = this.USSD_STR + 12;
            this.primo_evento = this.prefix + 4;
            // Single-byte fields sit right after the 16-byte primo_evento block (11178..11193):
            // time_delay 11194, delayed_zone 11195, forward_sms 11196, remove_tone 11197.
            this.remove_tone = this.primo_evento + 19;
            this.zone_threshold = this.remove_tone + 10;
            this.time_delay = this.primo_evento + 16;
            this.delayed_zone = this.primo_evento + 17;
            this.installer_code = this.code - 6;
            // factory_data is 11200 and n_attempts is the 2 bytes before it (11198). squilli_risp
            // (11201) and zones_adj (11202, 5 bytes) then run up to zone_threshold at 11207.
            this.factory_data = this.primo_evento + 22;
            this.n_attempts = this.factory_data - 2;
            // These are derived from zone_threshold, so moving remove_tone also moves zones_adj
            // and squilli_risp.
            this.zones_adj = this.zone_threshold - 5;
            this.squilli_risp = this.zone_threshold - 6;
            this.forward_sms = this.primo_evento + 18;
            // swdata is 11248. swdata_h24 is 2 bytes later and swdata_bila 1 after that.
            this.swdata = this.primo_evento + 70;
            this.swdata_h24 = this.swdata + 2;
            this.swdata_bila = this.swdata_h24 + 1;
            // Every layout uses the same fixed addresses for serialkey, blocco_1, blocco_2
            // (0x4001), at (0x4002) and comando_fine_evper (0x4004).
            this.serialkey = 0xFEC0;
            this.blocco_1 = 0x4000;
            this.blocco_2 = this.blocco_1 + 1;
            this.at = 0x4002;
            this.comando_fine_evper = this.at + 2;
            // The hex lengths match the decimal steps used above (0x256 = 598, 0x6E = 110, 0x190 =
            // 400, 0x258 = 600). Changing one without the other makes fields overlap or leave
            // holes.
            this.len_vect_events = 0x256;
            this.len_data_uscite = 0x6E;
            this.len_data_numtel = 0xDC;
            this.len_opz_num = 0x190;
            this.len_sms = 0x258;
            this.len_options = 2;
            this.len_primo_evento = 0x10;
            this.len_prefix = 4;
            this.len_remove_tone = 0x01;
            this.len_USSD_STR = 12;
            this.len_code = 10;
            this.len_zone_threshold = 0xF;
            this.len_time_delay = 1;
            this.len_delayed_zone = 1;
            this.len_installer_code = 6;
            this.len_logger_ev = 0xA0;
            this.len_count_log_tail = 2;
            this.len_n_attempts = 2;
            this.len_time_cnt = 4;
            this.len_zones_adj = 5;
            this.len_squilli_risp = 1;
            this.len_valori_res = 10;
            this.len_v_input = 20;

        }

        // modelle SM3xxCLX versione file di rel2.00  (analogico)
        private void InizializzaMappaRel2_00()
        {

            // Release 3 layout. It matches release 2 except that it also sets options_1 and
            // len_options_1.
            this.val_analog = 0x400;
            this.v_input = 0x422;
            this.sys_4 = 0x9f4;
            this.time_cnt = 0xA00;
            this.logger_ev = this.time_cnt + 4;
            this.valori_res = this.logger_ev + 160;
            this.count_log_tail = this.valori_res + 10;
            this.var_zones_adj = this.count_log_tail + 2;
            this.sys_soft = this.var_zones_adj + 5;
            this.vect_events = 0x2400;
            this.data_uscite = this.vect_events + 598;
            this.opz_num = this.data_uscite + 110;
            this.sms = this.opz_num + 400;
            this.data_numtel = this.sms + 600;
            this.code = this.data_numtel + 226;
            this.options = this.code + 10;
            // Here prefix follows options directly (11162) and primo_evento is 11166. USSD_STR
            // then sits right after primo_evento's 16 bytes, at options + 22 = 11182.
            this.USSD_STR = this.options + 22;
            this.prefix = this.options + 2;
            this.primo_evento = this.prefix + 4;
            // The gap for the credit fields pushes these single bytes further out: time_delay
            // 11206, delayed_zone 11207, forward_sms 11208, remove_tone 11209, factory_data 11212,
            // and zone_threshold 11219 (15 bytes, to 11233).
            this.remove_tone = this.primo_evento + 43;
            this.zone_threshold = this.remove_tone + 10;
            this.time_delay = this.primo_evento + 40;
            this.delayed_zone = this.primo_evento + 41;
            this.installer_code = this.code - 6;
            this.factory_data = this.primo_evento + 46;
            this.n_attempts = this.factory_data - 2;
            this.zones_adj = this.zone_threshold - 5;
            this.squilli_risp = this.zone_threshold - 6;
            this.forward_sms = this.primo_evento + 42;
            this.swdata = this.primo_evento + 91;
            this.swdata_h24 = this.swdata + 2;
            this.swdata_bila = this.swdata_h24 + 1;
            this.serialkey = 0xFEC0;
            this.blocco_1 = 0x4000;
            this.blocco_2 = this.blocco_1 + 1;
            this.at = 0x4002;
            this.comando_fine_evper = this.at + 2;
            // Credit area, using primo_evento 11166. CREDITO_TIM is 11194 (11 bytes, right after
            // USSD_STR), Limite_Cre 11234, and the three 7-byte FIND_CRE fields are at 11235,
            // 11242 and 11249. VOLUME is 11256.
            this.Limite_Cre = this.primo_evento + 68;
            this.CREDITO_TIM = this.primo_evento + 28;
            this.FIND_CRE_TIM = this.primo_evento + 69;
            this.FIND_CRE_VODA = this.primo_evento + 76;
            this.FIND_CRE_WIND = this.primo_evento + 83;
            this.VOLUME = this.primo_evento + 90;
            // options_1 is 11262, after swdata (VOLUME + 1), swdata_h24 (+3) and swdata_bila (+4).
            // Only this layout assigns it.
            this.options_1 = this.VOLUME + 6;
            this.len_vect_events = 0x256;
            this.len_data_uscite = 0x6E;
            this.len_data_numtel = 0xDC;
            this.len_opz_num = 0x190;
            this.len_sms = 0x258;
            this.len_options = 2;
            this.len_primo_evento = 0x10;
            this.len_prefix = 4;
            this.len_remove_tone = 0x01;
            this.len_USSD_STR = 12;
            this.len_code = 10;
            this.len_zone_threshold = 0xF;
            this.len_time_delay = 1;
            this.len_delayed_zone = 1;
            this.len_installer_code = 6;
            this.len_logger_ev = 0xA0;
            this.len_count_log_tail = 2;
            this.len_n_attempts = 2;
            this.len_time_cnt = 4;
            this.len_zones_adj = 5;
            this.len_squilli_risp = 1;
            this.len_valori_res = 10;
            this.len_v_input = 20;
            this.len_credito_tim = 11;
            this.len_find_cre = 7;
            this.len_options_1 = 1;
        }

        // modelle SM3xxCLX versione file di rel1.16  (tensione input)
        private void InizializzaMappaRel1_16()
        {
            // Release 2 layout. It matches release 3 but leaves options_1 and len_options_1
            // unassigned.
            this.val_analog = 0x400;
            this.v_input = 0x422;
            this.sys_4 = 0x9f4;
            this.time_cnt = 0xA00;
            this.logger_ev = this.time_cnt + 4;
            this.valori_res = this.logger_ev + 160;
            this.count_log_tail = this.valori_res + 10;
            this.var_zones_adj = this.count_log_tail + 2;
            this.sys_soft = this.var_zones_adj + 5;
            this.vect_events = 0x2400;
            this.data_uscite = this.vect_events + 598;
            this.opz_num = this.data_uscite + 110;
            this.sms = this.opz_num + 400;
            this.data_numtel = this.sms + 600;
            this.code = this.data_numtel + 226;
            this.options = this.code + 10;
            this.USSD_STR = this.options + 22;
            this.prefix = this.options + 2;
            this.primo_evento = this.prefix + 4;
            this.remove_tone = this.primo_evento + 43;
            this.zone_threshold = this.remove_tone + 10;
            this.time_delay = this.primo_evento + 40;
            this.delayed_zone = this.primo_evento + 41;
            this.installer_code = this.code - 6;
            this.factory_data = this.primo_evento + 46;
            this.n_attempts = this.factory_data - 2;
            this.zones_adj = this.zone_threshold - 5;
            this.squilli_risp = this.zone_threshold - 6;
            this.forward_sms = this.primo_evento + 42;
            this.swdata = this.primo_evento + 91;
            this.swdata_h24 = this.swdata + 2;
            this.swdata_bila = this.swdata_h24 + 1;
            this.serialkey = 0xFEC0;
            this.blocco_1 = 0x4000;
            this.blocco_2 = this.blocco_1 + 1;
            this.at = 0x4002;
            this.comando_fine_evper = this.at + 2;
            this.Limite_Cre = this.primo_evento + 68;
            this.CREDITO_TIM = this.primo_evento + 28;
            this.FIND_CRE_TIM = this.primo_evento + 69;
            this.FIND_CRE_VODA = this.primo_evento + 76;
            this.FIND_CRE_WIND = this.primo_evento + 83;
            this.VOLUME = this.primo_evento + 90;
            this.len_vect_events = 0x256;
            this.len_data_uscite = 0x6E;
            this.len_data_numtel = 0xDC;
            this.len_opz_num = 0x190;
            this.len_sms = 0x258;
            this.len_options = 2;
            this.len_primo_evento = 0x10;
            this.len_prefix = 4;
            this.len_remove_tone = 0x01;
            this.len_USSD_STR = 12;
            this.len_code = 10;
            this.len_zone_threshold = 0xF;
            this.len_time_delay = 1;
            this.len_delayed_zone = 1;
            this.len_installer_code = 6;
            this.len_logger_ev = 0xA0;
            this.len_count_log_tail = 2;
            this.len_n_attempts = 2;
            this.len_time_cnt = 4;
            this.len_zones_adj = 5;
            this.len_squilli_risp = 1;
            this.len_valori_res = 10;
            this.len_v_input = 20;
            this.len_credito_tim = 11;
            this.len_find_cre = 7;
        }

        // modelle SM30xx versione file di rel1.1? (analogico)
        private void InizializzaMappaRel1_10()
        {
            // Release 1 layout. It matches release 2 except that v_input is 0x420 instead of
            // 0x422.
            this.val_analog = 0x400;
            this.v_input = 0x420;
            this.sys_4 = 0x9f4;
            this.time_cnt = 0xA00;
            this.logger_ev = this.time_cnt + 4;
            this.valori_res = this.logger_ev + 160;
            this.count_log_tail = this.valori_res + 10;
            this.var_zones_adj = this.count_log_tail + 2;
            this.sys_soft = this.var_zones_adj + 5;
            this.vect_events = 0x2400;
            this.data_uscite = this.vect_events + 598;
            this.opz_num = this.data_uscite + 110;
            this.sms = this.opz_num + 400;
            this.data_numtel = this.sms + 600;
            this.code = this.data_numtel + 226;
            this.options = this.code + 10;
            this.USSD_STR = this.options + 22;
            this.prefix = this.options + 2;
            this.primo_evento = this.prefix + 4;
            this.remove_tone = this.primo_evento + 43;
            this.zone_threshold = this.remove_tone + 10;
            this.time_delay = this.primo_evento + 40;
            this.delayed_zone = this.primo_evento + 41;
            this.installer_code = this.code - 6;
            this.factory_data = this.primo_evento + 46;
            this.n_attempts = this.factory_data - 2;
            this.zones_adj = this.zone_threshold - 5;
            this.squilli_risp = this.zone_threshold - 6;
            this.forward_sms = this.primo_evento + 42;
            this.swdata = this.primo_evento + 91;
            this.swdata_h24 = this.swdata + 2;
            this.swdata_bila = this.swdata_h24 + 1;
            this.serialkey = 0xFEC0;
            this.blocco_1 = 0x4000;
            this.blocco_2 = this.blocco_1 + 1;
            this.at = 0x4002;
            this.comando_fine_evper = this.at + 2;
            this.Limite_Cre = this.primo_evento + 68;
            this.CREDITO_TIM = this.primo_evento + 28;
            this.FIND_CRE_TIM = this.primo_evento + 69;
            this.FIND_CRE_VODA = this.primo_evento + 76;
            this.FIND_CRE_WIND = this.primo_evento + 83;
            this.VOLUME = this.primo_evento + 90;
            this.len_vect_events = 0x256;
            this.len_data_uscite = 0x6E;
            this.len_data_numtel = 0xDC;
            this.len_opz_num = 0x190;
            this.len_sms = 0x258;
            this.len_options = 2;
            this.len_primo_evento = 0x10;
            this.len_prefix = 4;
            this.len_remove_tone = 0x01;
            this.len_USSD_STR = 12;
            this.len_code = 10;
            this.len_zone_threshold = 0xF;
            this.len_time_delay = 1;
            this.len_delayed_zone = 1;
            this.len_installer_code = 6;
            this.len_logger_ev = 0xA0;
            this.len_count_log_tail = 2;
            this.len_n_attempts = 2;
            this.len_time_cnt = 4;
            this.len_zones_adj = 5;
            this.len_squilli_risp = 1;
            this.len_valori_res = 10;
            this.len_v_input = 20;
            this.len_credito_tim = 11;
            this.len_find_cre = 7;
        }


        /// <summary>
        /// Copies one of the four fixed layouts into the fields, chosen by release code. Any value
        /// other than 0 to 3 matches no case, so every field keeps its previous value.
        /// </summary>
        public void InizializzaRamAddress( byte release)
        {
            // Each layout assigns only its own fields and clears nothing else. If a second call
            // picks a layout that skips some fields, those fields keep the values from the earlier
            // call. For example, release 3 followed by release 0 leaves CREDITO_TIM at 11194.
            switch (release)
            {
                // The case numbers do not follow the release numbers in the method names: 0 is
                // rel1.00, 1 is rel1.1x, 2 is rel1.16, and 3 is rel2.00.
                case 0: InizializzaMappaRel1_00(); break;                 // analogico
                case 1: InizializzaMappaRel1_10(); break;                 // analogico
                case 2: InizializzaMappaRel1_16(); break;                 // tensione
                case 3: InizializzaMappaRel2_00(); break;                 // analogico
            }
        }
    }

   
}
