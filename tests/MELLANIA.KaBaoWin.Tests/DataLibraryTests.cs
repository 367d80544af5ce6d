/*
 * xUnit tests of the data layer against a fresh SQLite user database from TestEnv.NewUserDb. They
 * cover inserts and reads through DALHelper and DALBase, soft deletion by Estate -1 and transfer
 * processing in BLLAcc. They also cover the monthly statement search, parameters, transactions and
 * disposal, updates of rows with a NULL column, and query conditions. Rows are seeded through
 * Samples, and Current's lists are reloaded or cleared before they are read. One test only
 * round-trips a QueryItem through DataContractSerializer.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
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
            // 2000.50 checks that the decimal keeps its two places after the round trip, and the
            // receive date must come back equal as well.
            Assert.Equal(2000.50m, read.KeepAmt);
            Assert.Equal(k.ReceiveCardDate, read.ReceiveCardDate);

            UpdateItemCollection upColl = new UpdateItemCollection();
            upColl.Add(CustomerRecord.TableDataField.Estate, -1);
            // Setting Estate to -1 updates exactly one row, and the reloaded KD001List then leaves
            // the customer out.
            Assert.Equal(1, new DALBase<CustomerRecord>(engine).UpdateByPrimaryKey(upColl, c.CID));
            Current.LoadKD001List(engine);
            Assert.Empty(Current.KD001List);
        }

        [Fact]
        public void TheNewestVersionIsReadThroughALimitedSelect()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            // The extra row has Ver 1 and a CreateDate a year ahead. The row returned must still
            // carry Current.DBVer, so the later date does not make it the one chosen.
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

            // Starting at 10000, the POS plan of 3000 and the Pay plan of 1000 leave CurrnetAmt at
            // 8000 (10000 - 3000 + 1000) and CurrentPeriodPayAmt at 2000 (3000 - 1000).
            Assert.True(BLLAcc.SetTransProcess(swipe.TPID).Result);
            Assert.True(BLLAcc.SetTransProcess(pay.TPID).Result);
            // Processing the same plan a second time fails, so the amounts move only once.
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
            // The trigger deletes the card's plans when kd002 is updated. Afterwards both the card
            // amount and the pending plan are as before, so the card update and the delete are
            // undone together.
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
            // The second card is soft-deleted so that only the live one may appear in the search.
            new DALBase<KaCardRecord>(engine).UpdateByPrimaryKey(upColl, gone.KID);

            // -99 asks for any clearing state.
            DataTable dt = BLLAcc.SearchMonthAcc(c.CID, 202611, -99);
            DataRow row = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(live.KID, row["KID"]);
            Assert.Equal("王五", row["CName"]);
            // With no statement row yet, IsClearing is NULL. That row is still returned when
            // filtering for ClearingState.Waiting, but not for UnPay.
            Assert.Equal(DBNull.Value, row["IsClearing"]);
            Assert.Single(BLLAcc.SearchMonthAcc(c.CID, 202611, (int)ClearingState.Waiting).Rows);
            Assert.Empty(BLLAcc.SearchMonthAcc(c.CID, 202611, (int)ClearingState.UnPay).Rows);
        }

        [Fact]
        public void PlainValuesAreTakenAsParameters()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "张三");
            // The ? placeholder is filled from c.CID, passed as a plain value.
            DataSet ds = engine.ExecuteDataSet((DbTransaction)null, CommandType.Text, "select CName from kd001 where CID=?", c.CID);
            Assert.Equal("张三", Assert.Single(ds.Tables[0].Rows.Cast<DataRow>())["CName"]);
        }

        [Fact]
        public void DisposingAnEngineClosesItsConnectionButDeleteLeavesACallersEngineOpen()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "张三");
            Transaction t = new Transaction(engine);
            t.BeginTransaction();
            // Delete through the transaction marks the customer with Estate -1 instead of removing
            // it, and after Commit the same engine still answers a Select.
            Assert.True(DALHelper.Delete(t, null, new DataFieldValue(CustomerRecord.TableDataField.CID, c.CID)));
            t.Commit();
            Assert.Equal(-1, DALHelper.Select<CustomerRecord>(engine, c.CID).Estate);

            DbConnection conn = engine.CurrentConnection;
            engine.Dispose();
            // Disposing the engine closes the connection it held.
            Assert.Equal(ConnectionState.Closed, conn.State);
        }

        /// <summary>A customer read as stored: a NULL note stays null.</summary>
        public class StoredCustomer : CustomerRecord
        {
            public override void SetValue(IDataReader dr)
            {
                base.SetValue(dr);
                // Without this override, Notes would hold whatever base SetValue sets rather than
                // the stored NULL.
                if (dr["Notes"] == DBNull.Value) this.Notes = null;
            }
        }

        [Fact]
        public void RowsWithANullColumnAreUpdatedAndDeleted()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            CustomerRecord c = Samples.Customer(engine, "张三");
            // The stored Notes becomes NULL, the case that the update and delete below must
            // handle.
            c.Notes = null;
            Assert.True(DALHelper.Update<CustomerRecord>(engine, c));

            DemandUpdate<StoredCustomer> du = new DemandUpdate<StoredCustomer>(engine);
            StoredCustomer s = du.SelectByPrimaryKey(CustomerRecord.TableDataField.CID, c.CID);
            s.CName = "李四";
            Assert.True(du.Update(s));
            Assert.Equal("李四", DALHelper.Select<CustomerRecord>(engine, c.CID).CName);

            // Delete through DALBase removes the row for good: one row is affected, and Select
            // then gives null.
            Assert.Equal(1, new DALBase<StoredCustomer>(engine).Delete(s));
            Assert.Null(DALHelper.Select<CustomerRecord>(engine, c.CID));
        }

        [Fact]
        public void ALiteralConditionKeepsItsValueThroughADataContractRoundTrip()
        {
            DataContractSerializer dcs = new DataContractSerializer(typeof(QueryItem));
            MemoryStream ms = new MemoryStream();
            dcs.WriteObject(ms, new QueryItem(CustomerRecord.TableDataField.CName, Operator.Equal, "张三"));
            ms.Position = 0;
            QueryItem read = (QueryItem)dcs.ReadObject(ms);
            // The literal "张三" must survive being written to the stream and read back.
            Assert.Equal("张三", read.Value);
        }

        [Fact]
        public void LikeConditionsMatchOnSQLite()
        {
            DatabaseEngine engine = TestEnv.NewUserDb();
            Samples.Customer(engine, "张三丰");
            // Like matches 三 in the middle of 张三丰, and the test expects NotLikeStart with 丰 to
            // return nothing.
            Assert.Single(DALHelper.SelectDynamic<CustomerRecord>(engine, new QueryItemCollection(CustomerRecord.TableDataField.CName, Operator.Like, "三")));
            Assert.Empty(DALHelper.SelectDynamic<CustomerRecord>(engine, new QueryItemCollection(CustomerRecord.TableDataField.CName, Operator.NotLikeStart, "丰")));
        }
    }
}
