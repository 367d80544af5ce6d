/*
 * Drives the program's start-up through its real forms on the shared UI thread that Ui.Run
 * provides, with TestEnv setting up a fresh user folder for each test. The loading dialog is
 * checked three ways: creating a new user's database from the template, upgrading an older
 * database, and failing when the template is missing. The main window is checked for the page each
 * tab shows, for hiding to and returning from the tray, and for rebuilding page forms that were
 * closed. Pages are located as the single visible child of the main window's panelUC, and private
 * controls are reached by field name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// The start: loading the signed-in user's database and the main window's pages.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Shows frmLoadData modally with IsAutoClose set, then reads IsFrist once the dialog has
        /// closed, so the caller gets both the result and whether a database was made.
        /// </summary>
        private static DialogResult Load(out bool isFrist)
        {
            frmLoadData ld = new frmLoadData();
            ld.IsAutoClose = true;
            DialogResult result = ld.ShowDialog();
            isFrist = ld.IsFrist;
            return result;
        }

        [Fact]
        public void LoadingMakesANewUsersDatabaseFromTheTemplateOnce()
        {
            // The folder holds only the template, so the first load must build the user's database
            // from it.
            TestEnv.NewFolder();
            Ui.Run(() =>
            {
                bool isFrist;
                Assert.Equal(DialogResult.OK, Load(out isFrist));
                Assert.True(isFrist);
                Assert.True(File.Exists(Current.GetDBPath(TestEnv.USID)));
                Assert.NotNull(Current.KD001List);
                Assert.NotNull(Current.KD007List);

                // A second load over the same folder finds the database already there, so IsFrist
                // turns false.
                Assert.Equal(DialogResult.OK, Load(out isFrist));
                Assert.False(isFrist);
            });
        }

        [Fact]
        public void LoadingUpgradesAnOlderDatabase()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            Samples.Customer(engine, "张三");
            using (CustomQuery cq = new CustomQuery(engine))
            {
                // Replaces scd002 with one row at version 1, so loading has to take this database
                // up to Current.DBVer.
                cq.AppendSQL("delete from scd002; insert into scd002 (Ver, CreateDate) values (1, @d)");
                cq.AddInParameter("d", System.Data.DbType.DateTime, DateTime.Now);
                cq.ExecuteNonQuery();
            }
            Ui.Run(() =>
            {
                bool isFrist;
                Assert.Equal(DialogResult.OK, Load(out isFrist));
                Assert.False(isFrist);
            });
            // The upgrade must keep existing data, which is why the customer added before loading
            // is still expected afterwards.
            Assert.Equal(Current.DBVer, Current.GetFristSCD002(Current.CreateDataBase()).Ver);
            Assert.Equal("张三", Assert.Single(Current.KD001List).CName);
        }

        [Fact]
        public void LoadingWithoutTheTemplateFailsWithItsMessage()
        {
            TestEnv.NewFolder();
            File.Delete(Current.GetDBModelPath());
            Ui.Run(() =>
            {
                // The handler stays queued and returns false until btnOK is visible; only then
                // does it click it and report itself done.
                Ui.WhenDialog(f =>
                {
                    Button ok = Ui.Field<Button>(f, "btnOK");
                    if (!ok.Visible) return false;
                    ok.PerformClick();
                    return true;
                });
                bool isFrist;
                Assert.NotEqual(DialogResult.OK, Load(out isFrist));
            });
            // The failure text is recorded by Ui's message-box answerer, so it is read after
            // Ui.Run returns.
            Assert.StartsWith("数据加载失败：", Assert.Single(Ui.Messages));
        }
    
        private static void Click(Control tab)
        {
            // Calls the protected OnClick through reflection, which raises Click on any control,
            // including ones that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { EventArgs.Empty });
        }

        private static Control VisiblePage(Panel panelUC)
        {
            // Single throws if no child or more than one child is visible, so this also checks
            // that exactly one page is shown.
            return panelUC.Controls.Cast<Control>().Single(c => c.Visible);
        }

        private static Panel ShowMain(frmMain main)
        {
            main.Show();
            Panel panelUC = Ui.Field<Panel>(main, "panelUC");
            // The panel may still be empty right after Show, so this pumps messages in 50 ms
            // steps, at most 100 times, until a page appears.
            for (int i = 0; i < 100 && panelUC.Controls.Count == 0; i++) Ui.Pump(50);
            Assert.IsType<UCTradingList>(VisiblePage(panelUC));
            return panelUC;
        }

        [Fact]
        public void TheMainWindowLoadsThenEachTabShowsItsPage()
        {
            TestEnv.NewFolder();
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                Panel panelUC = ShowMain(main);
                Assert.True(File.Exists(Current.GetDBPath(TestEnv.USID)));

                // Tabs and pages are paired by index, so both arrays must keep the same order and
                // length.
                string[] tabs = { "tbtnCustomer", "tbtnPos", "tbtnPosFee", "tbtnCombo", "tbtnPlan", "tbtnTransManage", "tbtnSettlement" };
                Type[] pages = { typeof(UCCustomerList), typeof(UCPOSList), typeof(UCPOSFeeList), typeof(UCComboList), typeof(UCPlanMark), typeof(UCTradingManage), typeof(UCSettlementList) };
                for (int i = 0; i < tabs.Length; i++)
                {
                    Click(Ui.Field<Control>(main, tabs[i]));
                    Assert.IsType(pages[i], VisiblePage(panelUC));
                }

                // The close link hides the window to the tray, and the tray menu's 打开卡宝 brings it back.
                Click(Ui.Field<Control>(main, "ucLinkClose"));
                Assert.False(main.Visible);
                Ui.Field<ToolStripMenuItem>(main, "tsmiOpenMain").PerformClick();
                Assert.True(main.Visible);

                // A customer added on 客户管理 is offered on 每日操作 when the user comes back to it.
                Click(Ui.Field<Control>(main, "tbtnCustomer"));
                UCCustomerList customers = (UCCustomerList)VisiblePage(panelUC);
                // Adding a customer sets IsChange, and switching to 每日操作 clears it again after the
                // customer list has been reloaded there.
                Assert.False(customers.IsChange);
                // The handler is posted for the next modal dialog, so it fills in the name and
                // presses OK while the add dialog is open.
                Ui.OnNextDialog(f =>
                {
                    Ui.Field<TextBox>(f, "txtCName").Text = "赵六";
                    Ui.Field<OKCancelButton>(f, "okCancelButton1").OKButton.PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(Ui.Field<frmCustomerManage>(customers, "_frm"), "tsmiAddCustomer").PerformClick();
                Assert.True(customers.IsChange);
                Click(Ui.Field<Control>(main, "tbtnEveryDay"));
                Assert.False(customers.IsChange);
                ComboBox selector = Ui.Field<ComboBox>(Ui.Field<ucSelectCustomer>(VisiblePage(panelUC), "ucSelectCustomer1"), "cbCardList");
                Assert.Contains(selector.Items.Cast<object>(), item => selector.GetItemText(item) == "赵六");
                // The tray icon is hidden before the window is disposed.
                Ui.Field<NotifyIcon>(main, "notifyIcon1").Visible = false;
                main.Dispose();
            });
        }

        [Fact]
        public void APageWhoseFormWasClosedShowsANewWorkingFormWhenItsTabIsOpenedAgain()
        {
            Samples.Customer(TestEnv.NewUserDb(), "张三");
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                Panel panelUC = ShowMain(main);
                // Each tab's page keeps its form in _frm, and the checks below expect the same
                // page object to hold a new form after its old form has been closed.
                foreach (string tab in new[] { "tbtnPos", "tbtnPlan", "tbtnTransManage", "tbtnCustomer" })
                {
                    Click(Ui.Field<Control>(main, tab));
                    Control page = VisiblePage(panelUC);
                    Form closed = Ui.Field<Form>(page, "_frm");
                    Ui.Field<ToolStripMenuItem>(closed, "tsmClose").PerformClick();
                    Assert.True(closed.IsDisposed);
                    Click(Ui.Field<Control>(main, "tbtnEveryDay"));
                    Click(Ui.Field<Control>(main, tab));
                    Form shown = Ui.Field<Form>(page, "_frm");
                    Assert.False(shown.IsDisposed);
                    // The tab name is passed as the failure message so that a failure points to
                    // the page involved.
                    Assert.True(shown.Visible, tab);
                }

                // The new 客户管理 form lists the customers and opens its 添加客户 dialog.
                frmCustomerManage customers = Ui.Field<frmCustomerManage>(VisiblePage(panelUC), "_frm");
                // The customer's name is read from the row's second column.
                Assert.Equal("张三", Assert.Single(Ui.Field<ListView>(customers, "ucLVCustomer").Items.Cast<ListViewItem>()).SubItems[1].Text);
                Form dialog = null;
                // Keeps the dialog that opened and cancels it, so the type can be checked after
                // the click returns.
                Ui.OnNextDialog(f => { dialog = f; Ui.Field<OKCancelButton>(f, "okCancelButton1").CancelButton.PerformClick(); });
                Ui.Field<ToolStripMenuItem>(customers, "tsmiAddCustomer").PerformClick();
                Assert.IsType<frmAddCustomer>(dialog);
                Ui.Field<NotifyIcon>(main, "notifyIcon1").Visible = false;
                main.Dispose();
            });
        }
    }
}
