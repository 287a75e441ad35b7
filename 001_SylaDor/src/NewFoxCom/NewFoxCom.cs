/*
 * Turns raw values from the server models into display text: a remaining-time label, a local time
 * from a Unix timestamp, status labels for travel, travel returns and ETH income, and a lowercase
 * MD5 hex digest of a string. Every method is static and keeps no state, so the methods can be
 * called in any order.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NewFoxCom
{
    /// <summary>
    /// 状态与时间的显示文字
    /// </summary>
    public static class StatusHelper
    {
        /// <summary>
        /// 从 startTime 到 endTime 还剩多久，例如“2天3小时”“5小时20分钟”“12分钟”“30秒”；已到或已过为“0小时”
        /// </summary>
        public static string DateDiff(DateTime startTime, DateTime endTime)
        {
            // Only UTC values are converted, and Local or Unspecified values are used as they are.
            // DateTime subtraction ignores Kind, so both sides must be on the same clock before
            // subtracting.
            if (startTime.Kind == DateTimeKind.Utc)
            {
                startTime = startTime.ToLocalTime();
            }
            if (endTime.Kind == DateTimeKind.Utc)
            {
                endTime = endTime.ToLocalTime();
            }

            TimeSpan ts = endTime - startTime;
            // Equal times and reversed times both give the zero label.
            if (ts.Ticks <= 0)
            {
                return "0小时";
            }
            // Only the two largest units are shown: 1 day 3 h 40 min gives "1天3小时", 2 h 30 min
            // gives "2小时30分钟", 90 seconds gives "1分钟" and 45 seconds gives "45秒".
            if (ts.Days > 0)
            {
                return ts.Days + "天" + ts.Hours + "小时";
            }
            if (ts.Hours > 0)
            {
                return ts.Hours + "小时" + ts.Minutes + "分钟";
            }
            if (ts.Minutes > 0)
            {
                return ts.Minutes + "分钟";
            }
            return ts.Seconds + "秒";
        }

        /// <summary>
        /// Unix 时间戳（秒；超出秒的范围时按毫秒）转本地时间
        /// </summary>
        public static DateTime TimeSpanToDateTime(long timeStamp)
        {
            const long maxSeconds = 253402300799L; // 9999-12-31 23:59:59
            // Values beyond the seconds range are read as milliseconds. For example, 1600000000 is
            // read as seconds and 1600000000000 as milliseconds. Values outside even the
            // millisecond range make DateTimeOffset throw ArgumentOutOfRangeException.
            DateTimeOffset time = timeStamp > maxSeconds || timeStamp < -maxSeconds
                ? DateTimeOffset.FromUnixTimeMilliseconds(timeStamp)
                : DateTimeOffset.FromUnixTimeSeconds(timeStamp);
            // LocalDateTime converts the instant into the device's time zone.
            return time.LocalDateTime;
        }

        /// <summary>
        /// 流浪记录（tTrvalLog._sta）的状态：0 交易打包中，1 已出发，2 流浪途中，3 正在返回，4 流浪归来（可打开宝物），小于 0 失败
        /// </summary>
        public static string GetTravel(int sta)
        {
            switch (sta)
            {
                case 0:
                    return "交易打包中";
                case 1:
                    return "已出发";
                case 2:
                    return "流浪途中";
                case 3:
                    return "正在返回";
                case 4:
                    return "流浪归来";
                default:
                    // Values of 5 and above are reported as unknown, while negative values are
                    // reported as failed.
                    return sta < 0 ? "流浪失败" : "未知状态";
            }
        }

        /// <summary>
        /// 流浪归来带回的东西（tTrvalLog.backtype）：0 空手而归，1 宝石，2 ETH
        /// </summary>
        public static string GetTravleBackSta(int backtype)
        {
            switch (backtype)
            {
                case 0:
                    return "空手而归";
                case 1:
                    return "带回了宝石";
                case 2:
                    return "带回了ETH";
                default:
                    // Any other value, negatives included, gets the generic gift text.
                    return "带回了礼物";
            }
        }

        /// <summary>
        /// 收益（trecive._sta）的以太坊交易状态：1 已到账，0 打包中，其他 失败
        /// </summary>
        public static string GetEthSta(int sta)
        {
            switch (sta)
            {
                case 1:
                    return "已到账";
                case 0:
                    return "打包中";
                default:
                    // Every value other than 0 and 1, negatives included, counts as failed.
                    return "失败";
            }
        }
    }

    /// <summary>
    /// 文本工具
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// UTF-8 文本的 MD5，32 位小写十六进制（与服务器保存的密码 tUser.passwd 比较）
        /// </summary>
        public static string GetMd5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                // A null input is hashed like an empty string instead of throwing.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    // "x2" pads each byte to two lowercase hex digits, so the 16-byte hash always
                    // gives 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
