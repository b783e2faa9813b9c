using System.Linq;
using System.Text.RegularExpressions;
using RDVRTool;

namespace ASC970LicenseManager
{
	/// <summary>
	/// The server's licence file by FTP, the MPR ID and the registration keys.
	///
	/// A registration key is 16 characters of 0-9/A-Z: characters 0-7 are the encrypt key, 8-11
	/// the sequence code and 12-15 the checksum. In the encrypt key, 0-1 are the model code (01
	/// WV-ASC970, 02 WV-ASM970, 03 WV-ASE901, 04 WV-ASE904), 2-3 the number of licences (decimal)
	/// and 4 is '1' for a LAN manager licence. The checksum is the sum over the encrypt key of
	/// (position from 1 x character code), modulo 0x10000, as 4 upper-case hex digits.
	///
	/// The registration number binds a key to the server: key character i moves forward by the
	/// value of MPR ID character (i mod 14) among the 36 symbols 0-9A-Z.
	/// </summary>
	public class LicenceKeyManage
	{
		private const string SYMBOLS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private const int KEY_LENGTH = 16;
		private const int MPRID_LENGTH = 14;

		private static readonly LicenceKeyManage instance = new LicenceKeyManage();

		public static LicenceKeyManage Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// The destination code followed by the MAC address, upper case; empty until
		/// CreateMPRIDInfo succeeds.
		/// </summary>
		public string MPRIDInfo { get; private set; }

		private LicenceKeyManage()
		{
			MPRIDInfo = string.Empty;
		}

		public bool getFileByFtp(string ip, string user, string password, string remote, string local)
		{
			return new FtpClientClass(ip, user, password).DownloadFile(remote, local);
		}

		public bool putFileByFtp(string ip, string user, string password, string local, string remote)
		{
			return new FtpClientClass(ip, user, password).UploadFile(local, remote);
		}

		/// <summary>
		/// True when mac is 12 hex digits and dest 2 characters of 0-9/A-Z; MPRIDInfo is then
		/// made from them, and emptied otherwise.
		/// </summary>
		public bool CreateMPRIDInfo(string mac, string dest)
		{
			bool ret = (mac != null) && (dest != null)
				&& Regex.IsMatch(mac, @"\A[0-9A-Fa-f]{12}\z") && Regex.IsMatch(dest, @"\A[0-9A-Z]{2}\z");
			MPRIDInfo = ret ? (dest + mac).ToUpperInvariant() : string.Empty;
			return ret;
		}

		/// <summary>
		/// Splits a 16-character key and computes its registration number.
		/// </summary>
		public bool GetCheckRegistKeyInfo(string key, ref string registrationNo, ref string encryptKey, ref string seqCode, ref string checkSum)
		{
			if (!CanShift(key)) {
				return false;
			}
			encryptKey = key.Substring(0, 8);
			seqCode = key.Substring(8, 4);
			checkSum = key.Substring(12, 4);
			registrationNo = Shift(key, 1);
			return true;
		}

		public bool GetRegistKeyFromRegistrationNo(string registrationNo, ref string key)
		{
			if (!CanShift(registrationNo)) {
				return false;
			}
			key = Shift(registrationNo, -1);
			return true;
		}

		/// <summary>
		/// False on a wrong checksum or an unknown model code; otherwise sets the licence's
		/// details.
		/// </summary>
		public bool CheckRegistKeyIntegrity(string encryptKey, string checkSum, ref bool isLANManager, ref int licences, ref string modelName)
		{
			if ((encryptKey == null) || (encryptKey.Length != 8)) {
				return false;
			}
			int sum = 0;
			for (int i = 0; i < encryptKey.Length; i++) {
				sum += (i + 1) * encryptKey[i];
			}
			if ((sum % 0x10000).ToString("X4") != checkSum) {
				return false;
			}

			string model;
			switch (encryptKey.Substring(0, 2)) {
				case "01":
					model = "WV-ASC970";
					break;
				case "02":
					model = "WV-ASM970";
					break;
				case "03":
					model = "WV-ASE901";
					break;
				case "04":
					model = "WV-ASE904";
					break;
				default:
					return false;
			}
			int.TryParse(encryptKey.Substring(2, 2), out licences);
			isLANManager = (encryptKey[4] == '1');
			modelName = model;
			return true;
		}

		/// <summary>
		/// A registration number or key can be moved once an MPR ID exists and the text is 16
		/// characters of 0-9/A-Z.
		/// </summary>
		private bool CanShift(string text)
		{
			return (MPRIDInfo.Length == MPRID_LENGTH) && (text != null) && (text.Length == KEY_LENGTH)
				&& text.All(c => SYMBOLS.IndexOf(c) >= 0);
		}

		private string Shift(string text, int direction)
		{
			char[] result = new char[KEY_LENGTH];
			for (int i = 0; i < KEY_LENGTH; i++) {
				int move = SYMBOLS.IndexOf(MPRIDInfo[i % MPRID_LENGTH]) * direction;
				result[i] = SYMBOLS[(SYMBOLS.IndexOf(text[i]) + move + SYMBOLS.Length) % SYMBOLS.Length];
			}
			return new string(result);
		}
	}
}
