/*
 * Holds app-wide constants and builds the option lists used by the filter and sort screens. The
 * server and RPC addresses are read once, in the static constructor, from the environment; the
 * server address is normalized to end in "/", and the RPC address is derived from it. Each get*
 * method builds a new list of ActSearchTitle key/label pairs on every call, with one entry marked
 * checked as the default. Keys are codes kept as strings.
 */
using System;
using System.Collections.Generic;
using SylaDor.actJava.entity;

namespace SylaDor.actJava.foxbase
{
    /// <summary>
    /// 公共常量：服务器地址、图片地址、筛选条件
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// 游戏服务器地址（以 / 结尾）：环境变量 SYLADOR_SERVER，未设置时为 http://localhost:8733/
        /// UserCtrl / FoxCtrl 在后面加上 "UserCtrl.svc" / "FoxCtrl.svc"
        /// </summary>
        public static readonly string SERVER_ADDRESS;

        /// <summary>
        /// 以太坊节点（JSON-RPC）地址
        /// </summary>
        public static readonly string FoxConfigServer;

        /// <summary>
        /// 是否正式环境：正式环境的提示不带异常信息
        /// </summary>
        public static readonly bool IS_FORMAL_ENVIRONMENT = false;

        /// <summary>
        /// 退出整个应用的广播
        /// </summary>
        public const string EXIT_APP_ACTION = "SylaDor.actJava.foxbase.EXIT_APP_ACTION";

        /// <summary>
        /// 七牛图片地址前缀，后面接图片名
        /// </summary>
        public const string IMG_SEVEN_NIU_PREFIX = "https://img.media-cdn.example/";

        /// <summary>
        /// 七牛图片缩放（大图）
        /// </summary>
        public const string IMG_SEVEN_NIU_SUFFIX = "?imageView/3/w/400";

        /// <summary>
        /// 七牛图片缩放（头像）
        /// </summary>
        public const string IMG_SEVEN_NIU_SUFFIX2 = "?imageView/3/w/120";

        /// <summary>
        /// 随机狐狸图片（完整地址）
        /// </summary>
        public static readonly string[] RANDOM_FOX_IMG = new string[]
        {
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_01.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_02.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_03.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_04.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_05.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_06.png" + IMG_SEVEN_NIU_SUFFIX,
        };

        /// <summary>
        /// 随机狐狸图片（完整地址，另一组）
        /// </summary>
        public static readonly string[] RANDOM_FOX_IMG_BTM = new string[]
        {
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_btm_01.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_btm_02.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_btm_03.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_btm_04.png" + IMG_SEVEN_NIU_SUFFIX,
            IMG_SEVEN_NIU_PREFIX + "fox/random/fox_btm_05.png" + IMG_SEVEN_NIU_SUFFIX,
        };

        /// <summary>
        /// 显式静态构造：第一次用到 CommonUtils 时才读取环境变量（而不是更早）
        /// </summary>
        static CommonUtils()
        {
            // Readonly fields can be assigned only here. Order matters: with the two lines
            // swapped, SERVER_ADDRESS would still be null and FoxConfigServer would become just
            // "rpc".
            SERVER_ADDRESS = getServerAddress();
            FoxConfigServer = SERVER_ADDRESS + "rpc";
        }

        private static string getServerAddress()
        {
            string address = Environment.GetEnvironmentVariable("SYLADOR_SERVER");
            // Unset, empty and whitespace-only values all fall back to the default.
            if (string.IsNullOrWhiteSpace(address))
            {
                address = "http://localhost:8733/";
            }
            // Trimming comes before the slash check, so a value ending in "/ " becomes one ending
            // in "/" without gaining a second slash.
            address = address.Trim();
            if (!address.EndsWith("/"))
            {
                address += "/";
            }
            return address;
        }

        private static ActSearchTitle item(string key, string value, bool isCheck = false)
        {
            // isCheck defaults to false, so only the entries passed true start selected.
            return new ActSearchTitle(key, value, isCheck);
        }

