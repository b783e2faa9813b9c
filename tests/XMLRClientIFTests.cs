/*
 * Sends each XMLRClientIF request to the shared RServerFixture and checks the parsed objects
 * against the fixture's reply files. Then come the failure results: -1 with a message when no
 * server answers or the server has no reply for a unit, and -3 when a reply is not XML. Last come
 * RClientIF's codes for a missing reply file, a unit ID out of range and a missing local file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RDVRTool;
using Xunit;

namespace Tests
{
    public class XMLRClientIFTests : IClassFixture<RServerFixture>
    {
        private readonly RServerFixture m_server;

        public XMLRClientIFTests(RServerFixture server)
        {
            m_server = server;
        }

        [Fact]
        public void GetSatelliteListsTheUnits()
        {
            List<Satellite> units = new List<Satellite>();
            // 0 is success; the list is filled through the ref parameter.
            Assert.Equal(0, m_server.Client().GetSatellite(ref units));
            // strUnitIDName joins the unit ID and its name with a colon.
            Assert.Equal(new[] { "1:North building", "2:South building" }, units.ConvertAll(u => u.strUnitIDName));
            Assert.Equal("192.0.2.22", units[1].strBackupIPA);
        }

        [Fact]
        public void GetServerStatusReadsTheUnitsStatus()
        {
            ServerStatus status = new ServerStatus();
            // The unit number picks that unit's reply; the status fields come back as the reply's
            // strings of digits.
            Assert.Equal(0, m_server.Client().GetServerStatus(2, ref status));
            Assert.Equal("South server", status.strName);
            Assert.Equal("1", status.strMainStatus);
            Assert.Equal("0", status.strBackupStatus);
            Assert.Equal("0", status.strAutoBackupMode);
        }

        [Fact]
        public void GetRedundantStatusSplitsMainAndBackupRecorders()
        {
            List<Redundant> mains = new List<Redundant>();
            List<Redundant> backups = new List<Redundant>();
            // One reply holds both kinds of recorder, split into two rows for mains and one for
            // backups; each main row names its backup by strBackupID.
            Assert.Equal(0, m_server.Client().GetRedundantStatus(1, ref mains, ref backups));
            Assert.Equal(new[] { "1", "2" }, mains.ConvertAll(m => m.strLID));
            Assert.Equal("11", mains[0].strBackupID);
            Assert.Equal("North gate", mains[0].strName);
            Assert.Equal("11", Assert.Single(backups).strLID);
            Assert.Equal("1", backups[0].strStatus);
        }

        [Fact]
        public void GetSwitchLogReadsTheLog()
        {
            List<Log> log = new List<Log>();
            Assert.Equal(0, m_server.Client().GetSwitchLog(ref log));
            Assert.Equal(2, log.Count);
            Assert.Equal("2026/11/02 09:15:00", log[0].strDate);
            Assert.Equal("South gate", log[0].strMainName);
            Assert.Equal("192.0.2.211", log[0].strBackupIPA);
        }

        [Fact]
        public void GetUnitInfoReadsUpdateTimes()
        {
            List<UnitInfo> info = new List<UnitInfo>();
            // The update times are kept as the reply's text, not parsed into dates.
            Assert.Equal(0, m_server.Client().GetUnitInfo(ref info, 0, 0));
            Assert.Equal(2, info.Count);
            Assert.Equal("2026/12/01 08:00:00", info[1].strDBUpdateTime);
            Assert.Equal("2026/11/29 09:00:00", info[1].strMapUpdateTime);
        }
    
        [Fact]
        public void NoServerGivesMinus1AndTheReason()
        {
            XMLRClientIF client = new XMLRClientIF();
            client.m_strTargetIPaddr = "127.0.0.1";
            client.m_nPortNo = Dialogs.ClosedPort();
            List<Satellite> units = new List<Satellite>();
            Assert.Equal(-1, client.GetSatellite(ref units));
            // The message chains the failing steps from outer to inner, each ending in a colon,
            // followed by the socket error text, which must not be empty.
            Assert.StartsWith("GetSatellite:GetRedundantCIF errgetRemoteFile:", client.strErrMessage);
            Assert.True(client.strErrMessage.Length > "GetSatellite:GetRedundantCIF errgetRemoteFile:".Length);
        }

        [Fact]
        public void FailedServerStatusRequestGivesMinus1AndItsMessage()
        {
            XMLRClientIF client = m_server.Client();
            ServerStatus status = new ServerStatus();
            // Unit 9 has no reply file, so the server's error reaches XMLRClientIF as -1, with
            // only the step names in the message.
            Assert.Equal(-1, client.GetServerStatus(9, ref status));
            Assert.Equal("GetServerStatus:GetRedundantCIF err", client.strErrMessage);
        }

        [Fact]
        public void ReplyThatIsNotXmlGivesMinus3()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The folder holds only a ServerStatus.xml that is not XML: the transfer succeeds, the
            // parsing fails, and the result is -3.
            File.WriteAllText(Path.Combine(folder, "ServerStatus.xml"), "not xml");
            using (RServerFixture server = new RServerFixture(folder))
            {
                XMLRClientIF client = server.Client();
                ServerStatus status = new ServerStatus();
                Assert.Equal(-3, client.GetServerStatus(1, ref status));
                Assert.StartsWith("GetServerStatus:", client.strErrMessage);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MissingReplyFileIsAServerError()
        {
            RClientIF client = new RClientIF();
            client.SetIpAddress("127.0.0.1");
            client.setPortNo(m_server.Port);
            // At the RClientIF level, a missing reply file is servererr and XmlData stays null.
            ResultData result = client.GetRedundantCIF(RClientIF.TLV_TYPE.RedundantStatus, 9);
            Assert.Equal((int)RClientIF.RTN_CODE.servererr, result.ErrorCode);
            Assert.Null(result.XmlData);
        }

        [Fact]
        public void UnitIdAbove64IsAParameterError()
        {
            RClientIF client = new RClientIF();
            // 65 is above the range and -1 below it; both are refused before any connection is
            // made, since this client has no address set.
            Assert.Equal((int)RClientIF.RTN_CODE.paramerr, client.GetRedundantCIF(RClientIF.TLV_TYPE.ServerStatus, 65).ErrorCode);
            Assert.Equal((int)RClientIF.RTN_CODE.paramerr, client.GetRedundantCIF(RClientIF.TLV_TYPE.RedundantStatus, -1).ErrorCode);
        }

        [Fact]
        public void GetLocalFileOfAMissingFileIsFileNotFound()
        {
            RClientIF client = new RClientIF();
            string text = "old";
            // On failure getLocalFile sets text to null, so the old value is lost.
            Assert.Equal(RClientIF.RTN_CODE.filenotfound, client.getLocalFile(ref text, Path.Combine(m_server.DataFolder, "missing.xml")));
            Assert.Null(text);
            Assert.StartsWith("GetLocalFile:", client.strErrMessage);
        }
    }
}
