/*
 * Serializable holder that pairs a wallet address with its private key as plain strings. Both
 * start as null, and the properties read and write them without any checks.
 */
using System;

namespace FoxModel
{
    /// <summary>
    /// 钱包（JSON 键 address、privateKey）
    /// </summary>
    [Serializable]
    public class AccountModel
    {
        public AccountModel()
        { }
        #region Model
        private string _address;
        private string _privatekey;

        /// <summary>
        /// 钱包地址
        /// </summary>
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 私钥
        /// </summary>
        public string PrivateKey
        {
            set { _privatekey = value; }
            get { return _privatekey; }
        }
        #endregion Model
    }
}
