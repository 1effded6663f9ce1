/*
 * Declares the managed side of the native iWSNDataCollector.dll through P/Invoke: nested classes
 * of read-only constants, the SlaveInfo node record, the UserCallback delegate and static extern
 * entry points. A caller fills a SlaveInfo array and passes it with an interface type, a UInt16
 * parameter array, timeouts and a callback to iWSNDC_Init. Init writes out an IfID, which most
 * later calls take as their first argument. Data then arrives through the callback, whose ErrCode
 * matches the UserCallbackErrorCode values. The Int16 results share the short type of the
 * PhErrorCode and TxRxErrorCode constants, and no extern gives an EntryPoint, so each C# method
 * name is the exported symbol looked up.
 */
using System;
using System.Runtime.InteropServices;

namespace iWSNDataCollector_Net
{
    public class iWSNDataCollector
    {
        #region "Error Code and Limitation"
        /// <summary>
        /// The values are static readonly fields rather than const, so they cannot be used as case
        /// labels in a switch; compare them with == or if chains instead. They run from 0 to 41,
        /// with 0 meaning no error.
        /// </summary>
        public class PhErrorCode
        {
            public static readonly short iWSNDC_PH_NO_ERR = 0;
            public static readonly short iWSNDC_PH_INTERFACE_IS_NOT_READY = 1;
            public static readonly short iWSNDC_PH_INVALID_PORT_NO = 2;
            public static readonly short iWSNDC_PH_NOT_SUPPORT_IPV6 = 3;
            public static readonly short iWSNDC_PH_INTERFACE_TYPE_ERR = 4;
            public static readonly short iWSNDC_PH_INTERFACE_IS_USING = 5;
            public static readonly short iWSNDC_PH_INTERFACE_IS_FULL = 6;
            public static readonly short iWSNDC_PH_OPEN_COM_FAIL = 7;
            public static readonly short iWSNDC_PH_SET_COM_TIMEOUT_FAIL = 8;
            public static readonly short iWSNDC_PH_GET_COM_STATE_FAIL = 9;
            public static readonly short iWSNDC_PH_CONFIG_COM_FAIL = 10;
            public static readonly short iWSNDC_PH_INIT_TCP_FAIL = 11;
            public static readonly short iWSNDC_PH_CREATE_TCP_SOCKET_FAIL = 12;
            public static readonly short iWSNDC_PH_CREATE_ICMP_SOCKET_FAIL = 13;
            public static readonly short iWSNDC_PH_SET_TCP_SO_DONTLINGER_FAIL = 14;
            public static readonly short iWSNDC_PH_SET_TCP_SO_SNDTIMEO_FAIL = 15;
            public static readonly short iWSNDC_PH_SET_TCP_SO_RCVTIMEO_FAIL = 16;
            public static readonly short iWSNDC_PH_SET_TCP_NODELAY_FAIL = 17;
            public static readonly short iWSNDC_PH_SET_TCP_KEEPIDLE_FAIL = 18;
            public static readonly short iWSNDC_PH_TCP_CONNECT_TO_SERVER_FAIL = 19;
            public static readonly short iWSNDC_PH_CREATE_THREAD_FAIL = 20;
            public static readonly short iWSNDC_PH_INTERFACE_ID_OUT_OF_RANGE = 21;
            public static readonly short iWSNDC_PH_NODE_ID_OUT_OF_RANGE = 22;
            public static readonly short iWSNDC_PH_AP_ID_OUT_OF_RANGE = 23;
            public static readonly short iWSNDC_PH_RX_BUF_NO_DATA = 24;
            public static readonly short iWSNDC_PH_TX_BUSY = 25;
            public static readonly short iWSNDC_PH_TX_COMM_ERR = 26;
            public static readonly short iWSNDC_PH_TX_DATA_ERR = 27;
            public static readonly short iWSNDC_PH_REPLY_TIMEOUT = 28;
            public static readonly short iWSNDC_PH_NOT_ENOUGH_MEMORY_FOR_NODE = 29;
            public static readonly short iWSNDC_PH_NODE_INFO_ERR = 30;
            public static readonly short iWSNDC_PH_REPLY_ERR = 31;
            public static readonly short iWSNDC_PH_RX_BUF_FULL = 32;
            public static readonly short iWSNDC_PH_SEND_PING_TO_TARGET_FAIL = 33;
            public static readonly short iWSNDC_PH_RECV_PING_FORMAT_ERR = 34;
            public static readonly short iWSNDC_PH_RECV_NOT_ICMP_PACKAGE = 35;
            public static readonly short iWSNDC_PH_INVALID_PING_ID = 36;
            public static readonly short iWSNDC_PH_PING_TARGET_FAIL = 37;
            public static readonly short iWSNDC_PH_TIME_CALI_VALUE_OUT_OF_LIMIT = 38;
            public static readonly short iWSNDC_PH_NODE_NUM_OUT_OF_RANGE = 39;
            public static readonly short iWSNDC_PH_CMD_INTERVAL_OUT_OF_RANGE = 40;
            public static readonly short iWSNDC_PH_IP_CONFIG_ERR = 41;
        }
        /// <summary>
        /// Apart from the shared 0 for no error, these codes start at 1000, so they do not overlap
        /// the 1 to 41 range of PhErrorCode and a single Int16 result can be told apart by range
        /// alone.
        /// </summary>
        public class TxRxErrorCode
        {
            public static readonly short iWSNDC_TXRX_NO_ERR = 0;
            public static readonly short iWSNDC_TXRX_TX_BUSY = 1000;
            public static readonly short iWSNDC_TXRX_INTERFACE_ID_OUT_OF_RANGE = 1001;
            public static readonly short iWSNDC_TXRX_CMD_LEN_OUT_OF_RANGE = 1002;
            public static readonly short iWSNDC_TXRX_NODE_ID_OUT_OF_RANGE = 1003;
            public static readonly short iWSNDC_TXRX_AP_ID_OUT_OF_RANGE = 1004;
            public static readonly short iWSNDC_TXRX_PARAMETERS_OUT_OF_RANGE = 1005;
            public static readonly short iWSNDC_TXRX_CALI_TIME_DUTY_OUT_OF_RANGE = 1006;
            public static readonly short iWSNDC_TXRX_INTERFACE_NOT_INIT = 1007;
            public static readonly short iWSNDC_TXRX_THREAD_NOT_INIT = 1008;
            public static readonly short iWSNDC_TXRX_POLLING_IS_NOT_ENABLE = 1009;
            public static readonly short iWSNDC_TXRX_AP_IS_BUSY = 1010;
            public static readonly short iWSNDC_TXRX_REPLY_ERROR_CODE = 1011;
            public static readonly short iWSNDC_TXRX_REPLY_DATA_FORMAT_NID_ERR = 1012;
            public static readonly short iWSNDC_TXRX_REPLY_DATA_FORMAT_NIDX_ERR = 1013;
            public static readonly short iWSNDC_TXRX_REPLY_DATA_FORMAT_ADDR_ERR = 1014;
            public static readonly short iWSNDC_TXRX_REPLY_DATA_LEN_OVER_RANGE = 1015;
            public static readonly short iWSNDC_TXRX_INTERFACE_TYPE_ERR = 1016;
            public static readonly short iWSNDC_TXRX_WAIT_NODE_REPLY = 1017;
            public static readonly short iWSNDC_TXRX_REPLY_TIMEOUT = 1018;
            public static readonly short iWSNDC_TXRX_GET_DUPLICATE_SN = 1019;
            public static readonly short iWSNDC_TXRX_MODULE_TYPE_NOT_MATCH = 1020;
            public static readonly short iWSNDC_TXRX_EXT_MODULE_TYPE_NOT_MATC = 1021;
            public static readonly short iWSNDC_TXRX_SUP_MARK_OVER_LOG_BUF_SIZE = 1022;
            public static readonly short iWSNDC_TXRX_GET_TIME_EXCEPTION_SUP_DATA = 1023;
            public static readonly short iWSNDC_TXRX_MB_FC_ERR = 1024;
            public static readonly short iWSNDC_TXRX_REPLY_AP_ID_ERR = 1025;
            public static readonly short iWSNDC_TXRX_GET_NORMAL_DATA = 1026;
            public static readonly short iWSNDC_TXRX_GET_REPLY_DATA_FOR_NODE = 1027;
            public static readonly short iWSNDC_TXRX_GET_REPLY_DATA_FOR_AP = 1028;
            public static readonly short iWSNDC_TXRX_SUP_REPLY_MINUTE_ERR = 1029;
            public static readonly short iWSNDC_TXRX_SUP_REPLY_SECOND_ERR = 1030;
            public static readonly short iWSNDC_TXRX_SUP_REPLY_BUF_OVERRUN = 1031;
            public static readonly short iWSNDC_TXRX_SUP_REPLY_ERR_CODE = 1032;
            public static readonly short iWSNDC_TXRX_REPLY_UNKNOW_DATA_FROM_NODE = 1033;
            public static readonly short iWSNDC_TXRX_REPLY_UNKNOW_DATA_FROM_AP = 1034;
            public static readonly short iWSNDC_TXRX_REPLY_NOT_RESPONSE_YET = 1035;
            public static readonly short iWSNDC_TXRX_REPLY_INIT_CHECK_DATA = 1036;
            public static readonly short iWSNDC_TXRX_NODE_NOT_TIME_CALI = 1037;
            public static readonly short iWSNDC_TXRX_AP_ID_IS_NOT_INITIALIZATION = 1038;
            public static readonly short iWSNDC_TXRX_CALLBACK_BUF_OVERRUN = 1039;
            public static readonly short iWSNDC_TXRX_NO_NODE_IS_FOUND = 1040;
            public static readonly short iWSNDC_TXRX_GET_THE_FIRST_DATA = 1041;
            public static readonly short iWSNDC_TXRX_NODE_IS_DEAD_OR_OFFLINE = 1042;
            public static readonly short iWSNDC_TXRX_NODE_SUP_NOT_SUPPORTED = 1043;
            public static readonly short iWSNDC_TXRX_NO_NEED_TO_QUERRY_NODE_REPLY = 1044;
            public static readonly short iWSNDC_TXRX_UNEXPECTED_DUTY_DATA = 1045;
        }
        /// <summary>
        /// The non-zero values are distinct single bits (1, 2, 4), so more than one can be combined
        /// with OR into the Byte SlaveInfo.NAction. NACTION_INIT_STATE is 0, which means no bits
        /// are set.
        /// </summary>
        public class NodeAction
        {
            public static readonly byte NACTION_INIT_STATE = 0x00;
            public static readonly byte NACTION_OLD_AP_MEMORY_DATA = 0x01;
            public static readonly byte NACTION_SUPPLEMENT = 0x02;
            public static readonly byte NACTION_GET_AT_LEAST_ONE_DATA = 0x04;
        }
        /// <summary>
        /// These UInt16 values match the type of the ErrCode parameter of UserCallback and run from
        /// 0 to 16. Like the other constant groups they are not const, so switch case labels cannot
        /// use them.
        /// </summary>
        public class UserCallbackErrorCode
        {
            //[enum only for iwSNDataCollector_net via callback func]
            public static readonly UInt16 iWSNDC_NORMAL_DUTY_DATA = 0;
            public static readonly UInt16 iWSNDC_NORMAL_REPLY_MODULE_TYPE_ERR = 1;
            public static readonly UInt16 iWSNDC_NORMAL_REPLY_EXT_TYPE_ERR = 2;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_DATA = 3;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_REPLY_MODULE_TYPE_ERR = 4;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_REPLY_EXT_TYPE_ERR = 5;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_MIN_ERR = 6;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_SEC_ERR = 7;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_BUFFER_OVERRUN = 8;
            public static readonly UInt16 iWSNDC_SUPPLEMENTATION_REPLY_FORMAT_ERR = 9;
            public static readonly UInt16 iWSNDC_SLAVE_IS_DEAD = 10;
            public static readonly UInt16 iWSNDC_AP_REPLY_PH_ERR = 11;
            public static readonly UInt16 iWSNDC_AP_REPLY_MB_RET_ERR = 12;
            public static readonly UInt16 iWSNDC_AP_REPLY_TX_DATA_ERR = 13;
            public static readonly UInt16 iWSNDC_AP_REPLY_AP_TIMEOUT = 14;
            public static readonly UInt16 iWSNDC_AP_REPLY_UNKNOWN_ERR = 15;
            public static readonly UInt16 iWSNDC_AP_OK_BUT_NOT_GET_SLAVE_DATA = 16;
        }
        /// <summary>
        /// Fixed sizes, kept as readonly UInt16 fields; none of the code shown checks them, so any
        /// bound on IfID or on SlaveInfo array length has to be applied by the caller.
        /// </summary>
        public class Limitation
        {
            public static readonly UInt16 MAX_TOTAL_INTERFACE_NUM = 500;
            public static readonly UInt16 MAX_MDC711D_CHILD_NODE_NUM = 31;
            public static readonly UInt16 MAX_COM_CHILD_NODE_NUM = 31;
            public static readonly UInt16 MAX_SLAVE_NUM_FOR_EACH_AP = 31;
        }
        #endregion
        #region "Message Protocol Parameter define"
        /// <summary>
        /// These values share the UInt16 type of the InterfaceType argument of iWSNDC_Init, which
        /// is where one of them is passed.
        /// </summary>
        public class InterfaceType
        {
            public static readonly UInt16 PH_INTERFACE_NONE = 0;
            public static readonly UInt16 PH_INTERFACE_IWSN200U = 1;
            public static readonly UInt16 PH_INTERFACE_MDC711D = 2;
            public static readonly UInt16 PH_INTERFACE_IWSN200E = 3; 
        }
        #endregion
        #region "Time calibration define"
        /// <summary>
        /// The two broadcast values differ from the matching unicast ones by 16 (0x10), and NONE is
        /// 0. They are Byte, like the SyncMode argument of the time calibration register calls.
        /// </summary>
        public class TimeSyncMode
        {
            public static readonly Byte iWSNDC_TIME_SYNC_MODE_NONE = 0;
            public static readonly Byte iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK = 1;
            public static readonly Byte iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY = 2;
            public static readonly Byte iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK = 17;
            public static readonly Byte iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY = 18;
        }
        #endregion
        #region "DLL version and Log Enable/Disable"
        //get DLL version
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_PhGetDllVersion();
        /// <summary>
        /// Each version query returns Int16 and takes no arguments; because the method name doubles
        /// as the exported symbol, renaming any extern here or below breaks the lookup at first
        /// call.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_TxRxGetDllVersion();
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_GetDllVersion();

