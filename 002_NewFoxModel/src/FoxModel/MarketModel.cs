/*
 * Serializable holder for one fox on sale: a token number, a gene string, three decimal prices and
 * an end time. Each is a plain property over a private field and none is validated.
 */
using System;

namespace FoxModel
{
    /// <summary>
    /// 市场上出售的狐狸（与 SylaDor.WCF.Fox.MarketModel 的 JSON 相同）
    /// </summary>
    [Serializable]
    public class MarketModel
    {
        public MarketModel()
        { }
        #region Model
        private int _tokenid;
        private string _genes;
        /// <summary>
        /// Prices are decimal, so amounts such as 0.1 are held exactly rather than rounded as
        /// binary floating point.
        /// </summary>
        private decimal _cprice;
        private decimal _startprice;
        private decimal _endprice;
        /// <summary>
        /// The default is the local clock at construction, not DateTime.MinValue. An instance whose
        /// end time is never set therefore reads as ending when it was created.
        /// </summary>
        private DateTime _endtime = DateTime.Now;

        /// <summary>
        /// 狐狸编号
        /// </summary>
        public int Tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        /// <summary>
        /// 基因
        /// </summary>
        public string Genes
        {
            set { _genes = value; }
            get { return _genes; }
        }
        /// <summary>
        /// 当前价格（ETH）
        /// </summary>
        public decimal Cprice
        {
            set { _cprice = value; }
            get { return _cprice; }
        }
        /// <summary>
        /// 起始（最高）价格（ETH）
        /// </summary>
        public decimal Startprice
        {
            set { _startprice = value; }
            get { return _startprice; }
        }
        /// <summary>
        /// 结束（最低）价格（ETH）
        /// </summary>
        public decimal Endprice
        {
            set { _endprice = value; }
            get { return _endprice; }
        }
        /// <summary>
        /// 拍卖结束时间
        /// </summary>
        public DateTime Endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        #endregion Model
    }
}
