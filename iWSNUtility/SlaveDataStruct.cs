using System.Linq;
using System.Runtime.InteropServices;

namespace iWSN_Utility
{
    /// <summary>
    /// Model, extension and mode codes, column titles, database column names, command lists and
    /// payload layouts of the sensor nodes that MyCallback decodes.
    ///
    /// Payload layouts: MyCallback passes the payload reversed to ByteArrayToStructure, so the
    /// first-declared field holds the last bytes of the frame, the wire order is the reverse of
    /// the declaration order, and every multi-byte field is big-endian on the wire. A frame of
    /// Marshal.SizeOf(T) bytes always maps; a longer frame loses its first bytes and a shorter one
    /// leaves the last-declared fields zero. No layout is larger than the 48-byte RawData buffer.
    ///
    /// Every *_DATA_TITLE array lists the values its decode branch adds to DataStr, in that order,
    /// and its *_DB_FIELD_NAME array has the same length. A database row is COMMON_DB_FIELD_NAME
    /// followed by the model's DB field names.
    /// </summary>
    public static class SlaveDataStruct
    {
        // Model IDs as reported in ModelNo and given to the collector as ModelType.
        public enum eIBeaconModel_ID : byte
        {
            IWSN_111X_LT1 = 0,
            IWSN_112X_LT2 = 1,
            IWSN_120X_FD1 = 2,
            IWSN_9603_T_SERIES_V1 = 8,
            IWSN_9601 = 9,
            IWSN_11X = 11,
            IWSN_12X = 12,
            IWSN_13X = 13,
            IWSN_14X = 14,
            IWSN_15X = 15,
            IWSN_1310_AC = 100,
            IWSN_121X_1CT3 = 101,
            IWSN_100X_ENV = 141,
            IWSN_101X_ENV = 142,
            IWSN_143X_SOS = 143,
            IWSN_144X_SOS = 144,
            IWSN_145X_SOS = 145,
            IWSN_146X_SOS = 146,
            IWSN_147X_SOS = 147,
            IWSN_1310_MA = 171,
            IWSN_930R_LK = 172,
            IWSN_3020_TC_V30 = 173,
            IWSN_3020_TCF = 174
        }

        // Extension IDs as reported in ExtNo (0xFF means no extension).
        public enum eIBeaconExtType : byte
        {
            IWSN_110X_7CT5 = 0,
            IWSN_110X_7CT5_TM7 = 32,
            IWSN_100X_TH_RH = 33,
            IWSN_10XX_VC = 34,
            IWSN_10XX_CO = 35,
            IWSN_10XX_VB = 39
        }

        // Working modes. The 110X family reports C (0) or kW (non-zero) mode in payload byte 43.
        // The meters report M_0..M_6 in the low nibble of payload byte 0; M_4..M_6 are the
        // voltage-drop event modes, which are shown but never logged.
        public enum eIBeaconOpMode : byte
        {
            IWSN_111X_112X_120X_C = 0,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_0 = 0,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1 = 1,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2 = 2,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3 = 3,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_4 = 4,
            IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_6 = 6
        }

        // A meter reporting this power status uses the single-phase two-wire (1P2W) layouts. It
        // is the value 2 that the configured working mode carries in its high byte for 1P2W.
        public enum eIBeaconPwrStatus : byte
        {
            IWSN_PWR_STATUS_18650B_1B = 2
        }

        // Thermocouple types of the 3020-TC (V3.0). The values follow IWSN_3020_TC_V30_CMD_TYPE,
        // whose entries 0..7 select these types.
        public enum eTCType : byte
        {
            K_TYPE = 0,
            R_TYPE = 1,
            S_TYPE = 2,
            C_TYPE = 3,
            B_TYPE = 4,
            N_TYPE = 5,
            T_TYPE = 6,
            E_TYPE = 7
        }

        // The 8 leading CSV values: time, RxSN, FW, ModelNo, ExtNo, DutyCycle, PwrStatus, RSSI.
        public static readonly string[] COMMON_DATA_TITLE =
        {
            "PC Time", "RF SN", "FW Ver", "Model ID", "Ext ID", "Duty Cycle (sec)", "Power Status", "RSSI"
        };

        // The 11 leading values of a database row: time, interface, APID, NodeID, RxSN, FW,
        // ModelNo, ExtNo, DutyCycle, PwrStatus, RSSI.
        public static readonly string[] COMMON_DB_FIELD_NAME =
        {
            "PCTime", "IfName", "APID", "NodeID", "RxSN", "FWVer", "ModelNo", "ExtNo", "DutyCycle", "PwrStatus", "RSSI"
        };

        // ---- 3020-TC / 3020-TCF ----

        public static readonly string[] IWSN_3020_TC_V30_DATA_TITLE =
        {
            "TC0 (°C)", "TC1 (°C)", "CJC (°C)", "TC0 Max (°C)", "TC1 Max (°C)", "CJC Disabled", "TC Type"
        };