        //Log Enable
        [DllImport("iWSNDataCollector.dll")]
        public static extern void iWSNDC_OtherDllLogEnable(Boolean IsEnable);
        /// <summary>
        /// A .NET Boolean in a P/Invoke signature is marshaled as a 4-byte Win32 BOOL by default,
        /// so the native flag receives 0 or 1 in that width.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern void iWSNDC_EventDllLogEnable(Boolean IsEnable);
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_PhDllLogEnable(UInt16 IfID, Boolean IsEnable);
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_TxRxDllLogEnable(UInt16 IfID, Boolean IsEnable);
        #endregion
        #region "Interface Init/Set/Reset/Install and Restore"
        //define user callback process
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UserCallback(UInt16 ErrCode, UInt16 InterfaceID, Byte APID, Byte NodeID, Byte CmdCode, Byte RxSN,Byte FWVer,Byte ModelNo,Byte ExtNo, Byte DutyCycle, Byte DataBlockOffset, Byte PwrStatus, Byte RSSI, Byte PayloadLen, IntPtr RawDataPtr);


        //define node structure
        public struct SlaveInfo
        {
            /// <summary>
            /// SlaveInfo has no StructLayout attribute, so as a C# struct it is laid out
            /// sequentially; the order and sizes of these fields (seven Bytes, then a UInt32)
            /// define the memory the native side reads, and reordering or retyping them changes
            /// that layout.
            /// </summary>
            public Byte APID;
            public Byte NID;
            public Byte ModelType;
            public Byte ExtType;
            public Byte RFCh;
            public Byte GID;
            public Byte NAction;
            /// <summary>
            /// Only the constructor applies the 1500 floor; a SlaveInfo created with new
            /// SlaveInfo() or as a default array element bypasses it and holds 0 here.
            /// </summary>
            public UInt32 LifeTimeDef;
            
