/*
 * Presents the installer menu: one panel runs every setup step in sequence, the other offers a
 * button per step, and a radio pair switches which panel shows. Each step asks for confirmation,
 * starts a program from the Installers folder beside the executable and blocks until it exits.
 * Read-only check boxes mark what is already installed. refreshDoneList sets them from display
 * names in the registry's uninstall lists, both at load and after each installer, and the batch
 * run uses them to skip finished steps.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CyroBex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Application.StartupPath is the folder of the running executable, so the installers must
        /// ship in an Installers folder beside it.
        /// </summary>
        private string path_installers = Application.StartupPath + "\\Installers";
        private string path_instfiles;
        private string path_EM;
        private string path_EI;
        private string path_hasp;
        private string path_currentusr = "C:\\Users\\" + Environment.UserName;
        private string path_localappdata;

        private string foldername_zalvatra;
        private string fname_pcsettings;

        public frmMain()
        {
            InitializeComponent();

            // Field initializers run before the constructor body, so path_installers is already
            // set when these paths are derived from it, giving e.g.
            // "<startup>\Installers\EM\setup.exe".
            path_instfiles = path_installers + "\\_InstFiles";
            path_EM = path_installers + "\\EM\\setup.exe";
            path_EI = path_installers + "\\EI\\setup.exe";

            path_localappdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\CALVODEX";

            fname_pcsettings = "EM_PCSettings";

        }

        /// <summary>
        /// Runs the steps in a fixed order: PC settings, then camera management, then image
        /// processing. Each step shows its own confirmation and its return value is ignored.
        /// Cancelling a step or failing to launch it moves on to the next, and the completion
        /// message appears either way.
        /// </summary>
        private void Inst_All()
        {
            DialogResult res = MessageBox.Show(Localization.GetMessage("batch_install_start"), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                // Reads the registry before any step so installed items are skipped.
                // refreshDoneList always clears chkPCSettings and never sets it, so the PC
                // settings step is offered on every batch run.
                refreshDoneList();

                if (!chkPCSettings.Checked)
                    PCSettings();
                if (!chkOEM.Checked)
                {
                }

                // PCSettings does not re-read the lists, so this check still uses the state from
                // the refresh above.
                if (!chkCamAdmin.Checked)
                    Inst_CamAdmin();

                // Inst_CamAdmin refreshes the lists after its installer exits, so this test sees
                // the registry as it stood after that install.
                if (!chkImgProcessSoft.Checked)
                    Inst_ImgProcessSoft();

                MessageBox.Show(Localization.GetMessage("batch_install_done"), "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns false when the user cancels or the installer cannot be started, which is shown.
        /// A true result means the installer was started and exited, not that it succeeded.
        /// </summary>
        private bool Inst_CamAdmin()
        {
            DialogResult res = MessageBox.Show(Localization.GetMessage("installing_camadmin"), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                Process p;
                try { p = Process.Start(path_EM); }
                catch (System.ComponentModel.Win32Exception ex) { MessageBox.Show(ex.Message); return false; }
                // Blocks the UI thread until the installer exits, so the form neither repaints nor
                // reacts to clicks in the meantime.
                p.WaitForExit();

                // Updates the check boxes to match what the installer left in the registry.
                refreshDoneList();
                return true;
            }
            else
                return false;
        }

        private bool Inst_ImgProcessSoft()
        {
            DialogResult res = MessageBox.Show(Localization.GetMessage("installing_imgprocesssoft"), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                Process p;
                try { p = Process.Start(path_EI); }
                catch (System.ComponentModel.Win32Exception ex) { MessageBox.Show(ex.Message); return false; }
                p.WaitForExit();

                refreshDoneList();
                return true;
            }
            else
                return false;
        }
        private bool PCSettings()
        {
            DialogResult res = MessageBox.Show(Localization.GetMessage("installing_pcsettings"), "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                Process p = new Process();
                p.StartInfo.FileName = path_instfiles + "\\" + fname_pcsettings;
                // The RunAs verb needs UseShellExecute set to true. It raises the UAC prompt
                // because the power settings need administrator rights. If the user refuses, Start
                // throws, and the message is shown.
                p.StartInfo.Verb = "RunAs";
                p.StartInfo.UseShellExecute = true;
                try { p.Start(); }
                catch (System.ComponentModel.Win32Exception ex) { MessageBox.Show(ex.Message); return false; }
                p.WaitForExit();

                // Shown once the process exits, whatever its exit code. This step does not refresh
                // the check boxes.
                MessageBox.Show(Localization.GetMessage("done_settings"), "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Copies a directory tree depth-first, overwriting files that already exist in the
        /// destination. The source's attributes are applied to a destination folder only when this
        /// call creates it.
        /// </summary>
        void CopyDirectory(string sourceDirName, string destDirName)
        {
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // Appends a separator when missing so the plain concatenations below form valid paths:
            // "D:\out" becomes "D:\out\", and a file "a.txt" lands at "D:\out\a.txt".
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
                File.Copy(file, destDirName + Path.GetFileName(file), true);

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
        }

        private enum CheckMode
        {
            boot,   // 起動時
            check,  // 再チェック時
        }
        /// <summary>
        /// Builds two lists of display names, one through the default registry view and one through
        /// the 64-bit view, clears the status boxes, then checks a box when any name contains its
        /// search text. A null list means the read failed and a message was already shown. It is
        /// skipped, leaving its boxes cleared unless the other list sets them.
        /// </summary>
        private void refreshDoneList(CheckMode mode = CheckMode.check)
        {
            string[] data = GetUninstallList();

            string[] data64 = GetUninstallList64();

            chkCamAdmin.Checked = false;
            chkImgProcessSoft.Checked = false;
            chkPCSettings.Checked = false;

            if (data != null)
            {
                foreach (string s in data)
                {
                    // The match is a case-sensitive substring test, and the else means one name
                    // can set at most one box.
                    if (s.Contains("EasyMonitoring"))
                        chkCamAdmin.Checked = true;
                    else if (s.Contains("EasyInspector2"))
                        chkImgProcessSoft.Checked = true;

                    // Debug.Print is compiled only into Debug builds, so release builds drop this
                    // listing.
                    Debug.Print(s);
                }
            }

            if (data64 != null)
            {
                foreach (string s in data64)
                {
                    if (s.Contains("EasyMonitoring"))
                        chkCamAdmin.Checked = true;
                    else if (s.Contains("EasyInspector2"))
                        chkImgProcessSoft.Checked = true;
                }
            }

        }

        /// <summary>
        /// Opens the uninstall key through the process's default registry view, so on 64-bit
        /// Windows a 32-bit process sees the redirected 32-bit entries. Returns the non-null
        /// display names, or null after showing a message if anything throws.
        /// </summary>
        private string[] GetUninstallList()
        {
            try
            {
                const string subkey = @"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
                var regKey = Registry.LocalMachine.OpenSubKey(subkey, false);
                // A missing key is turned into an exception so the single catch below reports it
                // and returns null.
                if (regKey == null)
                {
                    throw new Exception("Unknown Registry Key...");
                }
                var list = new System.Collections.Generic.List<string>();
                foreach (var skName in regKey.GetSubKeyNames())
                {
                    var sk = Registry.LocalMachine.OpenSubKey(subkey + "\\" + skName, false);
                    if (sk == null)
                    {
                        continue;
                    }
                    var dispName = sk.GetValue("DisplayName");
                    sk.Close();
                    if (dispName == null)
                    {
                        continue;
                    }
                    list.Add(dispName.ToString());
                }
                regKey.Close();
                return list.ToArray();
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetUninstallList: " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Same result as GetUninstallList, but read through RegistryView.Registry64 so a 32-bit
        /// process also sees 64-bit entries. The using blocks close every key. A missing parent key
        /// makes the foreach throw, which the catch turns into a message and null.
        /// </summary>
        private string[] GetUninstallList64()
        {
            try
            {
                var list = new System.Collections.Generic.List<string>();

                object displayName;

                const string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                using (Microsoft.Win32.RegistryKey baseKey =
                           Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                {
                    using (Microsoft.Win32.RegistryKey parentKey = baseKey.OpenSubKey(registry_key))
                    {
                        foreach (string subKey in parentKey.GetSubKeyNames())
                        {
                            using (Microsoft.Win32.RegistryKey key = parentKey.OpenSubKey(subKey))
                            {
                                displayName = key.GetValue("DisplayName");

                                if (displayName != null)
                                {
                                    list.Add(displayName.ToString());
                                }
                            }
                        }
                    }
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetUninstallList: " + ex.Message);
                return null;
            }

        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            rdo_all.Checked = true;
            rdo_each.Checked = false;
            pnl_all.Visible = true;
            pnl_each.Visible = false;

            // Fills the status boxes from the registry before the form is first shown.
            refreshDoneList(CheckMode.boot);
        }

        /// <summary>
        /// The designer wires both radio buttons to this handler. It reads only rdo_all, so the
        /// result is the same whichever button raised the event.
        /// </summary>
        private void rdo_all_CheckedChanged(object sender, EventArgs e)
        {
            pnl_all.Visible = rdo_all.Checked;
            pnl_each.Visible = ! rdo_all.Checked;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing the main form ends Application.Run in Main, which then releases the
            // single-instance mutex.
            Close();
        }

        private void btnCamAdmin_Click(object sender, EventArgs e)
        {
            Inst_CamAdmin();
        }

        private void btnImgProcessSoft_Click(object sender, EventArgs e)
        {
            Inst_ImgProcessSoft();
        }

        private void btnHasp_Click(object sender, EventArgs e)
        {

        }

        private void btnPCSettings_Click(object sender, EventArgs e)
        {
            PCSettings();
        }

        private void btnOEM_Click(object sender, EventArgs e)
        {

        }

        private void btn_All_Click(object sender, EventArgs e)
        {
            Inst_All();
        }

        /// <summary>
        /// Returns one array per uninstall entry holding "name : value" strings for all its
        /// non-null values. An entry with no values gives an empty array, and a missing key gives
        /// an empty result rather than null.
        /// </summary>
        private string[][] GetUninstallListdata()
        {
            var list = new System.Collections.Generic.List<string[]>();
            const string subkey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            var regKey = Registry.LocalMachine.OpenSubKey(subkey, false);
            if (regKey != null)
            {
                foreach (var skName in regKey.GetSubKeyNames())
                {
                    var l = new System.Collections.Generic.List<string>();
                    var sk = Registry.LocalMachine.OpenSubKey(subkey + "\\" + skName, false);
                    if (sk != null)
                    {
                        foreach (var name in sk.GetValueNames())
                        {
                            if(sk.GetValue(name) != null)
                                l.Add( name + " : " + sk.GetValue(name).ToString());
                        }

                        list.Add(l.ToArray());
                        sk.Close();
                    }
                }
                regKey.Close();
            }
            return list.ToArray();

        }
    }
}