        public static readonly string[] IWSN_3020_TC_V30_DB_FIELD_NAME =
        {
            "TC0", "TC1", "CJC", "TC0Max", "TC1Max", "IsDisableCJC", "TCType"
        };

        public static readonly string[] IWSN_3020_TCF_DATA_TITLE =
        {
            "TC0 (°C)", "TC1 (°C)", "CJC (°C)"
        };

        public static readonly string[] IWSN_3020_TCF_DB_FIELD_NAME =
        {
            "TC0", "TC1", "CJC"
        };

        // ---- 100X-ENV / 101X-ENV with their extensions ----

        public static readonly string[] IWSN_100X_0TH_DATA_TITLE =
        {
            "Temperature (°C)", "RH (%)"
        };

        public static readonly string[] IWSN_100X_0TH_DB_FIELD_NAME =
        {
            "Temperature", "RH"
        };

        public static readonly string[] IWSN_100X_0VC_DATA_TITLE =
        {
            "CO2e (ppm)", "TVOC"
        };

        public static readonly string[] IWSN_100X_0VC_DB_FIELD_NAME =
        {
            "CO2e", "TVOC"
        };

        public static readonly string[] IWSN_100X_1CX_DATA_TITLE =
        {
            "CO (ppm)"
        };

        public static readonly string[] IWSN_100X_1CX_DB_FIELD_NAME =
        {
            "CO"
        };

        public static readonly string[] IWSN_100X_2VB3_DATA_TITLE =
        {
            "Vib Mean X", "Vib Mean Y", "Vib Mean Z", "Vib RMS X", "Vib RMS Y", "Vib RMS Z",
            "Vib Max X", "Vib Max Y", "Vib Max Z", "Vib Vector"
        };

        public static readonly string[] IWSN_100X_2VB3_DB_FIELD_NAME =
        {
            "VibMeanX", "VibMeanY", "VibMeanZ", "VibRmsX", "VibRmsY", "VibRmsZ",
            "VibMaxX", "VibMaxY", "VibMaxZ", "VibVect"
        };

        public static readonly string[] IWSN_101X_0TH_DATA_TITLE =
        {
            "Local Temperature (°C)", "Temperature (°C)", "RH (%)"
        };

        public static readonly string[] IWSN_101X_0TH_DB_FIELD_NAME =
        {
            "TemperatureLocal", "Temperature", "RH"
        };

        public static readonly string[] IWSN_101X_0VC_DATA_TITLE =
        {
            "Temperature (°C)", "CO2e (ppm)", "TVOC"
        };

        public static readonly string[] IWSN_101X_0VC_DB_FIELD_NAME =
        {
            "Temperature", "CO2e", "TVOC"
        };

        public static readonly string[] IWSN_101X_1CX_DATA_TITLE =
        {
            "Temperature (°C)", "CO (ppm)"
        };

        public static readonly string[] IWSN_101X_1CX_DB_FIELD_NAME =
        {
            "Temperature", "CO"
        };

        public static readonly string[] IWSN_101X_2VB3_DATA_TITLE =
        {
            "Temperature (°C)", "Vib Mean X", "Vib Mean Y", "Vib Mean Z", "Vib RMS X", "Vib RMS Y", "Vib RMS Z",
            "Vib Max X", "Vib Max Y", "Vib Max Z", "Vib Vector"
        };

        public static readonly string[] IWSN_101X_2VB3_DB_FIELD_NAME =
        {
            "Temperature", "VibMeanX", "VibMeanY", "VibMeanZ", "VibRmsX", "VibRmsY", "VibRmsZ",
            "VibMaxX", "VibMaxY", "VibMaxZ", "VibVect"
        };

        public static readonly string[] IWSN_101X_ONLY_DATA_TITLE =
        {
            "Temperature (°C)"
        };

        public static readonly string[] IWSN_101X_ONLY_DB_FIELD_NAME =
        {
            "Temperature"
        };

        // ---- 111X-LT1 / 112X-LT2 / 120X-FD1 (FW 2.1 columns; older FW fills the last three with 0) ----

