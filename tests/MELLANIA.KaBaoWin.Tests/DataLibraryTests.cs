using System;
using System.Data;
using System.Linq;
using MELLANIA.Framework;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// The data library on the SQLite file that Current.CreateDataBase opens.
    /// </summary>
    public class DataLibraryTests
    {
        [Fact]
        public void CustomerAndCardAreWrittenReadBackAndSoftDeleted()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "张三");
            KaCardRecord k = Samples.Card(engine, c, 50000m, 2000.50m, string.Empty);

            Current.LoadKD001List(engine);
            Current.ClearKD002List();
            Assert.Equal("张三", Assert.Single(Current.KD001List).CName);
            KaCardRecord read = Assert.Single(Current.GetKD002ByCID(c.CID));
            Assert.Equal(2000.50m, read.KeepAmt);
            Assert.Equal(k.ReceiveCardDate, read.ReceiveCardDate);

            UpdateItemCollection upColl = new UpdateItemCollection();
            upColl.Add(CustomerRecord.TableDataField.Estate, -1);
            Assert.Equal(1, new DALBase<CustomerRecord>(engine).UpdateByPrimaryKey(upColl, c.CID));
            Current.LoadKD001List(engine);
            Assert.Empty(Current.KD001List);
        }

        [Fact]
        public void TheNewestVersionIsReadThroughALimitedSelect()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            Assert.True(DALHelper.Insert<VersionRecord>(engine, new VersionRecord() { Ver = 1, CreateDate = DateTime.Now.AddYears(1) }));
            Assert.Equal(Current.DBVer, Current.GetFristSCD002(engine).Ver);
        }

        [Fact]
        public void ProcessingAPlanMovesTheCardAmountsOnce()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            KaCardRecord k = Samples.Card(engine, Samples.Customer(engine, "李四"), 10000m, 0m, string.Empty);
            TransferPlan swipe = Samples.Plan(engine, k, TransCate.POS, 3000m, DateTime.Now, TransState.Waiting);
            TransferPlan pay = Samples.Plan(engine, k, TransCate.Pay, 1000m, DateTime.Now, TransState.Waiting);

            Assert.True(BLLAcc.SetTransProcess(swipe.TPID).Result);
            Assert.True(BLLAcc.SetTransProcess(pay.TPID).Result);
            CKResult again = BLLAcc.SetTransProcess(pay.TPID);
            Assert.False(again.Result);

            KaCardRecord card = DALHelper.Select<KaCardRecord>(engine, k.KID);
            Assert.Equal(8000m, card.CurrnetAmt);
            Assert.Equal(2000m, card.CurrentPeriodPayAmt);
            TransferPlan done = DALHelper.Select<TransferPlan>(engine, swipe.TPID);
            Assert.Equal((int)TransState.Succeed, done.TransState);
            Assert.Equal(3000m, done.TransOutAmt);

            // A plan that vanishes (here by a trigger) between its read and its update leaves the
            // card as it was and the plan pending.
            TransferPlan gone = Samples.Plan(engine, k, TransCate.POS, 500m, DateTime.Now, TransState.Waiting);
            Current.ExecuteSql(engine, "create trigger gone after update on kd002 begin delete from kd004 where KID=new.KID; end");
            Assert.False(BLLAcc.SetTransProcess(gone.TPID).Result);
            card = DALHelper.Select<KaCardRecord>(engine, k.KID);
            Assert.Equal(8000m, card.CurrnetAmt);
            Assert.Equal((int)TransState.Waiting, DALHelper.Select<TransferPlan>(engine, gone.TPID).TransState);
        }

        [Fact]
        public void AStatementRowIsFoundThroughTheViewForLiveCardsOnly()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "王五");
            KaCardRecord live = Samples.Card(engine, c, 10000m, 0m, string.Empty);
            KaCardRecord gone = Samples.Card(engine, c, 10000m, 0m, string.Empty);
            UpdateItemCollection upColl = new UpdateItemCollection();
            upColl.Add(KaCardRecord.TableDataField.Estate, -1);
            new DALBase<KaCardRecord>(engine).UpdateByPrimaryKey(upColl, gone.KID);

            DataTable dt = BLLAcc.SearchMonthAcc(c.CID, 202611, -99);
            DataRow row = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(live.KID, row["KID"]);
            Assert.Equal("王五", row["CName"]);
            Assert.Equal(DBNull.Value, row["IsClearing"]);
        }
    }
}
