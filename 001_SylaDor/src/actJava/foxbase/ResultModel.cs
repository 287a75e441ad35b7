namespace SylaDor.actJava.foxbase
{
    /// <summary>
    /// 服务器以 JSON 字符串返回的结果（UserLogin、CreateWallet、ImportWallet）
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// 返回码：1 成功；UserLogin 另有 0 手机或密码错误、-1 输入错误
        /// </summary>
        public int RetCode { get; set; }

        /// <summary>
        /// 数据：UserLogin 为用户（tUser）的 JSON，CreateWallet 为钱包（AccountModel）的 JSON，ImportWallet 为钱包地址
        /// </summary>
        public object Body { get; set; }

        /// <summary>
        /// 附加信息：ImportWallet 为私钥
        /// </summary>
        public object msg { get; set; }
    }
}
