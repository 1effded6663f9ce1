/*
 * Drives the collector wrapper directly, without the form. The IWSN_READINGS variable points the
 * library at a file of readings. Init registers two nodes and a callback and returns an interface
 * ID. Install starts delivery, and Reset stops it in a finally block. The callback runs while the
 * test thread sleeps, so it arrives on another thread, and every access to Received takes its
 * lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using iWSNDataCollector_Net;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class DataCollectorWrapperTests
    {
        private class Reading
        {
            public ushort ErrCode;
            public ushort InterfaceID;
            public byte APID;
            public byte NodeID;
            public byte[] Payload;
        }

        [Fact]
        public void InstalledInterfaceDeliversEachNodesReadingUntilReset()
        {
            string ReadingsFile = Path.GetTempFileName();
            // Each line holds an AP ID, a node ID, a field the asserts never check, and a hex
            // payload. For example, "3,1,10,0102A0" must reach the callback as APID 3, NodeID 1
            // and the bytes 01 02 A0.
            File.WriteAllLines(ReadingsFile, new[] { "3,1,10,0102A0", "3,2,10,FF00" });
            Environment.SetEnvironmentVariable("IWSN_READINGS", ReadingsFile);

            List<Reading> Received = new List<Reading>();
            iWSNDataCollector.UserCallback Callback = (ErrCode, InterfaceID, APID, NodeID, CmdCode, RxSN, FWVer, ModelNo, ExtNo, DutyCycle, DataBlockOffset, PwrStatus, RSSI, PayloadLen, RawDataPtr) =>
            {
                byte[] Payload = new byte[PayloadLen];
                // Copies the payload into a managed array inside the callback, so each Reading
                // does not depend on the unmanaged buffer after the call returns.
                Marshal.Copy(RawDataPtr, Payload, 0, PayloadLen);
                lock (Received)
                {
                    Received.Add(new Reading { ErrCode = ErrCode, InterfaceID = InterfaceID, APID = APID, NodeID = NodeID, Payload = Payload });
                }
            };
            iWSNDataCollector.SlaveInfo[] Nodes =
            {
                new iWSNDataCollector.SlaveInfo(3, 1, 174, 0xFF, 5, 0, 0, 300000),
                new iWSNDataCollector.SlaveInfo(3, 2, 171, 0xFF, 5, 0, 0, 300000),
            };

            ushort IfID;
            // 0 means success; IfID comes back through the out parameter and is needed by both
            // Install and Reset.
            Assert.Equal(0, iWSNDataCollector.iWSNDC_Init(1, new ushort[9] { 0x0803, 0, 9600, 0, 0, 0, 0, 0, 0 }, out IfID, 2, Nodes, 1000, 0, 50, Callback));
            try
            {
                Assert.Equal(0, iWSNDataCollector.iWSNDC_Install(IfID));
                DateTime Until = DateTime.Now.AddSeconds(10);
                // Waits until readings from both node IDs have arrived, or 10 s have passed;
                // CountNodes counts distinct node IDs, not readings.
                while (DateTime.Now < Until && CountNodes(Received) < 2)
                {
                    Thread.Sleep(50);
                }
            }
            finally
            {
                // Reset runs even when the wait or Install fails, so delivery stops before the
                // asserts run.
                iWSNDataCollector.iWSNDC_Reset(IfID);
            }

            Reading First;
            lock (Received)
            {
                First = Received.First(x => x.NodeID == 1);
                Assert.Contains(Received, x => x.NodeID == 2 && x.Payload.SequenceEqual(new byte[] { 0xFF, 0x00 }));
            }
            Assert.Equal(0, First.ErrCode);
            Assert.Equal(IfID, First.InterfaceID);
            Assert.Equal(3, First.APID);
            Assert.Equal(new byte[] { 0x01, 0x02, 0xA0 }, First.Payload);

            int CountAfterReset;
            lock (Received)
            {
                CountAfterReset = Received.Count;
            }
            // The count taken after Reset must still hold 300 ms later, which shows that no
            // callbacks arrive once Reset has returned.
            Thread.Sleep(300);
            lock (Received)
            {
                Assert.Equal(CountAfterReset, Received.Count);
            }
            // The delegate was handed to unmanaged code; keeping it reachable up to here stops the
            // garbage collector from freeing it while the library might still call it.
            GC.KeepAlive(Callback);
        }

        private static int CountNodes(List<Reading> Received)
        {
            lock (Received)
            {
                return Received.Select(x => x.NodeID).Distinct().Count();
            }
        }
    }
}