            /// <summary>
            /// Copies each argument into its field one to one, except that SetLifeTimeDef may be
            /// raised before it is stored.
            /// </summary>
            public SlaveInfo(Byte SetAPID, Byte SetNID, Byte SetModuleType, Byte SetExtType, Byte SetRFCh, Byte SetGID, Byte SetNodeAction, UInt32 SetLifeTimeDef)
            {
                APID = SetAPID;
                NID = SetNID;
                ModelType = SetModuleType;
                ExtType = SetExtType;
                RFCh = SetRFCh;
                GID = SetGID;
                NAction = SetNodeAction;
                // Any lifetime below 1500 is replaced by 1500. For example, 1000 is stored as
                // 1500, while 1500 and 2000 are kept unchanged.
                if (SetLifeTimeDef < 1500)
                {
                    SetLifeTimeDef = 1500;
                }
                LifeTimeDef = SetLifeTimeDef;
            }
        };
        #region "Init"
        /// <summary>
        /// UserCallback is typed as plain Delegate, so the marshaler accepts any delegate; pass an
        /// instance of the Cdecl UserCallback delegate so the native call matches its signature.
        /// The function pointer handed over stays valid only while that delegate object is alive,
        /// so the caller must keep a reference for as long as callbacks can arrive. The callback's
        /// RawDataPtr is a raw IntPtr, so reading it needs Marshal.Copy into a managed array.
        /// NodeNum is passed apart from the NodeInfo array, and IfID is written only through the
        /// out parameter.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_Init(UInt16 InterfaceType, [In, Out]UInt16[] CommParas, out UInt16 IfID, UInt16 NodeNum, [In, Out]SlaveInfo[] NodeInfo, uint MBTimeout, uint TCPTimeout, uint PollingDelay, Delegate UserCallback);
        #endregion
        #region "Reset/Install/Restore"
        //Reset
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_Reset(UInt16 IfID);
        //Install
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_Install(UInt16 IfID);
        //Restore
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_Restore(UInt16 IfID);        
        #endregion
        #endregion
        #region "Performance Monitor"
        /// <summary>
        /// Results come back only through the four out parameters, with AvgPeriod as a Single and
        /// the others as UInt32; the Int16 return is the status.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_PhGetPerformance(UInt16 IfID, out UInt32 MaxPeriod, out UInt32 MinPeriod, out Single AvgPeriod, out UInt32 CntInSec);
        #endregion
        #region "NTP Server Time Calibration"
        /// <summary>
        /// HostNum is a Byte, so it can state at most 255 hosts, and it is passed apart from the
        /// Host array's own length. CaliTimeDuty is UInt32.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_NTPEnable([In, Out]String[] Host, Byte HostNum, UInt32 CaliTimeDuty);
        /// <summary>
        /// Returns nothing, so it gives no status to check.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern void iWSNDC_NTPDisable();
        /// <summary>
        /// Returns the count as a Byte rather than an Int16 status.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Byte iWSNDC_GetNTPConnectServerNo();
        #endregion
        #region "Manually Set Supplement/Pull/Cali Break to AP"
        //manually command define
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SendCmdToNode(UInt16 IfID, Byte APID, [In, Out] Byte[] CmdData, Byte CmdLen, Boolean IsSendDirectly, Boolean IsWaitReply);
        /// <summary>
        /// CmdLen is a Byte, so at most 255 can be stated, and it is passed apart from the CmdData
        /// array's own length. The [In, Out] array is pinned or copied both ways, so any changes
        /// the native side makes to it are visible after the call.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SendCmdToAP(UInt16 IfID, Byte APID, Byte FuncCode, UInt16 MBOffsetAddr, [In, Out] Byte[] CmdData, Byte CmdLen, Boolean IsWaitReply);
        /// <summary>
        /// The caller allocates CmdData beforehand; as an [In, Out] array its contents are copied
        /// back after the call, while the reply length comes back separately in the out Byte
        /// CmdLen, which has a range of 0 to 255.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_GetCmdReply(UInt16 IfID, Byte APID, [In, Out] Byte[] CmdData, out Byte CmdLen);
        #endregion
        #region "Supplementation"
        //supplement
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SupplementDisable(UInt16 IfID);
        /// <summary>
        /// Both supplement switches take only the IfID and return an Int16 status.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SupplementEnable(UInt16 IfID);
        #endregion
        #region "Polling Interface"
        //polling data
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_PollingDataDisable(UInt16 IfID);
        /// <summary>
        /// Both polling switches take only the IfID; TxRxErrorCode has a POLLING_IS_NOT_ENABLE
        /// value at 1009.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_PollingDataEnable(UInt16 IfID);
        #endregion
        #region "Time Calibration Interface"
        //time calibration
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_AutoCaliTimeToAPDisable(UInt16 IfID);
        /// <summary>
        /// TimeCaliDuty is a UInt32, unlike the Byte TimeUnit and TimeValue used by the register
        /// calls below.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_AutoCaliTimeToAPEnable(UInt16 IfID, UInt32 TimeCaliDuty);
        /// <summary>
        /// Unlike the one-AP version below, this call takes no APID as input and instead writes an
        /// APID through the out parameter.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SetAllAPTimeCaliRegister(UInt16 IfID, out Byte APID, Byte SyncMode, Byte TimeUnit, Byte TimeValue);
        /// <summary>
        /// SyncMode takes a TimeSyncMode value, and TimeUnit and TimeValue are single bytes, so
        /// each is limited to 0 to 255.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SetOneAPTimeCaliRegister(UInt16 IfID, Byte APID, Byte SyncMode, Byte TimeUnit, Byte TimeValue);