        /// <summary>
        /// 代数：0代~10代，"-1" 为全部（我的狐狸、内部联姻；Key 原样作为 genes 发送）
        /// </summary>
        public static List<ActSearchTitle> getFoxGens()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            // Twelve entries in all: "全部" first, then generations 0 to 10 inclusive.
            list.Add(item("-1", "全部", true));
            for (int i = 0; i <= 10; i++)
            {
                list.Add(item(i.ToString(), i + "代"));
            }
            return list;
        }

        /// <summary>
        /// 代数：0代~10代，"11" 为全部（集市、婚姻市场；"11" 发送 -1，其余 int.Parse）
        /// </summary>
        public static List<ActSearchTitle> getGens()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            // "11" is one past the highest generation, so "all" can never collide with a real
            // generation key.
            list.Add(item("11", "全部", true));
            for (int i = 0; i <= 10; i++)
            {
                list.Add(item(i.ToString(), i + "代"));
            }
            return list;
        }

        /// <summary>
        /// 怀孕："-1" 全部，"1" 怀孕中，"0" 未怀孕
        /// </summary>
        public static List<ActSearchTitle> getGestating()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            list.Add(item("-1", "全部", true));
            list.Add(item("1", "怀孕中"));
            list.Add(item("0", "未怀孕"));
            return list;
        }

        /// <summary>
        /// 出生："-1" 全部，"1" 可出生，"0" 不可出生
        /// </summary>
        public static List<ActSearchTitle> getReady()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            list.Add(item("-1", "全部", true));
            list.Add(item("1", "可出生"));
            list.Add(item("0", "不可出生"));
            return list;
        }

        /// <summary>
        /// 状态（tFoxBase._sta）："" 全部，"0" 空闲，"-1" 出售中，"-2" 相亲中，"1" 旅行中（_sta 大于 0）
        /// </summary>
        public static List<ActSearchTitle> getSta()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            // An empty key stands for "all" here because "-1" is already used by the for-sale
            // status.
            list.Add(item("", "全部", true));
            list.Add(item("0", "空闲"));
            list.Add(item("-1", "出售中"));
            list.Add(item("-2", "相亲中"));
            // "1" stands for every positive _sta, matching the "> 0" branch of the status text in
            // the adapter.
            list.Add(item("1", "旅行中"));
            return list;
        }

        /// <summary>
        /// 价格/属性（市场排序的依据）："0" 全部，"1" 价格，"2" 成长，"3" 运气，"4" 战斗
        /// </summary>
        public static List<ActSearchTitle> getMarketPro()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            list.Add(item("0", "全部", true));
            list.Add(item("1", "价格"));
            list.Add(item("2", "成长"));
            list.Add(item("3", "运气"));
            list.Add(item("4", "战斗"));
            return list;
        }

        /// <summary>
        /// 排序："0" 正序，"1" 倒序（默认）
        /// </summary>
        public static List<ActSearchTitle> getSortPro()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            list.Add(item("0", "正序"));
            // Unlike the other lists, the default is the second entry, descending order.
            list.Add(item("1", "倒序", true));
            return list;
        }

        /// <summary>
        /// 操作类型（tTranLog._ttype）："0" 全部，1~11 见各项
        /// </summary>
        public static List<ActSearchTitle> getOperatingPro()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            // Twelve entries: "0" for all, then operation codes 1 to 11.
            list.Add(item("0", "全部", true));
            list.Add(item("1", "出售"));
            list.Add(item("2", "出售生育"));
            list.Add(item("3", "购买"));
            list.Add(item("4", "购买生育"));
            list.Add(item("5", "喂养"));
            list.Add(item("6", "吃宝石"));
            list.Add(item("7", "出生"));
            list.Add(item("8", "流浪"));
            list.Add(item("9", "取消出售"));
            list.Add(item("10", "取消出售生育"));
            list.Add(item("11", "报名拍卖"));
            return list;
        }

        /// <summary>
        /// 交易状态（tTranLog._sta）："99" 全部，"1" 交易完成，"0" 打包中，"-1" 交易失败
        /// </summary>
        public static List<ActSearchTitle> getOperatingStatusPro()
        {
            List<ActSearchTitle> list = new List<ActSearchTitle>();
            // "99" is used for "all" because -1, 0 and 1 are real transaction states.
            list.Add(item("99", "全部", true));
            list.Add(item("1", "交易完成"));
            list.Add(item("0", "打包中"));
            list.Add(item("-1", "交易失败"));
            return list;
        }
    }
}
