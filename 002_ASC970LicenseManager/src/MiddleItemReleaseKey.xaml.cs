using System.Windows;

namespace ASC970LicenseManager
{
	/// <summary>
	/// The dialog that takes one registration key in four boxes of 4 characters. OK closes it only
	/// for a key that passes LicenceKeyManage's checks.
	/// </summary>
	public partial class MiddleItemReleaseKey : Window
	{
		/// <summary>Set by the caller when the server takes WV-ASE901 keys only.</summary>
		public bool _onlyFireAlarm = false;
		/// <summary>True once OK accepted a key.</summary>
		public bool _chkRegistKey = false;
		public string ModelName = string.Empty;
		public string _RegistrationNo = string.Empty;

		/// <summary>
		/// registKey is the key to start from, 16 characters, or empty; date is shown.
		/// </summary>
		public MiddleItemReleaseKey(string registKey, string date)
		{
			this.InitializeComponent();
			txtDate.Text = date;
			if (registKey != null && registKey.Length == 16) {
				txtRegistrationKey1.Text = registKey.Substring(0, 4);
				txtRegistrationKey2.Text = registKey.Substring(4, 4);
				txtRegistrationKey3.Text = registKey.Substring(8, 4);
				txtRegistrationKey4.Text = registKey.Substring(12, 4);
			}
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			string key = (txtRegistrationKey1.Text + txtRegistrationKey2.Text
						+ txtRegistrationKey3.Text + txtRegistrationKey4.Text).ToUpperInvariant();
			string registrationNo = "", encryptKey = "", seqCode = "", checkSum = "", modelName = "";
			bool isLANManager = false;
			int licences = 0;

			if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(key, ref registrationNo, ref encryptKey, ref seqCode, ref checkSum)
				&& LicenceKeyManage.Instance.CheckRegistKeyIntegrity(encryptKey, checkSum, ref isLANManager, ref licences, ref modelName)) {
				if (!_onlyFireAlarm || modelName == "WV-ASE901") {
					ModelName = modelName;
					_RegistrationNo = registrationNo;
					_chkRegistKey = true;
					this.Close();
					return;
				}
				MessageBox.Show(this, Properties.Resources.msg219, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			MessageBox.Show(this, Properties.Resources.msg218, Properties.Resources.msg214, MessageBoxButton.OK, MessageBoxImage.Warning);
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			_chkRegistKey = false;
			this.Close();
		}
	}
}
