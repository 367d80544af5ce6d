/*
 * Shows the POS fee rates from Current.KD007List in a details list, with an add button on the left
 * and a right-click menu. ShowData rebuilds the rows and stores each PosRate in its item's Tag.
 * Double-clicking a row or choosing the edit item in the menu opens frmAddRate for the tagged
 * rate, while the add button or the add item in the menu opens it with no rate for a new one. The
 * list is reloaded whenever that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MELLANIA.KaBaoWin
{
    public class UCPOSFeeList : UCListControlBase
    {
        private Panel panelLeft;
        private Panel panelPostList;
        private UCAddButton ucAddButton1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiAdd;
        private ToolStripMenuItem tsmiDelete;
        private ucListView ucListView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader9;
        private GroupBox groupBox1;
        private IContainer components = null;

        public UCPOSFeeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are numbered from 1; a null list simply leaves the view empty.
        /// </summary>
        public override bool ShowData()
        {
            ucListView1.Items.Clear();
            List<PosRate> rates = Current.KD007List;
            if (rates != null)
            {
                for (int i = 0; i < rates.Count; i++)
                {
                    AddItemToListView(i + 1, rates[i]);
                }
            }

            // The list was just cleared, so nothing is selected, and editing stays off until a row
            // is selected.
            tsmiEdit.Enabled = false;

            return true;
        }

        public bool AddItemToListView(int seq, PosRate data)
        {
            ListViewItem item = new ListViewItem (seq.ToString ());
            item.SubItems.Add (data.RateName);
            // Non-positive values show a text label instead of a number: a rate of 0.6 with MinAmt
            // 0 and MaxAmt 25 shows "0.6%", "不保底" and 25 formatted by MoneyToString.
            item.SubItems.Add (data.POSFeeRate > 0?data.POSFeeRate + "%":"按笔收取");
            item.SubItems.Add(data.MinAmt > 0 ? BLLCommon.MoneyToString(data.MinAmt) : "不保底"); 
            item.SubItems.Add(data.MaxAmt > 0 ? BLLCommon.MoneyToString(data.MaxAmt) : "不封顶");
            item.SubItems.Add (data.IsActive >0? "启用":"停用");

            // The item returned by BLLCommon replaces the local one, so the Tag below goes on the
            // item that is actually added.
            item = BLLCommon.SetListViewItemStyle(seq, item);

            // The edit handler reads the PosRate back from this Tag.
            item.Tag = data;
            ucListView1.Items.Add (item );
            return true;
        }

        /// <summary>
        /// 显示选定的数据
        /// </summary>
        public void ShowSelectItemData()
        {
            //修改按钮
            if (ucListView1.SelectedItems.Count > 0)
            {
                tsmiEdit.Enabled = true;
            }
            else
            {
                tsmiEdit.Enabled = false;
            }
        }

        #region 事件
        private void ucListView1_ItemDoubleClick(object sender, EventArgs e)
        {
            // A double-click takes the same path as the 修改 menu item.
            tsmiEditPostFee_Click(sender, e);
        }
        private void ucListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ShowSelectItemData();
        }
        #endregion

        private void tsmiEditPostFee_Click(object sender, EventArgs e)
        {
            if (ucListView1.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so the first selected item is the only one.
                PosRate rate = ucListView1.SelectedItems[0].Tag as PosRate ;
                if (rate == null)
                {
                    Alert.MsgBox("请先选择一行记录再进行修改操作。", MessageBoxIcon.Asterisk); return;
                }
                else
                {

                    frmAddRate frm = new frmAddRate();
                    frm.Data = rate;
                    // The list is reloaded only when the dialog returns OK; a cancel leaves it as
                    // it was shown.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ShowData();
                    }
                    frm.Dispose();
                }
            }
        }

        private void ucAddButton1_ButtonClick(object sender, EventArgs e)
        {
            frmAddRate frm = new frmAddRate();
            // A null Data opens the dialog to add a new rate.
            frm.Data = null ;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ShowData();
            }
            frm.Dispose();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 添加 menu item reuses ucAddButton1_ButtonClick, and the 删除 item is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelLeft = new Panel();
            this.ucAddButton1 = new UCAddButton();
            this.panelPostList = new Panel();
            this.groupBox1 = new GroupBox();
            this.ucListView1 = new ucListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmiEdit = new ToolStripMenuItem();
            this.tsmiDelete = new ToolStripMenuItem();
            this.tsmiAdd = new ToolStripMenuItem();
            this.panelLeft.SuspendLayout();
            this.panelPostList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = Color.Gray;
            this.panelLeft.Controls.Add(this.ucAddButton1);
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Location = new Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new Size(180, 700);
            this.panelLeft.TabIndex = 0;
            // 
            // ucAddButton1
            // 
            this.ucAddButton1.BackColor = Color.WhiteSmoke;
            this.ucAddButton1.BorderStyle = BorderStyle.FixedSingle;
            this.ucAddButton1.Location = new Point(5, 5);
            this.ucAddButton1.Name = "ucAddButton1";
            this.ucAddButton1.Size = new Size(169, 68);
            this.ucAddButton1.TabIndex = 0;
            this.ucAddButton1.Title = "添加费率";
            this.ucAddButton1.ButtonClick += new EventHandler(this.ucAddButton1_ButtonClick);
            // 
            // panelPostList
            // 
            this.panelPostList.BackColor = Color.White;
            this.panelPostList.Controls.Add(this.groupBox1);
            this.panelPostList.Dock = DockStyle.Fill;
            this.panelPostList.Location = new Point(180, 0);
            this.panelPostList.Name = "panelPostList";
            this.panelPostList.Padding = new Padding(3);
            this.panelPostList.Size = new Size(1075, 700);
            this.panelPostList.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.ucListView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1069, 694);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "费率明细";
            // 
            // ucListView1
            // 
            this.ucListView1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader9});
            this.ucListView1.ContextMenuStrip = this.contextMenuStrip1;
            this.ucListView1.Dock = DockStyle.Fill;
            this.ucListView1.FullRowSelect = true;
            this.ucListView1.HideSelection = false;
            this.ucListView1.Location = new Point(5, 19);
            this.ucListView1.MultiSelect = false;
            this.ucListView1.Name = "ucListView1";
            this.ucListView1.Size = new Size(1059, 670);
            this.ucListView1.TabIndex = 2;
            this.ucListView1.UseCompatibleStateImageBehavior = false;
            this.ucListView1.View = View.Details;
            this.ucListView1.ItemDoubleClick += new EventHandler(this.ucListView1_ItemDoubleClick);
            this.ucListView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ucListView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "费率名称";
            this.columnHeader2.Width = 300;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "费率";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "每笔最低";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "每笔封顶";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "是否启用";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsmiEdit,
                this.tsmiDelete,
                this.tsmiAdd});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(95, 70);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new Size(94, 22);
            this.tsmiEdit.Text = "修改";
            this.tsmiEdit.Click += new EventHandler(this.tsmiEditPostFee_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new Size(94, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Visible = false;
            this.tsmiDelete.Click += new EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new Size(94, 22);
            this.tsmiAdd.Text = "添加";
            this.tsmiAdd.Click += new EventHandler(this.ucAddButton1_ButtonClick);
            // 
            // UCPOSFeeList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelPostList);
            this.Controls.Add(this.panelLeft);
            this.Name = "UCPOSFeeList";
            this.Size = new Size(1255, 700);
            this.panelLeft.ResumeLayout(false);
            this.panelPostList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
