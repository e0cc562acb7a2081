/*
 * Edits the server address the app uses. Start copies the stored address into ServerIP, and three
 * preset commands overwrite both the stored setting and the bound property with fixed addresses.
 * GoSave writes the current ServerIP back to the setting and returns to the splash screen.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared{
	public class SettingsViewModel:BaseViewModel{

		private string _serverIP;

		public SettingsViewModel(){
		}

		public override void Start()
		{
			_serverIP = AppManager.instance.settings.serverIP;
			base.Start();
		}

		public string ServerIP
		{
			get { 
				return _serverIP;
			}
			set {
				_serverIP = value;
				RaisePropertyChanged (() => ServerIP);
			}

		}

		public IMvxCommand QA
		{
			get
			{
				return new MvxCommand (() => {
					IpSet ("http://203.0.113.10:8081");
				});
			}
			set{
			}
		}

		public IMvxCommand Production
		{
			get
			{
				return new MvxCommand (() => {
					IpSet ("https://prod-server.example");
				});
			}
			set{
			}
		}

		public IMvxCommand Local
		{
			get
			{
				return new MvxCommand (() => {
					IpSet("http://192.168.1.111:8081");
				});
			}
			set {
			}
		}

		public IMvxCommand GoSave{
			get
			{
				return new MvxCommand (() => {
					SaveConf();
				});
			}
			set {
			}
		}

		private void SaveConf()
		{
			IpSet(_serverIP);
			ShowViewModel<SplashScreenViewModel>();

		}

		/// <summary>
		/// Writes the shared setting first, then raises the change so the bound field shows the new
		/// address.
		/// </summary>
		private void IpSet(string serverip)
		{
			AppManager.instance.settings.serverIP = serverip;
			_serverIP = serverip ;
			RaisePropertyChanged (() => ServerIP);
		}
	}
	
}
