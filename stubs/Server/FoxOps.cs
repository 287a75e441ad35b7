// Stand-in for the game server: the sync from the chain and FoxCtrl's fox, market and per-fox log reads.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    public class FoxOps
    {
        readonly State s;
        public FoxOps(State state) { s = state; }

        public void Register(Dictionary<string, Func<SoapRequest, Outs>> userOps, Dictionary<string, Func<SoapRequest, Outs>> foxOps)
        {
            userOps["GetFoxCount"] = r => new Outs().Add("GetFoxCountResult", ChainFoxes(r).Count.ToString());
            userOps["ReRreashFox"] = ReRreashFox;
            foxOps["GetMyFox"] = GetMyFox;
            foxOps["ViewFox"] = r => new Outs().Add("ViewFoxResult", s.FoxById(r.Int("tokenid")) is Fox f ? FoxDto(f) : null);
            foxOps["GetCalls"] = r => new Outs().Add("GetCallsResult", s.FoxById(r.Str("tokenid")) is Fox f ? new[] { f.Name, f.Image } : new string[0]);
            foxOps["GetInfo"] = GetInfo;
            foxOps["GetInfo2"] = GetInfo2;
            foxOps["GetAttrList"] = GetAttrList;
            foxOps["GetMarketList"] = GetMarketList;
            foxOps["GetFeedList"] = GetFeedList;
            foxOps["GetTravelList"] = GetTravelList;
            foxOps["GetTrecive"] = GetTrecive;
        }

        // ---- sync ----
        List<Fox> ChainFoxes(SoapRequest r)
        {
            var w = s.Sender(r.Acc("model"));
            return s.OwnedBy(w.Address).ToList();
        }

        /// <summary>Syncs the index-th fox the address owns on the chain; 1 = done (also when nothing is left at that index).</summary>
        Outs ReRreashFox(SoapRequest r)
        {
            var w = s.Sender(r.Acc("model"));
            var foxes = s.OwnedBy(w.Address).ToList();
            var i = r.Int("index");
            if (i >= 0 && i < foxes.Count) { w.Synced.Add(foxes[i].Id); s.Log("  synced fox #" + foxes[i].Id + " of " + w.Address); }
            return new Outs().Add("ReRreashFoxResult", 1);
        }

        public Dto FoxDto(Fox f) => new Dto("tFoxBase")
        {
            ["_calls"] = new[] { f.Name, f.Image }, ["_charm"] = f.Charm, ["_cooldownindex"] = f.Cooldown, ["_generation"] = f.Generation,
            ["_genes"] = f.Genes, ["_id"] = (int)f.Id, ["_isgestating"] = f.Gestating, ["_isready"] = s.IsReady(f),
            ["_nextactionat"] = State.Unix(f.NextAction), ["_siringwithid"] = f.SireId, ["_sta"] = f.Sta, ["_tokenid"] = f.Id.ToString(),
        };

        /// <summary>The synced foxes of an address, filtered by the app's keys (CommonUtils.getFoxGens/getGestating/getReady/getSta); tokenid &gt; 0 leaves that fox out (choosing its mate).</summary>
        Outs GetMyFox(SoapRequest r)
        {
            var w = s.FindWallet(r.Str("address")?.Trim());
            var except = r.Int("tokenid");
            var gest = r.Int("isGestating");
            var ready = r.Int("isready");
            var sta = r.Str("sta");
            var gen = int.TryParse(r.Str("genes"), out var g) ? g : -1;
            var foxes = w == null ? new List<Fox>() : s.OwnedBy(w.Address).Where(f => w.Synced.Contains(f.Id))
                .Where(f => f.Id != except)
                .Where(f => gen < 0 || f.Generation == gen)
                .Where(f => gest < 0 || f.Gestating == (gest == 1))
                .Where(f => ready < 0 || s.IsReady(f) == (ready == 1))
                .Where(f => string.IsNullOrEmpty(sta) || !int.TryParse(sta, out var st) || (st > 0 ? f.Sta > 0 : f.Sta == st))
                .ToList();
            var page = UserOps.Page(foxes, r.Int("pageSize"), r.Int("pageIndex"), out _, out _);
            return new Outs().Add("GetMyFoxResult", page.Select(FoxDto).ToList());
        }

        // ---- a fox's attributes and data ----
        Fox Target(SoapRequest r) => s.FoxById(r.Int("tokenid"));

        static Dto Attr(string name, string value) => new Dto("FoxAttrModel") { ["Attrname"] = name, ["Attrvalue"] = value };

        string Short(string address) => address == null || address.Length < 12 ? address : address.Substring(0, 6) + "…" + address.Substring(address.Length - 4);

        string Duration(TimeSpan game)
        {
            if (game.TotalDays >= 1) return game.TotalDays.ToString("0.#") + "天";
            if (game.TotalHours >= 1) return game.TotalHours.ToString("0.#") + "小时";
            return game.TotalMinutes.ToString("0") + "分钟";
        }

        Outs GetInfo(SoapRequest r)
        {
            var f = Target(r);
            var list = new List<Dto>();
            if (f != null)
            {
                var minutes = s.Seed["cooldownMinutes"].Select(x => (double)x).ToArray();
                list.Add(Attr("编号", "#" + f.Id));
                list.Add(Attr("代数", f.Generation + "代"));
                list.Add(Attr("魅力", f.Charm.ToString("0")));
                list.Add(Attr("生育次数", f.Cooldown + "次"));
                list.Add(Attr("冷却时间", Duration(TimeSpan.FromMinutes(minutes[Math.Min(f.Cooldown, minutes.Length - 1)]))));
                list.Add(Attr("出生", f.Born.ToString("yyyy-MM-dd")));
                list.Add(Attr("父亲", f.SireParent > 0 ? "#" + f.SireParent : "创世"));
                list.Add(Attr("母亲", f.MatronParent > 0 ? "#" + f.MatronParent : "创世"));
                list.Add(Attr("主人", Short(f.Owner)));
            }
            return new Outs().Add("GetInfoResult", list);
        }

        /// <summary>The looks, decoded from the genes: each trait takes two characters of them.</summary>
        Outs GetInfo2(SoapRequest r)
        {
            var genes = Target(r)?.Genes ?? r.Str("genes") ?? "";
            var list = new List<Dto>();
            var i = 0;
            foreach (var t in s.Seed["traits"] ?? new JArray())
            {
                if (genes.Length == 0) break;
                var pair = genes.Substring((i * 2) % genes.Length, Math.Min(2, genes.Length));
                var n = int.TryParse(pair, System.Globalization.NumberStyles.HexNumber, null, out var v) ? v : pair.Sum(c => c);
                var values = t["values"].Select(x => (string)x).ToArray();
                list.Add(Attr((string)t["name"], values[n % values.Length]));
                i++;
            }
            return new Outs().Add("GetInfo2Result", list);
        }

        Outs GetAttrList(SoapRequest r)
        {
            var f = Target(r);
            var names = s.Seed["attrNames"].Select(x => (string)x).ToArray();
            var rows = f == null ? new string[0][] : names.Select((n, i) => new[] { n, (i < f.Attrs.Length ? f.Attrs[i] : 0).ToString() }).ToArray();
            return new Outs().Add("GetAttrListResult", rows);
        }

        // ---- market ----
        /// <summary>Listings of a type (1 sale, 2 siring): generation (-1 all), property = what to sort by (0 time listed, 1 price, 2 成长, 3 运气, 4 战斗), paixu 0 ascending else descending, tokenid 0 = all. Cprice, the price now, is rounded up: paying it covers the price.</summary>
        Outs GetMarketList(SoapRequest r)
        {
            var type = r.Int("stype");
            var gen = r.Int("daishu");
            var tokenId = r.Int("tokenid");
            var property = r.Int("property");
            var rows = s.Listings.Values.Where(l => l.Type == type).Select(l => (L: l, F: s.FoxById(l.FoxId)))
                .Where(x => x.F != null && (gen < 0 || gen > 10 || x.F.Generation == gen) && (tokenId <= 0 || x.F.Id == tokenId)).ToList();
            Func<(Listing L, Fox F), IComparable> key;
            switch (property)
            {
                case 1: key = x => (IComparable)s.PriceNow(x.L); break;
                case 2: key = x => (IComparable)x.F.Attrs[0]; break;
                case 3: key = x => (IComparable)x.F.Attrs[1]; break;
                case 4: key = x => (IComparable)x.F.Attrs[2]; break;
                default: key = x => (IComparable)x.L.Start; break;
            }
            var sorted = r.Int("paixu") == 0 ? rows.OrderBy(x => key(x)).ThenBy(x => x.F.Id) : rows.OrderByDescending(x => key(x)).ThenByDescending(x => x.F.Id);
            var page = UserOps.Page(sorted, r.Int("pageSize"), r.Int("pageIndex"), out var pages, out var count);
            var list = page.Select(x => new Dto("MarketModel")
            {
                ["Cprice"] = Math.Ceiling(State.Ether(s.PriceNow(x.L)) * 1000000) / 1000000, ["Endprice"] = State.Ether(x.L.EndWei), ["Endtime"] = x.L.Start.AddSeconds(x.L.Seconds),
                ["Fight"] = x.F.Attrs[2], ["Geneation"] = x.F.Generation, ["Genes"] = x.F.Genes, ["Grow"] = x.F.Attrs[0], ["Lucky"] = x.F.Attrs[1],
                ["Picture"] = x.F.Image, ["Startprice"] = State.Ether(x.L.StartWei), ["Tokenid"] = (int)x.F.Id,
            }).ToList();
            return new Outs().Add("GetMarketListResult", list).Add("pagecount", pages).Add("allcount", count);
        }

        // ---- per-fox logs ----
        Outs Paged(SoapRequest r, string op, IEnumerable<Dto> all)
        {
            var page = UserOps.Page(all, r.Int("pageSize"), r.Int("pageIndex"), out var pages, out var count);
            return new Outs().Add(op + "Result", page).Add("pagecount", pages).Add("allcount", count);
        }

        Outs GetFeedList(SoapRequest r)
        {
            var id = r.Long("tokenid");
            return Paged(r, "GetFeedList", s.Feeds.Where(x => x.FoxId == id).Reverse()
                .Select(x => new Dto("tFeedLog") { ["_addtime"] = x.Time, ["_eth"] = x.Wei.ToString(), ["_id"] = x.Id, ["_tokenid"] = id.ToString() }));
        }

        /// <summary>Travel status: 0 packing, 1 set out, 2 on the way, 3 coming back, 4 back (with backtype), -1 failed.</summary>
        Outs GetTravelList(SoapRequest r)
        {
            var id = r.Long("tokenid");
            return Paged(r, "GetTravelList", s.Travels.Where(x => x.FoxId == id).Reverse().Select(x =>
            {
                var tx = s.TxSta(x.TxHash);
                var part = (s.Now - x.Start).TotalSeconds / Math.Max(1, (x.End - x.Start).TotalSeconds);
                var sta = tx < 0 ? -1 : tx == 0 ? 0 : x.Done ? 4 : part < 1 / 3.0 ? 1 : part < 2 / 3.0 ? 2 : 3;
                return new Dto("tTrvalLog") { ["_addtime"] = x.Start, ["_id"] = x.Id, ["_sta"] = sta, ["_tokenid"] = id.ToString(), ["backtype"] = x.Done ? x.BackType : 0 };
            }));
        }

        Outs GetTrecive(SoapRequest r)
        {
            var id = r.Long("tokenid");
            return Paged(r, "GetTrecive", s.Incomes.Where(x => x.FoxId == id).Reverse().Select(x => new Dto("trecive")
            {
                ["_addtime"] = x.Time, ["_allmoney"] = x.All.ToString(), ["_id"] = x.Id, ["_intype"] = x.InType, ["_lefteth"] = x.Left.ToString(),
                ["_sta"] = s.TxSta(x.TxHash), ["_thiseth"] = x.This.ToString(), ["_thispersnt"] = x.Crit, ["_tokenid"] = id.ToString(),
            }));
        }
    }
}
