/*
 * Connects to a device over FTP, reads its version file and license file, and shows the licenses
 * found in a DataGrid backed by the DataTable licTable, where the user can add, modify or delete
 * keys that are not yet activated and then upload a rebuilt license file plus a reboot file. The
 * connect handler must run first: it reads the version into _asc970ver, which decides which
 * license entries InitLicList creates, and then parses the license file into licList, macAddr and
 * destCode. CheckLicenseAndDisplay validates the stored registration strings through
 * LicenceKeyManage and adds them as activated rows, while rows the user adds carry ActFlag false
 * until registration succeeds. Registering checks the rows against per-model rules, writes the
 * "0=", "1=" and key-prefixed lines, uploads them and deletes the local copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Markup;
using ASC970LicenseManager.Properties;
using System.Globalization;

namespace ASC970LicenseManager
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// One licensable model. KeyStr is the line prefix (for example "903=") that marks its
		/// entries in the license file. CanMultipleReg lets several distinct registration strings
		/// be kept; otherwise only the first one read is kept.
		/// </summary>
		public class LicInfo
		{
			public string ModelName { get; set; }
			public string KeyStr { get; set; }
			public bool CanMultipleReg { get; set; }

			public string MacAddr { get; set; }
			public string DestCode { get; set; }

			/// <summary>
			/// Filled by GetRegistCodeFromRDBuffer and read by CheckLicenseAndDisplay and
			/// CheckRegistInfo.
			/// </summary>
			public List<LicInfoItem> licItems = new List<LicInfoItem>();

			public LicInfo(string modelName, string keyStr, bool multipleReg=false)
			{
				this.ModelName = modelName;
				this.KeyStr = keyStr;
				this.CanMultipleReg = multipleReg;
				this.MacAddr = "";
				this.DestCode = "";
				this.licItems.Clear();
			}
		}

		/// <summary>
		/// RegStr holds the raw text after the KeyStr prefix. The other members are filled only
		/// when CheckLicenseAndDisplay accepts that string.
		/// </summary>
		public class LicInfoItem
		{
			public string RegStr { get; set; }
			public string DispRegCode { get; set; }
			public string RegNum { get; set; }
			public string seqCode { get; set; }
			public bool IsLicensed { get; set; }

			public LicInfoItem() { }
		}

		private const string LIC_REMOTE_FILE_PATH = "/opt/cctv/load/";
		private const string LIC_REMOTE_FILE_NAME = "iproasc";
		/// <summary>
		/// These local paths are set in the constructor to the directory of the executing assembly,
		/// so the temporary files are written next to the program.
		/// </summary>
		private string LIC_LOCAL_FILE_PATH = "";
		private const string LIC_LOCAL_FILE_NAME = "asclic.txt";
		private const string VER_REMOTE_FILE_PATH = "/opt/cctv/";
		private const string VER_FILE_NAME = "version";
		private string VER_LOCAL_FILE_PATH = "";
		private const string REBOOT_REMOTE_FILE_PATH = "/opt/cctv/";
		private const string REBOOT_FILE_NAME = "mpurboot";
		private string REBOOT_LOCAL_FILE_PATH = "";

		/// <summary>
		/// Uses the (major &lt;&lt; 8) + minor form that GetAscVersion returns, so this is major 5,
		/// minor 8. Only versions strictly above it get all four license entries and the extra
		/// registration checks.
		/// </summary>
		private const int ALLCHECK_VERSION = 0x0508;

		private string macAddr = string.Empty;
		private string destCode = string.Empty;

		private const string strEngHelpFileName = "ASC970LicenseManager.chm";
		private const string strCHHelpFileName = "ASC970LicenseManagerCH.chm";

		private List<LicInfo> licList = new List<LicInfo>();

		private DataTable licTable;

		/// <summary>
		/// Stays -1 until a connect reads a version. -1 is below ALLCHECK_VERSION, so the reduced
		/// rule set applies.
		/// </summary>
		private Int32 _asc970ver = -1;

		public MainWindow()
		{
			this.InitializeComponent();
			// English is the starting culture, which matches index 0 in OnSelectionChanged.
			Properties.Resources.Culture = CultureInfo.GetCultureInfo("en-US");
			cbCulture.SelectionChanged += OnSelectionChanged;

			string codepath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

			LIC_LOCAL_FILE_PATH= codepath;
			VER_LOCAL_FILE_PATH = codepath;
			REBOOT_LOCAL_FILE_PATH = codepath;

			// DataGrid
			grid1.IsReadOnly = true;
			// The editing buttons stay disabled until a connect succeeds. After that,
			// SetupRegisterButton and the grid click handler turn them on.
			btnModify.IsEnabled = false;
			btnDelete.IsEnabled = false;
			btnAdd.IsEnabled = false;
			btnRegister.IsEnabled = false;

			// These column names must match the "ActFlag = false" filter and the row indexers used
			// throughout. ActFlag true marks rows read from the device; false marks pending rows
			// added by the user.
			licTable = new DataTable();
			licTable.Columns.Add("RegKey", typeof(string));
			licTable.Columns.Add("ModelName", typeof(string));
			licTable.Columns.Add("ActSts", typeof(string));
			licTable.Columns.Add("RegNum", typeof(string));
			licTable.Columns.Add("ActFlag", typeof(bool));

			grid1.DataContext = licTable;

			this.btnRegister.IsEnabled = false;
		}

		private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Index 0 selects English and any other index selects Chinese.
			int num = cbCulture.SelectedIndex;

			if( num == 0 ) {
				CultureResources.ChangeCulture(CultureInfo.GetCultureInfo("en-US"));
			}else{
				CultureResources.ChangeCulture(CultureInfo.GetCultureInfo("zh-CN"));
			}
		}
		
		#region ASC920_INFO_PARSE_FUNCTION
		
		/// <summary>
		/// Finds the first line containing "Version", splits it on '.', and needs at least five
		/// parts. The major number is read after a 'v' in the first part, and that 'v' must not be
		/// at position 0. Example: "Version v5.10.1.2.3" gives 'v' at index 8, so major is 5 and
		/// minor is 10, and the result is (5&lt;&lt;8)+10 = 0x050A. The method returns -1 if no
		/// such line exists, if there are too few parts, if either number is not positive, or if
		/// reading throws.
		/// </summary>
		private Int32 GetAscVersion(string srcFilePath)
		{
			Int32 ret = -1;
			StreamReader sr = null;

			try {
				sr = new StreamReader(srcFilePath, System.Text.Encoding.UTF8);
				string line = string.Empty;
				while (sr.Peek() >= 0) {
					line = sr.ReadLine();
					if ( (line != null) && line.Contains("Version") ) {
						string[] arr = line.Split('.');
						if (arr.Count() < 5) {
							break;
						}
						Int32 tmpVer = 0;
						Int32 tmp2thVer = 0;
						string tmpStr;
						/* ＮＶＲのバージョンは 4.xx.xxxx の部分が4 */
						Int32 nIndex = arr[0].IndexOf('v');
						if (nIndex > 0) {
							tmpStr = arr[0].Substring(nIndex+1);
							Int32.TryParse(tmpStr, out tmpVer);
						}
						// TryParse leaves 0 when it fails, and the positive check below then
						// rejects that 0.
						Int32.TryParse(arr[1], out tmp2thVer);
						if ((tmpVer <= 0) || (tmp2thVer <= 0)) {
							break;
						}
						ret = (tmpVer <<8) + tmp2thVer;

					    break;
					}
				}
				sr.Close();
			}
			catch {
				if (sr != null) {
					sr.Close();
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Rebuilds licList from scratch. Newer versions get four entries keyed 901= to 904=, and
		/// only 904= accepts multiple registrations. Other versions get only the 903= entry. This
		/// depends on _asc970ver, so the version must be read first.
		/// </summary>
		private void InitLicList()
		{
			try {
				foreach (LicInfo lic in licList) {
					lic.licItems.Clear();
				}
				licList.Clear();
				if (_asc970ver > ALLCHECK_VERSION) {
					LicInfo lic = new LicInfo("WV-ASC970", "901=", false);
					licList.Add(lic);
					lic = new LicInfo("WV-ASM970", "902=", false);
					licList.Add(lic);
					lic = new LicInfo("WV-ASE901", "903=", false);
					licList.Add(lic);
					lic = new LicInfo("WV-ASE904", "904=", true);
					licList.Add(lic);
				}else{
					LicInfo lic;
					lic = new LicInfo("WV-ASE901", "903=", false);
					licList.Add(lic);
				}
			}
			catch {
			}
		}
		
		/// <summary>
		/// Resets the state, then sorts each line: "0=" gives the MAC address, "1=" gives the
		/// destination code, and any other line goes to GetRegistCodeFromRDBuffer. On any exception
		/// the state is reset again, so the caller sees an empty macAddr and reports a missing MAC.
		/// </summary>
		private void GetInformationFromLicFile(string srcFilePath)
		{
			StreamReader sr = null;
			try {
				macAddr = string.Empty;
				destCode = string.Empty;

				InitLicList();

				sr = new StreamReader(srcFilePath, System.Text.Encoding.UTF8);
				string line = string.Empty;
				while (sr.Peek() >= 0) {
					line = sr.ReadLine();
					if (line != null) {
						if ( line.StartsWith("0=") ) {
							macAddr = line.Substring(2);
						}else if ( line.StartsWith("1=") ) {
							destCode = line.Substring(2);
						}else{
							GetRegistCodeFromRDBuffer(line);
						}
					}
				}
				sr.Close();
				// The MAC and destination code are copied into the entries only after the whole
				// file has been read.
				SetMacDestToLicList(macAddr, destCode);
			}catch{
				if (sr != null) {
					sr.Close();
				}
				macAddr = string.Empty;
				destCode = string.Empty;
				InitLicList();
			}
		}

		/// <summary>
		/// Matches the line by its KeyStr prefix. For multi-registration entries, a string already
		/// present is skipped. For the other entries, only the first matching line is kept. A line
		/// that is exactly the prefix stores an empty RegStr, which CheckLicenseAndDisplay later
		/// skips.
		/// </summary>
		private void GetRegistCodeFromRDBuffer(string rdbuf)
		{
			foreach (LicInfo lic in licList) {
				if (rdbuf.StartsWith(lic.KeyStr)) {
					string regStr = rdbuf.Substring(lic.KeyStr.Length);
					if (lic.CanMultipleReg) {
						if (!lic.licItems.Exists(i => i.RegStr == regStr)) {
							LicInfoItem item = new LicInfoItem();
							item.RegStr = regStr;
							lic.licItems.Add(item);
						}
					}else{
						if ( lic.licItems.Count <= 0) {
							LicInfoItem item = new LicInfoItem();
							item.RegStr = regStr;
							lic.licItems.Add(item);
						}
					}
				}
			}
		}

		private void SetMacDestToLicList(string mac, string dest)
		{
			foreach (LicInfo lic in licList) {
				lic.MacAddr = mac;
				lic.DestCode = dest;
			}
		}
		
		#endregion
		
		#region MIDDLE_FUNCTION_COMMON_PROCESS
		
		/// <summary>
		/// The dialog starts with an empty model and the current time. _onlyFireAlarm is set for
		/// versions at or below the threshold. A row is added only if the dialog confirmed the key
		/// and all four key boxes are filled. The parts are joined with '-' and ActFlag is false,
		/// so the row stays pending and editable.
		/// </summary>
		private void btnAdd_Click(object sender, RoutedEventArgs e)
		{
			
			string strModelName  = string.Empty, strDate = string.Empty;
			MiddleItemReleaseKey dialog;

			strModelName = "";

			DateTime now = DateTime.Now;
			strDate = now.ToString();
			dialog = new MiddleItemReleaseKey(strModelName, strDate);

			dialog.Owner = this;

			if (_asc970ver > ALLCHECK_VERSION) {
				dialog._onlyFireAlarm = false;
			} else {
				dialog._onlyFireAlarm = true;
			}
			
			dialog.ShowDialog();

			if (!dialog._chkRegistKey) {
				return;
			}

			// 登録キーの妥当性チェック
			if (!(
				   string.IsNullOrEmpty(dialog.txtRegistrationKey1.Text) ||
				   string.IsNullOrEmpty(dialog.txtRegistrationKey2.Text) ||
				   string.IsNullOrEmpty(dialog.txtRegistrationKey3.Text) ||
				   string.IsNullOrEmpty(dialog.txtRegistrationKey4.Text)
				 )) {
				DataRow row = licTable.NewRow();
				row["RegKey"]   = dialog.txtRegistrationKey1.Text + "-" + dialog.txtRegistrationKey2.Text + "-"
								+ dialog.txtRegistrationKey3.Text + "-" + dialog.txtRegistrationKey4.Text;
				row["ModelName"] = dialog.ModelName ;
				row["ActSts"] = "";
				row["ActFlag"] = false;
				row["RegNum"] = dialog._RegistrationNo;
				licTable.Rows.Add(row);
				this.SetupRegisterButton();
			}
		}

		/// <summary>
		/// Splits the stored key on '-' into four parts and passes them to the dialog both joined
		/// without dashes and one per box. Any exception, such as no selection or fewer than four
		/// parts, ends the method silently.
		/// </summary>
		private void btnModify_Click(object sender, RoutedEventArgs e)
		{
			MiddleItemReleaseKey dialog = null;
			try {
				DataRow oldRow = licTable.Rows[grid1.SelectedIndex];
				string oldRegKey = (string)oldRow["RegKey"];
		        string[] array = oldRegKey.Split('-');
				string lstr1 = array[0];
				string lstr2 = array[1];
				string lstr3 = array[2];
				string lstr4 = array[3];
				string regisKeyFull = string.Empty;
				regisKeyFull = lstr1 + lstr2 + lstr3 + lstr4;
				DateTime now = DateTime.Now;
				dialog = new MiddleItemReleaseKey(regisKeyFull, now.ToString());
				dialog.txtRegistrationKey1.Text = lstr1;
				dialog.txtRegistrationKey2.Text = lstr2;
				dialog.txtRegistrationKey3.Text = lstr3;
				dialog.txtRegistrationKey4.Text = lstr4;
				dialog.Owner = this;
				dialog.ShowDialog();
			}catch {
				return;
			}
			
			if( !dialog._chkRegistKey) {
				return;
			}

			// 登録キーの妥当性チェック
			try {
				// The grid's SelectedIndex is used as the licTable row index, as in
				// btnDelete_Click, so the grid must show the rows in table order.
				DataRow newRow = licTable.Rows[grid1.SelectedIndex];
				newRow["RegKey"] = dialog.txtRegistrationKey1.Text + "-" + dialog.txtRegistrationKey2.Text + "-"
								+ dialog.txtRegistrationKey3.Text + "-" + dialog.txtRegistrationKey4.Text;
				newRow["ModelName"] = dialog.ModelName;
				newRow["RegNum"] = dialog._RegistrationNo;
			}catch {
				return;
			}
		}

		private void cellChanged(object sender, EventArgs e)
		{
		}

		private void loadingRow(object sender, DataGridRowEventArgs e)
		{
		}

		/// <summary>
		/// Only pending rows are removed. Selecting an activated row changes nothing but the
		/// Register button state.
		/// </summary>
		private void btnDelete_Click(object sender, RoutedEventArgs e)
		{
            DataRowView drw = (DataRowView)grid1.SelectedItem;
			if (drw == null) {
				return;
			}
			bool isActivated = (bool)drw.Row["ActFlag"];
			if (!isActivated) {
				licTable.Rows.RemoveAt(grid1.SelectedIndex);
				this.btnModify.IsEnabled = false;
				this.btnDelete.IsEnabled = false;
			}
			drw = null;
			this.SetupRegisterButton();
		}

		/// <summary>
		/// Every failure returns with Add disabled. The version file is fetched before the license
		/// file because InitLicList, called from GetInformationFromLicFile, depends on _asc970ver.
		/// </summary>
		private void btnConnect_Click(object sender, RoutedEventArgs e)
		{
			this.btnAdd.IsEnabled = false;
			this.btnDelete.IsEnabled = false;
			this.btnModify.IsEnabled = false;
			this.btnRegister.IsEnabled = false;

			if (string.IsNullOrEmpty(txtServerIPA.Text)) {
				return;
			}

			this.txtMPRID.Text = "";

			if (licTable != null) {
				DataRow[] rlist = null;
				try {
					// Select returns a separate array, so rows can be removed from the table while
					// looping over it.
					rlist = licTable.Select();
					Array.ForEach(rlist, row => licTable.Rows.Remove(row));
				}catch (Exception) {
				}
				rlist = null;
			}

			// ファイルのFTP取り込みを試行する
			bool finResult = LicenceKeyManage.Instance.getFileByFtp(
										 txtServerIPA.Text, "admin", "<ftp-password>",
										 VER_REMOTE_FILE_PATH + VER_FILE_NAME,
										 Path.Combine(VER_LOCAL_FILE_PATH, VER_FILE_NAME));

			if (!finResult) {
				MessageBox.Show(Properties.Resources.msg203, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// ASC970バージョン取得
			_asc970ver = GetAscVersion(Path.Combine(VER_LOCAL_FILE_PATH, VER_FILE_NAME));
			DeleteFile(Path.Combine(VER_LOCAL_FILE_PATH, VER_FILE_NAME));

			// ファイルのFTP取り込みを試行する
			finResult = LicenceKeyManage.Instance.getFileByFtp(
										 txtServerIPA.Text, "admin", "<ftp-password>",
										 LIC_REMOTE_FILE_PATH + LIC_REMOTE_FILE_NAME,
										 Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME));

			if (!finResult) {
				MessageBox.Show(Properties.Resources.msg203, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			GetInformationFromLicFile(Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME));

			DeleteFile(Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME));

			// The MAC address must be exactly 12 characters and the destination code exactly 2
			// characters. Each check shows its own message.
			if (string.IsNullOrEmpty(macAddr)) {
				// MACアドレスなし
				MessageBox.Show(Properties.Resources.msg201, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			if (macAddr.Length != 12) {
				// MACアドレスフォーマット異常
				MessageBox.Show(Properties.Resources.msg201, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			if (string.IsNullOrEmpty(destCode)) {
				// 仕向け地コードなし
				MessageBox.Show(Properties.Resources.msg202, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			if (destCode.Length != 2) {
				// 仕向け地コードフォーマット異常
				MessageBox.Show(Properties.Resources.msg202, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// The MPR ID is built from the MAC address and destination code, and it is shown only
			// if creation succeeds.
			bool ret = LicenceKeyManage.Instance.CreateMPRIDInfo(macAddr, destCode);

			if (ret) {
				this.txtMPRID.Text = LicenceKeyManage.Instance.MPRIDInfo;
			} else {
				MessageBox.Show(Properties.Resources.msg209, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			this.CheckLicenseAndDisplay();
            this.btnAdd.IsEnabled = true;
			this.SetupRegisterButton();
		}

		/// <summary>
		/// For each non-empty RegStr, asks LicenceKeyManage for the registration key, which must be
		/// 16 characters and pass CheckRegistInfo. It is then shown in four groups, for example
		/// "ABCD1234EFGH5678" becomes "ABCD-1234-EFGH-5678". The key is split again to get its
		/// registration number and model name for an activated row. The method always returns true.
		/// </summary>
		private bool CheckLicenseAndDisplay()
		{
			foreach (LicInfo lic in licList) {
				foreach (LicInfoItem item in lic.licItems) {
					if ( !string.IsNullOrEmpty(item.RegStr) ) {
						// [XXXXXXXXXX=]以降に登録キーが掲載されているので取り出す
						string strRegistKey  = string.Empty; // 16桁と数字
						bool ret =  false;
						ret =  LicenceKeyManage.Instance.GetRegistKeyFromRegistrationNo(item.RegStr, ref strRegistKey);
						if ( ret && strRegistKey != null && strRegistKey.Length == 16 ) {
							try {
								if (CheckRegistInfo( strRegistKey,  lic.ModelName, lic )) {
									// 画面上への登録キー掲示用
									item.DispRegCode = strRegistKey.Substring(0, 4) + "-" +
												  strRegistKey.Substring(4, 4) + "-" +
												  strRegistKey.Substring(8, 4) + "-" +
												  strRegistKey.Substring(12, 4);
									item.IsLicensed = true;
								}else{
									item.DispRegCode = string.Empty;
								}

							}catch {
								item.DispRegCode = string.Empty;
							}
						}else{
							item.DispRegCode = string.Empty;
						}

						// 登録キー情報をライセンスリストへセットする
						if (!string.IsNullOrEmpty(item.DispRegCode)) {
							string strRegistrationNo  = "";
							string strEncryptKey      = "";
							string strCheckSum        = "";
							string strSeqCode         = "";
							if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(
											strRegistKey, ref strRegistrationNo, ref strEncryptKey, ref strSeqCode, ref strCheckSum) ) {
								int nNumofLicences = 0;
								string strModelName = "";
								bool IsLANManager = false;
								if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity( strEncryptKey, strCheckSum,
																 ref IsLANManager, ref nNumofLicences, ref strModelName)){
									// seqCode is stored only after the check. A later item in the
									// same entry with the same sequence code therefore fails the
									// duplicate test in CheckRegistInfo.
									item.seqCode = strSeqCode;
									item.RegNum = strRegistrationNo;
									DataRow row = licTable.NewRow();
									row["RegKey"] = item.DispRegCode;
									row["ModelName"] =  strModelName;
									row["ActSts"] = "Activated";
									row["RegNum"] = strRegistrationNo;
									row["ActFlag"] = true;
									licTable.Rows.Add(row);
								}
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true only when all of these hold: the key splits into its parts, no item of this
		/// entry already has its sequence code, the integrity check passes, and the decoded model
		/// name starts with the entry's ModelName.
		/// </summary>
		private bool CheckRegistInfo(string regKey, string modelname, LicInfo lic)
		{
			bool bret = false;

			// 登録キーが妥当であり、シーケンスコードが現状のリストに無いかをチェック
			string strRegistKey = regKey;

			bool IsLANManager = false;
			int nNumofLicences = 0;
			string strRegistrationNo = string.Empty;
			string strEncryptKey = string.Empty;
			string strSeqCode = string.Empty;
			string strCheckSum = string.Empty;

			if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(
				strRegistKey,  ref strRegistrationNo, ref strEncryptKey, ref strSeqCode, ref strCheckSum)) {
				// 同じシーケンスコードがあるか調べる
				if (lic.licItems.Exists(i => i.seqCode == strSeqCode )) {
					// 既に登録済み
					bret = false;
				}else{
					string strModelName = string.Empty;
					if ( LicenceKeyManage.Instance.CheckRegistKeyIntegrity(
								 strEncryptKey, strCheckSum,
								 ref IsLANManager, ref nNumofLicences, ref strModelName))
					{
						 if(strModelName.StartsWith(modelname)) {
							bret = true;
						 }
					}
				}
			}
			return bret;
		}

		private void SetupRegisterButton()
		{
			try {
				// Register is enabled only while at least one pending row exists. A failed Select
				// disables it.
				DataRow[] array = licTable.Select("ActFlag = false");
				if (array.Length > 0) {
					this.btnRegister.IsEnabled = true;
				} else {
					this.btnRegister.IsEnabled = false;
				}
			}catch {
				this.btnRegister.IsEnabled = false;
			}
		}

		/// <summary>
		/// After confirmation, all rows are checked, whether activated or pending. The first pass
		/// runs only on newer versions and allows at most one row each for the 901= and 902=
		/// entries' models. The second pass allows at most one 903= row, requires a 901= row for
		/// 903= or 904= rows on newer versions, and rejects duplicate keys. A later failure
		/// overwrites chk, so only the last error found is shown.
		/// </summary>
		private void btnRegist_Click(object sender, RoutedEventArgs e)
		{
			MessageBoxResult result = MessageBox.Show(
			                     	Properties.Resources.msg211+ System.Environment.NewLine + 
			                     	Properties.Resources.msg212+ System.Environment.NewLine + 
			                     	Properties.Resources.msg215+ System.Environment.NewLine + 
			                     	Properties.Resources.msg216 , 
			                     	Properties.Resources.msg210, 
			                     	MessageBoxButton.OKCancel, 
			                     	MessageBoxImage.Information, 
			                     	MessageBoxResult.OK);
			
			if (result != MessageBoxResult.OK) {
				return;
			}
			int chk = 0;
			string regKeyASC         = string.Empty;
			string regKeyMgr         = string.Empty;
			string regKeyMgr_mult    = string.Empty;
			List<string> regKeyList  = new List<string>();
			
			foreach (DataRow row in licTable.Rows) {
				string modelName = (string)row["ModelName"];
				if (_asc970ver > ALLCHECK_VERSION) {
					if ((modelName != null) && modelName.StartsWith("WV-ASC970")) {
						if (!string.IsNullOrEmpty(regKeyASC)) {
							chk = -1;
						} else {
							regKeyASC = (string)row["RegKey"];
						}
					}
					if ((modelName != null) && modelName.StartsWith("WV-ASM970")) {
						if (!string.IsNullOrEmpty(regKeyMgr)) {
							chk = -2;
						} else {
							regKeyMgr = (string)row["RegKey"];
						}
					}
				}
			}
			if (chk == 0) {
				foreach (DataRow row in licTable.Rows) {
					string modelName = (string)row["ModelName"];
					if ((modelName != null) && modelName.StartsWith("WV-ASE901")) {
						// The -4 check applies only on newer versions. On older versions a 903=
						// row is accepted on its own.
						if ((_asc970ver > ALLCHECK_VERSION) && string.IsNullOrEmpty(regKeyASC)) {
							chk = -4;
						}
						if (!string.IsNullOrEmpty(regKeyMgr_mult)) {
							chk = -3;
						} else {
							regKeyMgr_mult = (string)row["RegKey"];
						}
					}
					if (_asc970ver > ALLCHECK_VERSION) {
						if ((modelName != null) && modelName.StartsWith("WV-ASE904")) {
							if (string.IsNullOrEmpty(regKeyASC)) {
								chk = -6;
							}
						}
						string actReg = (string)row["RegKey"];
						if (regKeyList.Exists(s => s == actReg)) {
							chk = -5;
						} else {
							regKeyList.Add(actReg);
						}
					}
				}
			}
			
			if (chk == -1) {
				MessageBox.Show(Properties.Resources.msg204, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else if (chk == -2) {
				MessageBox.Show(Properties.Resources.msg205, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else if (chk == -3) {
				MessageBox.Show(Properties.Resources.msg206, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else if (chk == -4) {
				MessageBox.Show(Properties.Resources.msg207, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else if (chk == -5) {
				MessageBox.Show(Properties.Resources.msg221, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else if (chk == -6) {
				MessageBox.Show(Properties.Resources.msg222, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			} else {
				// The local license file is deleted whether or not the upload worked. Rows are
				// marked activated and the reboot file is sent only after a successful license
				// upload.
				bool ret = this.RegistLicense();
				bool finResult = false;
				if (ret) {
					// ライセンスキーファイル出力成功
					finResult = LicenceKeyManage.Instance.putFileByFtp(
												 txtServerIPA.Text, "admin", "<ftp-password>",
												 Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME),
												 LIC_REMOTE_FILE_PATH + LIC_REMOTE_FILE_NAME);

					if (!finResult) {
						MessageBox.Show(Properties.Resources.msg208, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
					}
				}
				DeleteFile(Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME));
				if (finResult) {
					// 再起動用ファイル作成
					AllStsActivated();
					if (this.MakeRebootFile()) {
						finResult = LicenceKeyManage.Instance.putFileByFtp(
													 txtServerIPA.Text, "admin", "<ftp-password>",
													 Path.Combine(REBOOT_LOCAL_FILE_PATH, REBOOT_FILE_NAME),
													 REBOOT_REMOTE_FILE_PATH + REBOOT_FILE_NAME);

						if (!finResult) {
							MessageBox.Show(Properties.Resources.msg213, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
						}
						DeleteFile(Path.Combine(REBOOT_LOCAL_FILE_PATH, REBOOT_FILE_NAME));
					} else {
						MessageBox.Show(Properties.Resources.msg213, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
					}
				}
			}

			this.btnModify.IsEnabled = false;
			this.btnDelete.IsEnabled = false;

			this.SetupRegisterButton();
			// 表中の選択項目解除
			grid1.SelectedIndex = -1;
		}

		private void AllStsActivated()
		{
			try {
				// Marks every pending row activated, which also locks it against Modify and
				// Delete.
				DataRow[] array = licTable.Select("ActFlag = false");
				if (array.Length > 0) {
					foreach (DataRow row in array) {
						row["ActSts"] = "Activated";
						row["ActFlag"] = true;
					}
				}
			}catch {
			}
		}

		/// <summary>
		/// Writes a fixed three-byte payload to the local reboot file and returns false if the
		/// write throws.
		/// </summary>
		private bool MakeRebootFile()
		{
			byte[] sbuf = new byte[3] { 0x1b, 0x0d, 0x0a };
			try {
				File.WriteAllBytes(Path.Combine(REBOOT_LOCAL_FILE_PATH, REBOOT_FILE_NAME), sbuf);
			}catch {
				return false;
			}

			return true;
		}

		private void DeleteFile(string fileFullPath)
		{
			File.Delete(fileFullPath);
		}

		/// <summary>
		/// Rebuilds the whole license file from every table row, activated and pending alike. The
		/// file starts with the "0=" MAC line and the "1=" destination line. Each row then adds one
		/// line: the KeyStr of the first entry whose ModelName prefixes the row's model, followed
		/// by the row's RegNum. For example, a 903= row with RegNum "X" writes "903=X". Rows that
		/// match no entry are dropped.
		/// </summary>
		private bool RegistLicense()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("0=");
			buff.Append(macAddr);

			buff.Append(System.Environment.NewLine);

			buff.Append("1=");
			buff.Append(destCode);
			buff.Append(System.Environment.NewLine);

			foreach (DataRow row in licTable.Rows) {
				string regKey = (string)row["RegKey"];
				string modelName = (string)row["ModelName"];
				string RegNum = (string)row["RegNum"];

				if (licList.Exists(i => modelName.StartsWith(i.ModelName))) {
					LicInfo lic ;
					try {
						lic = licList.Find(i => modelName.StartsWith(i.ModelName));
						buff.Append(lic.KeyStr);
						buff.Append(RegNum);
						buff.Append(System.Environment.NewLine);
					}catch {
						continue;
					}
				}
			}

			try {
				// The false argument overwrites any existing local file instead of appending to
				// it.
				StreamWriter sw = new StreamWriter(Path.Combine(LIC_LOCAL_FILE_PATH, LIC_LOCAL_FILE_NAME), false);
				sw.Write(buff.ToString());
				sw.Close();
			}catch {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Modify and Delete are enabled only when a pending row is selected.
		/// </summary>
		private void grid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
           DataRowView drw = (DataRowView)grid1.SelectedItem;
		   if (drw == null) {
				return;
			}
			bool isActivated = (bool)drw.Row["ActFlag"];
			if (!isActivated) {
				this.btnModify.IsEnabled = true;
				this.btnDelete.IsEnabled = true;
			} else {
				this.btnModify.IsEnabled = false;
				this.btnDelete.IsEnabled = false;
			}
		}

		/// <summary>
		/// 「ヘルプ」ボタンが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHelp_click(object sender, RoutedEventArgs e)
		{
			this.DispHelp();
		}

		/// <summary>
		/// Index 1 selects the Chinese help file and any other index the English one. The file is
		/// looked up next to the executing assembly.
		/// </summary>
		private void DispHelp()
		{
			string strHelpFile = strEngHelpFileName;
			int num = cbCulture.SelectedIndex;
			if( num == 1 ) {
				strHelpFile = strCHHelpFileName;
			}

			string codepath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			strHelpFile = System.IO.Path.Combine(codepath,strHelpFile);

			if (File.Exists(strHelpFile)) {
				System.Windows.Forms.Help.ShowHelp(null, strHelpFile);
			} else {
				MessageBox.Show(Properties.Resources.msg217, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			this.DispHelp();
		}

		private void CanHelpExecuted(object sender, CanExecuteRoutedEventArgs e)
		{
			// The help command is always available.
			e.CanExecute = true;
		}
		#endregion
	}
}
