/*
 * Tests the licence manager singleton: FTP download and upload against a local pyftpdlib server
 * and against a server that refuses an upload in its final reply, building the MPR ID from a MAC
 * and a destination code, and the checks a registration key must pass. All tests share
 * LicenceKeyManage.Instance, which works because the assembly disables parallel test runs. A test
 * that depends on the MPR ID sets it first, rather than relying on what an earlier test left
 * behind.
 */
using System.IO;
using ASC970LicenseManager;
using Xunit;

namespace Tests
{
    public class LicenceKeyManageTests
    {
        [Fact]
        public void FtpGetAndPutUseTheServersPaths()
        {
            using (FtpServer ftp = new FtpServer())
            {
                // The remote paths are absolute, so the same tree is laid out under the served
                // folder, which the server presents as its root.
                Directory.CreateDirectory(Path.Combine(ftp.Folder, "opt", "cctv", "load"));
                File.WriteAllText(Path.Combine(ftp.Folder, "opt", "cctv", "version"), "Version v5.9.0.0.1\n");
                string local = Path.GetTempFileName();

                // "admin" and this password are the account FtpServer starts pyftpdlib with.
                Assert.True(LicenceKeyManage.Instance.getFileByFtp(ftp.Address, "admin", "<ftp-password>", "/opt/cctv/version", local));
                // ASCII mode: the line ending may change on the way, the lines do not.
                Assert.Equal(new[] { "Version v5.9.0.0.1" }, File.ReadAllLines(local));

                File.WriteAllText(local, "0=0080F0123456\n");
                // The load directory was created above; the result is read straight from the
                // served folder rather than downloaded again.
                Assert.True(LicenceKeyManage.Instance.putFileByFtp(ftp.Address, "admin", "<ftp-password>", local, "/opt/cctv/load/iproasc"));
                Assert.Equal(new[] { "0=0080F0123456" }, File.ReadAllLines(Path.Combine(ftp.Folder, "opt", "cctv", "load", "iproasc")));

                // A wrong password makes the login fail, and getFileByFtp reports that as false.
                Assert.False(LicenceKeyManage.Instance.getFileByFtp(ftp.Address, "admin", "wrong", "/opt/cctv/version", local));
                // A refusal in the server's final reply fails the upload.
                using (FullDiskFtpServer full = new FullDiskFtpServer())
                {
                    Assert.False(LicenceKeyManage.Instance.putFileByFtp(full.Address, "admin", "<ftp-password>", local, "/opt/cctv/load/iproasc"));
                }
                File.Delete(local);
            }
        }

        [Fact]
        public void MprIdIsMadeOnlyFromAHexMacAndATwoCharacterDestination()
        {
            LicenceKeyManage manage = LicenceKeyManage.Instance;
            // Lower-case hex in the MAC is accepted and upper-cased, and the destination goes in
            // front: "J1" followed by "0080F0A1B2C3".
            Assert.True(manage.CreateMPRIDInfo("0080f0a1b2c3", "J1"));
            Assert.Equal("J10080F0A1B2C3", manage.MPRIDInfo);

            Assert.False(manage.CreateMPRIDInfo("0080F0A1B2CG", "J1"));
            // A refused MAC leaves MPRIDInfo empty rather than keeping the earlier good value.
            Assert.Equal("", manage.MPRIDInfo);
            Assert.False(manage.CreateMPRIDInfo("0080F0A1B2C3", "j1"));
            // Eleven hex digits are refused; the MAC must have twelve.
            Assert.False(manage.CreateMPRIDInfo("0080F0A1B2C", "J1"));
        }

        [Fact]
        public void RegistrationNumbersAreRefusedBeforeAnMprIdExists()
        {
            LicenceKeyManage manage = LicenceKeyManage.Instance;
            // Empty inputs fail and leave MPRIDInfo empty, the state this test needs; the result
            // is not checked.
            manage.CreateMPRIDInfo("", "");
            string registrationNo = "", encryptKey = "", seqCode = "", checkSum = "", key = "";
            Assert.False(manage.GetCheckRegistKeyInfo("ZZZZZZZZZZZZZZZZ", ref registrationNo, ref encryptKey, ref seqCode, ref checkSum));
            Assert.False(manage.GetRegistKeyFromRegistrationNo("ZZZZZZZZZZZZZZZZ", ref key));
        }

        [Fact]
        public void KeysAreRefusedForLengthChecksumAndModel()
        {
            LicenceKeyManage manage = LicenceKeyManage.Instance;
            Assert.True(manage.CreateMPRIDInfo("0080F0A1B2C3", "J1"));
            string registrationNo = "", encryptKey = "", seqCode = "", checkSum = "", key = "";
            Assert.False(manage.GetCheckRegistKeyInfo("ZZZZZZZZZZZZZZZ", ref registrationNo, ref encryptKey, ref seqCode, ref checkSum));
            // Sixteen characters are not enough when one of them is '-'.
            Assert.False(manage.GetCheckRegistKeyInfo("ZZZZZZZZZZZZZZZ-", ref registrationNo, ref encryptKey, ref seqCode, ref checkSum));
            // Seventeen characters are refused for a registration number as well.
            Assert.False(manage.GetRegistKeyFromRegistrationNo("ZZZZZZZZZZZZZZZZZ", ref key));

            // A key whose checksum is wrong still splits, and its registration number leads back
            // to it, but it is no licence.
            Assert.True(manage.GetCheckRegistKeyInfo("0105000000010000", ref registrationNo, ref encryptKey, ref seqCode, ref checkSum));
            // The key splits by position: its first eight characters go to encryptKey and the next
            // four to seqCode.
            Assert.Equal("01050000", encryptKey);
            Assert.Equal("0001", seqCode);
            Assert.True(manage.GetRegistKeyFromRegistrationNo(registrationNo, ref key));
            Assert.Equal("0105000000010000", key);

            bool isLANManager = false;
            int licences = 0;
            string modelName = "";
            // checkSum is the part that GetCheckRegistKeyInfo split off, so the two checks chain:
            // split the key first, then verify its pieces.
            Assert.False(manage.CheckRegistKeyIntegrity(encryptKey, checkSum, ref isLANManager, ref licences, ref modelName));
            // Model code 99 with its right checksum: 1*'9' + 2*'9' + (3+4+5+6+7+8)*'0' = 0x06DB.
            Assert.False(manage.CheckRegistKeyIntegrity("99000000", "06DB", ref isLANManager, ref licences, ref modelName));
            // A refused model leaves modelName empty.
            Assert.Equal("", modelName);
        }
    }
}
