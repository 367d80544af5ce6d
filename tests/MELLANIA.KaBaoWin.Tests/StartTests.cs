using System;
using System.IO;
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
            TestEnv.NewFolder();
            Ui.Run(() =>
            {
                bool isFrist;
                Assert.Equal(DialogResult.OK, Load(out isFrist));
                Assert.True(isFrist);
                Assert.True(File.Exists(Current.GetDBPath(TestEnv.USID)));
                Assert.NotNull(Current.KD001List);
                Assert.NotNull(Current.KD007List);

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
            Assert.StartsWith("数据加载失败：", Assert.Single(Ui.Messages));
        }
    }
}
