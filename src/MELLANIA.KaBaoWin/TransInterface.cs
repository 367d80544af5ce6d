using System.ComponentModel;
using MELLANIA.Framework;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MELLANIA.KaBaoWin
{
    #region 透传进度条 2014-03-15
    /// <summary>
    /// 文件下载进度事件
    /// </summary>
    /// <param name="sender">DownLoadManager.TransInterface</param>
    /// <param name="e">下载文件信息</param>
    public delegate void DownloadProcessEventHandler(object sender, DownloadFileEventArgs e);

    #endregion
    /// <summary>
    /// 交易状态：-2删除、-1取消、0待处理、1交易中、2交易成功
    /// </summary>
    public enum TransState
    {
        /// <summary>
        /// 已删除
        /// </summary>
        [Description("已删除")]
        Delete = -2,
        /// <summary>
        /// 已取消
        /// </summary>
        [Description("已取消")]
        Cancel = -1,
        /// <summary>
        /// 待处理
        /// </summary>
        [Description("待处理")]
        Waiting = 0,
        /// <summary>
        /// 处理中
        /// </summary>
        [Description("处理中")]
        Processing = 1,
        /// <summary>
        /// 交易成功
        /// </summary>
        [Description("交易成功")]
        Succeed = 2
    }
    /// <summary>
    /// 交易种类：0透支消费、1信用卡还款
    /// </summary>
    public enum TransCate
    {
        /// <summary>
        /// 刷卡
        /// </summary>
        [Description("刷卡")]
        POS = 0,
        /// <summary>
        /// 还款
        /// </summary>
        [Description("还款")]
        Pay = 1
    }
    /// <summary>
    /// 计划交易类别：0刷卡交易、1还款交易
    /// </summary>
    public enum PlanTransCate
    {
        /// <summary>
        /// 消费
        /// </summary>
        [Description("消费")]
        Consume = 0,
        /// <summary>
        /// 还款
        /// </summary>
        [Description("还款")]
        PayBack = 1
    }
    /// <summary>
    /// 扣费计算基数
    /// </summary>
    public enum FeeBaseCate
    {
        /// <summary>
        /// 未设置
        /// </summary>
        [Description("未设置")]
        None = 0,
        /// <summary>
        /// 总信用额度
        /// </summary>
        [Description("总信用额度")]
        TotalCreditAmt = 1,
        /// <summary>
        /// 总应还金额
        /// </summary>
        [Description("总应还金额")]
        TotalPayAmt = 10,
        /// <summary>
        /// 总消费金额
        /// </summary>
        [Description("总消费金额")]
        TotalPOSAmt = 20,
        /// <summary>
        /// 自定义
        /// </summary>
        [Description("自定义")]
        CustomAmt = 99
    }
    /// <summary>
    /// 除外金额扣取方式
    /// </summary>
    public enum TakeFeeCate
    {
        /// <summary>
        /// 未设置
        /// </summary>
        [Description("未设置")]
        None = 0,
        /// <summary>
        /// 保留金扣取
        /// </summary>
        [Description("保留金扣取")]
        KeepAmt = 1,
        /// <summary>
        /// 转入
        /// </summary>
        [Description("转入")]
        InpTrans = 10
    }
    /// <summary>
    /// 结算状态枚举
    /// </summary>
    public enum ClearingState
    {
        /// <summary>
        /// 未结算
        /// </summary>
        [Description("未结算")]
        Waiting = 0,
        /// <summary>
        /// 结算未付款
        /// </summary>
        [Description("结算未付费")]
        UnPay = 1,
        /// <summary>
        /// 结算已付款
        /// </summary>
        [Description("结算已付费")]
        Pay = 2
    }

    /// <summary>
    /// Json数据处理的类型
    /// </summary>
    public enum InfoCate
    {
        /// <summary>
        /// 错误
        /// </summary>
        [Description("错误提示信息")]
        Error = -1,
        /// <summary>
        /// 信息
        /// </summary>
        [Description("正常提示性信息")]
        Info = 0,
        /// <summary>
        /// 成功
        /// </summary>
        [Description("成功提示信息")]
        Success = 1
    }
    /// <summary>
    /// IDCate
    /// </summary>
    public enum IDCate
    {
        /// <summary>
        /// uid
        /// </summary>
        [Description("USID")]
        USID = 1,
        /// <summary>
        /// 系统ID
        /// </summary>
        [Description("SSID")]
        SSID = 2,
        /// <summary>
        /// 客户编号
        /// </summary>
        [Description("客户编号")]
        CustomerID = 3,
        /// <summary>
        /// 银行卡编号
        /// </summary>
        [Description("银行卡编号")]
        CardID = 4,
        /// <summary>
        /// Post机编号
        /// </summary>
        [Description("Post机编号")]
        PostID = 5,
        /// <summary>
        /// 套餐编号
        /// </summary>
        [Description("套餐编号")]
        ComboID = 6,
        /// <summary>
        /// 利率编号
        /// </summary>
        [Description("利率编号")]
        RateID = 7,
        /// <summary>
        /// 交易计划编号ID
        /// </summary>
        [Description("交易计划编号")]
        TransPlanID = 20,
        /// <summary>
        /// 交易编号
        /// </summary>
        [Description("交易编号")]
        TransID = 21,
        /// <summary>
        /// 登录日志编号
        /// </summary>
        [Description("登录日志编号")]
        LoginID = 22
    }
}
