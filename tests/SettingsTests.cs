/*
 * Checks that clsSettings writes arrays of KensaPar to XML and reads them back, using a fresh
 * random temp folder for each test: xUnit builds a new instance per test and disposes it
 * afterwards. The tests cover the round trip for the main field types, the constructor defaults
 * for elements absent from a hand-written file, a non-public field that is not saved, and failures
 * that show a message and return null or -1.
 */
using System;
using System.IO;
using System.Reflection;
using EI_InspSettings;
using Xunit;

public class SettingsTests : IDisposable
{
    /// <summary>
    /// The field is non-public, so reflection is the only way to set and read it.
    /// </summary>
    static readonly FieldInfo ProfRadius = typeof(KensaPar).GetField("al360_prof_radius", BindingFlags.NonPublic | BindingFlags.Instance);

    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly clsSettings settings = new clsSettings();

    public SettingsTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Every value is offset by n so the two sets differ. For example, n = 2 gives pixelkyoyou_red
    /// 9, shiteishoku_g 248 and pr_txtT_fixedcount 5000000002, a value beyond the int range. The
    /// non-public field is set to 9.
    /// </summary>
    static KensaPar Changed(string name, int n)
    {
        KensaPar k = new KensaPar();
        k.kensamei = name;
        k.kenshutuhoushiki_master = false;
        k.pixelkyoyou_red = 7 + n;
        k.shiteishoku_g = (byte)(250 - n);
        k.txtToleU = 12.5f + n;
        k.nud_ellip_perc = 37.25m + n;
        k.pr_txtT_fixedcount = 5000000000L + n;
        k.ocr_cbopreproc = new[] { 3, n };
        k.ocr_txtthretry = new[] { "a", "b" + n };
        ProfRadius.SetValue(k, 9);
        return k;
    }

    [Fact]
    public void SavedSetsLoadBackTheSame()
    {
        string file = Path.Combine(folder, "params.xml");
        // A return of 0 means the save succeeded.
        Assert.Equal(0, settings.SaveParams(file, new[] { Changed("first", 1), Changed("second", 2) }));

        KensaPar[] loaded = settings.LoadParams(file);

        Assert.Equal(2, loaded.Length);
        // The sets must load back in the order they were saved.
        for (int i = 0; i < 2; i++)
        {
            KensaPar expected = Changed(i == 0 ? "first" : "second", i + 1), k = loaded[i];
            Assert.Equal(expected.kensamei, k.kensamei);
            Assert.Equal(expected.kenshutuhoushiki_master, k.kenshutuhoushiki_master);
            Assert.Equal(expected.pixelkyoyou_red, k.pixelkyoyou_red);
            Assert.Equal(expected.shiteishoku_g, k.shiteishoku_g);
            Assert.Equal(expected.txtToleU, k.txtToleU);
            Assert.Equal(expected.nud_ellip_perc, k.nud_ellip_perc);
            Assert.Equal(expected.pr_txtT_fixedcount, k.pr_txtT_fixedcount);
            Assert.Equal(expected.ocr_cbopreproc, k.ocr_cbopreproc);
            Assert.Equal(expected.ocr_txtthretry, k.ocr_txtthretry);
        }
    }

    [Fact]
    public void MissingFieldsLoadWithTheDefaultsAndInternalFieldsAreNotWritten()
    {
        string file = Path.Combine(folder, "hand.xml");
        File.WriteAllText(file, "<KensaParFile><arrKPar><KensaPar><kensamei>by hand</kensamei><matchlevel>5</matchlevel>"
            + "</KensaPar></arrKPar></KensaParFile>");

        KensaPar k = settings.LoadParams(file)[0];

        Assert.Equal("by hand", k.kensamei);
        Assert.Equal(5, k.matchlevel);
        // Elements absent from the file keep the KensaPar constructor's values.
        Assert.Equal(60, k.pixelkyoyou_red);
        Assert.Equal("pxalb.bmp", k.da_itemname);
        Assert.Equal(new int[10], k.ocr_cbopreproc);

        // The saved set carries 9 in the non-public field. The file does not name it, and loading
        // gives -1, so the value was not written.
        settings.SaveParams(file, new[] { Changed("saved", 0) });
        Assert.DoesNotContain("al360_prof_radius", File.ReadAllText(file));
        Assert.Equal(-1, ProfRadius.GetValue(settings.LoadParams(file)[0]));
    }

    [Fact]
    public void FailuresShowAMessageAndReturnNullOrMinusOne()
    {
        string doctype = Path.Combine(folder, "doctype.xml");
        // A file carrying a DOCTYPE must fail to load, just as a missing file does.
        File.WriteAllText(doctype, "<!DOCTYPE KensaParFile [<!ENTITY x \"y\">]><KensaParFile><arrKPar /></KensaParFile>");

        using (MessageBoxes boxes = new MessageBoxes())
        {
            Assert.Null(settings.LoadParams(Path.Combine(folder, "missing.xml")));
            Assert.Null(settings.LoadParams(doctype));
            Assert.Equal(-1, settings.SaveParams(Path.Combine(folder, "no such folder", "params.xml"), new[] { new KensaPar() }));
            // Each of the three failures shows one message.
            Assert.Equal(3, boxes.Texts.Count);
        }
    }
}
