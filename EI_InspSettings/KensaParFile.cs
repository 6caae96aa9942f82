/*
 * Saves an array of inspection parameter records to an XML file and reads it back. clsSettings
 * puts the array inside a KensaParFile container, because XmlSerializer handles one root object,
 * and serializes that container. Loading reads the container back with DTD processing prohibited
 * and no resolver, then copies its elements into a new array. The private helpers show any error
 * in a message box and return -1, and LoadParams turns that into null. KensaPar holds every field
 * and its default; XmlSerializer writes only public fields, so its internal fields are not stored
 * and hold constructor values after a load.
 */
using System;
using System.Drawing; // struct Point
using System.Windows.Forms; // MessageBox

namespace EI_InspSettings
{
    /// <summary>
    /// Holds no state of its own: each save or load builds a new serializer and stream, so calls do
    /// not depend on each other or on their order.
    /// </summary>
    public class clsSettings
    {
        // コンストラクタ
        public clsSettings()
        {
        }

        /// <summary>
        /// 初期化ファイル 保存処理
        /// </summary>
        private int SaveInit(string fname, KensaParFile kpf)
        {
            // Building the serializer is inside the try as well, so a failure to create it for
            // KensaParFile is reported the same way as a failure to write the file.
            try
            {
                // Element names in the XML come from the type and field names, so renaming
                // KensaParFile, arrKPar or any public KensaPar field changes the format and stops
                // older files from loading that value.
                System.Xml.Serialization.XmlSerializer sl = new System.Xml.Serialization.XmlSerializer(typeof(KensaParFile));
                // FileMode.Create creates the file, or truncates it if it already exists, so the
                // previous contents are replaced and not merged.
                using (System.IO.FileStream fs = new System.IO.FileStream(fname, System.IO.FileMode.Create))
                {
                    // The stream is disposed when the using block ends, which flushes the XML and
                    // closes the file before the method returns 0.
                    sl.Serialize(fs, kpf);
                }

                // 0 means success; callers compare against 0 rather than checking for an
                // exception.
                return 0;
            }
            catch (Exception ex)
            {
                // Every exception is caught and shown to the user, so callers never see it and
                // only get -1.
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 初期化ファイル 読込処理
        /// </summary>
        private int OpenInit(string fname, ref KensaParFile kpf)
        {
            // Every failure below returns -1 after a message box, including a missing file,
            // malformed XML and a document that does not match KensaParFile.
            try
            {
                // Uses the same serializer type as SaveInit, so a file written there maps back
                // field by field.
                System.Xml.Serialization.XmlSerializer sl = new System.Xml.Serialization.XmlSerializer(typeof(KensaParFile));
                System.Xml.XmlReaderSettings xs = new System.Xml.XmlReaderSettings();
                // A document that contains a DOCTYPE makes the reader throw an XmlException, which
                // the catch below turns into -1.
                xs.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                // With no resolver, the reader fetches no external entities or other resources
                // while it reads.
                xs.XmlResolver = null;
                // FileMode.Open throws if the file does not exist, and that also ends in -1.
                using (System.IO.FileStream fs = new System.IO.FileStream(fname, System.IO.FileMode.Open))
                using (System.Xml.XmlReader xr = System.Xml.XmlReader.Create(fs, xs))
                {
                    // The deserialized object replaces the caller's instance through ref, so the
                    // object passed in is dropped, not filled in.
                    kpf = (KensaParFile)sl.Deserialize(xr);
                }

                // Treats a null result as a failure, just like an exception.
                if (kpf == null) return -1;

                // 0 means that kpf now refers to the container read from the file.
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// KensaPar[] 保存処理
        /// </summary>
        public int SaveParams(string fname, KensaPar[] ini)
        {
            // Builds a container holding a copy of the array, so the caller's array is never
            // stored. The elements are the same KensaPar objects, not clones.
            KensaParFile kp = new KensaParFile();
            kp.arrKPar = new KensaPar[ini.Length];
            // An empty array gives a container with a zero-length arrKPar, which is still written
            // to the file.
            for(int i=0; i<ini.Length; i++)
            {
                kp.arrKPar[i] = ini[i];
            }

            // Passes on SaveInit's result: 0 for success, -1 after a message box has been shown.
            return SaveInit(fname, kp);
        }
        /// <summary>
        /// KensaPar[] 読込処理
        /// </summary>
        public KensaPar[] LoadParams(string fname)
        {
            int i = 0;
            // This instance is only a placeholder, because OpenInit replaces it with the
            // deserialized object.
            KensaParFile kp = new KensaParFile();
            // Any non-zero result from OpenInit counts as failure.
            if (OpenInit(fname, ref kp) != 0)
            {
                // Callers must check for null. The error has already been shown to the user, so
                // nothing more is available here.
                return null;
            }
            else
            {
                // Copies references into a new array of the same length. Elements hold whatever
                // the file gave them, and fields absent from the file keep their KensaPar
                // constructor defaults.
                KensaPar[] k = new KensaPar[kp.arrKPar.Length];
                for (i = 0; i < kp.arrKPar.Length; i++)
                {
                    k[i] = kp.arrKPar[i];
                }
                kp = null;
                return k;
            }
        }
    }
    /// <summary>
    /// Serves only as the XML root for one parameter array; its element name and the arrKPar field
    /// name are part of the stored format.
    /// </summary>
    public class KensaParFile
    {
        /// <summary>
        /// A public field, so XmlSerializer writes it and reads it back as a list of KensaPar
        /// elements.
        /// </summary>
        public KensaPar[] arrKPar;
    }
    /// <summary>
    /// 検査パラメータ
    /// </summary>
    public class KensaPar
    {
        /// <summary>
        /// Each public field becomes one element in the XML; its value type (bool, int, float,
        /// decimal, byte, long, string or array) decides how the text is parsed on load.
        /// </summary>
        public string kensamei;
        /// <summary>
        /// The constructor sets exactly one of this pair to true; nothing in this class stops both
        /// from being set later.
        /// </summary>
        public bool kenshutuhoushiki_master;
        public bool kenshutuhoushiki_shiteishoku;
        public bool ichiawase_shift;
        public bool ichiawase_rot;
        /// <summary>
        /// Of these four flags, only kensataishou_all is true by default.
        /// </summary>
        public bool kensataishou_red;
        public bool kensataishou_green;
        public bool kensataishou_blue;
        public bool kensataishou_all;
        /// <summary>
        /// Each colour channel has its own value, all 60 by default.
        /// </summary>
        public int pixelkyoyou_red;
        public int pixelkyoyou_green;
        public int pixelkyoyou_blue;
        /// <summary>
        /// Lower and upper values default to 0 and 100.
        /// </summary>
        public float txtToleL;
        public float txtToleU;
        public string txtNGStrL;
        public string txtNGStrU;
        public int matchlevel;
        /// <summary>
        /// Three rectangles, each given by left, top, right and bottom. By default each is 31 wide
        /// (103 - 72) and 33 tall (95 - 62), and each starts 100 further right than the one before:
        /// 72, 172, 272.
        /// </summary>
        public int rect0_l;
        public int rect0_t;
        public int rect0_r;
        public int rect0_b;
        public int rect1_l;
        public int rect1_t;
        public int rect1_r;
        public int rect1_b;
        public int rect2_l;
        public int rect2_t;
        public int rect2_r;
        public int rect2_b;
        /// <summary>
        /// Defaults give a frame 103 wide (140 - 37) and 83 tall (118 - 35).
        /// </summary>
        public int waku_left;
        public int waku_right;
        public int waku_top;
        public int waku_bottom;
        public bool chk_elliptic_waku;
        /// <summary>
        /// Stored as decimal; XmlSerializer writes it as plain decimal text. The default is 50.
        /// </summary>
        public decimal nud_ellip_perc;
        /// <summary>
        /// These three internal fields are not serialized. After a load, refresh_valididx is false
        /// and valididx and ellippts are null until other code sets them.
        /// </summary>
        internal bool refresh_valididx;
        internal int[] valididx;
        internal Point[][] ellippts;
        public int masklayer;
        /// <summary>
        /// Three byte channels, each 0 to 255; the default is (0, 128, 0).
        /// </summary>
        public byte shiteishoku_r;
        public byte shiteishoku_g;
        public byte shiteishoku_b;
        public bool shiteishoku_konoiro;
        public bool shiteishoku_konoiroigai;
        public bool rdo_small_appear_checked;
        public bool rdo_small_disappear_checked;
        public bool rdo_small_both_checked;
        public bool chk_openfilter_checked;
        public int inspmode;
        public bool da_chk_seifuhanten;
        public string da_itemname;
        public int da_cbo_edgekando;
        public int da_cbo_edgesurudosa;
        public bool da_rdo_calcwidth;
        public bool da_rdo_calccenter;
        public bool da_chk_calcdiff;
        public bool da_chk_calccross;
        public int da_nud_minus;
        public int da_nud_crossline;
        public bool da_chk_jud_a;
        public bool da_chk_jud_x;
        public bool da_chk_jud_y;
        public bool da_chk_outrange_x;
        public bool da_chk_outrange_y;
        public bool da_chk_outrange_a;
        /// <summary>
        /// Range limits are kept as strings, not numbers, so a value is written exactly as it was
        /// entered and any parsing is left to the code that reads it.
        /// </summary>
        public string da_txt_range_xl;
        public string da_txt_range_xh;
        public string da_txt_range_yl;
        public string da_txt_range_yh;
        public string da_txt_range_al;
        public string da_txt_range_ah;
        /// <summary>
        /// A float with a default of 1.0.
        /// </summary>
        public float da_lencalib;
        public bool compmode_rgb;
        public bool compmode_hsv;
        public bool algn_omakase;
        public bool algn_none;
        public bool algn_maewakutekiyou;
        public int algn_tab_idx;
        public bool algn_waku_pattern;
        public bool algn_waku_edge;
        public int algn_schrange;
        public bool extal_chkenable;
        public int extal_rdo2d360_select;
        public bool al360_chkmanual;
        public int al360_binthresh;
        public bool al360_chk_bwreverse;
        public bool al360_chk_rotalgn;
        public bool al360_chk_finematch;
        public bool al360_chk_redtgt;
        public int al360_cbocoincidence;
        public bool al360_chkkosuu;
        public int al360_nudkosuu;
        /// <summary>
        /// These internal fields are not saved either. A loaded record has a null al360_circprof,
        /// an al360_centgravity of (0,0), -1 for radius and count, and a recalc flag of false.
        /// </summary>
        internal int[] al360_circprof;
        internal Point al360_centgravity;
        internal int al360_prof_radius;
        internal int al360_bndcnt;
        internal bool al360_recalc_360params;
        public int al2d_cbocoincidence;
        public int al2d_cboaccu;
        public int al2d_cbofineness;
        public bool al2d_chkkosuu;
        public int al2d_nudkosuu;
        public bool al2d_chkmanual;
        public bool al2d_chkshadingcorr;
        public int pr_tab_idx;
        public int pr_nudplotwidth;
        /// <summary>
        /// Stores a colour as a 32-bit ARGB int, not as a Color, which XmlSerializer would not
        /// write usefully; Color.FromArgb turns it back into a Color. An alpha of 255 makes the int
        /// negative.
        /// </summary>
        public int pr_pctplotcolor;
        public bool pr_rdoT_FWHM;
        public bool pr_rdoT_e;
        public bool pr_rdoT_e2;
        public bool pr_rdoT_perc;
        public bool pr_rdoT_fixedcount;
        public float pr_txtT_perc;
        /// <summary>
        /// A long, while the related percentage above is a float.
        /// </summary>
        public long pr_txtT_fixedcount;
        public bool pr_rdoP_peak;
        public bool pr_rdoP_frame;
        public bool pr_rdoP_gravity;
        public bool pr_rdoP_xysum;
        public float pr_txtL_widthxL;
        public float pr_txtL_widthxU;
        public float pr_txtL_widthyL;
        public float pr_txtL_widthyU;
        public int pr_txtL_peakcntL;
        public int pr_txtL_peakcntU;
        public float pr_txtL_areaL;
        public float pr_txtL_areaU;
        public long pr_txtL_cntsumL;
        public long pr_txtL_cntsumU;
        public int pr_method;
        public bool pr_chkCounts;
        public bool pr_chkPitch;
        public bool pr_chkBaratsuki;
        public int pr_txtCountL;
        public int pr_txtCountH;
        public float pr_txtPitchL;
        public float pr_txtPitchH;
        public int pr_cboBaratsuki;
        public int pr_cboKando;
        public bool pr_chkProfDisp;
        public bool pr_chkKandoAuto;
        public bool pr_rdoprof_avg;
        public bool pr_rdoprof_max;
        public bool pr_rdoprof_min;
        public int kb_cbobw;
        public int kb_cbobasecolor;
        /// <summary>
        /// These limits are decimals; the constructor sets min 10 and max 999.
        /// </summary>
        public decimal kb_ngsizemin;
        public decimal kb_ngsizemax;
        public decimal kb_ngkosuu;
        public decimal kb_kidosa;
        public decimal kb_haba;
        public decimal kb_noisejokyo;
        public int kb_bgstripe;
        public bool kb_chkignore;
        public bool kb_chkinvokng;
        public bool kb_chkmeidosa;
        public bool kb_chkmisshu;
        public bool cr_rdocoderead;
        public bool cr_rdoocr;
        public bool cr_rdorot_0;
        public bool cr_rdorot_180;
        public bool cr_rdorot_l90;
        public bool cr_rdorot_r90;
        public bool cr_rdorot_arb;
        public float cr_txtrot_arb;
        public bool cr_chkincludestring;
        public string cr_txtincludestring;
        public int camctrl_exposure;
        public int camctrl_gain;
        public int camctrl_wb;
        public bool chk_showinvlist;
        public bool cr_chkfmt012;
        public bool cr_chkfmtABC;
        public bool cr_chkfmt_abc;
        public bool cr_chkfmtsymbol;
        public bool cr_chkfmtstring;
        public bool cr_chkmultiline;
        public bool cr_chkinvert_bw;
        public bool cr_chk180rotate;
        public string cr_txtformatstr;
        public string cr_txtfmtsymbol;
        public string ocr_cbofonts;
        public bool ocr_rdorot_0;
        public bool ocr_rdorot_180;
        public bool ocr_rdorot_l90;
        public bool ocr_rdorot_r90;
        public bool ocr_rdorot_arb;
        public float ocr_txtrot_arb;
        public bool ocr_chkretryrot180;
        public bool ocr_chkincludestring;
        public string ocr_txtincludestring;
        public int ocr_nudgoukakuten;
        public bool ocr_chkinvert_bw;
        public bool ocr_rdobinfixed;
        public string ocr_txtthbinary;
        public bool ocr_rdobinlocal;
        public string ocr_txtbinflexsense;
        public string ocr_txtbinflexwidth;
        /// <summary>
        /// The constructor makes it 10 entries, all zero. An array read from a file takes its
        /// length from the file, so do not assume ten entries after a load.
        /// </summary>
        public int[] ocr_cbopreproc;
        public bool ocr_chkmultippp;
        /// <summary>
        /// The constructor makes it 6 entries, all null.
        /// </summary>
        public string[] ocr_txtthretry;
        public string ocr_txtminwidth;
        public string ocr_txtmaxwidth;
        public string ocr_txtminheight;
        public string ocr_txtmaxheight;
        public string ocr_txtperiodminW;
        public string ocr_txtperiodmaxW;
        public string ocr_txtperiodminH;
        public string ocr_txtperiodmaxH;
        public string ocr_txtarinashiminW;
        public string ocr_txtarinashimaxW;
        public string ocr_txtarinashiminH;
        public string ocr_txtarinashimaxH;
        public bool ocr_chksearchchar;
        public bool ocr_chkperiodhyphen;
        public bool kb_chkautogain;
        public int kb_nudgainadj_min;
        public int kb_nudgainadj_range;
        public int kb_nudgainadj_max;
        public bool kb_rdocalcperipheral;
        public bool kb_rdocalcmaxwidth;
        public byte cust1_nudbinarize;
        public string cust1_txtpts_l;
        public string cust1_txtpts_h;
        public string cust1_txtfurihaba_l;
        public string cust1_txtfurihaba_h;
        public int reticle_h0;
        public int reticle_h1;
        public int reticle_v0;
        public int reticle_v1;
        public int nudled1;
        public int nudled2;
        public bool chkled1;
        public bool chkled2;
        public string txtid;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before applying
        /// the file's values, so every default below also fills any field a file leaves out.
        /// </summary>
        public KensaPar()
        {
            // Empty string, not null, so a new record can be written and compared without null
            // checks.
            kensamei = "";
            kenshutuhoushiki_master = true;
            kenshutuhoushiki_shiteishoku = false;
            ichiawase_shift = true;
            ichiawase_rot = true;
            kensataishou_red = false;
            kensataishou_green = false;
            kensataishou_blue = false;
            kensataishou_all = true;
            // The three channel values start equal, at 60 each.
            pixelkyoyou_red = 60;
            pixelkyoyou_green = 60;
            pixelkyoyou_blue = 60;
            txtToleL = 0.0f;
            txtToleU = 100;
            txtNGStrL = "Text (low)";
            txtNGStrU = "Text (high)";
            // The match level starts at 1.
            matchlevel = 1;
            rect0_l = 72;
            rect0_t = 62;
            rect0_r = 103;
            rect0_b = 95;
            rect1_l = 172;
            rect1_t = 62;
            rect1_r = 203;
            rect1_b = 95;
            rect2_l = 272;
            rect2_t = 62;
            rect2_r = 303;
            rect2_b = 95;
            // The frame defaults are separate from the three rectangles above; none of the values
            // here depend on each other.
            waku_left = 37;
            waku_right = 140;
            waku_top = 35;
            waku_bottom = 118;
            chk_elliptic_waku = false;
            nud_ellip_perc = 50;
            // Starts false. Because it is internal, a loaded record also starts false here.
            refresh_valididx = false;

            masklayer = 0;
            shiteishoku_r = 0;
            shiteishoku_g = 128;
            shiteishoku_b = 0;
            shiteishoku_konoiro = true;
            shiteishoku_konoiroigai = false;
            rdo_small_appear_checked = true;
            rdo_small_disappear_checked = false;
            rdo_small_both_checked = false;
            chk_openfilter_checked = false;
            inspmode = 0;
            da_chk_seifuhanten = false;
            // The default item name is stored as it stands.
            da_itemname = "pxalb.bmp";
            da_cbo_edgekando = 3;
            da_cbo_edgesurudosa = 0;
            da_rdo_calcwidth = true;
            da_rdo_calccenter = false;
            da_chk_calcdiff = false;
            da_chk_calccross = false;
            da_nud_minus = 1;
            da_nud_crossline = 1;
            da_chk_jud_a = false;
            da_chk_jud_x = false;
            da_chk_jud_y = false;
            da_chk_outrange_x = false;
            da_chk_outrange_y = false;
            da_chk_outrange_a = false;
            // Every range pair starts at "1" and "10", as text.
            da_txt_range_xl = "1";
            da_txt_range_xh = "10";
            da_txt_range_yl = "1";
            da_txt_range_yh = "10";
            da_txt_range_al = "1";
            da_txt_range_ah = "10";
            da_lencalib = 1.0f;

            compmode_rgb = true;
            compmode_hsv = false;

            algn_omakase = true;
            algn_none = false;
            algn_maewakutekiyou = false;
            algn_tab_idx = 0;
            algn_waku_pattern = true;
            algn_waku_edge = false;
            algn_schrange = 3;

            extal_chkenable = false;
            extal_rdo2d360_select = 0;
            al360_chkmanual = false;
            // A threshold default of 128, stored as an int.
            al360_binthresh = 128;
            al360_chk_bwreverse = false;
            al360_chk_rotalgn = true;
            al360_chk_finematch = false;
            al360_chk_redtgt = false;
            al360_cbocoincidence = 4;
            al360_chkkosuu = false;
            al360_nudkosuu = 10;

            // -1 is the starting value for both the radius and the count; any code that reads them
            // gives that value its meaning.
            al360_prof_radius = -1;
            al360_bndcnt = -1;
            al360_recalc_360params = false;

            al2d_cbocoincidence = 4;
            al2d_cboaccu = 4;
            al2d_cbofineness = 2;
            al2d_chkkosuu = false;
            al2d_nudkosuu = 10;
            al2d_chkmanual = false;
            al2d_chkshadingcorr = false;

            pr_tab_idx = 0;
            pr_nudplotwidth = 1;
            // Color.Lime converted once, at construction time.
            pr_pctplotcolor = System.Drawing.Color.Lime.ToArgb();
            pr_rdoT_FWHM = true;
            pr_rdoT_e = false;
            pr_rdoT_e2 = false;
            pr_rdoT_perc = false;
            pr_rdoT_fixedcount = false;
            // The percentage defaults to 50 and the fixed count to 127.
            pr_txtT_perc = 50;
            pr_txtT_fixedcount = 127;
            pr_rdoP_peak = false;
            pr_rdoP_frame = true;
            pr_rdoP_gravity = false;
            pr_rdoP_xysum = false;
            pr_txtL_widthxL = 1;
            pr_txtL_widthxU = 10;
            pr_txtL_widthyL = 1;
            pr_txtL_widthyU = 10;
            pr_txtL_peakcntL = 1;
            pr_txtL_peakcntU = 10;
            pr_txtL_areaL = 1;
            pr_txtL_areaU = 10;
            pr_txtL_cntsumL = 1;
            pr_txtL_cntsumU = 10;
            pr_method = 0;
            pr_chkCounts = true;
            pr_chkPitch = false;
            pr_chkBaratsuki = false;
            pr_txtCountL = 0;
            pr_txtCountH = 10;
            pr_txtPitchL = 0;
            pr_txtPitchH = 10;
            // Both combo-box indexes start at fixed positions, 2 and 3.
            pr_cboBaratsuki = 2;
            pr_cboKando = 3;
            pr_chkProfDisp = true;
            pr_chkKandoAuto = true;
            pr_rdoprof_avg = true;
            pr_rdoprof_max = false;
            pr_rdoprof_min = false;

            kb_cbobw = 0;
            kb_cbobasecolor = 1;
            kb_ngsizemin = 10;
            // The size range starts at 10 to 999.
            kb_ngsizemax = 999;
            kb_ngkosuu = 1;
            kb_kidosa = 10;
            kb_haba = 10;
            kb_noisejokyo = 15;
            kb_bgstripe = 0;
            kb_chkignore = true;
            kb_chkinvokng = false;
            kb_chkmeidosa = false;
            kb_chkmisshu = false;

            cr_rdocoderead = true;
            cr_rdoocr = false;
            cr_rdorot_0 = true;
            cr_rdorot_180 = false;
            cr_rdorot_l90 = false;
            cr_rdorot_r90 = false;
            cr_rdorot_arb = false;
            // The angle used when arbitrary rotation is selected starts at 45, the same as the OCR
            // one below.
            cr_txtrot_arb = 45;
            cr_chkincludestring = false;
            cr_txtincludestring = "";
            // -99999 is the default for exposure, gain and white balance. Nothing in this library
            // gives this value a further meaning; whatever reads these fields decides what it
            // stands for.
            camctrl_exposure = -99999;
            camctrl_gain = -99999;
            camctrl_wb = -99999;
            chk_showinvlist = false;

            cr_chkfmt012 = true;
            cr_chkfmtABC = true;
            cr_chkfmt_abc = true;
            cr_chkfmtsymbol = true;
            cr_chkfmtstring = false;
            cr_chkmultiline = true;
            cr_chkinvert_bw = false;
            cr_chk180rotate = false;
            // Format and symbol strings are stored as given and not checked here.
            cr_txtformatstr = "nnnn*AAA*";
            cr_txtfmtsymbol = "!#$%&()- =+*[]<>/?:;_";

            ocr_cbofonts = "Font_default";
            ocr_rdorot_0 = true;
            ocr_rdorot_180 = false;
            ocr_rdorot_l90 = false;
            ocr_rdorot_r90 = false;
            ocr_rdorot_arb = false;
            ocr_txtrot_arb = 45;
            ocr_chkretryrot180 = false;
            ocr_chkincludestring = false;
            ocr_txtincludestring = "";
            // The default is 20, stored as an int.
            ocr_nudgoukakuten = 20;
            ocr_chkinvert_bw = false;
            ocr_rdobinfixed = true;
            ocr_txtthbinary = "128";
            ocr_rdobinlocal = true;
            ocr_txtbinflexsense = "50";
            ocr_txtbinflexwidth = "20";
            // Starts as ten zeros, not null, so indexing a new record does not fail.
            ocr_cbopreproc = new int[10];
            ocr_chkmultippp = false;
            // Six slots, each null until set; a null string is serialized differently from an
            // empty one.
            ocr_txtthretry = new string[6];
            ocr_txtminwidth = "10";
            ocr_txtmaxwidth = "50";
            ocr_txtminheight = "50";
            ocr_txtmaxheight = "80";
            ocr_txtperiodminW = "10";
            ocr_txtperiodmaxW = "50";
            ocr_txtperiodminH = "10";
            ocr_txtperiodmaxH = "20";
            ocr_txtarinashiminW = "10";
            ocr_txtarinashimaxW = "50";
            ocr_txtarinashiminH = "50";
            ocr_txtarinashimaxH = "80";
            ocr_chksearchchar = false;
            ocr_chkperiodhyphen = true;

            kb_chkautogain = false;
            // The gain adjustment starts at min 1, range 7 and max 64; nothing here keeps these
            // values consistent with each other.
            kb_nudgainadj_min = 1;
            kb_nudgainadj_range = 7;
            kb_nudgainadj_max = 64;
            kb_rdocalcperipheral = true;
            kb_rdocalcmaxwidth = false;

            // A byte, so it can only be 0 to 255; the default is 128.
            cust1_nudbinarize = 128;
            cust1_txtpts_l = "0";
            cust1_txtpts_h = "1000";
            cust1_txtfurihaba_l = "0";
            cust1_txtfurihaba_h = "100";

            // The horizontal and vertical pairs both start at 10 and 50.
            reticle_h0 = 10;
            reticle_h1 = 50;
            reticle_v0 = 10;
            reticle_v1 = 50;

            // Both numeric LED values start at 1, and both check boxes start unchecked.
            nudled1 = 1;
            nudled2 = 1;
            chkled1 = false;
            chkled2 = false;

            // Empty by default, like kensamei.
            txtid = "";
        }
    }
}