        //query time calibration result
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_IsAllNodeCaliOK(UInt16 IfID, out Byte APID, out Byte NodeID);
        /// <summary>
        /// Takes APID and NodeID as inputs, whereas the all-node query above returns them through
        /// out parameters.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_IsNodeCaliOK(UInt16 IfID, Byte APID, Byte NodeID);
        #endregion
        #region "Diagnosis Function Interface"

        //check receiving status
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_IsNodeOnline(UInt16 IfID, Byte APID, Byte NodeID);
        #endregion
        #region "TxRx Performance Monitor"
        /// <summary>
        /// Takes the same out parameters in the same order as iWSNDC_PhGetPerformance, but under
        /// its own exported name.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_TxRxGetPerformance(UInt16 IfID, out UInt32 MaxPeriod, out UInt32 MinPeriod, out Single AvgPeriod, out UInt32 CntInSec);
        #endregion
        #region "TxRx Node RxCnt and Supplement Rate Monitor"
        /// <summary>
        /// Both counters come back only through the out UInt32 parameters, so each is limited to
        /// the UInt32 range.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_GetNodeRxCntInfo(UInt16 IfID, Byte APID, Byte NodeID, out UInt32 GetTotalRxInDay, out UInt32 GetSupRxInDay);
        #endregion
        #region "Reserved Public Interface"
        /// <summary>
        /// The export name is spelled "Inverval" and must stay spelled that way, since it is the
        /// symbol looked up in the DLL; correcting the spelling in C# alone would make the call
        /// fail.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_GetPhPollingInverval(UInt16 IfID, out UInt32 GetPollingInterval);
        /// <summary>
        /// Takes the new interval as a UInt32 by value, pairing with the getter above that returns
        /// it through an out UInt32; the same spelling rule applies.
        /// </summary>
        [DllImport("iWSNDataCollector.dll")]
        public static extern Int16 iWSNDC_SetPhPollingInverval(UInt16 IfID, UInt32 SetPollingInterval);
        #endregion
    }
}
