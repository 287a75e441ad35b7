// Stand-in for the game server: its in-memory state (users, wallets, the chain's foxes, listings, logs), seed and clock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using Nethereum.Signer;
using Nethereum.Util;
using Nethereum.Web3;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    public class User
    {
        public int Id, InviterId;
        public string Phone, Passwd, RegIp, LastIp, Address;
        public DateTime RegTime, LastLogTime;
    }

    public class Wallet
    {
        public string Address, PrivateKey;
        public BigInteger Balance, Earned;          // wei: on-chain balance, and the game earnings not yet withdrawn
        public long Nonce;
        public HashSet<long> Synced = new HashSet<long>();
    }

    public class Fox
    {
        public long Id, SireId;                     // SireId: the sire of the pregnancy (0 = none)
        public string Owner, Genes, Name, Image;
        public int Generation, Cooldown, Sta;       // Sta: 0 idle, -1 on sale, -2 siring offer, >0 travelling (the travel tier)
        public decimal Charm;
        public int[] Attrs;                         // 成长 运气 战斗 智力 力量 敏捷
        public bool Gestating;
        public DateTime NextAction, Born;
        public long MatronParent, SireParent;
    }

    public class Listing
    {
        public long FoxId;
        public int Type;                            // 1 sale, 2 siring
        public BigInteger StartWei, EndWei;
        public DateTime Start;
        public long Seconds;
    }

    public class Tx
    {
        public string Hash, From, To, TokenId, Reason, Phone;
        public int Type, Sta, Pmid, GemRow;        // Type = tTranLog._ttype; Sta: 0 packing, 1 done, -1 failed
        public BigInteger Value, GasPrice;
        public long GasUsed, GasLimit, Block, Nonce;
        public DateTime AddTime, MinedAt;
        public bool GemUsed;
    }

    public class FeedLog { public int Id; public long FoxId; public DateTime Time; public BigInteger Wei; public string TxHash; }
    public class TravelLog { public int Id, Tier, BackType; public long FoxId; public DateTime Start, End; public string TxHash; public bool Done; }
    public class Income { public int Id, InType; public long FoxId; public DateTime Time; public BigInteger All, Left, This; public decimal Crit; public string TxHash; }
    public class Gem { public int Id, Type, Count; public string Address; }
    public class Invite { public int Id, InviterId; public string Phone; public DateTime Time; }

    /// <summary>Everything the stand-in knows. All access happens under the server's one lock.</summary>
    public class State
    {
        public readonly JObject Seed;
        public readonly double TimeScale;
        public readonly List<(int Id, DateTime At, string DepositEther)> Auctions = new List<(int, DateTime, string)>();
        public Action<string> Log = s => { };

        public readonly List<User> Users = new List<User>();
        public readonly Dictionary<string, string> Codes = new Dictionary<string, string>();
        public readonly Dictionary<string, string> WordsPhone = new Dictionary<string, string>();
        public readonly Dictionary<string, Wallet> Wallets = new Dictionary<string, Wallet>();
        public readonly SortedDictionary<long, Fox> Foxes = new SortedDictionary<long, Fox>();
        public readonly Dictionary<long, Listing> Listings = new Dictionary<long, Listing>();
        public readonly List<Tx> Txs = new List<Tx>();
        public readonly List<FeedLog> Feeds = new List<FeedLog>();
        public readonly List<TravelLog> Travels = new List<TravelLog>();
        public readonly List<Income> Incomes = new List<Income>();
        public readonly List<Gem> Gems = new List<Gem>();
        public readonly List<Invite> Invites = new List<Invite>();
        public long Block = 1;
        int nextId = 1;
        public readonly Random Rnd = new Random();

        public State(string seedJson, double timeScale)
        {
            Seed = JObject.Parse(seedJson);
            TimeScale = timeScale > 0 ? timeScale : 1;
            foreach (JObject o in Seed["owners"] ?? new JArray())
            {
                var w = WalletOf(KeyAddress((string)o["privateKey"]), (string)o["privateKey"], mintStarters: false);
                if (o["ether"] != null) w.Balance = Wei((string)o["ether"]);
                if (o["phone"] != null) NewUser((string)o["phone"], Md5((string)o["password"]), 0, "seed");
                foreach (JObject f in o["foxes"] ?? new JArray())
                {
                    var fox = FoxFrom(f, w.Address, (long)f["id"]);
                    w.Synced.Add(fox.Id);
                    var l = f["listing"];
                    if (l == null) continue;
                    fox.Sta = (int)l["type"] == 1 ? -1 : -2;
                    Listings[fox.Id] = new Listing
                    {
                        FoxId = fox.Id, Type = (int)l["type"], StartWei = Wei((string)l["startEther"]), EndWei = Wei((string)l["endEther"]),
                        Start = Now.AddHours(-(double)l["startedHoursAgo"]), Seconds = (long)((double)l["hours"] * 3600)
                    };
                }
            }
        }

        public static string LoadSeed(string file)
        {
            if (file == null)
            {
                var beside = Path.Combine(Path.GetDirectoryName(typeof(State).Assembly.Location) ?? ".", "seed.json");
                if (File.Exists(beside)) file = beside;
            }
            if (file != null) return File.ReadAllText(file, Encoding.UTF8);
            using (var s = typeof(State).Assembly.GetManifestResourceStream("SylaDorServer.seed.json"))
            using (var r = new StreamReader(s, Encoding.UTF8)) return r.ReadToEnd();
        }

        // ---- clock: real time, the device's own; game durations run TimeScale times faster ----
        public DateTime Now => DateTime.Now;

        /// <summary>Lets a span of time pass for the game (tests): every recorded time moves that far into the past.</summary>
        public void Shift(TimeSpan time)
        {
            foreach (var u in Users) { u.RegTime -= time; u.LastLogTime -= time; }
            foreach (var f in Foxes.Values) { f.NextAction -= time; f.Born -= time; }
            foreach (var l in Listings.Values) l.Start -= time;
            foreach (var t in Txs) { t.AddTime -= time; t.MinedAt -= time; }
            foreach (var f in Feeds) f.Time -= time;
            foreach (var t in Travels) { t.Start -= time; t.End -= time; }
            foreach (var i in Incomes) i.Time -= time;
            foreach (var i in Invites) i.Time -= time;
            for (int i = 0; i < Auctions.Count; i++) Auctions[i] = (Auctions[i].Id, Auctions[i].At - time, Auctions[i].DepositEther);
        }
        public TimeSpan GameMinutes(double minutes) => TimeSpan.FromMinutes(minutes / TimeScale);
        public static long Unix(DateTime t) => new DateTimeOffset(t).ToUnixTimeSeconds();
        public TimeSpan CooldownOf(int index)
        {
            var list = Seed["cooldownMinutes"].Select(x => (double)x).ToArray();
            return GameMinutes(list[Math.Max(0, Math.Min(index, list.Length - 1))]);
        }

        public int NextId() => nextId++;

        // ---- units and keys ----
        public static BigInteger Wei(string ether) => Web3.Convert.ToWei(decimal.Parse(ether, System.Globalization.CultureInfo.InvariantCulture));
        public static decimal Ether(BigInteger wei) => Web3.Convert.FromWei(wei);
        public static string Md5(string plain)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(plain ?? "")).Select(b => b.ToString("x2")));
        }
        public static string KeyAddress(string privateKey) => new EthECKey(privateKey).GetPublicAddress();
        public static string Keccak(string text) => "0x" + Sha3Keccack.Current.CalculateHash(text);

        // ---- users ----
        public User UserByPhone(string phone) => Users.FirstOrDefault(u => u.Phone == phone);
        public User NewUser(string phone, string md5, int inviter, string ip)
        {
            var u = new User { Id = Users.Count == 0 ? 1001 : Users.Max(x => x.Id) + 1, Phone = phone, Passwd = md5, InviterId = inviter,
                RegTime = Now, LastLogTime = Now, RegIp = ip, LastIp = ip };
            Users.Add(u);
            return u;
        }

        // ---- wallets and foxes ----
        public Wallet FindWallet(string address) =>
            address != null && Wallets.TryGetValue(address.ToLowerInvariant(), out var w) ? w : null;

        /// <summary>The wallet of an address; one the chain has not seen gets the test ether and the starter foxes.</summary>
        public Wallet WalletOf(string address, string privateKey = null, bool mintStarters = true)
        {
            var w = FindWallet(address);
            if (w == null)
            {
                w = new Wallet { Address = address, Balance = Wei((string)Seed["startEther"] ?? "0") };
                Wallets[address.ToLowerInvariant()] = w;
                if (mintStarters)
                    foreach (JObject f in Seed["starters"] ?? new JArray()) FoxFrom(f, address, NewFoxId());
                Log("chain: new wallet " + address + " with " + Ether(w.Balance) + " ETH and " + OwnedBy(address).Count() + " foxes");
            }
            if (privateKey != null) w.PrivateKey = privateKey;
            return w;
        }

        public long NewFoxId() => Foxes.Count == 0 ? 1 : Foxes.Keys.Max() + 1;

        Fox FoxFrom(JObject f, string owner, long id)
        {
            var fox = new Fox
            {
                Id = id, Owner = owner, Generation = (int)f["generation"], Genes = (string)f["genes"], Name = (string)f["name"],
                Image = (string)f["image"], Charm = (decimal)f["charm"], Cooldown = (int)f["cooldown"],
                Attrs = f["attrs"].Select(x => (int)x).ToArray(), NextAction = Now, Born = Now
            };
            Foxes[id] = fox;
            return fox;
        }

        public Fox FoxById(long id) => Foxes.TryGetValue(id, out var f) ? f : null;
        public Fox FoxById(string id) => long.TryParse(id, out var n) ? FoxById(n) : null;
        public IEnumerable<Fox> OwnedBy(string address) =>
            Foxes.Values.Where(f => string.Equals(f.Owner, address, StringComparison.OrdinalIgnoreCase));
        public bool IsReady(Fox f) => Now >= f.NextAction;

        /// <summary>The price of a listing now: from start to end price over its duration, then the end price.</summary>
        public BigInteger PriceNow(Listing l)
        {
            if (l.Seconds <= 0) return l.EndWei;
            var done = Math.Max(0, Math.Min(1, (Now - l.Start).TotalSeconds / l.Seconds));
            return l.StartWei + (l.EndWei - l.StartWei) * new BigInteger(done * 1000000) / 1000000;
        }

        // ---- the passage of time: packed transactions, travels that came back ----
        public void Tick()
        {
            foreach (var t in Txs.Where(t => t.Sta == 0 && Now >= t.MinedAt).OrderBy(t => t.MinedAt).ToList())
            {
                t.Block = ++Block;
                t.Sta = t.Reason == null ? 1 : -1;
            }
            foreach (var tr in Travels.Where(t => !t.Done && Now >= t.End).ToList())
            {
                tr.Done = true;
                var fox = FoxById(tr.FoxId);
                if (fox == null) continue;
                if (fox.Sta > 0) fox.Sta = 0;
                var tier = TravelTier(tr.Tier);
                if (tr.BackType == 1 && tier["gem"] != null) AddGem(fox.Owner, (int)tier["gem"], 1);
                if (tier["returnEther"] != null)
                {
                    var back = Wei((string)tier["returnEther"]);
                    var paid = Wei((string)tier["ether"]);
                    AddIncome(fox, 1, paid, BigInteger.Max(0, paid - back), back, 1m, tr.TxHash);
                }
                Log("travel of fox #" + fox.Id + " came back: backtype " + tr.BackType);
            }
        }

        public JObject TravelTier(int tier) => (JObject)Seed["travel"].First(t => (int)t["tier"] == tier);

        public void AddGem(string address, int type, int count)
        {
            var g = Gems.FirstOrDefault(x => x.Type == type && string.Equals(x.Address, address, StringComparison.OrdinalIgnoreCase));
            if (g == null) Gems.Add(g = new Gem { Id = NextId(), Type = type, Address = address });
            g.Count += count;
        }

        public void AddIncome(Fox fox, int inType, BigInteger all, BigInteger left, BigInteger amount, decimal crit, string txHash)
        {
            Incomes.Add(new Income { Id = NextId(), FoxId = fox.Id, InType = inType, Time = Now, All = all, Left = left, This = amount, Crit = crit, TxHash = txHash });
            WalletOf(fox.Owner).Earned += amount;
        }

        /// <summary>The wallet that sends: the address of the private key when there is a valid one, else the address.</summary>
        public Wallet Sender(Account a)
        {
            string address = null;
            if (!string.IsNullOrEmpty(a?.PrivateKey))
                try { address = KeyAddress(a.PrivateKey); } catch (Exception) { }
            address = address ?? a?.Address;
            if (string.IsNullOrEmpty(address)) throw new ClientFault("no wallet: the AccountModel has neither a private key nor an address");
            return WalletOf(address);
        }

        public Tx TxByHash(string hash) => Txs.FirstOrDefault(t => string.Equals(t.Hash, hash, StringComparison.OrdinalIgnoreCase));
        public int TxSta(string hash) => TxByHash(hash)?.Sta ?? 1;
    }
}
