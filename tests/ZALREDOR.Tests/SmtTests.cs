/*
 * Covers the SMT reel-check screens reached through the PLP4025 selector: warehouse and line
 * checks of reels against lanes, OR-part registration, splicing and lane lookup. Choose and Select
 * open PLP4025 with a FormId and department and set the line, side, model and schedule combos in
 * that order. Choose then hands the screen opened by BTN_OK to a job and closes it. Reel labels
 * are comma pairs of part code and lot in either order, and the operator id is scanned first as a
 * bare value. Results are read back from the T_SMT tables through Ui.Rows, and several tests
 * depend on steps earlier in the same test, such as a finished warehouse check before a line
 * check.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    // SMT 配料照合：PLP4025 选择计划 → PLP4020 仓库/产线照合、PLP4021 部材替换、PLP4022 部材续料、PLP4035 备料格板位置
    public class SmtTests
    {
        // 菜单的按钮打开 PLP4025 (FormId, sDept)；依次选择产线、AB面、机种、计划，按 确定 打开的画面 T 交给 job，最后按 关闭
        static void Choose<T>(string formId, string dept, string line, string ab, string fCode, string schedule, Action<T> job) where T : Form
        {
            // The job is prepared before BTN_OK, which opens T; a job failure is caught so
            // BTN_CLOSE still runs, and after sel is closed it is rethrown with Ui.Messages
            // appended, showing the refusals that came before it.
            PLP4025 sel = Select(formId, dept, line, ab, fCode, schedule);
            Exception error = null;
            Ui.OnDialog<T>(d => { try { job(d); } catch (Exception ex) { error = ex; } Ui.Click(d, "BTN_CLOSE"); });
            Ui.Click(sel, "BTN_OK");
            sel.Close();
            if (error != null) throw new Exception(error.Message + " [" + string.Join("; ", Ui.Messages) + "]", error);
        }

        static PLP4025 Select(string formId, string dept, string line, string ab, string fCode, string schedule)
        {
            PLP4025 sel = new PLP4025();
            sel.FormId = formId;
            sel.sDept = dept;
            Ui.Open(sel);
            // Combos are set in the order line, side, model, schedule, each followed by a pump,
            // since a later list is expected to depend on the earlier choice; only an empty string
            // skips a combo, which the OR-part, splice and lane tests use to choose just the
            // schedule, while null is assigned as is.
            string[] combos = { "cmbLineId", "cmbABFace", "cmbFCode", "cmbSchedule" }, values = { line, ab, fCode, schedule };
            for (int i = 0; i < combos.Length; i++)
            {
                if (values[i] != "") { Ui.Find<ComboBox>(sel, combos[i]).SelectedValue = values[i]; Ui.Pump(100); }
            }
            return sel;
        }

        static string Text(Control f, string name)
        {
            // Searches all nested controls, and Single throws when no control, or more than one,
            // has the name.
            return f.Controls.Find(name, true).Single().Text;
        }

        static string Checks(string schedule, string section)
        {
            // The tests read section L3801 after a 仓库 check and L3802 after a 产线 check; the result
            // compares equal to an empty string when the section has no rows.
            return Ui.Rows("SELECT SEQ, LANE, PART_CD, PART_LOT, COMPLETE_FLG FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = '" + schedule + "' AND SECTION_CD = '" + section + "' ORDER BY SEQ, DTL_NO");
        }

        // 仓库照合：4 个料盘按格板顺序（同一部品的第 2 盘进下一个格板，OR 部品进其所代替部品的格板），完成后产线照合按物料表逐盘照合，最后一盘自动完成
        [Fact]
        public void WarehouseCheckThenLineCheck()
        {
            Ui.Run("U001", () =>
            {
                Choose<PLP4020>("PLP4020", "仓库", "SMT1", "L3901", "4F100", "S4001", d =>
                {
                    Assert.Equal("SMT-S4001", Text(d, "txtSMTSchedule"));
                    // The operator id is scanned first; reel labels follow.
                    Ui.Scan("U001");
                    Ui.Scan("S4R0603-10K,A410001");
                    // A lot-first label for the second reel of the same part, placed in F02 after
                    // the first reel went to F01.
                    Ui.Scan("A410002,S4R0603-10K");
                    Assert.Equal("F02", Text(d, "txtLane"));
                    Ui.Scan("S4C0603-1UF,A410003");
                    // S4IC-LM358B is paired as the OR part of S4IC-LM358 in OrPartRegistration's
                    // expected rows, and it takes lane F04 here.
                    Ui.Scan("S4IC-LM358B,A410004");
                    Assert.Equal("F04", Text(d, "txtLane"));
                    // The warehouse check ends with BTN_OK and MSG_PLP4020_004, and all four rows
                    // have COMPLETE_FLG 1.
                    Ui.Click(d, "BTN_OK");
                });
                Assert.Equal(new[] { SysVariable.MSG_PLP4020_004 }, Ui.Messages);
                Assert.Equal("1|T1-F01|S4R0603-10K|A410001|1;1|T1-F02|S4R0603-10K|A410002|1;1|T1-F03|S4C0603-1UF|A410003|1;1|T1-F04|S4IC-LM358B|A410004|1", Checks("S4001", "L3801"));

                Choose<PLP4020>("PLP4020", "产线", "SMT1", "L3901", "4F100", "S4001", d =>
                {
                    Ui.Scan("U001");
                    foreach (string reel in new[] { "S4R0603-10K,A410001", "S4R0603-10K,A410002", "S4C0603-1UF,A410003" }) Ui.Scan(reel);
                    Assert.Equal("F03", Text(d, "txtLane"));
                    // There is no BTN_OK in the line check: the fourth reel completes it, adds
                    // MSG_PLP4020_006 and clears txtSEQ.
                    Ui.Scan("S4IC-LM358B,A410004");
                    Assert.Equal("", Text(d, "txtSEQ"));
                });
                Assert.Equal(new[] { SysVariable.MSG_PLP4020_004, SysVariable.MSG_PLP4020_006 }, Ui.Messages);
                Assert.Equal("1|T1-F01|S4R0603-10K|A410001|1;1|T1-F02|S4R0603-10K|A410002|1;1|T1-F03|S4C0603-1UF|A410003|1;1|T1-F04|S4IC-LM358B|A410004|1", Checks("S4001", "L3802"));
            });
        }

        // 计划只有 1 个格板：产线照合扫描这一盘即完成
        [Fact]
        public void SingleLaneLineCheckCompletesOnItsScan()
        {
            Ui.Run("U001", () =>
            {
                foreach (string dept in new[] { "仓库", "产线" })
                {
                    Choose<PLP4020>("PLP4020", dept, "SMT1", "L3902", "4F100", "S4002", d =>
                    {
                        Ui.Scan("U001");
                        Ui.Scan("S4C0603-1UF,A420001");
                        // Only the warehouse pass needs BTN_OK, and it has to finish before the
                        // line pass, which completes on its single scan.
                        if (dept == "仓库") Ui.Click(d, "BTN_OK");
                    });
                }
                Assert.Equal(new[] { SysVariable.MSG_PLP4020_004, SysVariable.MSG_PLP4020_006 }, Ui.Messages);
                Assert.Equal("1|T1-F01|S4C0603-1UF|A420001|1", Checks("S4002", "L3802"));
            });
        }

        // 照合的拒绝：未选计划/产线、先扫部品、未登记的操作担当、无部品ID的标签、物料表外的部品、格板顺序倒退（之后清空照合）、
        // 仓库照合前的产线照合、产线照合的部品不对
        [Fact]
        public void CheckRefusals()
        {
            Ui.Run("U001", () =>
            {
                PLP4025 sel = new PLP4025();
                sel.FormId = "PLP4020";
                sel.sDept = "仓库";
                Ui.Open(sel);
                // BTN_OK with nothing chosen, then with only the schedule chosen, gives
                // MSG_PLP4025_001 and then 002.
                Ui.Click(sel, "BTN_OK");
                Ui.Find<ComboBox>(sel, "cmbSchedule").SelectedValue = "S4001";
                Ui.Click(sel, "BTN_OK");
                sel.Close();
                string scanned = null;
                Choose<PLP4020>("PLP4020", "仓库", "SMT1", "L3901", "4F100", "S4001", d =>
                {
                    // Each refused scan adds one message, starting with a reel before the
                    // operator; the S4C0603-1UF reel is accepted into F03 with COMPLETE_FLG 0, and
                    // the later S4R0603-10K reel, whose lane comes earlier, is refused.
                    foreach (string s in new[] { "S4R0603-10K,A410001", "U999", "U001", "S4R0603-10K,A41", "S4L-2R2UH,A410009", "S4C0603-1UF,A410003", "S4R0603-10K,A410001" }) Ui.Scan(s);
                    scanned = Checks("S4001", "L3801");
                    // BTN_CLEAR removes the warehouse rows, which is why they were captured first.
                    Ui.Click(d, "BTN_CLEAR");
                });
                Assert.Equal("1|T1-F03|S4C0603-1UF|A410003|0", scanned);
                Assert.Equal("", Checks("S4001", "L3801"));
                // A line check on S4001, whose warehouse check was cleared, writes no L3802 rows.
                Choose<PLP4020>("PLP4020", "产线", "SMT1", "L3901", "4F100", "S4001", d => { Ui.Scan("U001"); Ui.Scan("S4R0603-10K,A410001"); });
                // S4003 on SMT2 is expected to end with both of its line rows complete; this scan
                // of its F02 reel changes neither.
                Choose<PLP4020>("PLP4020", "产线", "SMT2", "L3901", "4F200", "S4003", d => { Ui.Scan("U001"); Ui.Scan("S4C0603-1UF,A400012"); });
                Assert.Equal(new[] { SysVariable.MSG_PLP4025_001, SysVariable.MSG_PLP4025_002, SysVariable.MSG_PLP4022_001, SysVariable.MSG_PLP4022_004, SysVariable.MSG_PLP4022_004,
                    SysVariable.MSG_PLP4020_001, SysVariable.MSG_PLP4020_002, SysVariable.MSG_PLP4020_008, SysVariable.MSG_PLP4020_012, SysVariable.MSG_PLP4020_013, SysVariable.MSG_PLP4020_002 }, Ui.Messages);
                Assert.Equal("", Checks("S4001", "L3802"));
                Assert.Equal("1|T2-F01|S4R0603-10K|A400011|1;1|T2-F02|S4C0603-1UF|A400012|1", Checks("S4003", "L3802"));
            });
        }

        // 部材替换：为计划 BOM 中的部品登记 OR 部品（2 件）
        [Fact]
        public void OrPartRegistration()
        {
            Ui.Run("U001", () =>
            {
                // Only the schedule is selected, and the department is null.
                Choose<PLP4021>("PLP4021", null, "", "", "", "S4001", d =>
                {
                    Ui.Scan("U001");
                    Ui.Scan("S4C0603-1UF,A410011");
                    // A BOM part reel, then its OR part; the substitute's name shows before BTN_OK
                    // saves the pair.
                    Ui.Scan("S4C0603-1UF-M,A410012");
                    Assert.Equal("贴片电容1uF(代替)", Text(d, "txtOrPartName"));
                    Ui.Click(d, "BTN_OK");
                    // Lot-first labels are accepted for the BOM part too.
                    Ui.Scan("A410013,S4R0603-10K");
                    Ui.Scan("S4R0603-10K-Y,A410014");
                    Ui.Click(d, "BTN_OK");
                    Assert.Equal("", Text(d, "txtPartCD"));
                });
                Assert.Equal(new[] { SysVariable.MSG_PLP4021_003, SysVariable.MSG_PLP4021_003 }, Ui.Messages);
                // Rows are sorted by PART_CD; the S4IC-LM358 pair is not registered in this test,
                // and it is the pairing the warehouse check uses for lane F04.
                Assert.Equal("S4C0603-1UF|S4C0603-1UF-M|U001;S4IC-LM358|S4IC-LM358B|U001;S4R0603-10K|S4R0603-10K-Y|U001",
                    Ui.Rows("SELECT PART_CD, OR_PART_CD, USER_ID FROM T_SMT_OR_PART WHERE SCHEDULE_ID = 'S4001' ORDER BY PART_CD"));
            });
        }

        static void Splice(Form d, string before, string after, string qty)
        {
            // An empty before skips that scan, so the after reel is the only one scanned.
            if (before != "") Ui.Scan(before);
            Ui.Scan(after);
            Ui.Find<TextBox>(d, "txtQty").Text = qty;
            Ui.Click(d, "BTN_OK");
        }

        // 部材续料：装着的料盘换成 OR 部品、同一部品、再换回（续料换上的料盘成为下次的续料前料盘）
        [Fact]
        public void SpliceRecordsNewReels()
        {
            Ui.Run("U001", () =>
            {
                Choose<PLP4022>("PLP4022", null, "", "", "", "S4003", d =>
                {
                    Assert.Equal("SMT-S4003", Text(d, "txtSMTSchedule"));
                    Ui.Scan("U001");
                    // First the OR-part reel A400021 replaces C0603 reel A400012. Then A400022
                    // replaces R0603 reel A400011 of the same part, and A400021, now mounted, is
                    // replaced back by a plain C0603 reel.
                    Splice(d, "S4C0603-1UF,A400012", "S4C0603-1UF-M,A400021", "1200");
                    Splice(d, "A400011,S4R0603-10K", "S4R0603-10K,A400022", "1500");
                    Splice(d, "S4C0603-1UF-M,A400021", "S4C0603-1UF,A400023", "2100");
                });
                Assert.Equal(Enumerable.Repeat(SysVariable.MSG_PLP4022_010, 3), Ui.Messages);
                // CD_PARTS keeps the base part and PART_CD the new reel's part, so the two differ
                // only for the OR-part splice.
                Assert.Equal("S4C0603-1UF|S4C0603-1UF-M|A400021|1200|U001;S4R0603-10K|S4R0603-10K|A400022|1500|U001;S4C0603-1UF|S4C0603-1UF|A400023|2100|U001",
                    Ui.Rows("SELECT CD_PARTS, PART_CD, PART_LOT, PRODUCT_QTY, USER_ID FROM T_SMT_SPLICE WHERE SCHEDULE_ID = 'S4003' ORDER BY SPLICE_ID"));
            });
        }

        // 服务器不通：产线照合的确定显示系统异常，不打开照合画面
        [Fact]
        public void LineCheckWhenServiceDownShowsError()
        {
            Ui.Run("U001", () =>
            {
                // Select is used instead of Choose because no check screen should open, so no job
                // is prepared; only the BTN_OK click runs offline.
                PLP4025 sel = Select("PLP4020", "产线", "SMT1", "L3901", "4F100", "S4001");
                Ui.Offline(() => Ui.Click(sel, "BTN_OK"));
                sel.Close();
                Assert.Equal(new[] { SysVariable.MSG_COM_012 }, Ui.Messages);
            });
        }

        // 替换、续料的拒绝：BOM 外的部品；未装在计划上的料盘、非同一部品也非 OR 部品、同一料盘
        [Fact]
        public void ReplaceAndSpliceRefusals()
        {
            Ui.Run("U001", () =>
            {
                // S4IC-LM358 is outside S4003's BOM, giving MSG_PLP4021_001.
                Choose<PLP4021>("PLP4021", null, "", "", "", "S4003", d => { Ui.Scan("U001"); Ui.Scan("S4IC-LM358,A410009"); });
                Choose<PLP4022>("PLP4022", null, "", "", "", "S4003", d =>
                {
                    // A499999 is not mounted (002), and A400012 is accepted as the reel being
                    // replaced. A400022, an S4R0603-10K reel, is neither the same part nor its OR
                    // part (003). Splicing A400012 onto itself then gives 011.
                    foreach (string s in new[] { "U001", "S4R0603-10K,A499999", "S4C0603-1UF,A400012", "S4R0603-10K,A400022" }) Ui.Scan(s);
                    Splice(d, "", "S4C0603-1UF,A400012", "100");
                });
                Assert.Equal(new[] { SysVariable.MSG_PLP4021_001, SysVariable.MSG_PLP4022_002, SysVariable.MSG_PLP4022_003, SysVariable.MSG_PLP4022_011 }, Ui.Messages);
                // No refused splice writes a row.
                Assert.Equal("0", Ui.Rows("SELECT COUNT(*) FROM T_SMT_SPLICE"));
            });
        }

        // 备料格板位置：计划表头；部品（OR 部品亦可）的全部格板，物料表外的部品为「数据不存在！」
        [Fact]
        public void LanesOfScannedPart()
        {
            Ui.Run("U001", () =>
            {
                string head = null;
                var lanes = new System.Collections.Generic.List<string>();
                Choose<PLP4035>("PLP4035", "仓库", "", "", "", "S4001", d =>
                {
                    // Header labels are joined with | in a fixed order: date, line, side, model
                    // code and model name.
                    head = string.Join("|", new[] { "lblDate", "lblLine", "lblAB", "lblF_CODE", "lblF_CODENAME" }.Select(n => Text(d, n)));
                    // A part-first label, a lot-first OR-part label, and a part outside the BOM.
                    foreach (string s in new[] { "S4R0603-10K,A410001", "A410004,S4IC-LM358B", "S4L-2R2UH,A410009" })
                    {
                        Ui.Scan(s);
                        lanes.Add(Text(d, "lblPartName") + ":" + Text(d, "txtLanes"));
                    }
                });
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "|SMT1|A面|4F100|主控板", head);
                // Two lanes for the part with two reels, the base part's lane for the OR part, and
                // not-found text in the lanes field for the third; this lookup raises no message.
                Assert.Equal(new[] { "贴片电阻10K:T1-F01/T1-F02", "运放LM358(代替):T1-F04", "电感2.2uH:数据不存在！" }, lanes);
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
