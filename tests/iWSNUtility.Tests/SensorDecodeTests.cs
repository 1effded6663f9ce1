/*
 * Each case writes one firmware 2.1 frame to a readings file and runs the main window with a
 * one-sensor config until that sensor's CSV log holds a header and a data row. It then checks the
 * header titles and the decoded values. Both cases expect the same values apart from the Is kW
 * column.
 */
using System.IO;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class SensorDecodeTests
    {
        /// <summary>
        /// A firmware 2.1 frame of a 110X: 48 bytes carry the working mode in byte 43 (here kW);
        /// a shorter frame has no mode byte and is logged under the C-mode titles.
        /// </summary>
        [Theory]
        [InlineData("00000000000000" + "06003F0001" + "006400C8012C000000000000" + "00000000000000000000000000000000000000" + "01" + "0898005A", ",kW0,", "1")]
        [InlineData("06003F0001" + "006400C8012C000000000000" + "00000000000000000000000000000000000000" + "00" + "0898005A", ",I0 (A),", "0")]
        public void Firmware21FrameOfA110XIsDecodedInTheModeItsLengthAndModeByteGive(string PayloadHex, string ModeTitle, string IsKW)
        {
            string Folder = TestFiles.NewFolder();
            string LogFolder = Path.Combine(Folder, "log");
            // The path of the readings file is published in the IWSN_READINGS environment variable
            // before the window opens, and each case gets its own fresh temp folder.
            System.Environment.SetEnvironmentVariable("IWSN_READINGS", TestFiles.Write(Folder, "readings.txt", "1,1,21," + PayloadHex));
            string Config = TestFiles.OneSensorConfig(Folder, "2,2,1,False,1,300,");
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Ui.Call(Window, "LoadConfigFile", Config);
                    Ui.Click(Window, "StartBtn_Click");
                    // Two lines means the header and one data row are in the file; the wait gives
                    // up after 10 s and the assert fails.
                    Assert.True(Ui.WaitFor(() => TestFiles.CsvLines(LogFolder, "ID01").Length >= 2, 10000));
                    Ui.Click(Window, "StartBtn_Click");
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
            string[] Lines = TestFiles.CsvLines(LogFolder, "COM3_AP01_ID01_");
            // In the first case the frame is 7+5+12+19+1+4 = 48 bytes, so index 43 holds the 01
            // and kW titles are expected. The second case drops the 7-byte prefix, giving 41
            // bytes, and expects the C-mode title I0 (A).
            Assert.Contains(ModeTitle, Lines[0]);
            Assert.EndsWith(",Is kW,Set Volt (V),Set PF", Lines[0]);
            Assert.EndsWith(",2.1,0,0,0,0,200,6,003F,0001,10.0,20.0,30.0,0.0,0.0,0.0," + IsKW + ",220.0,0.90", Lines[1]);
        }
    }
}
