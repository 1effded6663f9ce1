/*
 * Holds the tree of COMInfo, MDCInfo, EthernetAP, UARTAP and SlaveInfo objects, and the layer that
 * buffers rows for a MySQL or SQL Server database. COMInfo and MDCInfo own UARTAP children, while
 * UARTAP and EthernetAP own SlaveInfo children. Each AddChild rejects a duplicate Name and stamps
 * the child's ParentName; the static COMList, MDCList and EAPList hold the roots. SlaveInfo pairs
 * fixed settings with runtime counters and buffers that InitRunningPara resets. Rows go through
 * the static SqlDataSaver: AddDBTableName registers a table and returns the byte index that
 * SaveToDataBuf takes, and SaveToSql drains every buffer into one INSERT per table inside a single
 * transaction, putting the rows back if it fails.
 */
using System;
using System.Windows.Forms;
using iWSNDataCollector_Net;
using System.Threading;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.IO.Ports;

using System.Management;

using Microsoft.Win32;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        public static readonly string UTILITY_VERSION = "V1.14";

        /// <summary>
        /// Integer constants 0 through 14, each name with its own value and no gaps. Being const,
        /// they can appear in switch cases.
        /// </summary>
        public class IconList
        {
            public const int ImgComputer = 0;
            public const int Img200U = 1;
            public const int Img200E = 2;
            public const int ImgMDC711 = 3;
            public const int Img100X = 4;
            public const int Img121A = 5;
            public const int Img9601 = 6;
            public const int Img3020 = 7;
            public const int ImgSOS300 = 8;
            public const int ImgCOM = 9;
            public const int Img200R = 10;
            public const int ImgSOS100 = 11;
            public const int ImgSOS109S2 = 12;
            public const int ImgSOS800PT = 13;
            public const int ImgSOS309S2 = 14;
        }

        /// <summary>
        /// SetSqlType turns any number above MSSQL into MySQL. Every branch in SqlProcess tests
        /// only for MySQL, so any other value takes the SQL Server path.
        /// </summary>
        public class SQLType
        {
            public const int MySQL = 0;
            public const int MSSQL = 1;
        }

        /// <summary>
        /// Root object for one serial port: its settings, run-cycle statistics and a list of UARTAP
        /// children kept unique by Name. Unlike the other container classes, it has no Status field
        /// and no InitRunningPara.
        /// </summary>
        public class COMInfo
        {
            public bool IsEnable;

            public byte PortNo;

            public ushort InterfaceID;

            public uint Baud;

            public uint TxCommInterval;
            public uint ModbusTimeout;
            public uint TimeSyncToAP;

            public uint MaxRunCycle;
            public uint MinRunCycle;
            public uint RunCntInSec;

            public string Name;
            public string Alias;
            public float AvgRunCycle;

            /// <summary>
            /// Children stay in insertion order, and every lookup by name scans the whole list.
            /// </summary>
            public List<UARTAP> ChildNode = new List<UARTAP>();

            public COMInfo(string SetName, string SetAlias, byte SetPortNo, uint SetBaud, uint SetModbusTimeout, uint SetTxCommInterval, uint SetTimeSyncToAP, bool IsSetToEnable)
            {
                this.IsEnable = IsSetToEnable;

                this.Name = SetName;
                this.Alias = SetAlias;

                this.PortNo = SetPortNo;
                // InterfaceID starts at 0xFFFF rather than 0, as it also does in EthernetAP and
                // MDCInfo.
                this.InterfaceID = 0xFFFF;
                this.Baud = SetBaud;
                this.ModbusTimeout = SetModbusTimeout;
                this.TxCommInterval = SetTxCommInterval;
                this.TimeSyncToAP = SetTimeSyncToAP;

                // Run-cycle statistics start at zero; no method in this class updates them.
                this.MaxRunCycle = 0;
                this.MinRunCycle = 0;
                this.RunCntInSec = 0;
                this.AvgRunCycle = 0.0F;
            }

            /// <summary>
            /// List.Find compares Name with ordinal, case-sensitive string equality and stops at
            /// the first match, so an empty list gives false.
            /// </summary>
            public bool IsChild(string SearchChildName)
            {
                if (ChildNode.Find(x => x.Name == SearchChildName) != null)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// If a child with the same Name is already listed, nothing is added, the object's
            /// ParentName is left alone and the call returns false. On success the appended entry,
            /// which is the same object as AddAP, gets SetParentName; that name comes from the
            /// caller, not from this object's Name.
            /// </summary>
            public bool AddChild(UARTAP AddAP, string SetParentName)
            {
                if (IsChild(AddAP.Name) == false)
                {
                    ChildNode.Add(AddAP);
                    ChildNode[ChildNode.Count - 1].ParentName = SetParentName;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The name check only gates the call: List.Remove then matches by reference, so a
            /// different UARTAP object that merely shares the Name leaves the list unchanged.
            /// </summary>
            public void RemoveChild(UARTAP RemoveAP)
            {
                if (IsChild(RemoveAP.Name) == true)
                {
                    ChildNode.Remove(RemoveAP);
                }
            }
        }

        /// <summary>
        /// Middle level of the tree. It records its ParentName when added to a COMInfo or an
        /// MDCInfo, and it owns SlaveInfo children under the same duplicate-name rule.
        /// </summary>
        public class UARTAP
        {
            public byte RFCh;
            public byte GID;
            public byte APType;
            public byte ModbusID;
            public byte TimeSyncToSlave;
            public byte TimeSyncMode;
            public ushort Status;
            public string Name;
            public string Alias;
            public string ParentName;

            public List<SlaveInfo> ChildNode = new List<SlaveInfo>();

            public UARTAP(string SetName, string SetAlias, byte SetType, byte SetModbusID, byte SetRFCh, byte SetGID, byte SetTimeSyncToSlave, byte SetTimeSyncMode)
            {
                this.Name = SetName;
                this.Alias = SetAlias;
                this.Status = 0;
                this.APType = SetType;
                this.RFCh = SetRFCh;
                this.GID = SetGID;
                this.ModbusID = SetModbusID;
                this.TimeSyncToSlave = SetTimeSyncToSlave;
                this.TimeSyncMode = SetTimeSyncMode;

                ChildNode.Clear();
            }

            /// <summary>
            /// Only Status is reset; settings and ChildNode stay as they are, and the children's
            /// own InitRunningPara is not called from here.
            /// </summary>
            public void InitRunningPara()
            {
                Status = 0;
            }

            public bool IsChild(string SearchChildName)
            {
                if (ChildNode.Find(x => x.Name == SearchChildName) != null)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A SlaveInfo whose Name already exists under this object is refused with false. Only
            /// ParentName is set on success; ParentParentName keeps whatever the SlaveInfo
            /// constructor stored.
            /// </summary>
            public bool AddChild(SlaveInfo AddSlave, string SetParentName)
            {
                if (IsChild(AddSlave.Name) == false)
                {
                    ChildNode.Add(AddSlave);
                    ChildNode[ChildNode.Count - 1].ParentName = SetParentName;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// As in COMInfo.RemoveChild, the name check only gates the call and removal itself
            /// matches by reference.
            /// </summary>
            public void RemoveChild(SlaveInfo RemoveSlave)
            {
                if (IsChild(RemoveSlave.Name) == true)
                {
                    ChildNode.Remove(RemoveSlave);
                }
            }
        }

        /// <summary>
        /// Root object addressed through IP_Port. It combines the container role of COMInfo (enable
        /// flag, timing values, run-cycle statistics) with the radio fields and SlaveInfo children
        /// of UARTAP.
        /// </summary>
        public class EthernetAP
        {
            public bool IsEnable;

            public byte RFCh;
            public byte GID;
            public byte APType;
            public byte TimeSyncToSlave;
            public byte TimeSyncMode;
            public ushort InterfaceID;
            public ushort Status;
            public uint ModbusTimeout;
            public uint TxCommInterval;
            public uint TimeSyncToAP;

            public uint MaxRunCycle;
            public uint MinRunCycle;
            public uint RunCntInSec;

            public string Name;
            public string Alias;
            public float AvgRunCycle;

            /// <summary>
            /// Nine 16-bit words. Words 0–4 are zero, word 5 is 0xFFFF, words 6 and 7 hold the four
            /// IPv4 octets two per word with the first in the high byte, and word 8 is the port.
            /// Words 0–7 therefore have the layout of an IPv4-mapped IPv6 address.
            /// </summary>
            public ushort[] IP_Port = new ushort[9];

            public List<SlaveInfo> ChildNode = new List<SlaveInfo>();

            public EthernetAP(string SetName, string SetAlias, byte SetType, byte SetIP1, byte SetIP2, byte SetIP3, byte SetIP4, ushort SetPort, byte SetRFCh, byte SetGID, uint SetModbusTimeout, uint SetTxCommInverval, uint SetTimeSyncToAP, byte SetTimeSyncToSlave, byte SetTimeSyncMode, bool IsSetToEnable)
            {
                this.IsEnable = IsSetToEnable;
                this.Status = 0;
                this.Name = SetName;
                this.Alias = SetAlias;
                this.APType = SetType;
                this.InterfaceID = 0xFFFF;
                IP_Port[0] = 0;
                IP_Port[1] = 0;
                IP_Port[2] = 0;
                IP_Port[3] = 0;
                IP_Port[4] = 0;
                IP_Port[5] = 0xFFFF;
                IP_Port[6] = (ushort)((SetIP1 << 8) + (SetIP2 & 0xFF));
                IP_Port[7] = (ushort)((SetIP3 << 8) + (SetIP4 & 0xFF));
                IP_Port[8] = SetPort;
                this.RFCh = SetRFCh;
                this.GID = SetGID;
                this.ModbusTimeout = SetModbusTimeout;
                this.TimeSyncToSlave = SetTimeSyncToSlave;
                this.TimeSyncMode = SetTimeSyncMode;
                this.TxCommInterval = SetTxCommInverval;
                this.TimeSyncToAP = SetTimeSyncToAP;

                this.MaxRunCycle = 0;
                this.MinRunCycle = 0;
                this.RunCntInSec = 0;
                this.AvgRunCycle = 0.0F;

                ChildNode.Clear();
            }

            /// <summary>
            /// Only Status returns to 0; IsEnable, run-cycle statistics and the slave list keep
            /// their values.
            /// </summary>
            public void InitRunningPara()
            {
                Status = 0;
            }

            public bool IsChild(string SearchChildName)
            {
                if (ChildNode.Find(x => x.Name == SearchChildName) != null)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Same rule as the other AddChild methods: a duplicate Name changes nothing and
            /// returns false.
            /// </summary>
            public bool AddChild(SlaveInfo AddSlave, string SetParentName)
            {
                if (IsChild(AddSlave.Name) == false)
                {
                    ChildNode.Add(AddSlave);
                    ChildNode[ChildNode.Count - 1].ParentName = SetParentName;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Matches by reference after the name check, so only this exact SlaveInfo object is
            /// removed.
            /// </summary>
            public void RemoveChild(SlaveInfo RemoveSlave)
            {
                if (IsChild(RemoveSlave.Name) == true)
                {
                    ChildNode.Remove(RemoveSlave);
                }
            }
        }

        /// <summary>
        /// Root object with an IP_Port address like EthernetAP. Like COMInfo, it owns UARTAP
        /// children rather than slaves and has no radio fields of its own.
        /// </summary>
        public class MDCInfo
        {
            public bool IsEnable;

            public byte APType;
            public ushort InterfaceID;
            public ushort Status;
            public uint ModbusTimeout;
            public uint TxCommInterval;
            public uint TimeSyncToAP;

            public uint MaxRunCycle;
            public uint MinRunCycle;
            public uint RunCntInSec;

            public string Name;
            public string Alias;
            public float AvgRunCycle;

            public ushort[] IP_Port = new ushort[9];

            public List<UARTAP> ChildNode = new List<UARTAP>();

            public MDCInfo(string SetName, string SetAlias, byte SetType, byte SetIP1, byte SetIP2, byte SetIP3, byte SetIP4, ushort SetPort, uint SetModbusTimeout, uint SetTxCommInverval, uint SetTimeSyncToAP, bool IsSetToEnable)
            {
                this.IsEnable = IsSetToEnable;
                this.Name = SetName;
                this.Alias = SetAlias;
                this.Status = 0;
                this.APType = SetType;
                this.InterfaceID = 0xFFFF;
                IP_Port[0] = 0;
                IP_Port[1] = 0;
                IP_Port[2] = 0;
                IP_Port[3] = 0;
                IP_Port[4] = 0;
                IP_Port[5] = 0xFFFF;
                // Packed the same way as in EthernetAP: two octets per word, with the first octet
                // in the high byte.
                IP_Port[6] = (ushort)((SetIP1 << 8) + (SetIP2 & 0xFF));
                IP_Port[7] = (ushort)((SetIP3 << 8) + (SetIP4 & 0xFF));
                IP_Port[8] = SetPort;
                this.ModbusTimeout = SetModbusTimeout;
                this.TxCommInterval = SetTxCommInverval;
                this.TimeSyncToAP = SetTimeSyncToAP;

                this.MaxRunCycle = 0;
                this.MinRunCycle = 0;
                this.RunCntInSec = 0;
                this.AvgRunCycle = 0.0F;

                ChildNode.Clear();
            }

            /// <summary>
            /// Resets Status only; the UARTAP children are not touched.
            /// </summary>
            public void InitRunningPara()
            {
                Status = 0;
            }

            public bool IsChild(string SearchChildName)
            {
                if (ChildNode.Find(x => x.Name == SearchChildName) != null)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Duplicate names are refused with false; on success the UARTAP's ParentName becomes
            /// SetParentName.
            /// </summary>
            public bool AddChild(UARTAP AddAP, string SetParentName)
            {
                if (IsChild(AddAP.Name) == false)
                {
                    ChildNode.Add(AddAP);
                    ChildNode[ChildNode.Count - 1].ParentName = SetParentName;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Removal matches by reference, so a different object with the same Name stays out of
            /// reach.
            /// </summary>
            public void RemoveChild(UARTAP RemoveAP)
            {
                if (IsChild(RemoveAP.Name) == true)
                {
                    ChildNode.Remove(RemoveAP);
                }
            }
        }

        /// <summary>
        /// Leaf of the tree, naming both levels above it through ParentName and ParentParentName.
        /// The constructor sets its configuration once; counters, status, buffers and working-mode
        /// flags are runtime state that InitRunningPara returns to their start values.
        /// </summary>
        public class SlaveInfo
        {
            public bool IsNotDataLogWorkingMode;
            public bool ChangeInfoByDiffRFPackageFormat;
            public bool AutoPackageLossRecovery;
            public bool IsWorkingModeDiff;
            public byte DBTableIdx;
            public byte NodeID;
            public byte ModelTypeIdx;
            public byte ExtTypeIdx;
            public byte DutyCycle;
            public byte PowerStatus;
            public byte CurrentWorkingMode;
            public byte ReservedByte;
            public byte RSSI;
            public byte RFSN;
            public byte PayloadLen;

            public ushort ConfiguredWorkingMode;
            public ushort Status;
            public ushort ErrorInfo;

            public uint GetRFDataCntInDay;
            public uint GetSupDataCntInDay;
            public uint TotalGetRFData;
            public uint TotalSupData;
            public uint TimeoutDefValue;
            public uint DataDate;
            public uint DataTime;

            public float FirmwareVer;

            public string Name;
            public string Alias;
            public string ParentName;
            public string ParentParentName;
            public DateTime LastGetTime;

            /// <summary>
            /// Fixed buffers of 63 and 48 bytes. They are cleared in place and never replaced, so
            /// any reference to them held elsewhere keeps seeing the same arrays.
            /// </summary>
            public byte[] CmdReplyBuf = new byte[63];
            public byte[] RawData = new byte[48];
            public List<string> DataStr = new List<string>();

            public SlaveInfo(string SetName, string SetAlias, string SetParentName, string SetParentParentName, byte SetModuleTypeIdx, byte SetExtTypeIdx, byte SetNodeID, ushort SetWorkingMode, bool SetAutoPackageRecovery, uint SetTimeoutDefValue)
            {
                this.Name = SetName;
                this.Alias = SetAlias;

                // Both start at uint.MaxValue rather than 0. InitRunningPara does not touch them,
                // nor LastGetTime or PayloadLen.
                this.DataDate = uint.MaxValue;
                this.DataTime = uint.MaxValue;

                this.ParentName = SetParentName;
                this.ParentParentName = SetParentParentName;

                this.ModelTypeIdx = SetModuleTypeIdx;
                this.ExtTypeIdx = SetExtTypeIdx;

                // 255 is the same value SqlProcess.FindDBTableNameIdx and AddDBTableName return
                // when there is no table index.
                this.DBTableIdx = 255;
                this.NodeID = SetNodeID;

                // ChangeInfoByDiffRFPackageFormat starts true while the other two mode flags start
                // false; InitRunningPara restores the same pattern.
                this.IsNotDataLogWorkingMode = false;
                this.ChangeInfoByDiffRFPackageFormat = true;
                this.IsWorkingModeDiff = false;
                this.AutoPackageLossRecovery = SetAutoPackageRecovery;
                this.TimeoutDefValue = SetTimeoutDefValue;
                this.FirmwareVer = 0.0F;

                this.DutyCycle = 0;
                this.PowerStatus = 0;
                // The current mode keeps only the low byte of the 16-bit setting: 0x0102 gives
                // CurrentWorkingMode 0x02, while ConfiguredWorkingMode stays 0x0102.
                this.CurrentWorkingMode = (byte)(SetWorkingMode & 0xFF);
                this.ReservedByte = 0;
                this.ConfiguredWorkingMode = SetWorkingMode;
                this.Status = 0;
                this.ErrorInfo = 0;

                this.GetRFDataCntInDay = 0;
                this.GetSupDataCntInDay = 0;
                this.TotalGetRFData = 0;
                this.TotalSupData = 0;
                this.LastGetTime = DateTime.MinValue;

                this.RSSI = 0;
                this.RFSN = 0;
                this.PayloadLen = 0;

                Array.Clear(CmdReplyBuf, 0, CmdReplyBuf.Length);
                Array.Clear(RawData, 0, RawData.Length);
                DataStr.Clear();
            }

            /// <summary>
            /// Keeps names, parents, NodeID, type indexes, ConfiguredWorkingMode,
            /// AutoPackageLossRecovery and TimeoutDefValue. Every other runtime field goes back to
            /// its constructor value except DataDate, DataTime, LastGetTime and PayloadLen.
            /// </summary>
            public void InitRunningPara()
            {
                // Rebuilt from the low byte of ConfiguredWorkingMode, so a mode changed at run
                // time is dropped here.
                this.CurrentWorkingMode = (byte)(ConfiguredWorkingMode & 0xFF);
                this.IsNotDataLogWorkingMode = false;
                this.IsWorkingModeDiff = false;
                this.ChangeInfoByDiffRFPackageFormat = true;
                this.DBTableIdx = 255;

                this.FirmwareVer = 0.0F;
                this.DutyCycle = 0;
                this.PowerStatus = 0;
                this.ReservedByte = 0;
                this.Status = 0;
                this.ErrorInfo = 0;

                this.GetRFDataCntInDay = 0;
                this.GetSupDataCntInDay = 0;
                this.TotalGetRFData = 0;
                this.TotalSupData = 0;

                this.RSSI = 0;
                this.RFSN = 0;
                
                Array.Clear(CmdReplyBuf, 0, CmdReplyBuf.Length);
                Array.Clear(RawData, 0, RawData.Length);
                DataStr.Clear();
            }
        }

        /// <summary>
        /// Plain record of one interface; ArrayIdx is stored as given and is not checked against
        /// any list here.
        /// </summary>
        public class InterfaceInfo
        {
            public bool IsEnable;
            public bool IsSupplement;

            public ushort Type;
            public ushort ID;
            public int ArrayIdx;
            public string Name;
            public InterfaceInfo(string SetName, int SetArrayIdx, ushort SetID, ushort SetType, bool SetIsSupplement, bool SetIsEnable)
            {
                this.Name = SetName;
                this.ArrayIdx = SetArrayIdx;
                this.ID = SetID;
                this.Type = SetType;
                this.IsSupplement = SetIsSupplement;
                this.IsEnable = SetIsEnable;
            }
        }

        //We collect interface info when starting the application.
        public static List<InterfaceInfo> SysInterfaceInfo = new List<InterfaceInfo>();
        /// <summary>
        /// Static roots of the tree, shared by every Main instance and by any thread that reaches
        /// them.
        /// </summary>
        public static List<COMInfo> COMList = new List<COMInfo>();
        public static List<MDCInfo> MDCList = new List<MDCInfo>();
        public static List<EthernetAP> EAPList = new List<EthernetAP>();

        public delegate void SetDevTreeAlarm_dl(TreeNode TargetNode, bool IsAlarm);

        /// <summary>
        /// Single shared saver that starts in MySQL mode with an empty connection string, so
        /// SetSqlConnStr has to run before CreateDataTable or SaveToSql can open a connection.
        /// </summary>
        public static SqlProcess SqlDataSaver = new SqlProcess(SQLType.MySQL);

        /// <summary>
        /// Keeps one SqlDataProcess buffer per table name, where a table's position in the list is
        /// its index. Indexes stay valid until Clear drops every buffer.
        /// </summary>
        public class SqlProcess
        {
            List<SqlDataProcess> SqlDataBuf = new List<SqlDataProcess>();
            int UsingSQLType;
            string DBConnStr;
            public SqlProcess(int SQLTypeConfig)
            {
                UsingSQLType = SQLTypeConfig;
                DBConnStr = "";
                SqlDataBuf.Clear();
            }

            public void SetSqlType(int SQLTypeConfig)
            {
                // Numbers above MSSQL fall back to MySQL, so 5 becomes 0. Negative numbers are
                // kept as they are, and because the branches test only for MySQL, they select SQL
                // Server.
                if (SQLTypeConfig > SQLType.MSSQL) SQLTypeConfig = SQLType.MySQL;
                this.UsingSQLType = SQLTypeConfig;
            }
            public void SetSqlConnStr(string SQLConnStrConfig)
            {
                DBConnStr = SQLConnStrConfig;
            }

            /// <summary>
            /// Returns an empty string on success or when the table already exists, and the
            /// driver's exception message otherwise. TableConfigStr follows CREATE TABLE directly,
            /// so it must hold the table name and its column list, e.g. "T1 (a INT)".
            /// </summary>
            public string CreateDataTable(string TableConfigStr)
            {
                if (UsingSQLType == SQLType.MySQL)
                {
                    MySqlConnection Conn = new MySqlConnection(DBConnStr);
                    try
                    {
                        Conn.Open();
                    }
                    catch (MySqlException ex)
                    {
                        return ex.Message;
                    }

                    // using takes over the connection only after Open has succeeded; from here it
                    // is disposed on every exit from the block.
                    using (Conn)
                    {
                        // IF NOT EXISTS makes an existing table a success, so this path needs no
                        // error-number check.
                        MySqlCommand Cmd = new MySqlCommand("CREATE TABLE IF NOT EXISTS " + TableConfigStr, Conn);
                        try
                        {
                            Cmd.CommandType = CommandType.Text;
                            Cmd.ExecuteNonQuery();
                        }
                        catch (MySqlException ex)
                        {
                            Conn.Close();
                            Conn.Dispose();
                            return ex.Message;
                        }
                    }
                }
                else
                {
                    SqlConnection Conn = new SqlConnection(DBConnStr);
                    try
                    {
                        Conn.Open();
                    }
                    catch (SqlException ex)
                    {
                        return ex.Message;
                    }

                    using (Conn)
                    {
                        // This CREATE TABLE has no IF NOT EXISTS, so an existing table raises SQL
                        // Server error 2714, which the catch below filters out.
                        SqlCommand Cmd = new SqlCommand("CREATE TABLE " + TableConfigStr, Conn);
                        try
                        {
                            Cmd.CommandType = CommandType.Text;
                            Cmd.ExecuteNonQuery();
                        }
                        //Object already exists, ignore
                        catch (SqlException ex)
                        {
                            //Table is exist, ignore
                            if (ex.Number != 2714)
                            {
                                Conn.Close();
                                Conn.Dispose();

                                return ex.Message;
                            }
                        }
                    }
                }
                // Reached after either branch succeeds, including the ignored 2714 case.
                return "";
            }

            /// <summary>
            /// Drops every table buffer along with any rows not yet saved. Indexes handed out
            /// earlier then point at nothing, or at different tables once new names are registered.
            /// </summary>
            public void Clear()
            {
                SqlDataBuf.Clear();
            }

            /// <summary>
            /// Returns true both when the row was buffered and when DataStr is empty, in which case
            /// nothing is stored. It returns false only when idx is at or beyond the number of
            /// registered tables.
            /// </summary>
            public bool SaveToDataBuf(int idx, string DataStr)
            {
                //Data string must be larger than zero.
                if (DataStr != "")
                {
                    //idx error
                    if (idx >= SqlDataBuf.Count) return false;
                    SqlDataBuf[idx].SaveToBuf(DataStr);
                }
                return true;
            }

            /// <summary>
            /// Linear, case-sensitive search in registration order, with 255 meaning not found. A
            /// byte counter is enough because AddDBTableName stops at 100 tables.
            /// </summary>
            public byte FindDBTableNameIdx(string FindName)
            {
                for (byte i = 0; i < SqlDataBuf.Count; i++)
                {
                    if (SqlDataBuf[i].DBTableName.Equals(FindName)) return (i);
                }
                return 255;
            }

            /// <summary>
            /// A known name gets its existing index back, so registering twice is harmless; a new
            /// name gets the next one, e.g. 2 for the third table. Once 100 tables exist, a new
            /// name gets 255, which SaveToDataBuf rejects because 255 is never below Count.
            /// </summary>
            public byte AddDBTableName(string AddName)
            {
                byte Idx = FindDBTableNameIdx(AddName);
                if (Idx == 255)
                {
                    if (SqlDataBuf.Count >= 100) return 255;
                    SqlDataBuf.Add(new SqlDataProcess(AddName));
                    return (byte)(SqlDataBuf.Count - 1);
                }
                else
                {
                    return Idx;
                }
            }

            // Rows drained for a save that was rolled back go back into their buffers, so the
            // next save writes them.
            private void ReturnToBuf(String[] Drained)
            {
                // Drained[i] came from SqlDataBuf[i]. Null slots (tables the loop never reached)
                // and empty ones are skipped. Each string holds several rows already joined by
                // commas and goes back as one entry, so the next join still gives a valid list: a
                // returned "(1),(2)" plus a later "(3)" yields "(3),(1),(2)" if the new row was
                // buffered first.
                for (int i = 0; i < Drained.Length; i++)
                {
                    if (!String.IsNullOrEmpty(Drained[i])) SqlDataBuf[i].SaveToBuf(Drained[i]);
                }
            }

            /// <summary>
            /// Empties each table buffer and sends its rows as one multi-row INSERT, all inside one
            /// transaction, then commits. Returns String.Empty on success, even when every buffer
            /// was empty. If Open or BeginTransaction fails, nothing has been drained; if an insert
            /// or the commit fails, the drained rows are put back and the driver message is
            /// returned.
            /// </summary>
            public string SaveToSql()
            {
                int i;
                // Sized to the table count at entry and filled one slot per table, so ReturnToBuf
                // can put each string back into the buffer it came from.
                String[] Drained = new String[SqlDataBuf.Count];
                //MySQL
                if (UsingSQLType == SQLType.MySQL)
                {
                    using (MySqlConnection Conn = new MySqlConnection(DBConnStr))
                    {
                        MySqlTransaction sqlTran;
                        try
                        {
                            Conn.Open();
                            sqlTran = Conn.BeginTransaction();
                        }
                        catch (MySqlException ex)
                        {
                            return ex.Message;
                        }

                        for (i = 0; i < SqlDataBuf.Count; i++)
                        {
                            String CmdStr;

                            // The buffer is emptied before the insert runs, so the string is kept
                            // in Drained first; that copy is what a failed insert or commit
                            // restores.
                            String MulitInsertSQLDataStr = Drained[i] = SqlDataBuf[i].FromBufToSql();
                            // An empty buffer gives an empty string and is skipped, because
                            // "INSERT INTO T1 VALUES;" would be rejected.
                            if (MulitInsertSQLDataStr.Equals("")) { continue; }
                            //Create InsertCmd String.
                            CmdStr = SqlDataBuf[i].InsertDBTableStr + MulitInsertSQLDataStr + ";";
                            try
                            {
                                // With T1's buffer holding "(1,'a')" and "(2,'b')", the command
                                // text is "INSERT INTO T1 VALUES(1,'a'),(2,'b');", so each
                                // buffered row must carry its own parentheses.
                                MySqlCommand MySQLCmd = new MySqlCommand(CmdStr, Conn);
                                MySQLCmd.Transaction = sqlTran;

                                MySQLCmd.CommandType = CommandType.Text;
                                MySQLCmd.ExecuteNonQuery();
                            }
                            catch (MySqlException ex)
                            {
                                // The rollback also undoes inserts already run for earlier tables
                                // in this call, so their drained rows go back as well as the
                                // failing table's.
                                sqlTran.Rollback();
                                ReturnToBuf(Drained);
                                Conn.Close();
                                Conn.Dispose();

                                return ex.Message;
                            }
                        }
                        try
                        {
                            //Commit
                            sqlTran.Commit();
                            Conn.Close();
                            Conn.Dispose();
                        }
                        catch (MySqlException ex)
                        {
                            // A failed commit leaves none of this call's rows written, so every
                            // drained string is restored before the message is returned.
                            ReturnToBuf(Drained);
                            return ex.Message;
                        }
                    }
                }
                //SQL
                else
                {
                    // Same flow as the MySQL branch, with the SQL Server client types.
                    using (SqlConnection Conn = new SqlConnection(DBConnStr))
                    {
                        SqlTransaction sqlTran;
                        try
                        {
                            Conn.Open();
                            sqlTran = Conn.BeginTransaction();
                        }
                        catch (SqlException ex)
                        {
                            return ex.Message;
                        }

                        for (i = 0; i < SqlDataBuf.Count; i++)
                        {
                            String CmdStr;

                            String MulitInsertSQLDataStr = Drained[i] = SqlDataBuf[i].FromBufToSql();
                            if (MulitInsertSQLDataStr.Equals("")) { continue; }
                            //Create InsertCmd String.
                            CmdStr = SqlDataBuf[i].InsertDBTableStr + MulitInsertSQLDataStr + ";";
                            try
                            {
                                SqlCommand SQLCmd = new SqlCommand(CmdStr, Conn);
                                SQLCmd.Transaction = sqlTran;

                                SQLCmd.CommandType = CommandType.Text;
                                SQLCmd.ExecuteNonQuery();
                            }
                            catch (SqlException ex)
                            {
                                // As in the MySQL branch, the rollback covers every table inserted
                                // so far, so all drained rows go back.
                                sqlTran.Rollback();
                                ReturnToBuf(Drained);
                                Conn.Close();
                                Conn.Dispose();

                                return ex.Message;
                            }
                        }
                        try
                        {
                            //Commit
                            sqlTran.Commit();
                            Conn.Close();
                            Conn.Dispose();
                        }
                        catch (SqlException ex)
                        {
                            ReturnToBuf(Drained);
                            return ex.Message;
                        }
                    }
                }

                // Reached only after a successful commit in either branch.
                return String.Empty;
            }
        }

        /// <summary>
        /// Row buffer for one table. SaveToBuf and FromBufToSql share one lock, so a row added from
        /// another thread either joins the current drain or waits for the next one.
        /// </summary>
        public class SqlDataProcess
        {
            public String DBTableName, InsertDBTableStr;
            List<String> DataBuf = new List<String>();
            Object SqlRWLock = new Object();
            public SqlDataProcess(String SetDBTableName)
            {
                DBTableName = SetDBTableName;
                // Built once from the name, so DBTableName should not be reassigned afterwards;
                // rows such as "(1,2)" are appended straight after VALUES.
                InsertDBTableStr = "INSERT INTO " + DBTableName + " VALUES";
                DataBuf.Clear();
            }

            //Save data string need to added to SQL
            public void SaveToBuf(String DataString)
            {
                lock (SqlRWLock)
                {
                    DataBuf.Add(DataString);
                }
            }
            
            //Transfer string in buffer to SQL and clear buffer
            public String FromBufToSql()
            {
                lock (SqlRWLock)
                {
                    //Put DataValues into comma delimited list and add it to data insert cmd.
                    String MulitInsertSQLDataStr = String.Join(",", DataBuf.ToArray());

                    DataBuf.Clear();

                    return MulitInsertSQLDataStr;
                }
            }
        }

        /// <summary>
        /// Seventeen texts with valid indexes 0 to 16. Indexes 0 and 3 both read "OK", so the text
        /// alone does not tell them apart.
        /// </summary>
        public static readonly String[] ErrStatusMappingString = { "OK", "Module Type Error", "Extension Type Error", "OK", "Supplementation Module Type Error",
                                                                   "Supplementation Extension Type Error", "Supplementation Minute Error",
                                                                   "Supplementation Seccond Error", "Supplementation Buffer Full",
                                                                   "Supplementation Reply Format Error", "Slave is not on-line",
                                                                   "Physical Layer Error", "Modbus Reply or Format Error", "Tx Data Format Error", "Communication Timeout", "Unknow Error", "Slave No Response"};
    }
}
