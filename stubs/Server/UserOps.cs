// Stand-in for the game server: UserCtrl's account, invitation, auction, treasure, earnings and log operations.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    public class UserOps
    {
        readonly State s;

        public UserOps(State state)
        {
            s = state;
            foreach (var a in s.Seed["auctions"] ?? new JArray())
                s.Auctions.Add(((int)a["id"], s.Now.Date.AddDays((double)a["inDays"]).AddHours((double)a["hour"]), (string)a["depositEther"]));
        }

        public void Register(Dictionary<string, Func<SoapRequest, Outs>> ops)
        {
            ops["UserLogin"] = UserLogin;
            ops["SenMsg"] = SenMsg;
            ops["ReSetOrNewUser"] = ReSetOrNewUser;
            ops["GetQQGroupAndroid"] = r => new Outs().Add("GetQQGroupAndroidResult", (string)s.Seed["qqGroup"]?["text"]).Add("key", (string)s.Seed["qqGroup"]?["key"]);
            ops["GetPM"] = GetPM;
            ops["GetPaimaiSta"] = GetPaimaiSta;
            ops["CanGetMoney"] = r => new Outs().Add("CanGetMoneyResult", Math.Round(State.Ether(s.WalletOf(Need(r.Str("address"))).Earned), 8));
            ops["GetMoney"] = GetMoney;
            ops["GetUserJuery"] = GetUserJuery;
            ops["UseJuery"] = UseJuery;
            ops["GetUserTranLog"] = GetUserTranLog;
            ops["GetInvInfo"] = GetInvInfo;
            ops["GetInviteList"] = GetInviteList;
        }

        static string Need(string address) =>
            string.IsNullOrWhiteSpace(address) ? throw new ClientFault("address is empty") : address.Trim();

        static bool IsPhone(string p) => !string.IsNullOrWhiteSpace(p) && p.Trim().All(char.IsDigit);

        /// <summary>A page (1-based) of a list, with the page count and the item count.</summary>
        public static List<T> Page<T>(IEnumerable<T> all, int size, int index, out int pageCount, out int allCount)
        {
            var list = all.ToList();
            size = size > 0 ? size : 10;
            allCount = list.Count;
            pageCount = (allCount + size - 1) / size;
            return list.Skip((Math.Max(1, index) - 1) * size).Take(size).ToList();
        }

        // ---- accounts ----
        Outs UserLogin(SoapRequest r)
        {
            var phone = r.Str("phone")?.Trim();
            var pwd = r.Str("pwd");
            var result = new JObject();
            var user = IsPhone(phone) && !string.IsNullOrEmpty(pwd) ? s.UserByPhone(phone) : null;
            if (!IsPhone(phone) || string.IsNullOrEmpty(pwd)) { result["RetCode"] = -1; result["Body"] = null; result["msg"] = "输入错误"; }
            else if (user == null || user.Passwd != State.Md5(pwd)) { result["RetCode"] = 0; result["Body"] = null; result["msg"] = "手机或密码错误"; }
            else
            {
                user.LastLogTime = s.Now;
                result["RetCode"] = 1;
                result["Body"] = UserJson(user);
                result["msg"] = "登录成功";
            }
            s.Log("  login " + phone + " → " + result["RetCode"]);
            return new Outs().Add("UserLoginResult", result.ToString(Formatting.None));
        }

        /// <summary>The user as FoxModel.tUser JSON; passwd in the app's MD5 form.</summary>
        JObject UserJson(User u)
        {
            var invited = s.Invites.Count(i => i.InviterId == u.Id);
            var inviter = s.Users.FirstOrDefault(x => x.Id == u.InviterId);
            return new JObject
            {
                ["id"] = u.Id, ["ethAddress"] = u.Address, ["ethPrivatekey"] = null, ["phone"] = u.Phone, ["passwd"] = u.Passwd,
                ["regtime"] = u.RegTime, ["regip"] = u.RegIp, ["lastlogtime"] = u.LastLogTime, ["lastip"] = u.LastIp,
                ["invite"] = inviter == null ? 0L : inviter.Id + 500000L, ["eth"] = 0L,
                ["suger"] = (long)(invited * (int)s.Seed["invite"]["coinsPerInvite"]),
                ["inregcount"] = invited, ["inbuycount"] = 0, ["send0"] = 0, ["send1"] = 0,
            };
        }

        Outs SenMsg(SoapRequest r)
        {
            var phone = r.Str("phone")?.Trim();
            var code = r.Str("code");
            if (!IsPhone(phone) || string.IsNullOrWhiteSpace(code)) throw new ClientFault("SenMsg needs a phone and a code");
            s.Codes[phone] = code;
            s.Log("SMS to " + phone + ": " + code);
            return new Outs();
        }

        /// <summary>New phone: a new user (invite code = inviter's id + 500000, optional). Known phone: its new password.</summary>
        Outs ReSetOrNewUser(SoapRequest r)
        {
            var phone = r.Str("phone")?.Trim();
            var pwd = r.Str("pwd");
            var invite = r.Str("invitecode")?.Trim();
            int ret;
            var user = IsPhone(phone) ? s.UserByPhone(phone) : null;
            if (!IsPhone(phone) || string.IsNullOrEmpty(pwd)) ret = 0;
            else if (user != null) { user.Passwd = State.Md5(pwd); ret = 1; s.Log("  new password for " + phone); }
            else
            {
                User inviter = null;
                if (!string.IsNullOrEmpty(invite))
                    inviter = long.TryParse(invite, out var code) ? s.Users.FirstOrDefault(u => u.Id + 500000L == code) : null;
                if (!string.IsNullOrEmpty(invite) && inviter == null) { ret = -2; s.Log("  unknown invite code " + invite); }
                else
                {
                    var u = s.NewUser(phone, State.Md5(pwd), inviter?.Id ?? 0, "127.0.0.1");
                    if (inviter != null) s.Invites.Add(new Invite { Id = s.NextId(), InviterId = inviter.Id, Phone = phone, Time = s.Now });
                    ret = 1;
                    s.Log("  new user " + u.Id + " " + phone + (inviter != null ? " invited by " + inviter.Id : ""));
                }
            }
            return new Outs().Add("ReSetOrNewUserResult", ret);
        }

        // ---- invitations ----
        Outs GetInvInfo(SoapRequest r)
        {
            var id = r.Int("userid");
            var cfg = s.Seed["invite"];
            var mine = s.Invites.Where(i => i.InviterId == id).ToList();
            var today = mine.Count(i => i.Time.Date == s.Now.Date);
            return new Outs().Add("allcoin", mine.Count * (int)cfg["coinsPerInvite"])
                .Add("todayleft", Math.Max(0, (int)cfg["perDay"] - today))
                .Add("allleft", Math.Max(0, (int)cfg["total"] - mine.Count));
        }

        Outs GetInviteList(SoapRequest r)
        {
            var id = r.Int("userid");
            var list = s.Invites.Where(i => i.InviterId == id).OrderByDescending(i => i.Time).ThenByDescending(i => i.Id)
                .Select(i => new Dto("tinvlog") { ["_addtime"] = i.Time, ["_id"] = i.Id, ["_invitedphone"] = i.Phone }).ToList();
            return new Outs().Add("GetInviteListResult", list);
        }

        // ---- auctions ----
        Outs GetPM(SoapRequest r)
        {
            var open = s.Auctions.Where(a => a.At.AddHours(2) > s.Now).OrderBy(a => a.At).ToList();
            return new Outs().Add("count", open.Count).Add("dateTime", open.Count > 0 ? open[0].At : s.Now);
        }

        Outs GetPaimaiSta(SoapRequest r)
        {
            var pmid = r.Int("pmid");
            var w = s.Sender(r.Acc("model"));
            var deposits = s.Txs.Where(t => t.Type == 11 && t.Pmid == pmid && t.Reason == null && string.Equals(t.From, w.Address, StringComparison.OrdinalIgnoreCase)).ToList();
            var sta = deposits.Any(t => t.Sta == 1) ? 1 : deposits.Any(t => t.Sta == 0) ? 0 : -1;
            return new Outs().Add("GetPaimaiStaResult", sta);
        }

        // ---- earnings ----
        Outs GetMoney(SoapRequest r)
        {
            var w = s.WalletOf(Need(r.Str("address")));
            var cfg = s.Seed["withdraw"];
            int ret;
            if (w.Earned <= 0 || w.Earned < State.Wei((string)cfg["minEther"])) ret = -3;
            else
            {
                var fee = System.Numerics.BigInteger.Max(w.Earned * new System.Numerics.BigInteger((double)cfg["feeRate"] * 10000) / 10000, State.Wei((string)cfg["minFeeEther"]));
                w.Balance += w.Earned - fee;
                s.Log("  withdrew " + State.Ether(w.Earned) + " ETH (fee " + State.Ether(fee) + ") to " + w.Address);
                w.Earned = 0;
                ret = 1;
            }
            return new Outs().Add("GetMoneyResult", ret);
        }

        // ---- treasures (gems) ----
        Outs GetUserJuery(SoapRequest r)
        {
            var address = Need(r.Str("address"));
            var list = s.Gems.Where(g => g.Count > 0 && string.Equals(g.Address, address, StringComparison.OrdinalIgnoreCase)).OrderBy(g => g.Type)
                .Select(g =>
                {
                    var t = GemType(g.Type);
                    return new Dto("v_UJuery")
                    {
                        ["_baseusepoint"] = (decimal?)(int)t["min"], ["_coateth"] = (long)State.Wei((string)t["costEther"]),
                        ["_ethaddress"] = g.Address, ["_id"] = g.Id, ["_imgurl"] = (string)t["img"], ["_introcn"] = (string)t["introcn"],
                        ["_introen"] = (string)t["introen"], ["_jherycount"] = g.Count, ["_maxscore"] = (int)t["max"], ["_minscore"] = (int)t["min"],
                        ["_step"] = (int)t["attr"], ["_textcn"] = (string)t["textcn"], ["_texten"] = (string)t["texten"], ["_typeid"] = g.Type,
                    };
                }).ToList();
            return new Outs().Add("GetUserJueryResult", list);
        }

        JToken GemType(int type) => s.Seed["gems"].First(g => (int)g["type"] == type);

        /// <summary>The gem of a SetJueryTran transaction eaten by its fox: added points (0 = burst) or -1 cap, -2 unconfirmed, -3 no gem, -4 eaten.</summary>
        Outs UseJuery(SoapRequest r)
        {
            var tx = s.TxByHash(r.Str("txhash"));
            var address = Need(r.Str("address"));
            if (tx == null || tx.Type != 6 || !string.Equals(tx.From, address, StringComparison.OrdinalIgnoreCase))
                throw new ClientFault("no gem transaction " + r.Str("txhash") + " of " + address);
            var gem = s.Gems.FirstOrDefault(g => g.Id == tx.GemRow);
            var type = gem == null ? s.Seed["gems"].First() : GemType(gem.Type);
            var attr = (int)type["attr"];
            var fox = s.FoxById(tx.TokenId);
            var old = fox?.Attrs[attr - 1] ?? 0;
            int result;
            if (tx.GemUsed) result = -4;
            else if (tx.Sta == 0) result = -2;
            else if (tx.Sta < 0) result = tx.Reason == "not enough gems" ? -3 : -2;
            else if (gem == null || gem.Count < 1) result = -3;
            else if (old >= (int)s.Seed["attrCap"]) result = -1;
            else
            {
                gem.Count--;
                tx.GemUsed = true;
                result = s.Rnd.NextDouble() < (double)type["burst"] ? 0 : Math.Min(s.Rnd.Next((int)type["min"], (int)type["max"] + 1), (int)s.Seed["attrCap"] - old);
                fox.Attrs[attr - 1] = old + result;
                s.Log("  fox #" + fox.Id + " ate a " + (string)type["texten"] + ": " + old + " + " + result);
            }
            return new Outs().Add("UseJueryResult", result).Add("oldscoure", old).Add("juerytype", attr);
        }

        // ---- the wallet's transactions ----
        Outs GetUserTranLog(SoapRequest r)
        {
            var w = s.Sender(r.Acc("model"));
            var ttype = r.Int("ttype");
            var sta = r.Int("sta");
            var all = s.Txs.Where(t => string.Equals(t.From, w.Address, StringComparison.OrdinalIgnoreCase))
                .Where(t => ttype == 0 || t.Type == ttype)
                .Where(t => sta == 99 || (sta < 0 ? t.Sta < 0 : t.Sta == sta))
                .Reverse();
            var page = Page(all, r.Int("pageSize"), r.Int("pageIndex"), out var pages, out var count);
            var list = page.Select(t => new Dto("tTranLog")
            {
                ["_addr"] = t.From, ["_addtime"] = t.AddTime, ["_id"] = s.Txs.IndexOf(t) + 1, ["_sta"] = t.Sta,
                ["_tokenid"] = t.TokenId, ["_ttype"] = t.Type, ["_txhash"] = t.Hash,
            }).ToList();
            return new Outs().Add("GetUserTranLogResult", list).Add("pagecount", pages).Add("allcount", count);
        }
    }
}
