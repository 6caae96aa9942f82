/*
 * Holds one language code for the whole process and turns a message key into the matching dialog
 * text: Japanese when the code is "ja", English otherwise. Program sets the code once, before the
 * main form exists. frmMain then calls GetMessage for each confirmation and completion box, so the
 * code must be set before the first message is built.
 */
using System.Windows.Forms;

namespace CyroBex
{
	public static class Localization
	{
		/// <summary>
		/// Main sets this at startup. "zh" is a possible value, but GetMessage has no Chinese text, so
		/// it gives English.
		/// </summary>
		static string ls = "en";  //en = English , ja = Japanese , zh = Chinese


		/// <summary>
		/// Stores the value without checking it. GetMessage uses exact, case-sensitive equality, so
		/// "JA" or "ja-JP" falls through to English.
		/// </summary>
		public static void SetLocaleSymbol(string localesymbol)
		{
			ls = localesymbol;
		}

		/// <summary>
		/// An unknown key gives an empty string, and any language other than "ja" gives English.
		/// </summary>
		public static string GetMessage(string key)
		{
			string str = "";

			// Every case tests the language on its own. Adding a language means adding a branch to
			// each case, and adding a message means a new case that sets both texts.
			switch(key)
			{
				//EasyMonitoringのインストールを実行します。\r\n複数のインストーラが起動しますので、「お読みください_インストール手順」\r\nに従ってインストールを進めて下さい。インストールを続行しますか？
				case "batch_install_start":
					if(ls == "ja") str = "EasyMonitoringのインストールを実行します。\r\n複数のインストーラが起動しますので、「お読みください_インストール手順」\r\nに従ってインストールを進めて下さい。インストールを続行しますか？";
					else str = "Starting batch installation for EasyMonitoring.\r\nSeveral installers will be launched.\r\nPlease read [ReadMe_Installation]\r\nand follow the instructions to complete the installation.\r\nDo you want to continue?";
					break;

				//全てのインストールが終了しました。\r\n既にインストールが実行済みのものはスキップしました。\r\nインストールが実行済みのものは「個別インストール」で確認できます。
				case "batch_install_done":
					if(ls == "ja") str = "全てのインストールが終了しました。\r\n既にインストールが実行済みのものはスキップしました。\r\nインストールが実行済みのものは「個別インストール」で確認できます。";
					else str = "Installations are now completed.\r\nItems which have already been installed were skipped.\r\nThe installed items are marked as [Done] in [Individual install]";
					break;


				//カメラ管理ソフトをインストールします。よろしいですか？
				case "installing_camadmin":
					if(ls == "ja") str = "カメラ管理ソフトをインストールします。よろしいですか？";
					else str = "Installing camera managemaent software.  Do you want to continue?";
					break;

				//画像処理ソフトをインストールします。よろしいですか？
				case "installing_imgprocesssoft":
					if(ls == "ja") str = "画像処理ソフトをインストールします。よろしいですか？";
					else str = "Installing image processing software.  Do you want to continue?";
					break;

				//EasyMonitoringが動作するために必要なPC設定を行います。\r\n（管理者権限の確認が必要です。）\r\n・ディスプレイ休止：OFF\r\n・PCのスリープ：なし\r\n・FastBoot設定：OFF\r\n・ハードディスクの休止：OFF\r\nよろしいですか？
				case "installing_pcsettings":
					if(ls == "ja") str = "EasyMonitoringが動作するために必要なPC設定を行います。\r\n（管理者権限の確認が必要です。）\r\n・ディスプレイ休止：OFF\r\n・PCのスリープ：なし\r\n・FastBoot設定：OFF\r\n・ハードディスクの休止：OFF\r\nよろしいですか？";
					else str = "Changing PC settings which are necessary for EasyMonitoring to run.\r\n(Administrator's confirmation required.)\r\n- Display sleep: OFF\r\n- PC sleep: OFF\r\n- FastBoot setting: OFF\r\n- Hard disk drive hibernation: OFF\r\nDo you want to continue?";
					break;


				//インストールが終了しました。
				case "done_installation":
					if(ls == "ja") str = "インストールが終了しました。";
					else str = "Installation completed.";
					break;

				//設定が終了しました
				case "done_settings":
					if(ls == "ja") str = "設定が終了しました";
					else str = "Setting completed.";
					break;
			}
			// Callers pass the result straight to MessageBox.Show, so a misspelled key shows an
			// empty dialog rather than failing.
			return str;
		}
	}
}
