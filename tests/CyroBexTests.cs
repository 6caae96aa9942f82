/*
 * Drives the installer's main form through Windows Forms. Each test seeds the Uninstall key under
 * HKLM, shows frmMain, and clicks its controls with PerformClick. It then checks three results:
 * which done marks are checked, which message boxes the MessageBoxes helper recorded, and which
 * Uninstall entries exist afterwards. Parallel runs are disabled because every test shares that
 * registry key, the thread's cultures, Application.OpenForms and the files under Installers. The
 * registry must be set before the form is shown, because the marks are checked straight after
 * ShowMain.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyroBex;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CyroBexTests
{
    const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

    /// <summary>Leaves the Uninstall key with one entry for each display name.</summary>
    static void SetUninstallEntries(params string[] displayNames)
    {
        // Passing false means a missing key is not an error, so the first run also starts from an
        // empty key.
        Registry.LocalMachine.DeleteSubKeyTree(Uninstall, false);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall))
            foreach (string name in displayNames)
                using (RegistryKey entry = key.CreateSubKey(name))
                    entry.SetValue("DisplayName", name);
    }

    /// <summary>
    /// Sorted so the comparison does not depend on subkey enumeration order. The key must exist,
    /// because OpenSubKey returns null when it is absent.
    /// </summary>
    static string[] UninstallDisplayNames()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Uninstall))
            return key.GetSubKeyNames().Select(n => (string)key.OpenSubKey(n).GetValue("DisplayName")).OrderBy(n => n).ToArray();
    }

    static T Find<T>(Control form, string name) where T : Control
    {
        // Searches all descendants. Single throws unless exactly one control has the name, so a
        // renamed or duplicated control fails the test here.
        return (T)form.Controls.Find(name, true).Single();
    }

    static frmMain ShowMain()
    {
        // Show, unlike ShowDialog, returns at once and leaves the test in control; the caller
        // disposes the form.
        frmMain form = new frmMain();
        form.Show();
        return form;
    }

    static string[] CheckedMarks(Form form)
    {
        // Names come back in this fixed order, which the tests' expected arrays follow.
        return new[] { "chkCamAdmin", "chkImgProcessSoft", "chkPCSettings" }.Where(n => Find<CheckBox>(form, n).Checked).ToArray();
    }

    [Theory]
    [InlineData("ja-JP", "インストールが終了しました。")]
    [InlineData("zh-CN", "Installation completed.")]
    [InlineData("en-US", "Installation completed.")]
    public void StartTakesTheLanguageFromTheOsLocale(string culture, string expected)
    {
        SetUninstallEntries();
        CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture, oldUiCulture = Thread.CurrentThread.CurrentUICulture;
        // Only CurrentCulture is changed, because the Win32_OperatingSystem Locale reported
        // through System.Management is built from CultureInfo.CurrentCulture.LCID. For zh-CN the
        // test expects the English text.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
        try
        {
            // The entry point runs the form's message loop and blocks until the form closes. This
            // timer ticks inside that loop and presses btnExit once frmMain is visible, so the run
            // ends without a user.
            using (System.Windows.Forms.Timer exit = new System.Windows.Forms.Timer { Interval = 50 })
            {
                exit.Tick += (sender, e) =>
                {
                    Form main = Application.OpenForms["frmMain"];
                    if (main != null && main.Visible) Find<Button>(main, "btnExit").PerformClick();
                };
                exit.Start();
                typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
            }
        }
        finally
        {
            // Both cultures are restored, whatever the entry point set, so later tests run under
            // the cultures they started with.
            Thread.CurrentThread.CurrentCulture = oldCulture;
            Thread.CurrentThread.CurrentUICulture = oldUiCulture;
        }
        // The language chosen at startup is still in effect after the run, so the message is
        // checked here.
        Assert.Equal(expected, Localization.GetMessage("done_installation"));
        Assert.Null(Application.OpenForms["frmMain"]);
    }

    [Fact]
    public void DoneMarksComeFromTheUninstallEntries()
    {
        // Display names that carry extra text after the product names still set the marks; an
        // unrelated entry sets none.
        SetUninstallEntries("EasyMonitoring 2.1", "EasyInspector2 Runtime");
        using (frmMain form = ShowMain())
            Assert.Equal(new[] { "chkCamAdmin", "chkImgProcessSoft" }, CheckedMarks(form));

        SetUninstallEntries("Another Program");
        using (frmMain form = ShowMain())
            Assert.Empty(CheckedMarks(form));
    }

    [Fact]
    public void MissingUninstallKeyIsReported()
    {
        // Mono keeps a key open under the path it was opened by, and the form opens this one with
        // doubled backslashes: deleting it by that path is what makes the form find it missing.
        string formsPath = Uninstall.Replace(@"\", @"\\");
        Registry.LocalMachine.DeleteSubKeyTree(formsPath, false);
        try
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ShowMain())
                Assert.Contains("GetUninstallList: Unknown Registry Key...", boxes.Texts);
        }
        finally
        {
            // Recreated in finally so later tests find the key again; the handle is closed at
            // once.
            Registry.LocalMachine.CreateSubKey(formsPath).Close();
        }
    }

    [Fact]
    public void RadioButtonsSwitchThePanels()
    {
        SetUninstallEntries();
        using (frmMain form = ShowMain())
        {
            // Each radio button shows its own panel and hides the other.
            Find<RadioButton>(form, "rdo_each").PerformClick();
            Assert.True(Find<Panel>(form, "pnl_each").Visible);
            Assert.False(Find<Panel>(form, "pnl_all").Visible);

            Find<RadioButton>(form, "rdo_all").PerformClick();
            Assert.True(Find<Panel>(form, "pnl_all").Visible);
            Assert.False(Find<Panel>(form, "pnl_each").Visible);
        }
    }

    [Fact]
    public void BatchInstallRunsTheStepsNotYetDone()
    {
        SetUninstallEntries();
        using (frmMain form = ShowMain())
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // With nothing installed, the batch runs every step. MessageBoxes must exist
                // before the click, because the modal boxes block PerformClick until the helper's
                // timer answers them.
                Find<Button>(form, "btn_All").PerformClick();
                Assert.Contains(Localization.GetMessage("done_settings"), boxes.Texts);
                Assert.Equal(Localization.GetMessage("batch_install_done"), boxes.Texts.Last());
            }
            // Running the setup programs leaves one Uninstall entry for each product.
            Assert.Equal(new[] { "EasyInspector2", "EasyMonitoring" }, UninstallDisplayNames());
            Assert.Equal(new[] { "chkCamAdmin", "chkImgProcessSoft" }, CheckedMarks(form));

            // The PC settings step leaves no entry and no mark, so a second batch repeats only
            // that step.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<Button>(form, "btn_All").PerformClick();
                Assert.Contains(Localization.GetMessage("installing_pcsettings"), boxes.Texts);
                Assert.DoesNotContain(Localization.GetMessage("installing_camadmin"), boxes.Texts);
                Assert.DoesNotContain(Localization.GetMessage("installing_imgprocesssoft"), boxes.Texts);
            }
        }
    }

    [Theory]
    [InlineData("btnCamAdmin", "installing_camadmin", "EasyMonitoring", "chkCamAdmin")]
    [InlineData("btnImgProcessSoft", "installing_imgprocesssoft", "EasyInspector2", "chkImgProcessSoft")]
    [InlineData("btnPCSettings", "installing_pcsettings", null, null)]
    public void EachButtonRunsItsOwnStepAfterConfirmation(string button, string confirmation, string product, string mark)
    {
        SetUninstallEntries();
        using (frmMain form = ShowMain())
        {
            Find<RadioButton>(form, "rdo_each").PerformClick();
            // Cancelling the confirmation must show nothing more and change neither the registry
            // nor the marks.
            using (MessageBoxes boxes = new MessageBoxes("Cancel"))
            {
                Find<Button>(form, button).PerformClick();
                Assert.Equal(new[] { Localization.GetMessage(confirmation) }, boxes.Texts);
            }
            Assert.Empty(UninstallDisplayNames());
            Assert.Empty(CheckedMarks(form));

            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<Button>(form, button).PerformClick();
                Assert.Equal(Localization.GetMessage(confirmation), boxes.Texts.First());
                // The done_settings message appears only for the step that installs no product.
                Assert.Equal(product == null, boxes.Texts.Contains(Localization.GetMessage("done_settings")));
            }
            Assert.Equal(product == null ? new string[0] : new[] { product }, UninstallDisplayNames());
            Assert.Equal(mark == null ? new string[0] : new[] { mark }, CheckedMarks(form));
        }
    }

    [Theory]
    [InlineData("btnCamAdmin", "installing_camadmin", @"EM/setup.exe")]
    [InlineData("btnImgProcessSoft", "installing_imgprocesssoft", @"EI/setup.exe")]
    [InlineData("btnPCSettings", "installing_pcsettings", @"_InstFiles/EM_PCSettings")]
    public void AStepWhoseProgramCannotStartIsReported(string button, string confirmation, string program)
    {
        SetUninstallEntries();
        // Each program is moved aside so its start fails. The expected text is the system message
        // for Win32 error 2, file not found, shown after the confirmation.
        string path = Path.Combine(Application.StartupPath, "Installers", program);
        File.Move(path, path + ".away");
        try
        {
            using (frmMain form = ShowMain())
            {
                Find<RadioButton>(form, "rdo_each").PerformClick();
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Find<Button>(form, button).PerformClick();
                    Assert.Equal(new[] { Localization.GetMessage(confirmation), new Win32Exception(2).Message }, boxes.Texts);
                }
            }
        }
        finally
        {
            // Restored in finally so the other tests still find the program.
            File.Move(path + ".away", path);
        }
    }
}
