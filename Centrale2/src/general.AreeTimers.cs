/*
 * Resets configuration tables to default values: icons, phone numbers, areas, timers and logger
 * entries. Each method walks its array from index 0 up to the matching MAX_ constant, so every
 * array, and each descriptor array inside descr or desc, must already hold at least that many
 * elements. Names are built from a base string looked up by numeric id in
 * datiglob.StringheGlobali, followed by a space and the 1-based index. Numeric settings become 0,
 * while timer, exception and logger fields take all-ones values such as 255. The methods share no
 * state and can be called in any order.
 */
using System;
using myLib;

namespace Centrale2
{
    public partial class general
    {
        public static void InizializzaIcone(ref t_icona[] ico, globaldef.globaldatatype datiglob)
        {
            for (byte e = 0; e < MAX_NUM_ICONE; e++)
            {
                // Only the description is set here, and other icon fields keep their current
                // values. For e = 0 the text is the string with id 9037, a space and "1".
                ico[e].descrizione = StringheFunct.CercaStringa(9037, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(e + 1);
            }
        }

        public static void InizializzaNumtel(ref t_numtel[] numeritel, ref t_descr_user descr, globaldef.globaldatatype datiglob)
        {
            for (byte e = 0; e < MAX_NUM_TELEFONO; e++)
            {
                descr.telefono[e].descrizione = StringheFunct.CercaStringa(9004, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(e + 1);
                // The number and the customer code become empty strings rather than null.
                numeritel[e].numero = "";
                numeritel[e].data.codice_cliente = "";
                numeritel[e].data.listen_time = 0;
                numeritel[e].data.tipo = 0;
                numeritel[e].data.opzioni.ascolto = 0;
                numeritel[e].data.opzioni.listening = 0;
            }
        }

        public static void InizializzaAree(ref T_prg_aree[] aree, ref t_descr_user descr, globaldef.globaldatatype datiglob)
        {
            for (byte e = 0; e < MAX_NUM_PARTIZIONI; e++)
            {
                descr.aree[e].descrizione = StringheFunct.CercaStringa(9002, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(e + 1);
                aree[e].tempo_uscita = 0;
                aree[e].tempo_ingresso = 0;
                aree[e].tempo_preavviso = 0;
                aree[e].tempo_ronda = 0;
                aree[e].tempo_and = 0;
                aree[e].opzioni.autoreset = 0;
                aree[e].opzioni.self_arm = 0;
                aree[e].opzioni.timer = 0;
                aree[e].opzioni.reset_tel = 0;
            }
        }

        public static void InizializzaTimers(ref t_prg_timers[] timers, ref t_descr_user desc, globaldef.globaldatatype datiglob)
        {
            for (byte e = 0; e < MAX_NUM_TIMERS; e++)
            {
                desc.timers[e].descrizione = StringheFunct.CercaStringa(9003, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(e + 1);

                // giorni della settimana non impostati
                for (byte i = 0; i < MAX_NUM_DAYSOFWEEK; i++)
                {
                    // The value 255 is out of range for any hour or minute, so it marks a weekday
                    // slot as not set.
                    timers[e].week_days[i].h_on = 255;
                    timers[e].week_days[i].min_on = 255;
                    timers[e].week_days[i].h_off = 255;
                    timers[e].week_days[i].min_off = 255;
                }

                // eccezioni non impostate
                for (byte x = 0; x < MAX_NUM_EXCEPTIONS; x++)
                {
                    // Exceptions use the same 255 marker for both date bounds and for the on/off
                    // times.
                    timers[e].exceptions[x].giorno_start = 255;
                    timers[e].exceptions[x].giorno_stop = 255;
                    timers[e].exceptions[x].mese_start = 255;
                    timers[e].exceptions[x].mese_stop = 255;
                    timers[e].exceptions[x].giorno.h_on = 255;
                    timers[e].exceptions[x].giorno.min_on = 255;
                    timers[e].exceptions[x].giorno.h_off = 255;
                    timers[e].exceptions[x].giorno.min_off = 255;
                }
            }
        }

        public static void InizializzaLogger(ref t_logger[] log)
        {
            for (byte e = 0; e < MAX_NUM_LOGGER; e++)
            {
                // 65535u is the largest 16-bit unsigned value, and agent and category get 255. The
                // mask is set to LEGGI_TUTTI rather than to a marker.
                log[e].event_time = 65535u;
                log[e].agente = 255;
                log[e].mask = LEGGI_TUTTI;
                log[e].logger_type.data = 255;
                log[e].categoria = 255;
            }
        }
    }
}
