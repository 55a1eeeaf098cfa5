namespace LogBook.Core.Adif;

/// <summary>The ADIF QSO fields a log column can show, with their titles and display forms.</summary>
public static class AdifFields
{
    /// <summary>The ADIF 3.1 QSO fields, the QSL and upload ones aside (they have columns of their own).</summary>
    public static IReadOnlyList<string> All { get; } =
        ("ADDRESS AGE ALTITUDE ANT_AZ ANT_EL ANT_PATH ARRL_SECT AWARD_GRANTED AWARD_SUBMITTED A_INDEX BAND BAND_RX "
         + "CALL CHECK CLASS CNTY COMMENT CONT CONTACTED_OP CONTEST_ID COUNTRY CQZ CREDIT_GRANTED CREDIT_SUBMITTED "
         + "DARC_DOK DISTANCE DXCC EMAIL EQ_CALL FISTS FISTS_CC FORCE_INIT FREQ FREQ_RX GRIDSQUARE GRIDSQUARE_EXT "
         + "GUEST_OP IOTA IOTA_ISLAND_ID ITUZ K_INDEX LAT LON MAX_BURSTS MODE MORSE_KEY_INFO MORSE_KEY_TYPE MS_SHOWER "
         + "MY_ALTITUDE MY_ANTENNA MY_ARRL_SECT MY_CITY MY_CNTY MY_COUNTRY MY_CQ_ZONE MY_DXCC MY_FISTS MY_GRIDSQUARE "
         + "MY_GRIDSQUARE_EXT MY_IOTA MY_IOTA_ISLAND_ID MY_ITU_ZONE MY_LAT MY_LON MY_MORSE_KEY_INFO MY_MORSE_KEY_TYPE "
         + "MY_NAME MY_POSTAL_CODE MY_POTA_REF MY_RIG MY_SIG MY_SIG_INFO MY_SOTA_REF MY_STATE MY_STREET "
         + "MY_USACA_COUNTIES MY_VUCC_GRIDS MY_WWFF_REF NAME NOTES NR_BURSTS NR_PINGS OPERATOR OWNER_CALLSIGN PFX "
         + "POTA_REF PRECEDENCE PROP_MODE PUBLIC_KEY QSLMSG QSLMSG_RCVD QSL_VIA QSO_COMPLETE QSO_DATE QSO_DATE_OFF "
         + "QSO_RANDOM QTH REGION RIG RST_RCVD RST_SENT RX_PWR SAT_MODE SAT_NAME SFI SIG SIG_INFO SILENT_KEY SKCC "
         + "SOTA_REF SRX SRX_STRING STATE STATION_CALLSIGN STX STX_STRING SUBMODE SWL TEN_TEN TIME_OFF TIME_ON "
         + "TX_PWR UKSMG USACA_COUNTIES VE_PROV VUCC_GRIDS WEB WWFF_REF").Split(' ');

    /// <summary>The column title: the field name with spaces, "MY_SOTA_REF" → "MY SOTA REF".</summary>
    public static string Title(string field) => field.Replace('_', ' ');

    /// <summary>Dates as yyyy-MM-dd and times as HH:mm[:ss]; other values as they are.</summary>
    public static string Display(string field, string value) =>
        field.Contains("DATE", StringComparison.OrdinalIgnoreCase) && value.Length == 8
            ? $"{value[..4]}-{value[4..6]}-{value[6..]}"
            : field.StartsWith("TIME_", StringComparison.OrdinalIgnoreCase) && value.Length is 4 or 6
                ? value[..2] + ":" + value[2..4] + (value.Length == 6 ? ":" + value[4..] : "")
                : value;
}
