/*
 * Drives the trading, monthly statement, settling and fee collection screens end to end against a
 * fresh user database from TestEnv.NewUserDb, seeding rows with Samples and the helpers here, then
 * checking both what the screens show and what was written. Each UI step runs inside Ui.Run: pages
 * sit in a shown Form via Host, protected handlers are reached by reflection through Invoke, and
 * dialogs opened by a double-click are driven by OpenFirst before they return. Ui.MessageAnswer is
 * set before any step that asks for confirmation, and Ui.Messages collects the messages shown so
 * they can be asserted afterwards. All dates derive from the current month, so the statement
 * tested is the one of the month before.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// 交易管理 (UCTradingManage with frmTradingManage), 月结账单 (UCSettlementList), 结账 (frmClearingProcess)
    /// and 收费 (frmTakeFeeProcess).
    /// </summary>
    public class SettlementTests
    {
        /// <summary>Last month as the statement lists it.</summary>
        private static readonly int LastMonth = BLLCommon.DateTimeToYYYYMM(DateTime.Now.AddMonths(-1));

        /// <summary>A time inside last month's statement period (the card's AccDay is 5: the 2nd of last month).</summary>
        private static readonly DateTime InLastMonth = BLLCommon.GetAccDate(LastMonth, 5).AddDays(-3).AddHours(10);

        /// <summary>
        /// A customer's card on a 1.5% combo, its fee based on the month's swipes (总消费金额) and taken
        /// from the KeepAmt, with the caches loaded as after sign-in.
        /// </summary>
        private static KaCardRecord ComboCard(DatabaseEngine engine, decimal keepAmt)
        {
            // FeeRate 1.5 is a percent: on a fee base of 3000 the settled ChargeFee is 45, as
            // SettlingLastMonthWritesTheFeeByTheCardsCombo asserts.
            ComboFeeRecord combo = new ComboFeeRecord()
            {
                ComboID = BLLCommon.CreateGUID(IDCate.ComboID), USID = Current.USID, ComboName = "标准套餐",
                ComboLevel = 1, FeeRate = 1.5m, IsActive = 1
            };
            Assert.True(DALHelper.Insert<ComboFeeRecord>(engine, combo));
            // The card holds 20000 with the given KeepAmt; Samples.Card sets neither FeeBaseCate
            // nor FeeCate, so both are written afterwards by an update on the card's primary key.
            KaCardRecord k = Samples.Card(engine, Samples.Customer(engine, "赵六"), 20000m, keepAmt, combo.ComboID);
            UpdateItemCollection up = new UpdateItemCollection();
            up.Add(KaCardRecord.TableDataField.FeeBaseCate, (int)FeeBaseCate.TotalPOSAmt);
            up.Add(KaCardRecord.TableDataField.FeeCate, (int)TakeFeeCate.KeepAmt);
            // Exactly one row must change, which shows the card was found by its KID.
            Assert.Equal(1, new DALBase<KaCardRecord>(engine).UpdateByPrimaryKey(up, k.KID));
            // Loaded only after the combo and card are written, so the caches include both.
            TestEnv.LoadCaches(engine);
            // Returns the card re-read from the database, so the caller sees the updated fee
            // fields rather than the object Samples.Card returned.
            return DALHelper.Select<KaCardRecord>(engine, k.KID);
        }

        /// <summary>A settled, unpaid statement of last month, as frmClearingProcess writes it.</summary>
        private static void SettledStatement(DatabaseEngine engine, KaCardRecord k, decimal chargeFee, decimal posFee)
        {
            // end is the closing date of last month's statement for the card's AccDay; the period
            // runs from one month before end up to end, and the last pay date follows from PayDay.
            DateTime end = BLLCommon.GetAccDate(LastMonth, k.AccDay);
            // TotalProfit is chargeFee minus posFee, so the 45 and 18 used by the tests give 27
            // against 3000 swiped.
            Assert.True(DALHelper.Insert<MonthlyFeeSummary>(engine, new MonthlyFeeSummary()
            {
                KID = k.KID, CID = k.CID, YYYYMM = LastMonth, YYYY = end.Year, MM = end.Month, AccSDate = end.AddMonths(-1),
                AccEDate = end, LastPayDate = BLLCommon.GetLastPayDate(end, k.PayDay), PosAmt = 3000m, TotalPOSFee = posFee,
                FeeBaseCate = (int)FeeBaseCate.TotalPOSAmt, FeeBaseAmt = 3000m, ComboID = k.ServiceCombo, ComboName = "标准套餐",
                FeeRate = 1.5m, ChargeFee = chargeFee, TotalProfit = chargeFee - posFee, FeeCate = (int)TakeFeeCate.KeepAmt,
                IsClearing = (int)ClearingState.UnPay, BuildDate = DateTime.Now, TakeDate = DateTime.Now, Estate = 0
            }));
        }

        private static MonthlyFeeSummary Statement(DatabaseEngine engine, string kid)
        {
            // Finds the card's statement for last month by KID and YYYYMM and returns the first
            // match.
            QueryItemCollection q = new QueryItemCollection();
            q.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, kid);
            q.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, LastMonth);
            return DALHelper.SelectFristDynamic<MonthlyFeeSummary>(engine, q);
        }

        private static T Host<T>(T page) where T : UCListControlBase
        {
            // The page is shown in a visible 1300x760 form so its controls have handles and layout
            // before ShowData loads its rows and queued UI work is pumped.
            Form host = new Form() { Size = new Size(1300, 760) };
            host.Controls.Add(page);
            host.Show();
            page.ShowData();
            Ui.Pump(200);
            return page;
        }

        private static void Invoke(object target, Type owner, string method, object args)
        {
            // The non-public instance method is looked up on owner and called on target with args
            // as its only argument, then the queue is pumped so its effects are visible to the
            // test.
            owner.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new[] { args });
            Ui.Pump();
        }

        /// <summary>Clicks a cell of the transaction grid as the mouse would.</summary>
        private static void ClickCell(DataGridView grid, int row, string column)
        {
            // Runs the grid's own cell-click handling with the column index looked up by name, so
            // the page's CellClick handler fires as for a real click.
            Invoke(grid, typeof(DataGridView), "OnCellClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        /// <summary>月结账单 for last month, after 查询账单 is clicked.</summary>
        private static ListView Statements()
        {
            // Hosting runs ShowData; the click on ucAddButton1 then runs the query whose rows
            // ucLVMain shows.
            UCSettlementList page = Host(new UCSettlementList());
            Invoke(Ui.Field<UCAddButton>(page, "ucAddButton1"), typeof(Control), "OnClick", EventArgs.Empty);
            return Ui.Field<ListView>(page, "ucLVMain");
        }

        /// <summary>Double-clicks the first statement; the dialog it opens gets the body, then 取消 if still open.</summary>
        private static void OpenFirst(ListView list, Action<Form> dialog)
        {
            // The body is queued with BeginInvoke so it runs once the dialog's modal loop is
            // pumping; if it left DialogResult at None, btnCancel closes the dialog so ShowDialog
            // returns and the test goes on.
            Ui.OnNextDialog(f => f.BeginInvoke(new Action(() =>
            {
                dialog(f);
                if (f.DialogResult == DialogResult.None) Ui.Field<Button>(f, "btnCancel").PerformClick();
            })));
            // The double-click on row 0 opens the dialog modally, and the handler registered above
            // runs inside that loop.
            Ui.DoubleClick(list, 0);
            Ui.Pump();
        }

        private static string[] Cells(ListView list, int row, int from, int count)
        {
            // SubItems holds the item's own text at index 0, so from 1 skips the first column;
            // from 2 with count 3 returns the third to fifth columns.
            return list.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(from).Take(count).Select(s => s.Text).ToArray();
        }

        [Fact]
        public void TradingManageFindsTheMonthsPlansSetsOneProcessedAndDeletesAnother()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord k = ComboCard(engine, 0m);
            // Two plans fall inside last month and one a month earlier; the search for last month
            // must list only the first two, in the order asserted below.
            TransferPlan swipe = Samples.Plan(engine, k, TransCate.POS, 3000m, InLastMonth, TransState.Waiting);
            TransferPlan pay = Samples.Plan(engine, k, TransCate.Pay, 1000m, InLastMonth.AddHours(1), TransState.Waiting);
            Samples.Plan(engine, k, TransCate.POS, 500m, InLastMonth.AddMonths(-1), TransState.Waiting);
            string[] states = null;
            Ui.Run(() =>
            {
                frmTradingManage frm = Ui.Field<frmTradingManage>(Host(new UCTradingManage()), "_frm");
                Ui.Field<ucSelectCustomer>(frm, "ucSelectCustomer1").Value = k.CID;
                Ui.Field<ucSelectCard>(frm, "ucSelectCard1").Value = k.KID;
                Ui.Field<ucSelectMonth>(frm, "ucSelectMonth1").Value = BLLCommon.GetMonthFristDay(InLastMonth);
                Ui.Field<ToolStripMenuItem>(frm, "tsmSearch").PerformClick();
                DataGridView grid = Ui.Field<DataGridView>(frm, "dgData");
                Assert.Equal(new[] { swipe.TPID, pay.TPID }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["TPID"].Value));
                Assert.Equal("赵六", grid.Rows[0].Cells["Column2"].Value);

                // Every confirmation that follows is answered OK.
                Ui.MessageAnswer = DialogResult.OK;
                // The cell is clicked twice, yet the messages asserted below hold only one
                // confirmation for row 1, and the amounts show the swipe processed once.
                ClickCell(grid, 0, "colProcess");
                ClickCell(grid, 0, "colProcess");
                ClickCell(grid, 1, "colDel");
                // FormattedValue gives the state text each row shows.
                states = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colState"].FormattedValue).ToArray();
            });
            Assert.Equal(new[] { "已处理", "已删除" }, states);
            Assert.Equal(new[] { "您确定要把第【 1 】行记录设为已处理吗？", "操作成功", "您确定要把第【 2 】行记录删除？", "操作成功" }, Ui.Messages);
            KaCardRecord card = DALHelper.Select<KaCardRecord>(engine, k.KID);
            // Processing the 3000 swipe takes it off the current amount, 20000 - 3000 = 17000, and
            // adds it to the period's paid amount; deleting the pay plan changes neither.
            Assert.Equal(17000m, card.CurrnetAmt);
            Assert.Equal(3000m, card.CurrentPeriodPayAmt);
            // The deleted plan stays in the table with the Delete state instead of being removed.
            Assert.Equal((int)TransState.Delete, DALHelper.Select<TransferPlan>(engine, pay.TPID).TransState);
        }

        [Fact]
        public void TradingSearchWithoutACustomerIsRefused()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            // A plan exists, so the empty grid below comes from the refusal and not from missing
            // data.
            Samples.Plan(engine, ComboCard(engine, 0m), TransCate.POS, 3000m, InLastMonth, TransState.Waiting);
            Ui.Run(() =>
            {
                frmTradingManage frm = Ui.Field<frmTradingManage>(Host(new UCTradingManage()), "_frm");
                Ui.Field<ToolStripMenuItem>(frm, "tsmSearch").PerformClick();
                ErrorProvider errors = Ui.Field<ErrorProvider>(frm, "errorProvider1");
                Assert.Equal("请选择“客户名称”！", errors.GetError(Ui.Field<Control>(frm, "ucSelectCustomer1")));
                // The refusal shows only on the error provider beside the customer picker, with no
                // message box, as the empty Ui.Messages confirms.
                Assert.Equal(0, Ui.Field<DataGridView>(frm, "dgData").Rows.Count);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void SettlingLastMonthWritesTheFeeByTheCardsCombo()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord k = ComboCard(engine, 0m);
            // Only the succeeded swipe and payment count; the deleted 900 swipe appears neither as
            // a row nor in the totals.
            Samples.Plan(engine, k, TransCate.POS, 3000m, InLastMonth, TransState.Succeed);
            Samples.Plan(engine, k, TransCate.Pay, 2000m, InLastMonth.AddHours(1), TransState.Succeed);
            Samples.Plan(engine, k, TransCate.POS, 900m, InLastMonth.AddHours(2), TransState.Delete);
            string[] before = null, after = null, swipe = null, total = null;
            Ui.Run(() =>
            {
                // Yes answers the confirmation asked before settling.
                Ui.MessageAnswer = DialogResult.Yes;
                ListView list = Statements();
                // Read while the statement is still unsettled, starting at its second column.
                before = Cells(list, 0, 1, 7);
                OpenFirst(list, f =>
                {
                    ListView plans = Ui.Field<ListView>(f, "ucLV");
                    // Row 0 of the dialog's plan list is the swipe and row 2 the totals row that
                    // follows the two plan rows.
                    swipe = Cells(plans, 0, 2, 3);
                    total = Cells(plans, 2, 1, 4);
                    Ui.Field<Button>(f, "btnOK").PerformClick();
                });
                after = Cells(list, 0, 6, 6);
            });
            // The swipe's POS fee is 3000 x 0.6% = 18.00, as Samples.Plan computes it.
            Assert.Equal(new[] { "", "3000.00", "18.00" }, swipe);
            Assert.Equal(new[] { "合计：", "2000.00", "3000.00", "18.00" }, total);
            DateTime end = BLLCommon.GetAccDate(LastMonth, 5);
            Assert.Equal(new[] { "赵六", "赵六招行", "05号", LastMonth.ToString(), BLLCommon.DateToString(end.AddMonths(-1)) + "~" + BLLCommon.DateToString(end), "未结账", "" }, before);
            // After settling, the row shows the fee at 1.5% of 3000, 45.00, and a profit of 45 -
            // 18 = 27.00.
            Assert.Equal(new[] { "结算未付费", "2000.00", "3000.00", "18.00", "45.00", "27.00" }, after);
            Assert.Equal("生成【赵六招行】的【" + LastMonth + "】账单操作成功。", Ui.Messages.Last());
            MonthlyFeeSummary s = Statement(engine, k.KID);
            Assert.Equal((int)ClearingState.UnPay, s.IsClearing);
            Assert.Equal(1.5m, s.FeeRate);
            Assert.Equal(3000m, s.FeeBaseAmt);
            Assert.Equal(45m, s.ChargeFee);
            Assert.Equal("标准套餐", s.ComboName);
        }

        [Fact]
        public void SettlingIsRefusedWhileAPlanOfTheMonthIsPending()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord k = ComboCard(engine, 0m);
            Samples.Plan(engine, k, TransCate.POS, 3000m, InLastMonth, TransState.Succeed);
            // The pay plan is still Waiting, so settling must stop with a message counting one
            // unhandled plan.
            Samples.Plan(engine, k, TransCate.Pay, 2000m, InLastMonth.AddHours(1), TransState.Waiting);
            Ui.Run(() =>
            {
                Ui.MessageAnswer = DialogResult.Yes;
                OpenFirst(Statements(), f => Ui.Field<Button>(f, "btnOK").PerformClick());
            });
            Assert.StartsWith("当前银行卡在 " + LastMonth + " 月份还有 1 笔交易未处理", Assert.Single(Ui.Messages));
            // The month's statement keeps the Waiting state, so nothing was settled.
            Assert.Equal((int)ClearingState.Waiting, Statement(engine, k.KID).IsClearing);
        }

        [Fact]
        public void SettlingIsRefusedWhileTheCardsComboIsDisabled()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord k = ComboCard(engine, 0m);
            Samples.Plan(engine, k, TransCate.POS, 3000m, InLastMonth, TransState.Succeed);
            // The combo is disabled in the database only after ComboCard loaded the caches, and
            // settling is still refused as asserted below.
            UpdateItemCollection off = new UpdateItemCollection();
            off.Add(ComboFeeRecord.TableDataField.IsActive, 0);
            Assert.Equal(1, new DALBase<ComboFeeRecord>(engine).UpdateByPrimaryKey(off, k.ServiceCombo));
            Ui.Run(() =>
            {
                Ui.MessageAnswer = DialogResult.Yes;
                OpenFirst(Statements(), f => Ui.Field<Button>(f, "btnOK").PerformClick());
            });
            Assert.Equal("您当前银行卡所使用的“套餐信息”已停用！请先重新设置或启用套餐。", Ui.Messages.Last());
            Assert.Equal((int)ClearingState.Waiting, Statement(engine, k.KID).IsClearing);
        }

        [Fact]
        public void CollectingTheFeeTakesItFromTheKeepAmtAndMarksTheStatementPaid()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            // A KeepAmt of 100 covers the 45 fee set on the statement below.
            KaCardRecord k = ComboCard(engine, 100m);
            SettledStatement(engine, k, 45m, 18m);
            decimal offered = 0;
            string state = null;
            Ui.Run(() =>
            {
                Ui.MessageAnswer = DialogResult.Yes;
                ListView list = Statements();
                OpenFirst(list, f =>
                {
                    // The amount the dialog offers to collect is read before OK is clicked.
                    offered = Ui.Field<NumericUpDown>(f, "nudPayAmt").Value;
                    Ui.Field<Button>(f, "btnOK").PerformClick();
                });
                state = list.Items[0].SubItems[6].Text;
            });
            Assert.Equal(45m, offered);
            Assert.Equal("结算已付费", state);
            Assert.Equal("设置当前账单为已收费操作成功。", Ui.Messages.Last());
            // The 45 fee comes out of the KeepAmt, 100 - 45 = 55, and the statement records 45
            // taken with a profit of 45 - 18 = 27.
            Assert.Equal(55m, DALHelper.Select<KaCardRecord>(engine, k.KID).KeepAmt);
            MonthlyFeeSummary s = Statement(engine, k.KID);
            Assert.Equal((int)ClearingState.Pay, s.IsClearing);
            Assert.Equal(45m, s.TakeCharge);
            Assert.Equal(27m, s.TakeTotalProfit);
        }

        [Fact]
        public void CollectingMoreThanTheKeepAmtIsRefused()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            // A KeepAmt of 30 is below the 45 fee, so collecting is refused, the KeepAmt stays 30
            // and the statement stays unpaid.
            KaCardRecord k = ComboCard(engine, 30m);
            SettledStatement(engine, k, 45m, 18m);
            Ui.Run(() =>
            {
                Ui.MessageAnswer = DialogResult.Yes;
                OpenFirst(Statements(), f => Ui.Field<Button>(f, "btnOK").PerformClick());
            });
            Assert.StartsWith("当前银行卡的保留金额为30.00元，小于当前要扣除的费用！", Ui.Messages.Last());
            Assert.Equal(30m, DALHelper.Select<KaCardRecord>(engine, k.KID).KeepAmt);
            Assert.Equal((int)ClearingState.UnPay, Statement(engine, k.KID).IsClearing);
        }
    }
}
