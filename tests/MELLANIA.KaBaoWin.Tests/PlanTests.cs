/*
 * Drives the plan page end to end. Each test seeds rates, merchants, combos and a card straight
 * into a fresh user database and reloads the caches. It then opens the page in a shown window and
 * presses its menu items while Ui answers the dialogs and message boxes those clicks open. Answer
 * registers a fill for the next dialog before the menu click that opens it. It then presses OK
 * and, if the dialog stays open, records its field errors in s_refused and cancels it. The page's
 * DataList, its list view and the rows read back by Saved are then compared; s_refused and s_shown
 * are static, with OpenPage clearing s_refused and each StartPlan overwriting s_shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// Job 10, 交易规划: the UCPlanMark page, its plan maker and plan row dialogs, and the save to kd004.
    /// </summary>
    public class PlanTests
    {
        /// <summary>
        /// The database and seeded rows a test and its helpers share; each test sets them again
        /// before Ui.Run.
        /// </summary>
        private DatabaseEngine _db;
        private CustomerRecord _customer;
        private KaCardRecord _card;
        private PosRate _rateA, _rateB;
        private PosTerminal _a1, _a2, _b1;
        /// <summary>
        /// Set by every Card call to ten days from today, so after TwoRateCard it holds the pay
        /// date of both cards.
        /// </summary>
        private DateTime _payDate;

        /// <summary>
        /// A card paid off ten days from now, on a combo of two rates at 50% each: rate A (0.6%, fee
        /// capped at 20) with two merchants open all day taking 1000-5000 every 2 hours, 2 swipes a
        /// day; rate B (0.5%, fee at least 10) with one merchant open 8-10 taking 500-3000 every
        /// hour, 3 swipes a day. 18000 makes 2 swipes of 4500 at A and 3 of 3000 at B. The customer's
        /// first card is another one, which the plan row dialog shows (disabled) for new rows.
        /// </summary>
        private void TwoRateCard()
        {
            _db = TestEnv.NewUserDb();
            _customer = Samples.Customer(_db, "张三");
            _rateB = Rate(0.5m, 10m, 0m);     // first: the plan row dialog offers it until told otherwise
            _rateA = Rate(0.6m, 0m, 20m);
            _a1 = Pos(_rateA, "甲一", 0, 24, 1000m, 5000m, 2);
            _a2 = Pos(_rateA, "甲二", 0, 24, 1000m, 5000m, 2);
            _b1 = Pos(_rateB, "乙一", 8, 10, 500m, 3000m, 1);
            // An empty combo is named 套餐0 by Combo, so the dialog later showing 套餐6 proves the
            // second card, not this first one, was chosen.
            Card(_customer, Combo());
            // Six objects make two (rate, share, count) triples, and Combo names the combo from
            // the object count.
            _card = Card(_customer, Combo(_rateA, 50m, 2, _rateB, 50m, 3));
        }

        /// <summary>
        /// Goes from a started plan to a save: the list holds every plan row plus one totals row,
        /// and saving empties the list, disables the save item and stores the same TPIDs as Waiting
        /// rows.
        /// </summary>
        [Fact]
        public void APlanMadeOnThePageIsShownWithItsTotalAndSavedToKd004()
        {
            TwoRateCard();
            // Assigned inside Ui.Run and read after it returns, where the stored rows are
            // compared.
            List<TransferPlan> plan = null;
            Ui.Run(() =>
            {
                frmPlanMark page = OpenPage();
                StartPlan(page, _customer.CID, 18000m, _card.KID);
                plan = page.DataList;
                ListView lv = Ui.Field<ListView>(page, "ucLV");
                Assert.Equal(plan.Count + 1, lv.Items.Count);
                // Fee total worked: at A, 0.6% of 4500 is 27, capped to 20, twice makes 40; at B,
                // 0.5% of 3000 is 15, above the 10 minimum, three times makes 45; 40 + 45 = 85.
                Assert.Equal(new[] { "合计：", "18000.00", "18000.00", "85.00" }, Cells(lv.Items[plan.Count], 4));
                Assert.Contains("张三", Ui.Field<Label>(page, "lblMsg").Text);
                // s_shown is read by StartPlan from the dialog's combo and pay-date labels after
                // the card is set.
                Assert.StartsWith("套餐6 " + _payDate.ToString("yyyy-MM-dd"), s_shown);

                // The save's confirmation is answered through Ui, which records both boxes for the
                // check after Ui.Run.
                Menu(page, "tsmSavePlan").PerformClick();
                Assert.Empty(lv.Items);
                Assert.False(Menu(page, "tsmSavePlan").Enabled);
            });
            Assert.Equal(new[] { "您确定要保存当前规划记录？", "保存规划记录成功！" }, Ui.Messages);
            List<TransferPlan> saved = Saved();
            // Both sides are sorted, so the order rows come back from the table does not matter.
            Assert.Equal(plan.Select(p => p.TPID).OrderBy(t => t), saved.Select(p => p.TPID).OrderBy(t => t));
            Assert.All(saved, p => Assert.True(p.CID == _customer.CID && p.KID == _card.KID && p.TransState == (int)TransState.Waiting));
            Assert.Equal(18000m, saved.Sum(p => p.PlanInpAmt));
            Assert.Equal(18000m, saved.Sum(p => p.PlanOutAmt));
        }

        /// <summary>
        /// Walks the made plan row by row, checking each swipe against its merchant and rate, and
        /// that each day's repayment is swiped back in full that same day.
        /// </summary>
        [Fact]
        public void EachSwipeKeepsItsMerchantsHoursBoundsAndSpacingWithTheRatesFeeAndEachDayIsRepaidFirst()
        {
            TwoRateCard();
            // One second of slack, so a row planned at the very moment the plan is made still
            // counts as not in the past.
            DateTime start = DateTime.Now.AddSeconds(-1);
            List<TransferPlan> plan = null;
            Ui.Run(() => plan = StartPlan(OpenPage(), _customer.CID, 18000m, _card.KID).DataList);

            Dictionary<string, PosTerminal> merchants = new[] { _a1, _a2, _b1 }.ToDictionary(p => p.POID);
            List<TransferPlan> swipes = plan.Where(p => p.Cate == (int)TransCate.POS).ToList();
            Assert.Equal(new[] { 4500m, 4500m }, swipes.Where(p => p.RateID == _rateA.RateID).Select(p => p.PlanOutAmt));
            Assert.Equal(new[] { 3000m, 3000m, 3000m }, swipes.Where(p => p.RateID == _rateB.RateID).Select(p => p.PlanOutAmt));
            // Fees worked as in the first test: 20 at A after the cap, 15 at B, above its 10
            // minimum.
            Assert.All(swipes, p => Assert.Equal(p.RateID == _rateA.RateID ? 20m : 15m, p.PosFee));
            // Rate A's two swipes must go to 甲一 then 甲二, one each, in plan order.
            Assert.Equal(new[] { _a1.POID, _a2.POID }, swipes.Where(p => p.RateID == _rateA.RateID).Select(p => p.POID));

            TransferPlan previous = null;
            decimal dayOwed = 0m;
            // Rows are read in DataList order: a Pay row opens a day, and the swipes after it must
            // bring dayOwed back to zero before the next Pay row, which must fall on a later date.
            foreach (TransferPlan p in plan)
            {
                Assert.True(p.PlanTime >= start && p.PlanTime.Date <= _payDate, "outside today.." + _payDate + ": " + p.PlanTime);
                if (p.Cate == (int)TransCate.Pay)
                {
                    Assert.Equal(0m, dayOwed);
                    Assert.True(previous == null || p.PlanTime.Date > previous.PlanTime.Date);
                    dayOwed = p.PlanInpAmt;
                }
                else
                {
                    PosTerminal pos = merchants[p.POID];
                    Assert.InRange(p.PlanOutAmt, pos.MinAmt, pos.MaxAmt);
                    // MaxHH is an exclusive end: for 乙一, open 8 to 10, a swipe may fall from 08:00
                    // up to one tick before 10:00.
                    Assert.InRange(p.PlanTime.TimeOfDay, TimeSpan.FromHours(pos.MinHH), TimeSpan.FromHours(pos.MaxHH) - TimeSpan.FromTicks(1));
                    // Spacing counts from the row just before, Pay row included: 乙一 needs at least
                    // 1 hour, 甲一 and 甲二 at least 2.
                    Assert.True(p.PlanTime >= previous.PlanTime.AddHours(pos.SpaceMin), pos.PoAsName + " at " + p.PlanTime + " after " + previous.PlanTime);
                    Assert.Equal(previous.PlanTime.Date, p.PlanTime.Date);
                    dayOwed -= p.PlanOutAmt;
                }
                previous = p;
            }
            // The last day's repayment must be swiped back in full too.
            Assert.Equal(0m, dayOwed);
            Assert.Equal(18000m, plan.Sum(p => p.PlanInpAmt));
        }

        /// <summary>
        /// With at most 1000 a swipe and one swipe a day, 50000 cannot fit before the pay day; one
        /// swipe is planned each day up to and including it, and the rest gets a row of its own.
        /// </summary>
        [Fact]
        public void AnAmountTooLargeForTheDaysLeftIsPlannedDailyToThePaymentDayAndTheRestShownUnplanned()
        {
            _db = TestEnv.NewUserDb();
            _customer = Samples.Customer(_db, "张三");
            // No fee bounds, and a merchant open all day with no spacing, so only MaxAmt and
            // MaxCount limit each day.
            PosRate rate = Rate(0.6m, 0m, 0m);
            Pos(rate, "丙一", 0, 24, 0m, 1000m, 0);
            _card = Card(_customer, Combo(rate, 100m, 1));
            Ui.Run(() =>
            {
                // No card is passed, so StartPlan leaves the card picker as the dialog sets it;
                // this customer has only one card.
                frmPlanMark page = StartPlan(OpenPage(), _customer.CID, 50000m);
                List<DateTime> days = page.DataList.Where(p => p.Cate == (int)TransCate.POS).Select(p => p.PlanTime.Date).ToList();
                // The first day may be today or tomorrow, that is ten or nine days before the pay
                // date.
                Assert.InRange(days[0], _payDate.AddDays(-10), _payDate.AddDays(-9));
                // The days must be consecutive, none skipped or doubled.
                Assert.Equal(Enumerable.Range(0, days.Count).Select(i => days[0].AddDays(i)), days);
                Assert.Equal(_payDate, days.Last());

                // Worked: starting today, eleven days give 11000 planned and 39000 unplanned;
                // starting tomorrow, ten days give 10000 and 40000.
                string planned = (1000m * days.Count).ToString("0.00"), unplanned = (50000m - 1000m * days.Count).ToString("0.00");
                ListView lv = Ui.Field<ListView>(page, "ucLV");
                // The totals row comes second to last, and the unplanned row last.
                Assert.Equal(new[] { "合计：", planned, planned }, Cells(lv.Items[lv.Items.Count - 2], 3));
                Assert.Equal(new[] { "未规划金额：", unplanned, unplanned }, Cells(lv.Items[lv.Items.Count - 1], 3));
            });
        }

        /// <summary>
        /// Adds, edits and deletes rows on a made plan, then checks that the save writes exactly
        /// the changed list.
        /// </summary>
        [Fact]
        public void RowsAddedEditedAndDeletedThroughThePlanRowDialogAreWhatIsSaved()
        {
            TwoRateCard();
            TransferPlan edited = null, deleted = null;
            // 9:30 lies inside 乙一's 8 to 10 opening hours, and three days out is before the pay
            // date.
            DateTime addedTime = DateTime.Today.AddDays(3).AddHours(9).AddMinutes(30);
            Ui.Run(() =>
            {
                frmPlanMark page = StartPlan(OpenPage(), _customer.CID, 18000m, _card.KID);
                ListView lv = Ui.Field<ListView>(page, "ucLV");
                int count = page.DataList.Count;

                // FillTrans only registers the fill; the menu click opens the dialog. A zero
                // amount keeps the dialog open, so Answer records the error and cancels, and the
                // row count stays the same.
                FillTrans(_rateB, _b1, 0m, addedTime);            // refused: no amount
                Menu(page, "tsmAddPlan").PerformClick();
                Assert.Equal(count, page.DataList.Count);
                FillTrans(_rateB, _b1, 1000m, addedTime);
                Menu(page, "tsmAddPlan").PerformClick();
                Assert.Equal(count + 1, page.DataList.Count);

                int at = page.DataList.FindIndex(p => p.POID == _a2.POID);
                edited = page.DataList[at];
                // Only the amount is changed; the saved row shows that the merchant and rate the
                // row had are kept.
                Answer(f => Ui.Field<NumericUpDown>(f, "nudAmt").Value = 2000m);
                // List rows follow DataList order, so double-clicking item at opens the dialog for
                // DataList[at].
                Ui.DoubleClick(lv, at);

                deleted = page.DataList.First(p => p.Cate == (int)TransCate.Pay);
                // The list view item index equals the DataList index, so the first Pay row is the
                // one selected.
                lv.Items[page.DataList.IndexOf(deleted)].Selected = true;
                // Yes answers the delete confirmation; the answer is set back to OK before the
                // save, whose confirmation must let the save proceed.
                Ui.MessageAnswer = DialogResult.Yes;
                Menu(page, "tsmDelPlan").PerformClick();
                Ui.MessageAnswer = DialogResult.OK;
                Menu(page, "tsmSavePlan").PerformClick();
            });
            Assert.Equal("请输入“交易金额”", Assert.Single(s_refused));
            List<TransferPlan> saved = Saved();
            Assert.DoesNotContain(saved, p => p.TPID == deleted.TPID);
            TransferPlan e = Assert.Single(saved, p => p.TPID == edited.TPID);
            // Fee worked: 0.6% of 2000 is 12, under rate A's cap of 20, so it stays 12.
            Assert.Equal(new object[] { 2000m, 12m, _a2.POID, _rateA.RateID }, new object[] { e.PlanOutAmt, e.PosFee, e.POID, e.RateID });
            TransferPlan a = Assert.Single(saved, p => p.PlanTime == addedTime);
            // New row's fee: 0.5% of 1000 is 5, raised to rate B's minimum of 10; its card and
            // customer come from the plan being made.
            Assert.Equal(new object[] { (int)TransCate.POS, 1000m, 10m, _b1.POID, _rateB.RateID, _card.KID, _customer.CID },
                new object[] { a.Cate, a.PlanOutAmt, a.PosFee, a.POID, a.RateID, a.KID, a.CID });
            // Deleting a Pay row lowers the repaid total by its amount, while the swipes stay.
            Assert.Equal(18000m - deleted.PlanInpAmt, saved.Sum(p => p.PlanInpAmt));
        }

        /// <summary>
        /// Four refused starts on one page: the first two by field errors in the dialog, the last
        /// two by message boxes, which leave empty entries in s_refused.
        /// </summary>
        [Fact]
        public void ThePlanMakerRefusesNoCardNoAmountAComboWithoutRatesAndRatesThatTakeNoSwipe()
        {
            _db = TestEnv.NewUserDb();
            // A customer without any card.
            CustomerRecord noCard = Samples.Customer(_db, "王五");
            _customer = Samples.Customer(_db, "张三");
            KaCardRecord noRates = Card(_customer, Combo());
            PosRate rate = Rate(0.6m, 0m, 0m);
            Pos(rate, "丁一", 0, 24, 5000m, 10000m, 0);
            // At a 100% share, 1000 is below the merchant's 5000 minimum, so no swipe can be
            // planned.
            KaCardRecord tooSmall = Card(_customer, Combo(rate, 100m, 5));
            Ui.Run(() =>
            {
                frmPlanMark page = OpenPage();
                StartPlan(page, noCard.CID, 1000m);
                StartPlan(page, _customer.CID, 0m, noRates.KID);
                StartPlan(page, _customer.CID, 1000m, noRates.KID);
                StartPlan(page, _customer.CID, 1000m, tooSmall.KID);
                // No refused start leaves rows behind or enables saving.
                Assert.Empty(Ui.Field<ListView>(page, "ucLV").Items);
                Assert.False(Menu(page, "tsmSavePlan").Enabled);
            });
            Assert.Equal(new[] { "请选择“银行卡”", "请输入“还款金额”", "", "" }, s_refused);
            Assert.Equal(new[] { "当前银行卡的套餐没有刷卡费率，请先为银行卡设置套餐！", "到最后还款日前排不下任何刷卡交易，请检查套餐费率下的POS商户！" }, Ui.Messages);
            Assert.Empty(Saved());
        }

        // ---- driving the forms ----

        /// <summary>Errors shown by the dialogs that refused (empty when a message box said why).</summary>
        private static readonly List<string> s_refused = new List<string>();

        /// <summary>The combo and last payment day the plan maker showed for the chosen card.</summary>
        private static string s_shown;

        /// <summary>
        /// Shows a new plan page in a host window and returns the frmPlanMark held in its _frm
        /// field, whose menu items and list view the tests drive.
        /// </summary>
        private static frmPlanMark OpenPage()
        {
            // Cleared here, so each test's s_refused holds only its own refusals.
            s_refused.Clear();
            UCPlanMark uc = new UCPlanMark();
            uc.ShowData();
            Form host = new Form() { Size = new Size(1280, 760) };
            host.Controls.Add(uc);
            host.Show();
            return Ui.Field<frmPlanMark>(uc, "_frm");
        }

        private static ToolStripMenuItem Menu(frmPlanMark page, string name) => Ui.Field<ToolStripMenuItem>(page, name);

        /// <summary>
        /// The customer is set before the card and the card before the amount, and the labels are
        /// read last, so s_shown reflects the chosen card.
        /// </summary>
        private static frmPlanMark StartPlan(frmPlanMark page, string cid, decimal amount, string kid = null)
        {
            Answer(f =>
            {
                Ui.Field<ucSelectCustomer>(f, "ucSelectCustomer1").Value = cid;
                if (kid != null) Ui.Field<ucSelectCard>(f, "ucSelectCard1").Value = kid;
                Ui.Field<NumericUpDown>(f, "nudPlanAmount").Value = amount;
                s_shown = Ui.Field<Label>(f, "lblCombo").Text + " " + Ui.Field<Label>(f, "lblPayDate").Text;
            });
            // Answer is registered before this click, since the click is what opens the dialog.
            Menu(page, "tsmStartPlan").PerformClick();
            return page;
        }

        /// <summary>
        /// Registers the fill for the next plan row dialog without opening it; the caller's menu
        /// click or double-click opens it.
        /// </summary>
        private static void FillTrans(PosRate rate, PosTerminal pos, decimal amt, DateTime time)
        {
            Answer(f =>
            {
                Ui.Field<RadioButton>(f, "rbPOS").Checked = true;
                Ui.Field<ComboBox>(f, "cbRate").SelectedValue = rate.RateID;
                Ui.Field<ucSelectPOS>(f, "ucSelectPOS1").Value = pos.POID;
                Ui.Field<NumericUpDown>(f, "nudAmt").Value = amt;
                Ui.Field<DateTimePicker>(f, "dtpPlanTime").Value = time;
            });
        }

        /// <summary>
        /// Fills the next dialog and clicks its OK outside the answering tick, so that message boxes
        /// it shows are answered too; a dialog that refuses is cancelled, its errors kept in s_refused.
        /// </summary>
        private static void Answer(Action<Form> fill)
        {
            Ui.OnNextDialog(f =>
            {
                fill(f);
                OKCancelButton buttons = Ui.Field<OKCancelButton>(f, "okCancelButton1");
                f.BeginInvoke((Action)(() =>
                {
                    buttons.OKButton.PerformClick();
                    // A result other than None means OK was accepted and the dialog is closing;
                    // only a dialog that refused goes on to record errors.
                    if (f.DialogResult != DialogResult.None) return;
                    ErrorProvider ep = Ui.Field<ErrorProvider>(f, "errorProvider1");
                    // listed first: asking a control for its error can add an error icon control
                    s_refused.Add(string.Join(" ", AllControls(f).ToList().Select(c => ep.GetError(c)).Where(t => t != string.Empty)));
                    // Cancelled, so the dialog closes and the click that opened it returns.
                    buttons.CancelButton.PerformClick();
                }));
            });
        }

        /// <summary>
        /// Depth first, each control before its children, so inputs inside nested containers are
        /// searched too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>
        /// Skip(1) drops the item's own text, its first subitem, and the next count cells are
        /// returned.
        /// </summary>
        private static IEnumerable<string> Cells(ListViewItem item, int count) =>
            item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(count).Select(c => c.Text);

        // ---- rows written as the program's dialogs write them ----

        private List<TransferPlan> Saved() => DALHelper.SelectDynamic<TransferPlan>(_db, null);

        private T Insert<T>(T row) where T : TableMetadata
        {
            // Fails the test at once if a seed row cannot be inserted; the row is returned so
            // calls can be chained.
            Assert.True(DALHelper.Insert<T>(_db, row));
            return row;
        }

        /// <summary>
        /// MinAmt and MaxAmt are the fee floor and cap, with 0 meaning none; the percentage also
        /// serves as the name.
        /// </summary>
        private PosRate Rate(decimal percent, decimal minFee, decimal maxFee) =>
            Insert(new PosRate() { RateID = BLLCommon.CreateGUID(IDCate.RateID), RateName = percent + "%", USID = Current.USID, POSFeeRate = percent, MinAmt = minFee, MaxAmt = maxFee, IsActive = 1 });

        /// <summary>
        /// Copies the rate's fee fields onto the merchant. minHH to maxHH are the opening hours,
        /// with maxHH excluded; spaceMin is in hours, and minAmt to maxAmt bound each swipe.
        /// </summary>
        private PosTerminal Pos(PosRate rate, string name, int minHH, int maxHH, decimal minAmt, decimal maxAmt, int spaceMin) => Insert(new PosTerminal()
        {
            POID = BLLCommon.CreateGUID(IDCate.PostID), USID = Current.USID, PosCode = name, PoAsName = name, KID = string.Empty, MinHH = minHH, MaxHH = maxHH,
            RateID = rate.RateID, FeeRate = rate.POSFeeRate, MinFee = rate.MinAmt, MaxFee = rate.MaxAmt, MinAmt = minAmt, MaxAmt = maxAmt, SpaceMin = spaceMin,
            UseDate = DateTime.Now, CreateDate = DateTime.Now, LastUpdate = DateTime.Now, Notes = string.Empty
        });

        /// <summary>A combo with items given as (rate, AmtRate, MaxCount) triples.</summary>
        private string Combo(params object[] items)
        {
            // The name counts objects, not triples: three per rate, so two rates give 套餐6.
            string id = Insert(new ComboFeeRecord() { ComboID = BLLCommon.CreateGUID(IDCate.ComboID), USID = Current.USID, ComboName = "套餐" + items.Length, ComboLevel = 1, FeeRate = 1m, IsActive = 1 }).ComboID;
            // Steps three at a time; the share must be passed as a boxed decimal and the count as
            // a boxed int, or the unboxing casts throw InvalidCastException (50 in place of 50m
            // would).
            for (int i = 0; i < items.Length; i += 3)
            {
                Insert(new ComboItem() { ComboID = id, RateID = ((PosRate)items[i]).RateID, USID = Current.USID, AmtRate = (decimal)items[i + 1], MaxCount = (int)items[i + 2] });
            }
            return id;
        }

        /// <summary>A card on the combo whose payment day is ten days from today; the caches are reloaded.</summary>
        private KaCardRecord Card(CustomerRecord customer, string comboID)
        {
            KaCardRecord k = Samples.Card(_db, customer, 50000m, 0m, comboID);
            // PayDay below gets only the day of the month, while _payDate keeps the full date for
            // the checks.
            _payDate = DateTime.Today.AddDays(10);
            UpdateItemCollection up = new UpdateItemCollection();
            up.Add(KaCardRecord.TableDataField.PayDay, _payDate.Day);
            // Exactly one row, the card just made, must be updated.
            Assert.Equal(1, new DALBase<KaCardRecord>(_db).UpdateByPrimaryKey(up, k.KID));
            // Reloaded so the pages' cached lists include the rows inserted here.
            TestEnv.LoadCaches(_db);
            return k;
        }
    }
}
