using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace iWSN_Utility.Tests
{
    /// <summary>
    /// Files the tests give the utility: config files, readings files for the device stand-in and
    /// log folders.
    /// </summary>
    internal static class TestFiles
    {
        public static string NewFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "iwsn-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        public static string Write(string Folder, string Name, params string[] Lines)
        {
            string FilePath = Path.Combine(Folder, Name);
            File.WriteAllLines(FilePath, Lines);
            return FilePath;
        }

        /// <summary>
        /// COM3 with one iWSN-200U (Modbus ID 1, polling every 100 ms): node 1 a temperature and
        /// humidity sensor, node 2 a 3020-TCF, node 3 a 3020-TCF without readings. LogType is the
        /// data line of the SaveDataType section.
        /// </summary>
        public static string SensorConfig(string Folder, string LogType)
        {
            return Write(Folder, "sensors.cfg",
                "SaveDataType,SaveDuty,SavePath",
                LogType,
                "COMPort,UAPCount,Baud,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias",
                "3,1,115200,1000,100,10000,True,Line A",
                "UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias",
                "1,3,1,5,0,0,10,Concentrator 1",
                "SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias",
                "0,1,65535,False,1,300,TH",
                "9,255,65535,False,2,300,",
                "9,255,65535,False,3,300,");
        }

        /// <summary>
        /// COM3 with one iWSN-200U (Modbus ID 1, polling every 100 ms) and the one sensor of
        /// SlaveLine, logging to CSV files under Folder/log.
        /// </summary>
        public static string OneSensorConfig(string Folder, string SlaveLine)
        {
            return Write(Folder, "one.cfg",
                "SaveDataType,SaveDuty,SavePath",
                "FILE,4," + Path.Combine(Folder, "log"),
                "COMPort,UAPCount,Baud,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias",
                "3,1,115200,1000,100,10000,True,",
                "UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias",
                "1,1,1,5,0,0,10,",
                "SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias",
                SlaveLine);
        }

        /// <summary>
        /// Readings for SensorConfig: 25.37 °C / 55.12 % for node 1, then 25.38 °C / 55.00 %;
        /// 25.3 / -1.2 / 24.1 °C for node 2.
        /// </summary>
        public static void UseSensorReadings(string Folder)
        {
            Environment.SetEnvironmentVariable("IWSN_READINGS", Write(Folder, "readings.txt",
                "1,1,10,09E91588",
                "1,1,10,09EA157C",
                "1,2,10,00FDFFF400F1"));
        }

        public static string[] CsvFiles(string Folder)
        {
            return Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.csv", SearchOption.AllDirectories) : new string[0];
        }

        public static string[] CsvLines(string Folder, string NamePart)
        {
            string FilePath = CsvFiles(Folder).FirstOrDefault(x => Path.GetFileName(x).Contains(NamePart));
            return FilePath == null ? new string[0] : File.ReadAllLines(FilePath);
        }
    }
}
