/*
 * xUnit tests that drive the customer page through its menus and dialogs inside Ui.Run. They then
 * check the list views, the message boxes recorded in Ui.Messages and the rows in the user
 * database. Each test starts from a fresh database from TestEnv.NewUserDb, seeds it through
 * Samples and reloads Current.KD001List where needed before opening the page. Dialog input is
 * queued with OnDialog before the menu click that opens the dialog, and controls are reached by
 * field name through Ui.Field. The last test uses no window and only parses each record's ToXML
 * output.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// 客户管理: the page UCCustomerList with frmCustomerManage, its dialogs frmAddCustomer and frmAddCard.
    /// </summary>
    public class CustomerTests
    {
        /// <summary>The page as frmMain shows it: inside a window, then ShowData.</summary>
        private static frmCustomerManage OpenPage()
        {
            // The page is placed in a shown window before ShowData is called, then Ui.Pump(200)
            // runs before the form the page keeps in its field _frm is returned.
            Form host = new Form() { Size = new Size(1300, 760) };
            UCCustomerList page = new UCCustomerList();
            host.Controls.Add(page);
            host.Show();
            page.ShowData();
            Ui.Pump(200);
            return Ui.Field<frmCustomerManage>(page, "_frm");
        }

        private static void Menu(frmCustomerManage frm, string name)
        {
            // A dialog opened by this click is answered by whatever OnDialog queued beforehand,
            // and the pump afterwards lets the page refresh before the caller asserts.
            Ui.Field<ToolStripMenuItem>(frm, name).PerformClick();
            Ui.Pump();
        }

        /// <summary>The next dialog is handled after its opening call returns, so its own message boxes get answered.</summary>
        private static void OnDialog(Action<Form> body)
        {
            // Because the body is only queued, OnDialog must be called before the click that opens
            // the dialog, as every test here does.
            Ui.OnNextDialog(f => f.BeginInvoke(new Action(() => body(f))));
        }

        private static void Press(Form f, bool ok)
        {
            // Both buttons belong to the dialog's OKCancelButton field okCancelButton1; ok true
            // presses OK, false presses Cancel.
            OKCancelButton b = Ui.Field<OKCancelButton>(f, "okCancelButton1");
            (ok ? b.OKButton : b.CancelButton).PerformClick();
        }

        private static string Error(Form f, string control)
        {
            // ErrorProvider.GetError gives an empty string when the control has no error set.
            return Ui.Field<ErrorProvider>(f, "errorProvider1").GetError(Ui.Field<Control>(f, control));
        }

        private static int Count(string table)
        {
            using (CustomQuery cq = Current.CreateCustomQuery())
            {
                // There is no where clause, so this counts every row, including soft-deleted ones
                // with Estate -1.
                cq.AppendSQL("select count(*) from " + table);
                return Convert.ToInt32(cq.ExecuteScalar());
            }
        }

        [Fact]
        public void ACustomerAddedFromThePageMenuIsListed()
        {
            TestEnv.NewUserDb();
            Ui.Run(() =>
            {
                frmCustomerManage frm = OpenPage();
                OnDialog(f =>
                {
                    // The spaces around the name are expected to be gone in the listed row.
                    Ui.Field<TextBox>(f, "txtCName").Text = " 张三 ";
                    Ui.Field<TextBox>(f, "txtCPhone").Text = "13800000000";
                    Press(f, true);
                });
                Menu(frm, "tsmiAddCustomer");

                ListView list = Ui.Field<ListView>(frm, "ucLVCustomer");
                ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal("张三", row.SubItems[1].Text);
                Assert.Equal("13800000000", row.SubItems[3].Text);
            });
            // Only the save message appears. The saved customer belongs to TestEnv.USID and gets
            // "男" as its sex although the test never sets one.
            Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
            CustomerRecord saved = Assert.Single(Current.KD001List);
            Assert.Equal(TestEnv.USID, saved.USID);
            Assert.Equal("男", saved.Sex);
        }

        [Fact]
        public void ACardAddedToTheSelectedCustomerIsListedUnderIt()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "李四");
            Current.LoadKD001List(engine);
            Ui.Run(() =>
            {
                frmCustomerManage frm = OpenPage();
                OnDialog(f =>
                {
                    Ui.Field<TextBox>(f, "txtKaAsName").Text = "李四招行";
                    Ui.Field<TextBox>(f, "txtCardNO").Text = "6225 1234";
                    // The test expects bank 308 to be listed as 招商银行.
                    Ui.Field<ucSelectBank>(f, "ucSelectBank1").Value = 308;
                    Ui.Field<ucSelectDay>(f, "ucSDAccDay").Value = 20;
                    Ui.Field<ucSelectDay>(f, "ucSelectLastPay").Value = 8;
                    Ui.Field<NumericUpDown>(f, "nudAmt").Value = 50000m;
                    Ui.Field<CheckBox>(f, "cbIsActive").Checked = true;
                    Press(f, true);
                });
                Menu(frm, "tsmiAddCard");

                ListViewItem row = Assert.Single(Ui.Field<ListView>(frm, "ucLVCardList").Items.Cast<ListViewItem>());
                // Columns 1 to 7 hold the card name, bank, number, the two days with 号, the fee
                // days and the amount with two decimals. With days 20 and 8 the test expects 38,
                // which is also stored as FeeAccDay.
                Assert.Equal(new[] { "李四招行", "招商银行", "6225 1234", "20号", "8号", "38天", "50000.00" },
                    row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(7).Select(s => s.Text).ToArray());
                // Column 11 shows 是 because cbIsActive was checked, matching KaState 1 below.
                Assert.Equal("是", row.SubItems[11].Text);
            });
            Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
            KaCardRecord card = Assert.Single(Current.GetKD002ByCID(c.CID));
            Assert.Equal(308, card.BankID);
            Assert.Equal(1, card.KaState);
            Assert.Equal(38, card.FeeAccDay);
        }

        /// <summary>
        /// Presses OK while the table refuses inserts (as when the database can't be written), then
        /// again once it takes them.
        /// </summary>
        private static void PressAgainAfterAFailedInsert(Form f, DatabaseEngine engine, string table)
        {
            // The trigger makes SQLite abort any insert into the table, so the first press fails.
            // Its exception is swallowed so that the retry still runs.
            engine.ExecuteNonQuery("create trigger refuse before insert on " + table + " begin select raise(abort, 'refused'); end;");
            try { Press(f, true); } catch (Exception) { }
            engine.ExecuteNonQuery("drop trigger refuse;");
            Press(f, true);
            // If the retry did not close the dialog, it is cancelled so that its opening call
            // returns and the test reaches its asserts.
            if (f.DialogResult == DialogResult.None) Press(f, false);
        }

        [Fact]
        public void ANewCustomerOrCardIsInsertedWhenOKIsPressedAgainAfterAFailedSave()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            Samples.Customer(engine, "李四");
            Current.LoadKD001List(engine);
            Ui.Run(() =>
            {
                frmCustomerManage frm = OpenPage();
                OnDialog(f =>
                {
                    Ui.Field<TextBox>(f, "txtCName").Text = "张三";
                    PressAgainAfterAFailedInsert(f, engine, "kd001");
                });
                Menu(frm, "tsmiAddCustomer");

                OnDialog(f =>
                {
                    Ui.Field<TextBox>(f, "txtKaAsName").Text = "李四招行";
                    Ui.Field<TextBox>(f, "txtCardNO").Text = "6225 1234";
                    Ui.Field<ucSelectDay>(f, "ucSDAccDay").Value = 20;
                    Ui.Field<ucSelectDay>(f, "ucSelectLastPay").Value = 8;
                    Ui.Field<NumericUpDown>(f, "nudAmt").Value = 50000m;
                    PressAgainAfterAFailedInsert(f, engine, "kd002");
                });
                Menu(frm, "tsmiAddCard");
            });
            // Only the two successful retries leave a message, and each table gains exactly one
            // row; kd001 holds the sample plus the new customer.
            Assert.Equal(new[] { "保存成功！", "保存成功！" }, Ui.Messages);
            Assert.Equal(2, Count("kd001"));
            Assert.Equal(1, Count("kd002"));
        }

        [Fact]
        public void AnEmptyCustomerNameOrCardNumberKeepsTheDialogOpenAndWritesNothing()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            Samples.Customer(engine, "王五");
            Current.LoadKD001List(engine);
            string nameError = null, cardError = null;
            bool nameOpen = false, cardOpen = false;
            Ui.Run(() =>
            {
                frmCustomerManage frm = OpenPage();
                OnDialog(f =>
                {
                    // A name of only spaces counts as empty.
                    Ui.Field<TextBox>(f, "txtCName").Text = "   ";
                    Press(f, true);
                    nameError = Error(f, "txtCName");
                    nameOpen = f.Visible && f.DialogResult == DialogResult.None;
                    // Cancel closes the dialog that OK left open.
                    Press(f, false);
                });
                Menu(frm, "tsmiAddCustomer");

                OnDialog(f =>
                {
                    Ui.Field<TextBox>(f, "txtKaAsName").Text = "王五建行";
                    Ui.Field<NumericUpDown>(f, "nudAmt").Value = 10000m;
                    Press(f, true);
                    cardError = Error(f, "txtCardNO");
                    cardOpen = f.Visible && f.DialogResult == DialogResult.None;
                    Press(f, false);
                });
                Menu(frm, "tsmiAddCard");
            });
            Assert.Equal("请输入“客户名称”", nameError);
            Assert.Equal("请输入“银行卡号”，部份卡号也行。", cardError);
            Assert.True(nameOpen && cardOpen);
            // No message box appears and neither table gains a row; kd001 still holds only the
            // sample customer.
            Assert.Empty(Ui.Messages);
            Assert.Equal(1, Count("kd001"));
            Assert.Equal(0, Count("kd002"));
        }

        [Fact]
        public void CardAndCustomerAreSoftDeletedOnlyAfterYes()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "赵六");
            KaCardRecord k = Samples.Card(engine, c, 20000m, 0m, string.Empty);
            Current.LoadKD001List(engine);
            Current.ClearKD002List();
            Ui.Run(() =>
            {
                frmCustomerManage frm = OpenPage();
                ListView customers = Ui.Field<ListView>(frm, "ucLVCustomer");
                ListView cards = Ui.Field<ListView>(frm, "ucLVCardList");

                // The first confirmation is answered No, so the customer stays listed.
                Ui.MessageAnswer = DialogResult.No;
                Menu(frm, "tsmiDelCustomer");
                Assert.Single(customers.Items);

                Ui.MessageAnswer = DialogResult.Yes;
                cards.Items[0].Selected = true;
                // The pump lets the selection change reach the form before the card is deleted.
                Ui.Pump();
                Menu(frm, "tsmiDelCard");
                Assert.Empty(cards.Items);

                Menu(frm, "tsmiDelCustomer");
                Assert.Empty(customers.Items);
            });
            // Three confirmations were asked: the refused customer delete, the card delete (the
            // second message) and the accepted customer delete.
            Assert.Equal(3, Ui.Messages.Count);
            Assert.Equal("您确定要删除当前银行卡“赵六招行”[6225880000001234]吗？", Ui.Messages[1]);
            // Deletion only sets Estate to -1, so both rows are still readable here, while
            // KD001List no longer holds the customer.
            Assert.Equal(-1, DALHelper.Select<KaCardRecord>(engine, k.KID).Estate);
            Assert.Equal(-1, DALHelper.Select<CustomerRecord>(engine, c.CID).Estate);
            Assert.Empty(Current.KD001List);
        }

        [Fact]
        public void TextWithMarkupCharactersIsReadBackUnchangedFromEachRecordsXml()
        {
            // The angle brackets and ampersand must be escaped in each XML export and come back
            // unchanged after parsing.
            const string text = "<b>A & B</b>";
            Tuple<string, string>[] exports =
            {
                Tuple.Create(new CustomerRecord() { CName = text }.ToXML(), "CName"),
                Tuple.Create(new KaCardRecord() { Notes = text }.ToXML(), "Notes"),
                Tuple.Create(new PosTerminal() { Notes = text }.ToXML(), "Notes"),
                Tuple.Create(new TransferPlan() { Notes = text }.ToXML(), "Notes"),
                Tuple.Create(new MonthlyFeeSummary() { ComboName = text }.ToXML(), "ComboName"),
                Tuple.Create(new UserAccount() { UserName = text }.ToXML(), "UserName"),
                Tuple.Create(new uad001l() { UserAgent = text }.ToXML(), "UserAgent"),
                Tuple.Create(new PosRate() { RateName = text }.ToXML(), "RateName"),
                Tuple.Create(new ComboRate() { RateName = text }.ToXML(), "RateName"),
                Tuple.Create(new ComboFeeRecord() { ComboName = text }.ToXML(), "ComboName"),
                Tuple.Create(new ComboItem() { USID = text }.ToXML(), "USID"),
            };
            foreach (Tuple<string, string> e in exports)
            {
                // Each export is parsed, and the element named for the field that was set must
                // hold the original text.
                Assert.Equal(text, XDocument.Parse(e.Item1).Root.Element(e.Item2).Value);
            }
        }
    }
}
