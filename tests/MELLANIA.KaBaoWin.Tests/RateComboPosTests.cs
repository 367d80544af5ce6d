/*
 * Drives four pages: rates, combos, POS merchants and the daily list of pending plans. Each test
 * uses a fresh user database seeded through DALHelper, with the matching caches reloaded. ShowPage
 * hosts a page in a shown window and loads it. Dialog registers a fill for the next dialog before
 * running the action that opens it, and rethrows any check that failed inside. Inside a fill, Ok
 * presses OK at once so a refusal can be read through Error while the dialog stays open; Save
 * queues OK for after the fill so the success box is answered, and closes the dialog if it still
 * refuses. Results are checked on the page, then on stored rows and Ui.Messages after Ui.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// 费率管理 (UCPOSFeeList + frmAddRate), 套餐管理 (UCComboList + frmAddCombo), POS管理
    /// (UCPOSList + frmPOSManage + frmAddPOS) and 每日操作 (UCTradingList + frmTransProcess).
    /// </summary>
    public class RateComboPosTests
    {
        // ---- helpers ------------------------------------------------------------------------

        /// <summary>Shows a page in a window, as frmMain shows it in its panel, and loads it.</summary>
        private static T ShowPage<T>(T page) where T : UCListControlBase
        {
            // The page is added to a shown window before ShowData, so it loads as it would inside
            // a visible panel; Pump then handles what loading queued.
            Form host = new Form() { Width = 1280, Height = 760 };
            host.Controls.Add(page);
            host.Show();
            page.ShowData();
            Ui.Pump();
            return page;
        }

        /// <summary>
        /// Opens a dialog by <paramref name="open"/> and fills it by <paramref name="fill"/>; a
        /// failed check inside closes the dialog and fails the test instead of leaving it open.
        /// </summary>
        private static void Dialog(Action open, Action<Form> fill)
        {
            // Captured rather than left to escape the dialog's handler; closing the dialog lets
            // open() return, and the failure is then rethrown.
            Exception failure = null;
            Ui.OnNextDialog(f =>
            {
                try { fill(f); }
                catch (Exception ex) { failure = ex; f.Close(); }
            });
            open();
            // Rethrown once the dialog is gone, with the original as inner exception so its stack
            // is kept.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>Clicks a UCAddButton or another control as the mouse would.</summary>
        private static void Click(Control c)
        {
            // Control has no PerformClick, so its protected OnClick is invoked by reflection to
            // raise the Click event.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks OK right away, inside the fill; used where the dialog is expected to refuse and
        /// stay open for its errors to be read.
        /// </summary>
        private static void Ok(Form f) { Ui.Field<OKCancelButton>(f, "okCancelButton1").OKButton.PerformClick(); }

        /// <summary>
        /// Presses OK once the dialog handler has returned, so that the 保存成功 box it opens is
        /// answered like any other; a dialog that refuses to close is closed, not left waiting.
        /// </summary>
        private static void Save(Form f)
        {
            f.BeginInvoke((Action)(() =>
            {
                Ok(f);
                // None after OK means the dialog refused; Close ends it, so the test fails on its
                // assertions rather than stopping at an open dialog.
                if (f.DialogResult == DialogResult.None) f.Close();
            }));
        }

        private static void Cancel(Form f) { Ui.Field<OKCancelButton>(f, "okCancelButton1").CancelButton.PerformClick(); }

        private static string Error(Form f, string control)
        {
            // GetError gives an empty string for a control with no error, which the refusal checks
            // compare against.
            return Ui.Field<ErrorProvider>(f, "errorProvider1").GetError(Ui.Field<Control>(f, control));
        }

        private static PosRate Rate(DatabaseEngine engine, string name, decimal rate)
        {
            // MinAmt and MaxAmt of 0 give no fee floor or cap.
            PosRate r = new PosRate() { RateID = BLLCommon.CreateGUID(IDCate.RateID), USID = Current.USID, RateName = name, POSFeeRate = rate, MinAmt = 0, MaxAmt = 0, IsActive = 1 };
            Assert.True(DALHelper.Insert<PosRate>(engine, r));
            // Reloaded so dialogs opened afterwards list the new rate; the combo dialog's grid
            // then has one row per rate.
            Current.LoadKD007List(engine);
            return r;
        }

        private static void Tick(Form f, int row, decimal share, int count)
        {
            // Cells are written as a user would type them: column 0 ticks the rate, column 3 takes
            // the share as text and column 4 the swipe count.
            DataGridView dgv = Ui.Field<DataGridView>(f, "dgvItems");
            dgv.Rows[row].Cells[0].Value = true;
            dgv.Rows[row].Cells[3].Value = share.ToString();
            dgv.Rows[row].Cells[4].Value = count.ToString();
        }

        // ---- 费率管理 ------------------------------------------------------------------------

        [Fact]
        public void ARateAddedAndEditedOnTheFeePageShowsWithItsFeeText()
        {
            // Adds a rate through the add button, then renames and disables it by double-clicking
            // its row; both the list and the stored row follow each save.
            DatabaseEngine engine = TestEnv.NewUserDb();
            string feeName = null;
            Ui.Run(() =>
            {
                UCPOSFeeList page = ShowPage(new UCPOSFeeList());
                ListView list = Ui.Field<ListView>(page, "ucListView1");
                Dialog(() => Click(Ui.Field<UCAddButton>(page, "ucAddButton1")), f =>
                {
                    Ui.Field<TextBox>(f, "txtRateName").Text = "银联标准";
                    Ui.Field<NumericUpDown>(f, "nudPOSFeeRate").Value = 0.6m;
                    Ui.Field<NumericUpDown>(f, "nudMinAmt").Value = 5m;
                    Ui.Field<NumericUpDown>(f, "nudMaxAmt").Value = 30m;
                    // Read before Save while the dialog is open; the label is built from the fee,
                    // minimum and cap entered.
                    feeName = Ui.Field<Label>(f, "lblFeeName").Text;
                    Save(f);
                });
                Assert.Equal("按比例0.6%收取，单笔最低5元，单笔封顶30元", feeName);
                ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>());
                // Columns: row number, name, percentage, minimum and cap as money, and the active
                // state.
                Assert.Equal(new[] { "1", "银联标准", "0.6%", "5.00", "30.00", "启用" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));

                // Double-clicking row 0 opens the same dialog filled from the stored rate.
                Dialog(() => Ui.DoubleClick(list, 0), f =>
                {
                    Assert.Equal("银联标准", Ui.Field<TextBox>(f, "txtRateName").Text);
                    Ui.Field<TextBox>(f, "txtRateName").Text = "银联优惠";
                    Ui.Field<CheckBox>(f, "cbIsActive").Checked = false;
                    Save(f);
                });
                row = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal("银联优惠", row.SubItems[1].Text);
                Assert.Equal("停用", row.SubItems[5].Text);
            });
            PosRate saved = Assert.Single(DALHelper.SelectDynamic<PosRate>(engine, null));
            Assert.Equal("银联优惠", saved.RateName);
            Assert.Equal(0.6m, saved.POSFeeRate);
            Assert.Equal(0, saved.IsActive);
            // One success box per save, both answered by Ui.
            Assert.Equal(new[] { "保存成功！", "保存成功！" }, Ui.Messages);
        }

        [Fact]
        public void TheRateDialogRefusesNoNameNoFeeAndACapBelowTheMinimumButTakesAFlatFee()
        {
            // Refusals are read with Ok inside a single fill, so the same dialog is corrected step
            // by step and finally saved.
            DatabaseEngine engine = TestEnv.NewUserDb();
            Ui.Run(() =>
            {
                UCPOSFeeList page = ShowPage(new UCPOSFeeList());
                Dialog(() => Click(Ui.Field<UCAddButton>(page, "ucAddButton1")), f =>
                {
                    Ok(f);
                    Assert.Equal("请输入“费率名称”", Error(f, "txtRateName"));
                    // Compared with StartsWith, so the fee error may carry more text after this.
                    Assert.StartsWith("请输入“费率”", Error(f, "nudPOSFeeRate"));

                    Ui.Field<TextBox>(f, "txtRateName").Text = "封顶";
                    Ui.Field<NumericUpDown>(f, "nudPOSFeeRate").Value = 0.5m;
                    Ui.Field<NumericUpDown>(f, "nudMinAmt").Value = 50m;
                    Ui.Field<NumericUpDown>(f, "nudMaxAmt").Value = 30m;
                    Ok(f);
                    Assert.Equal(string.Empty, Error(f, "txtRateName"));
                    // A cap of 30 under a 50 minimum is refused, and the name error from the first
                    // attempt is gone.
                    Assert.Equal("“每笔封顶”不能小于“每笔最低”", Error(f, "nudMaxAmt"));
                    Assert.True(f.Visible);
                    // Nothing is stored while the dialog refuses.
                    Assert.Empty(DALHelper.SelectDynamic<PosRate>(engine, null));

                    // No percentage with a fee amount is a flat fee a swipe.
                    Ui.Field<NumericUpDown>(f, "nudPOSFeeRate").Value = 0m;
                    Ui.Field<NumericUpDown>(f, "nudMinAmt").Value = 0m;
                    Ui.Field<NumericUpDown>(f, "nudMaxAmt").Value = 3m;
                    // With no percentage and a cap of 3, the label reads as a fixed 3 per swipe.
                    Assert.Equal("每笔3元", Ui.Field<Label>(f, "lblFeeName").Text);
                    Save(f);
                });
                ListViewItem row = Assert.Single(Ui.Field<ListView>(page, "ucListView1").Items.Cast<ListViewItem>());
                // The list shows the percentage column as per-swipe and the minimum as none; the 3
                // itself is stored in MaxAmt.
                Assert.Equal("按笔收取", row.SubItems[2].Text);
                Assert.Equal("不保底", row.SubItems[3].Text);
            });
            Assert.Equal(3m, Assert.Single(DALHelper.SelectDynamic<PosRate>(engine, null)).MaxAmt);
        }

        // ---- 套餐管理 ------------------------------------------------------------------------

        [Fact]
        public void AComboWithTwoRatesIsSavedShownAsATileAndEdited()
        {
            // Two rates seeded and cached first, so the combo dialog's grid has two rows.
            DatabaseEngine engine = TestEnv.NewUserDb();
            Rate(engine, "费率甲", 0.6m);
            Rate(engine, "费率乙", 0.38m);
            ComboFeeRecord combo = null;
            Ui.Run(() =>
            {
                UCComboList page = ShowPage(new UCComboList());
                Control tiles = Ui.Field<Control>(page, "panelComboList");
                ListView rates = Ui.Field<ListView>(page, "ucLVRateList");
                Dialog(() => Click(Ui.Field<UCAddButton>(page, "ucAddButton1")), f =>
                {
                    Assert.Equal(2, Ui.Field<DataGridView>(f, "dgvItems").Rows.Count);
                    Ui.Field<TextBox>(f, "txtComboName").Text = "标准套餐";
                    Ui.Field<NumericUpDown>(f, "nudFeeRate").Value = 1.5m;
                    // 60% over 3 swipes and 40% over 2: the shares total 100.
                    Tick(f, 0, 60m, 3);
                    Tick(f, 1, 40m, 2);
                    Save(f);
                });
                // Saving adds exactly one tile, and the rate list then holds the combo's two
                // items.
                UCCombo tile = (UCCombo)Assert.Single(tiles.Controls.Cast<Control>());
                Assert.Equal("标准套餐", Ui.Field<Label>(tile, "lblName").Text);
                Assert.Equal("收费比例：1.5%", Ui.Field<Label>(tile, "lblRate").Text);
                Assert.Equal(2, rates.Items.Count);
                Assert.Equal("60%", rates.Items[0].SubItems[2].Text);
                Assert.Equal("3", rates.Items[0].SubItems[3].Text);

                // Editing under its own name is no duplicate; the shares are changed.
                UCLink edit = Ui.Field<UCLink>(tile, "ucLink1");
                // LinkLabel.OnLinkClicked is protected; it is invoked with the control's first
                // Link to raise LinkClicked as a click would.
                Dialog(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(edit, new object[] { new LinkLabelLinkClickedEventArgs(edit.Links[0]) }), f =>
                {
                    Assert.Equal("标准套餐", Ui.Field<TextBox>(f, "txtComboName").Text);
                    // The grid gives back the stored share as the text "60".
                    Assert.Equal("60", Ui.Field<DataGridView>(f, "dgvItems").Rows[0].Cells[3].Value);
                    Ui.Field<NumericUpDown>(f, "nudFeeRate").Value = 2m;
                    Tick(f, 0, 50m, 3);
                    Tick(f, 1, 50m, 2);
                    Save(f);
                });
                Assert.Equal("收费比例：2%", Ui.Field<Label>(tile, "lblRate").Text);
                Assert.Equal("50%", rates.Items[0].SubItems[2].Text);
                // The tile's Data is kept for the database checks after Ui.Run.
                combo = tile.Data;
            });
            // The combo row and its items both reflect the edit: fee 2, with shares of 50 and 50.
            Assert.Equal(2m, DALHelper.Select<ComboFeeRecord>(engine, combo.ComboID).FeeRate);
            List<ComboItem> items = Current.GetKD008ByComboID(engine, combo.ComboID);
            Assert.Equal(2, items.Count);
            Assert.All(items, i => Assert.Equal(50m, i.AmtRate));
            Assert.Equal(new[] { "保存成功！", "保存成功！" }, Ui.Messages);
        }

        [Fact]
        public void TheComboDialogRefusesADuplicateNameSharesNotMaking100AndNoRate()
        {
            // Checks the dialog's refusals one at a time and then cancels, so nothing is written
            // and no message box shows.
            DatabaseEngine engine = TestEnv.NewUserDb();
            Rate(engine, "费率甲", 0.6m);
            Rate(engine, "费率乙", 0.38m);
            // Inserted directly, with the combo cache reloaded after it, so the duplicate-name
            // check and the page both see it.
            ComboFeeRecord old = new ComboFeeRecord() { ComboID = BLLCommon.CreateGUID(IDCate.ComboID), USID = Current.USID, ComboName = "老套餐", FeeRate = 1m, IsActive = 1 };
            Assert.True(DALHelper.Insert<ComboFeeRecord>(engine, old));
            Current.LoadKD006List(engine);
            Ui.Run(() =>
            {
                UCComboList page = ShowPage(new UCComboList());
                Dialog(() => Click(Ui.Field<UCAddButton>(page, "ucAddButton1")), f =>
                {
                    TextBox name = Ui.Field<TextBox>(f, "txtComboName");
                    Ok(f);
                    Assert.Equal("请输入“套餐名称”", Error(f, "txtComboName"));
                    name.Text = "新套餐";
                    Ok(f);
                    Assert.Equal("请至少选择一个费率", Error(f, "dgvItems"));

                    // Spaces around the name are ignored: the error names 老套餐 and reports a
                    // duplicate.
                    name.Text = " 老套餐 ";
                    Tick(f, 0, 60m, 3);
                    Tick(f, 1, 40m, 2);
                    Ok(f);
                    Assert.Equal("套餐名称“老套餐”已存在，请换一个名称", Error(f, "txtComboName"));

                    name.Text = "新套餐";
                    // Worked: 60 + 30 = 90, so the total check refuses.
                    Tick(f, 1, 30m, 2);
                    Ok(f);
                    Assert.Equal("所选费率的金额比例合计为90%，应为100%", Error(f, "dgvItems"));
                    // The total is back at 100, but a count of 0 is refused for that rate.
                    Tick(f, 1, 40m, 0);
                    Ok(f);
                    Assert.Equal("费率“费率乙”的金额比例应在0~100之间，笔数应大于0", Error(f, "dgvItems"));
                    Assert.True(f.Visible);
                    Cancel(f);
                });
                // Only the seeded combo's tile remains.
                Assert.Single(Ui.Field<Control>(page, "panelComboList").Controls.Cast<Control>());
            });
            Assert.Single(DALHelper.SelectDynamic<ComboFeeRecord>(engine, null));
            Assert.Empty(DALHelper.SelectDynamic<ComboItem>(engine, null));
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void AfterASecondComboIsAddedATileIsSelectedAndEditsReachIt()
        {
            // Adds two combos in turn, after which exactly one tile is selected, and a
            // double-click on the rate list edits that tile's combo.
            DatabaseEngine engine = TestEnv.NewUserDb();
            Rate(engine, "费率甲", 0.6m);
            Ui.Run(() =>
            {
                UCComboList page = ShowPage(new UCComboList());
                foreach (string name in new[] { "套餐一", "套餐二" })
                {
                    Dialog(() => Click(Ui.Field<UCAddButton>(page, "ucAddButton1")), f =>
                    {
                        Ui.Field<TextBox>(f, "txtComboName").Text = name;
                        Ui.Field<NumericUpDown>(f, "nudFeeRate").Value = 1m;
                        // The only rate takes the whole amount.
                        Tick(f, 0, 100m, 3);
                        Save(f);
                    });
                }
                // Only that exactly one tile is selected is required, not which one.
                UCCombo tile = Assert.Single(Ui.Field<Control>(page, "panelComboList").Controls.Cast<UCCombo>(), t => t.IsSelect);
                Dialog(() => Ui.DoubleClick(Ui.Field<ListView>(page, "ucLVRateList"), 0), f =>
                {
                    Ui.Field<TextBox>(f, "txtComboName").Text = "套餐三";
                    Save(f);
                });
                // The rename shows on the same tile object found before the edit.
                Assert.Equal("套餐三", Ui.Field<Label>(tile, "lblName").Text);
            });
        }

        // ---- POS管理 -------------------------------------------------------------------------

        [Fact]
        public void APosMerchantIsAddedEditedAndDeletedOnThePosPage()
        {
            // The merchant list lives in the frmPOSManage held in the page's _frm field, whose
            // menu items add, edit and delete.
            DatabaseEngine engine = TestEnv.NewUserDb();
            PosRate rate = Rate(engine, "费率甲", 0.6m);
            Ui.Run(() =>
            {
                UCPOSList page = ShowPage(new UCPOSList());
                frmPOSManage manage = Ui.Field<frmPOSManage>(page, "_frm");
                ListView list = Ui.Field<ListView>(manage, "ucListView1");
                // No rate is chosen in the dialog; the fee label already shows the only rate, and
                // the stored RateID is checked below.
                Dialog(() => Ui.Field<ToolStripMenuItem>(manage, "tsmiAddPos").PerformClick(), f =>
                {
                    Ui.Field<TextBox>(f, "txtPoAsName").Text = "好又多超市";
                    Ui.Field<TextBox>(f, "txtPosCode").Text = "P001";
                    Ui.Field<NumericUpDown>(f, "nudMinAmt").Value = 100m;
                    Ui.Field<NumericUpDown>(f, "nudMaxAmt").Value = 5000m;
                    Assert.Equal("按比例0.6%收取", Ui.Field<Label>(f, "lblFeeName").Text);
                    Save(f);
                });
                ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal("好又多超市", row.SubItems[1].Text);
                // The fee is shown with two decimals, and the amount range as min~max.
                Assert.Equal("0.60%", row.SubItems[5].Text);
                Assert.Equal("100.00~5000.00", row.SubItems[7].Text);

                // Selected and pumped before each command, so the selection change is handled
                // before the command runs.
                list.Items[0].Selected = true;
                Ui.Pump();
                Dialog(() => Ui.Field<ToolStripMenuItem>(manage, "tsmiEditPos").PerformClick(), f =>
                {
                    Assert.Equal("好又多超市", Ui.Field<TextBox>(f, "txtPoAsName").Text);
                    Ui.Field<TextBox>(f, "txtPoAsName").Text = "大润发";
                    Save(f);
                });
                Assert.Equal("大润发", Assert.Single(list.Items.Cast<ListViewItem>()).SubItems[1].Text);
                PosTerminal saved = Assert.Single(DALHelper.SelectDynamic<PosTerminal>(engine, null));
                Assert.Equal("大润发", saved.PoAsName);
                Assert.Equal(rate.RateID, saved.RateID);
                Assert.Equal(5000m, saved.MaxAmt);

                // 删除确认 answered No keeps the merchant; Yes deletes it.
                list.Items[0].Selected = true;
                Ui.Pump();
                // No on the first confirmation keeps the row; Yes on the second removes it.
                Ui.MessageAnswer = DialogResult.No;
                Ui.Field<ToolStripMenuItem>(manage, "tsmiDelPos").PerformClick();
                Assert.Single(list.Items.Cast<ListViewItem>());
                list.Items[0].Selected = true;
                Ui.Pump();
                Ui.MessageAnswer = DialogResult.Yes;
                Ui.Field<ToolStripMenuItem>(manage, "tsmiDelPos").PerformClick();
                Assert.Empty(list.Items);
            });
            Assert.Empty(DALHelper.SelectDynamic<PosTerminal>(engine, null));
            // Deleting also empties the cached merchant list.
            Assert.Empty(Current.KD003List);
            // Messages in order: two save boxes, then the two delete confirmations; index 2 is the
            // one answered No, and no further box follows.
            Assert.Equal("您确定要删除当前商户“大润发”吗？", Ui.Messages[2]);
            Assert.Equal(4, Ui.Messages.Count);
        }

        // ---- 每日操作 ------------------------------------------------------------------------

        [Fact]
        public void PendingPlansAreListedAndProcessedThroughTheDialog()
        {
            // Four plans: a pending swipe today, a pending repayment tomorrow, a pending swipe
            // nine days out and a swipe already done today; only the first two are pending inside
            // the page's range.
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord card = Samples.Card(engine, Samples.Customer(engine, "张三"), 10000m, 0m, string.Empty);
            DateTime today = DateTime.Now.Date;
            TransferPlan swipe = Samples.Plan(engine, card, TransCate.POS, 3000m, today.AddHours(10), TransState.Waiting);
            TransferPlan pay = Samples.Plan(engine, card, TransCate.Pay, 1000m, today.AddDays(1).AddHours(10), TransState.Waiting);
            Samples.Plan(engine, card, TransCate.POS, 500m, today.AddDays(9), TransState.Waiting);
            Samples.Plan(engine, card, TransCate.POS, 700m, today.AddHours(9), TransState.Succeed);
            TestEnv.LoadCaches(engine);
            List<string> titles = new List<string>();
            Ui.Run(() =>
            {
                UCTradingList page = ShowPage(new UCTradingList());
                ListView list = Ui.Field<ListView>(page, "ucLVMain");
                // The two pending plans of the next 7 days, and the totals row.
                Assert.Equal(3, list.Items.Count);
                // Totals row: column 4 holds the repayment of 1000 and column 5 the swipe of 3000.
                Assert.Equal("合计：", list.Items[2].SubItems[3].Text);
                Assert.Equal("1000.00", list.Items[2].SubItems[4].Text);
                Assert.Equal("3000.00", list.Items[2].SubItems[5].Text);

                // The lambda captures i, but Dialog runs open() before the loop moves on, so each
                // double-click uses the current row.
                for (int i = 0; i < 2; i++)
                {
                    Dialog(() => Ui.DoubleClick(list, i), f =>
                    {
                        // The title and message are recorded to check the wording for each plan
                        // type.
                        titles.Add(f.Text + "|" + ((frmTransProcess)f).Msg);
                        Ok(f);
                    });
                    // The row's status column changes in place after OK.
                    Assert.Equal("已处理", list.Items[i].SubItems[9].Text);
                }
            });
            Assert.Equal(2, titles.Count);
            Assert.StartsWith("刷卡交易处理|序号：1\r\n客户：张三", titles[0]);
            Assert.EndsWith("消费金额：3000.00 元", titles[0]);
            Assert.StartsWith("还款交易处理|序号：2", titles[1]);
            Assert.EndsWith("还款金额：1000.00 元", titles[1]);
            Assert.Equal((int)TransState.Succeed, DALHelper.Select<TransferPlan>(engine, swipe.TPID).TransState);
            Assert.Equal((int)TransState.Succeed, DALHelper.Select<TransferPlan>(engine, pay.TPID).TransState);
            KaCardRecord k = DALHelper.Select<KaCardRecord>(engine, card.KID);
            // Worked: 10000 − 3000 for the swipe + 1000 for the repayment = 8000, and
            // CurrentPeriodPayAmt goes 3000 − 1000 = 2000.
            Assert.Equal(8000m, k.CurrnetAmt);
            Assert.Equal(2000m, k.CurrentPeriodPayAmt);
            // Processing shows no message box.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void CancellingTheDialogChangesNothingAndAPlanDoneMeanwhileIsRefused()
        {
            // Cancelling leaves the plan and the card as they were; a plan then processed outside
            // the page is refused by the dialog.
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord card = Samples.Card(engine, Samples.Customer(engine, "李四"), 10000m, 0m, string.Empty);
            TransferPlan swipe = Samples.Plan(engine, card, TransCate.POS, 3000m, DateTime.Now.Date.AddHours(10), TransState.Waiting);
            TestEnv.LoadCaches(engine);
            Ui.Run(() =>
            {
                UCTradingList page = ShowPage(new UCTradingList());
                ListView list = Ui.Field<ListView>(page, "ucLVMain");
                // Cancel itself is passed as the fill, so the dialog is cancelled at once.
                Dialog(() => Ui.DoubleClick(list, 0), Cancel);
                Assert.Equal("待处理", list.Items[0].SubItems[9].Text);
                Assert.Equal((int)TransState.Waiting, DALHelper.Select<TransferPlan>(engine, swipe.TPID).TransState);
                Assert.Equal(10000m, DALHelper.Select<KaCardRecord>(engine, card.KID).CurrnetAmt);

                // Processed elsewhere (交易管理) while this list still shows it waiting.
                Assert.True(BLLAcc.SetTransProcess(swipe.TPID).Result);
                // OK on the stale row shows the not-pending box, and the list keeps showing the
                // row as waiting.
                Dialog(() => Ui.DoubleClick(list, 0), Ok);
                Assert.Equal("待处理", list.Items[0].SubItems[9].Text);
            });
            Assert.Equal(new[] { "当前要操作的记录已不是待处理，请重新查询后再操作！" }, Ui.Messages);
            KaCardRecord k = DALHelper.Select<KaCardRecord>(engine, card.KID);
            // The swipe was applied once, by SetTransProcess: 10000 − 3000 = 7000, with
            // CurrentPeriodPayAmt at 3000; the refused OK changed nothing more.
            Assert.Equal(7000m, k.CurrnetAmt);
            Assert.Equal(3000m, k.CurrentPeriodPayAmt);
        }
    }
}