        public static readonly string[] IWSN_110X_7CT5_DATA_TITLE_V21_C_MODE =
        {
            "CT Num", "CT Status", "CT Type", "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_7CT5_DB_FIELD_NAME_V21_C_MODE =
        {
            "CTNum", "CTStatus", "CTType", "I0", "I1", "I2", "I3", "I4", "I5",
            "IskW", "SetVolt", "SetPF"
        };

        public static readonly string[] IWSN_110X_7CT5_DATA_TITLE_V21_KW_MODE =
        {
            "CT Num", "CT Status", "CT Type", "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_7CT5_DB_FIELD_NAME_V21_KW_MODE =
        {
            "CTNum", "CTStatus", "CTType", "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "IskW", "SetVolt", "SetPF"
        };

        public static readonly string[] IWSN_110X_7CT5TM7_DATA_TITLE_V21_C_MODE =
        {
            "CT Num", "CT Status", "CT Type", "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "Temp Num", "Temp Status", "Temp Alarm",
            "Temp0 (°C)", "Temp1 (°C)", "Temp2 (°C)", "Temp3 (°C)", "Temp4 (°C)", "Temp5 (°C)", "Temp6 (°C)",
            "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_C_MODE =
        {
            "CTNum", "CTStatus", "CTType", "I0", "I1", "I2", "I3", "I4", "I5",
            "TempNum", "TempStatus", "TempAlarm",
            "Temp0", "Temp1", "Temp2", "Temp3", "Temp4", "Temp5", "Temp6",
            "IskW", "SetVolt", "SetPF"
        };

        public static readonly string[] IWSN_110X_7CT5TM7_DATA_TITLE_V21_KW_MODE =
        {
            "CT Num", "CT Status", "CT Type", "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "Temp Num", "Temp Status", "Temp Alarm",
            "Temp0 (°C)", "Temp1 (°C)", "Temp2 (°C)", "Temp3 (°C)", "Temp4 (°C)", "Temp5 (°C)", "Temp6 (°C)",
            "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_KW_MODE =
        {
            "CTNum", "CTStatus", "CTType", "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "TempNum", "TempStatus", "TempAlarm",
            "Temp0", "Temp1", "Temp2", "Temp3", "Temp4", "Temp5", "Temp6",
            "IskW", "SetVolt", "SetPF"
        };

        public static readonly string[] IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE =
        {
            "CT Num", "CT Status", "CT Type", "I0 (A)", "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE =
        {
            "CTNum", "CTStatus", "CTType", "I0", "IskW", "SetVolt", "SetPF"
        };

        public static readonly string[] IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE =
        {
            "CT Num", "CT Status", "CT Type", "kW0", "Is kW", "Set Volt (V)", "Set PF"
        };

        public static readonly string[] IWSN_110X_ONLY_DB_FIELD_NAME_V21_KW_MODE =
        {
            "CTNum", "CTStatus", "CTType", "kW0", "IskW", "SetVolt", "SetPF"
        };

        // Commands of the 110X family from FW 2.1: the working mode and the voltage and power
        // factor used to work out kW from the measured current.
        public static readonly string[] IWSN_110X_V21_CMD_TYPE =
        {
            "Set working mode to C mode",
            "Set working mode to kW mode",
            "Set voltage for kW mode",
            "Set PF for kW mode"
        };

        // ---- 1310-AC / 1310-MA / 121X-1CT3 ----

        // The decoder adds three constant "0" values after Temp0; they carry no reading.
        public static readonly string[] IWSN_1310_AC_DATA_TITLE =
        {
            "CT Num", "CT Status", "CT Type", "I0 (A)", "I1 (A)", "I2 (A)",
            "Temp Num", "Temp Status", "Temp Alarm", "Temp0 (°C)", "Reserved1", "Reserved2", "Reserved3"
        };

        public static readonly string[] IWSN_1310_AC_DB_FIELD_NAME =
        {
            "CTNum", "CTStatus", "CTType", "I0", "I1", "I2",
            "TempNum", "TempStatus", "TempAlarm", "Temp0", "Reserved1", "Reserved2", "Reserved3"
        };

        public static readonly string[] IWSN_1310_MA_DATA_TITLE =
        {
            "I0", "I1", "I2", "Temp0 (°C)"
        };

        public static readonly string[] IWSN_1310_MA_DB_FIELD_NAME =
        {
            "I0", "I1", "I2", "Temp0"
        };

        public static readonly string[] IWSN_121A_DATA_TITLE =
        {
            "CT Num", "CT Status", "CT Type", "I0 (A)", "I1 (A)",
            "Temp Num", "Temp Status", "Temp Alarm", "Temp0 (°C)", "DI Num", "DI Status"
        };

        public static readonly string[] IWSN_121A_DB_FIELD_NAME =
        {
            "CTNum", "CTStatus", "CTType", "I0", "I1",
            "TempNum", "TempStatus", "TempAlarm", "Temp0", "DINum", "DIStatus"
        };

        // ---- SOS buttons (143X-147X) ----

        public static readonly string[] ISOS_100_109_300_309_800_DATA_TITLE =
        {
            "SOS Alarm"
        };

        public static readonly string[] ISOS_100_109_300_309_800_DB_FIELD_NAME =
        {
            "SOSAlarm"
        };

        // ---- 930R-LK ----

        public static readonly string[] IWSN_930R_LK_DATA_TITLE =
        {
            "OW Detect Mode", "LK Detect Mode",
            "CH0 Enable", "CH0 OW Enable", "CH1 Enable", "CH1 OW Enable", "CH2 Enable", "CH2 OW Enable",
            "CH0 Sensitivity", "CH1 Sensitivity", "CH2 Sensitivity",
            "CH0 OW Detected", "CH0 LK Detected", "CH1 OW Detected", "CH1 LK Detected", "CH2 OW Detected", "CH2 LK Detected",
            "Relay", "Buzzer"
        };

        public static readonly string[] IWSN_930R_LK_DB_FIELD_NAME =
        {
            "OW_Dect_Mode", "LK_Dect_Mode",
            "CH0_EN_ST", "CH0_OW_EN_ST", "CH1_EN_ST", "CH1_OW_EN_ST", "CH2_EN_ST", "CH2_OW_EN_ST",
            "CH0_Sensitivity", "CH1_Sensitivity", "CH2_Sensitivity",
            "CH0_OW_Dect_ST", "CH0_LK_Dect_ST", "CH1_OW_Dect_ST", "CH1_LK_Dect_ST", "CH2_OW_Dect_ST", "CH2_LK_Dect_ST",
            "Relay_ST", "BUZ_ST"
        };

        // Settings the 930R-LK reports: detection modes, channel and open-wire enables,
        // sensitivities, relay and buzzer.
        public static readonly string[] IWSN_930R_LK_CMD_TYPE =
        {
            "Set OW detect mode",
            "Set LK detect mode",
            "Enable CH0",
            "Disable CH0",
            "Enable CH1",
            "Disable CH1",
            "Enable CH2",
            "Disable CH2",
            "Enable CH0 OW detect",
            "Disable CH0 OW detect",
            "Enable CH1 OW detect",
            "Disable CH1 OW detect",
            "Enable CH2 OW detect",
            "Disable CH2 OW detect",
            "Set CH0 sensitivity",
            "Set CH1 sensitivity",
            "Set CH2 sensitivity",
            "Set relay on",
            "Set relay off",
            "Set buzzer on",
            "Set buzzer off"
        };

        // Entries 0..7 select the eTCType of the same value.
        public static readonly string[] IWSN_3020_TC_V30_CMD_TYPE =
        {
            "Set TC type to K",
            "Set TC type to R",
            "Set TC type to S",
            "Set TC type to C",
            "Set TC type to B",
            "Set TC type to N",
            "Set TC type to T",
            "Set TC type to E",
            "Enable CJC",
            "Disable CJC"
        };

        // ---- Power meters 9603 (T-series) / 9601 / 11X-15X ----

        // Entry n sets working mode Mn (the low byte of the working mode).
        public static readonly string[] IWSN_9603_9601_CMD_TYPE =
        {
            "Set working mode to M0 (Normal)",
            "Set working mode to M1 (C-PF-V)",
            "Set working mode to M2 (P-Wh)",
            "Set working mode to M3 (Engineer)",
            "Set working mode to M4 (V-Drop-0)",
            "Set working mode to M5 (V-Drop-1)",
            "Set working mode to M6 (V-Drop-2)"
        };

        // M1 (C-PF-V), all meters.
        public static readonly string[] IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE =
        {
            "Status Tag", "Status",
            "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "PF0", "PF1", "PF2", "PF3", "PF4", "PF5",
            "V0 (V)", "V1 (V)", "V2 (V)", "V3 (V)", "V4 (V)", "V5 (V)",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_9601_EXT_NONE_M1_DB_FIELD_NAME =
        {
            "StatusTag", "Status",
            "I0", "I1", "I2", "I3", "I4", "I5",
            "PF0", "PF1", "PF2", "PF3", "PF4", "PF5",
            "V0", "V1", "V2", "V3", "V4", "V5",
            "MeterDate", "MeterTime"
        };

        // M2 (P-Wh), all meters.
        public static readonly string[] IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE =
        {
            "Status Tag", "Status",
            "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "kWh0", "kWh1", "kWh2", "kWh3", "kWh4", "kWh5",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_9601_EXT_NONE_M2_DB_FIELD_NAME =
        {
            "StatusTag", "Status",
            "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "kWh0", "kWh1", "kWh2", "kWh3", "kWh4", "kWh5",
            "MeterDate", "MeterTime"
        };

        // M3 (Engineer), all meters.
        public static readonly string[] IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE =
        {
            "Status Tag", "Status", "Channel",
            "I0 (A)", "I0 THD (%)", "kW0", "kWh0", "PF0",
            "I1 (A)", "I1 THD (%)", "kW1", "kWh1", "PF1",
            "V (V)", "V THD (%)",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_9601_EXT_NONE_M3_DB_FIELD_NAME =
        {
            "StatusTag", "Status", "ChNo",
            "I0", "Ithd0", "kW0", "kWh0", "PF0",
            "I1", "Ithd1", "kW1", "kWh1", "PF1",
            "V", "Vthd",
            "MeterDate", "MeterTime"
        };

        // M0 (Normal), 11X-13X three-phase.
        public static readonly string[] IWSN_9603_EXT_NONE_M0_DATA_TITLE =
        {
            "Status Tag", "Status",
            "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "kW0", "kW1", "kWh0", "kWh1", "PF0", "PF1",
            "V0 (V)", "V1 (V)", "V2 (V)",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_EXT_NONE_M0_DB_FIELD_NAME =
        {
            "StatusTag", "Status",
            "I0", "I1", "I2", "I3", "I4", "I5",
            "kW0", "kW1", "kWh0", "kWh1", "PF0", "PF1",
            "V0", "V1", "V2",
            "MeterDate", "MeterTime"
        };

        // M0 (Normal), 9603 T-series and 9601 three-phase: the 11X-13X columns plus harmonics.
        public static readonly string[] IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DATA_TITLE =
        {
            "Status Tag", "Status",
            "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "kW0", "kW1", "kWh0", "kWh1", "PF0", "PF1",
            "V0 (V)", "V1 (V)", "V2 (V)",
            "I0 THD (%)", "I1 THD (%)", "I2 THD (%)", "I3 THD (%)", "I4 THD (%)", "I5 THD (%)",
            "V0 THD (%)", "V1 THD (%)", "V2 THD (%)",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DB_FIELD_NAME =
        {
            "StatusTag", "Status",
            "I0", "I1", "I2", "I3", "I4", "I5",
            "kW0", "kW1", "kWh0", "kWh1", "PF0", "PF1",
            "V0", "V1", "V2",
            "Ithd0", "Ithd1", "Ithd2", "Ithd3", "Ithd4", "Ithd5",
            "Vthd0", "Vthd1", "Vthd2",
            "MeterDate", "MeterTime"
        };

        // M0 (Normal), single-phase two-wire (1P2W power status, 9601, 14X, 15X).
        public static readonly string[] IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE =
        {
            "Status Tag", "Status",
            "I0 (A)", "I1 (A)", "I2 (A)", "I3 (A)", "I4 (A)", "I5 (A)",
            "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "kWh0", "kWh1", "kWh2", "kWh3", "kWh4", "kWh5",
            "PF0", "V0 (V)",
            "Meter Date", "Meter Time"
        };

        public static readonly string[] IWSN_9603_1P2W_9601_EXT_NONE_M0_DB_FIELD_NAME =
        {
            "StatusTag", "Status",
            "I0", "I1", "I2", "I3", "I4", "I5",
            "kW0", "kW1", "kW2", "kW3", "kW4", "kW5",
            "kWh0", "kWh1", "kWh2", "kWh3", "kWh4", "kWh5",
            "PF0", "V0",
            "MeterDate", "MeterTime"
        };

        // M4..M6 (voltage-drop events 0..2). Shown only, never logged, so no DB field names. The
        // status tag and status come before the seven events every mode shows.
        private static readonly string[] VOLTAGE_DROP_EVENT_TITLE =
        {
            "Event0 Date", "Event0 Time", "Event0 Vd (V)", "Event1 Date", "Event1 Time", "Event1 Vd (V)",
            "Event2 Date", "Event2 Time", "Event2 Vd (V)", "Event3 Date", "Event3 Time", "Event3 Vd (V)",
            "Event4 Date", "Event4 Time", "Event4 Vd (V)", "Event5 Date", "Event5 Time", "Event5 Vd (V)",
            "Event6 Date", "Event6 Time", "Event6 Vd (V)"
        };

        public static readonly string[] IWSN_9603_EXT_NONE_M40_DATA_TITLE =
            new[] { "Status Tag (V-Drop-0)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();
        public static readonly string[] IWSN_9603_EXT_NONE_M41_DATA_TITLE =
            new[] { "Status Tag (V-Drop-1)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();
        public static readonly string[] IWSN_9603_EXT_NONE_M42_DATA_TITLE =
            new[] { "Status Tag (V-Drop-2)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();
        public static readonly string[] IWSN_9601_EXT_NONE_M40_DATA_TITLE =
            new[] { "Status Tag (1P V-Drop-0)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();
        public static readonly string[] IWSN_9601_EXT_NONE_M41_DATA_TITLE =
            new[] { "Status Tag (1P V-Drop-1)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();
        public static readonly string[] IWSN_9601_EXT_NONE_M42_DATA_TITLE =
            new[] { "Status Tag (1P V-Drop-2)", "Status" }.Concat(VOLTAGE_DROP_EVENT_TITLE).ToArray();

        // ---- Payload layouts (declared in reverse wire order; see the class summary) ----

        // 3020-TCF, and 3020-TC below FW 3.0. Wire: TC_0, TC_1, CJC (6 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_3020_TCF
        {
            public short CJC;
            public short TC_1;
            public short TC_0;
        }

        // 3020-TC from FW 3.0. Wire: TC_0, TC_1, CJC, TC0_Max, TC1_Max, IsDisableCJC, TCType (12 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_3020_TC_V30
        {
            public byte TCType;
            public byte IsDisableCJC;
            public short TC1_Max;
            public short TC0_Max;
            public short CJC;
            public short TC_1;
            public short TC_0;
        }

        // The 101X field (Temperature / TemperatureLocal) is declared last, so it is the first on
        // the wire and a 100X frame is this layout without it.
        // Wire 101X: TemperatureLocal, Temperature, RH (6 bytes); 100X: Temperature, RH (4 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_100X_101X_0TH
        {
            public ushort RH;
            public short Temperature;
            public short TemperatureLocal;
        }

        // Wire 101X: Temperature, CO2e, TVOC (6 bytes); 100X: CO2e, TVOC (4 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_100X_101X_0VC
        {
            public ushort TVOC;
            public ushort CO2e;
            public short Temperature;
        }

        // Wire 101X: Temperature, CO (4 bytes); 100X: CO (2 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_100X_101X_1CX
        {
            public ushort CO;
            public short Temperature;
        }

        // Wire 101X: Temperature, VibMeanX..Z, VibRmsX..Z, VibMaxX..Z, VibVect (22 bytes);
        // 100X: the same without Temperature (20 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_100X_101X_2VB3
        {
            public ushort VibVect;
            public ushort VibMaxZ;
            public ushort VibMaxY;
            public ushort VibMaxX;
            public ushort VibRmsZ;
            public ushort VibRmsY;
            public ushort VibRmsX;
            public short VibMeanZ;
            public short VibMeanY;
            public short VibMeanX;
            public short Temperature;
        }

        // 101X without extension. Wire: Temperature (2 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_100X_101X_ONLY
        {
            public short Temperature;
        }

        // 110X family from FW 2.1: a 48-byte frame whose byte 43 is Is_kW (the C/kW mode byte
        // MyCallback reads). Wire: bytes 0-6 not decoded, CTNum, CTStatus, CTType, I_KW_0..5,
        // TemperatureNum, TemperatureStatus, TemperatureAlarm, Temperature0..6, Is_kW (byte 43),
        // SetVolt, SetPF. Size = 48 pads the undecoded leading bytes.
        [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 48)]
        public struct IWSN_110X_V21_C_MODE_KW_MODE
        {
            public ushort SetPF;
            public ushort SetVolt;
            public byte Is_kW;
            public short Temperature6;
            public short Temperature5;
            public short Temperature4;
            public short Temperature3;
            public short Temperature2;
            public short Temperature1;
            public short Temperature0;
            public ushort TemperatureAlarm;
            public ushort TemperatureStatus;
            public byte TemperatureNum;
            public ushort I_KW_5;
            public ushort I_KW_4;
            public ushort I_KW_3;
            public ushort I_KW_2;
            public ushort I_KW_1;
            public ushort I_KW_0;
            public ushort CTType;
            public ushort CTStatus;
            public byte CTNum;
        }

        // 110X below FW 2.1, 1310-AC and 121X-1CT3; each model reads its own subset and sends the
        // rest as 0. Wire: CTNum, CTStatus, CTType, I0..I5, TemperatureNum, TemperatureStatus,
        // TemperatureAlarm, Temperature0..6, DINum, DIStatus (39 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_110X_121A_1310AC
        {
            public ushort DIStatus;
            public byte DINum;
            public short Temperature6;
            public short Temperature5;
            public short Temperature4;
            public short Temperature3;
            public short Temperature2;
            public short Temperature1;
            public short Temperature0;
            public ushort TemperatureAlarm;
            public ushort TemperatureStatus;
            public byte TemperatureNum;
            public ushort I5;
            public ushort I4;
            public ushort I3;
            public ushort I2;
            public ushort I1;
            public ushort I0;
            public ushort CTType;
            public ushort CTStatus;
            public byte CTNum;
        }

        // Wire: I0, I1, I2, Temperature0 (8 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_1310MA
        {
            public short Temperature0;
            public ushort I2;
            public ushort I1;
            public ushort I0;
        }

        // Wire: SOSAlarm (1 byte).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ISOS_100_109_300_309_800
        {
            public byte SOSAlarm;
        }

        // Wire: the fields in DataStr order, one byte each (19 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_930R_LK
        {
            public byte BUZ_ST;
            public byte Relay_ST;
            public byte CH2_LK_Dect_ST;
            public byte CH2_OW_Dect_ST;
            public byte CH1_LK_Dect_ST;
            public byte CH1_OW_Dect_ST;
            public byte CH0_LK_Dect_ST;
            public byte CH0_OW_Dect_ST;
            public byte CH2_Sensitivity;
            public byte CH1_Sensitivity;
            public byte CH0_Sensitivity;
            public byte CH2_OW_EN_ST;
            public byte CH2_EN_ST;
            public byte CH1_OW_EN_ST;
            public byte CH1_EN_ST;
            public byte CH0_OW_EN_ST;
            public byte CH0_EN_ST;
            public byte LK_Dect_Mode;
            public byte OW_Dect_Mode;
        }

        // Meters: Status is the first field on the wire (declared last), so wire byte 0 is its
        // high byte and carries the mode in its low nibble. T-series layouts end with the packed
        // 32-bit DateTime, the others with T0..T5 (year - 2000, month, day, hour, minute, second).

        // M1, T-series. Wire: Status, I0..I5, PF0..PF5, V0..V5, DateTime (42 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_EXT_NONE_M1
        {
            public uint DateTime;
            public ushort V5;
            public ushort V4;
            public ushort V3;
            public ushort V2;
            public ushort V1;
            public ushort V0;
            public short PF5;
            public short PF4;
            public short PF3;
            public short PF2;
            public short PF1;
            public short PF0;
            public ushort I5;
            public ushort I4;
            public ushort I3;
            public ushort I2;
            public ushort I1;
            public ushort I0;
            public ushort Status;
        }

        // M2, T-series. Wire: Status, kW0..kW5, kWh0..kWh5, DateTime (42 bytes). kW must be uint
        // for the decoder; with 48 bytes at most, kWh can only be 16-bit.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_EXT_NONE_M2
        {
            public uint DateTime;
            public ushort kWh5;
            public ushort kWh4;
            public ushort kWh3;
            public ushort kWh2;
            public ushort kWh1;
            public ushort kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public ushort Status;
        }

        // M2, T-series 1P2W. Same layout as the three-phase M2 (42 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M2
        {
            public uint DateTime;
            public ushort kWh5;
            public ushort kWh4;
            public ushort kWh3;
            public ushort kWh2;
            public ushort kWh1;
            public ushort kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public ushort Status;
        }

        // M3, T-series. Wire: Status, ChNo, I0, Ithd0, kW0, kWh0, PF0, I1, Ithd1, kW1, kWh1, PF1,
        // V, Vthd, DateTime (36 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_EXT_NONE_M3
        {
            public uint DateTime;
            public byte Vthd;
            public ushort V;
            public short PF1;
            public uint kWh1;
            public uint kW1;
            public byte Ithd1;
            public ushort I1;
            public short PF0;
            public uint kWh0;
            public uint kW0;
            public byte Ithd0;
            public ushort I0;
            public byte ChNo;
            public ushort Status;
        }

        // M3, T-series 1P2W. Same layout as the three-phase M3 (36 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M3
        {
            public uint DateTime;
            public byte Vthd;
            public ushort V;
            public short PF1;
            public uint kWh1;
            public uint kW1;
            public byte Ithd1;
            public ushort I1;
            public short PF0;
            public uint kWh0;
            public uint kW0;
            public byte Ithd0;
            public ushort I0;
            public byte ChNo;
            public ushort Status;
        }

        // M0, T-series three-phase. Wire: Status, I0..I5, kW0, kW1, kWh0, kWh1, PF0, PF1, V0..V2,
        // Ithd_0..Ithd_5, Vthd_0..Vthd_2, DateTime (47 bytes). To stay within 48 bytes with the
        // uint kW fields, PF (hundredths) is one byte and kWh 16-bit.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_EXT_NONE_M0
        {
            public uint DateTime;
            public byte Vthd_2;
            public byte Vthd_1;
            public byte Vthd_0;
            public byte Ithd_5;
            public byte Ithd_4;
            public byte Ithd_3;
            public byte Ithd_2;
            public byte Ithd_1;
            public byte Ithd_0;
            public ushort V2;
            public ushort V1;
            public ushort V0;
            public sbyte PF1;
            public sbyte PF0;
            public ushort kWh1;
            public ushort kWh0;
            public uint kW1;
            public uint kW0;
            public ushort I5;
            public ushort I4;
            public ushort I3;
            public ushort I2;
            public ushort I1;
            public ushort I0;
            public ushort Status;
        }

        // M0, T-series 1P2W. Wire: Status, I0..I5, kW0..kW5, kWh0..kWh5, PF0, V0, DateTime
        // (46 bytes). The six uint kW fields leave room for one byte per current and per kWh.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M0
        {
            public uint DateTime;
            public ushort V0;
            public short PF0;
            public byte kWh5;
            public byte kWh4;
            public byte kWh3;
            public byte kWh2;
            public byte kWh1;
            public byte kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public byte I5;
            public byte I4;
            public byte I3;
            public byte I2;
            public byte I1;
            public byte I0;
            public ushort Status;
        }

        // M4..M6 (voltage-drop events), all meters. Wire: Status, then for k = 0..6: Tk0, Tk1,
        // Tk2, Tk3 (packed event time, Tk0 first), Vdk (44 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_9601_EXT_NONE_M4
        {
            public ushort Vd6;
            public byte T63;
            public byte T62;
            public byte T61;
            public byte T60;
            public ushort Vd5;
            public byte T53;
            public byte T52;
            public byte T51;
            public byte T50;
            public ushort Vd4;
            public byte T43;
            public byte T42;
            public byte T41;
            public byte T40;
            public ushort Vd3;
            public byte T33;
            public byte T32;
            public byte T31;
            public byte T30;
            public ushort Vd2;
            public byte T23;
            public byte T22;
            public byte T21;
            public byte T20;
            public ushort Vd1;
            public byte T13;
            public byte T12;
            public byte T11;
            public byte T10;
            public ushort Vd0;
            public byte T03;
            public byte T02;
            public byte T01;
            public byte T00;
            public ushort Status;
        }

        // M1, 11X-15X. Wire: Status, I0..I5, PF0..PF5, V0..V5, T0..T5 (44 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_9601_EXT_NONE_M1
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort V5;
            public ushort V4;
            public ushort V3;
            public ushort V2;
            public ushort V1;
            public ushort V0;
            public short PF5;
            public short PF4;
            public short PF3;
            public short PF2;
            public short PF1;
            public short PF0;
            public ushort I5;
            public ushort I4;
            public ushort I3;
            public ushort I2;
            public ushort I1;
            public ushort I0;
            public ushort Status;
        }

        // M2, 11X-13X three-phase. Wire: Status, kW0..kW5, kWh0..kWh5, T0..T5 (44 bytes). kW must
        // be uint for the decoder; with 48 bytes at most, kWh can only be 16-bit.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_EXT_NONE_M2
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort kWh5;
            public ushort kWh4;
            public ushort kWh3;
            public ushort kWh2;
            public ushort kWh1;
            public ushort kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public ushort Status;
        }

        // M2, 1P2W and 14X/15X. Same layout as IWSN_9603_EXT_NONE_M2 (44 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_1P2W_9601_EXT_NONE_M2
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort kWh5;
            public ushort kWh4;
            public ushort kWh3;
            public ushort kWh2;
            public ushort kWh1;
            public ushort kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public ushort Status;
        }

        // M3, 11X-13X three-phase. Wire: Status, ChNo, I0, Ithd0, kW0, kWh0, PF0, I1, Ithd1, kW1,
        // kWh1, PF1, V, Vthd, T0..T5 (41 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_EXT_NONE_M3
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort Vthd;
            public ushort V;
            public short PF1;
            public uint kWh1;
            public uint kW1;
            public ushort Ithd1;
            public ushort I1;
            public short PF0;
            public uint kWh0;
            public uint kW0;
            public ushort Ithd0;
            public ushort I0;
            public byte ChNo;
            public ushort Status;
        }

        // M3, 1P2W and 14X/15X. Same layout as IWSN_9603_EXT_NONE_M3 (41 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_1P2W_9601_EXT_NONE_M3
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort Vthd;
            public ushort V;
            public short PF1;
            public uint kWh1;
            public uint kW1;
            public ushort Ithd1;
            public ushort I1;
            public short PF0;
            public uint kWh0;
            public uint kW0;
            public ushort Ithd0;
            public ushort I0;
            public byte ChNo;
            public ushort Status;
        }

        // M0, 11X-13X three-phase. Wire: Status, I0..I5, kW0, kW1, kWh0, kWh1, PF0, PF1, V0..V2,
        // T0..T5 (46 bytes).
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_EXT_NONE_M0
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort V2;
            public ushort V1;
            public ushort V0;
            public short PF1;
            public short PF0;
            public uint kWh1;
            public uint kWh0;
            public uint kW1;
            public uint kW0;
            public ushort I5;
            public ushort I4;
            public ushort I3;
            public ushort I2;
            public ushort I1;
            public ushort I0;
            public ushort Status;
        }

        // M0, 1P2W and 14X/15X. Wire: Status, I0..I5, kW0..kW5, kWh0..kWh5, PF0, V0, T0..T5
        // (48 bytes). The six uint kW fields leave room for one byte per current and per kWh.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IWSN_9603_1P2W_9601_EXT_NONE_M0
        {
            public byte T5;
            public byte T4;
            public byte T3;
            public byte T2;
            public byte T1;
            public byte T0;
            public ushort V0;
            public short PF0;
            public byte kWh5;
            public byte kWh4;
            public byte kWh3;
            public byte kWh2;
            public byte kWh1;
            public byte kWh0;
            public uint kW5;
            public uint kW4;
            public uint kW3;
            public uint kW2;
            public uint kW1;
            public uint kW0;
            public byte I5;
            public byte I4;
            public byte I3;
            public byte I2;
            public byte I1;
            public byte I0;
            public ushort Status;
        }
    }
}
