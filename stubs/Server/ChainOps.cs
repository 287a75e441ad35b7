// Stand-in for the game server: UserCtrl's chain transactions (sell, buy, siring, breed, birth, feed, travel, gem, auction deposit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    /// <summary>
    /// Each operation is sent like a node would take it: a node error string when the gas or the balance cannot
    /// cover it ("intrinsic gas too low", "insufficient funds for gas * price + value"), else a recorded transaction
    /// whose hash is returned. A transaction the game's rules refuse (not the owner, the fox busy…) is still mined,
    /// as failed (_sta -1, receipt status 0x0), and only its gas is spent.
    /// </summary>
    public class ChainOps
    {
        readonly State s;
        public ChainOps(State state) { s = state; }

        public void Register(Dictionary<string, Func<SoapRequest, Outs>> ops)
        {
            ops["setSaleTran"] = SetSale;
            ops["SetCannelSale"] = CancelSale;
            ops["SetBuyTran"] = Buy;
            ops["SetBreedTran"] = Breed;
            ops["SetBirthTran"] = Birth;
            ops["SetFeedTran"] = Feed;
            ops["SetTrvelTran"] = Travel;
            ops["SetJueryTran"] = UseGem;
            ops["SendEth"] = Deposit;
        }

        static Outs Result(string op, string value) => new Outs().Add(op + "Result", value);

        static BigInteger WeiArg(SoapRequest r, string name)
        {
            var v = r.Str(name);
            if (string.IsNullOrWhiteSpace(v)) return BigInteger.Zero;
            if (!BigInteger.TryParse(v.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var n)) throw new ClientFault(name + " is not an amount in wei: " + v);
            return n;
        }

        static decimal Number(SoapRequest r, string name)
        {
            var v = r.Str(name);
            if (!decimal.TryParse(v ?? "", NumberStyles.Float, CultureInfo.InvariantCulture, out var n) || n < 0) throw new ClientFault(name + " is not a number: " + v);
            return n;
        }

        /// <summary>Sends a transaction from the request's wallet. apply checks the game's rules and changes the state (null) or names what it refuses.</summary>
        string Send(SoapRequest r, int ttype, string tokenId, BigInteger value, long gasNeeded, string to, Func<Wallet, Tx, string> apply)
        {
            var w = s.Sender(r.Acc("model"));
            // gas as the app types it (gas price in gwei); SendEth carries none: a plain transfer's 21000 at 5 gwei
            var gasLimit = r.Str("gasLimit") == null ? 21000 : (long)Number(r, "gasLimit");
            var gasPrice = new BigInteger((r.Str("gas") == null ? 5 : Number(r, "gas")) * 1000000000m);
            // Only a flat 21000 is checked; an Ethereum node's intrinsic gas also counts the call
            // data, so a contract call's limit must be higher before the node accepts it.
            if (gasLimit < 21000) return "intrinsic gas too low";
            // This is the same check an Ethereum node makes: the full limit times the price, plus
            // the value, must fit in the balance. For example, 48000 gas at 5 gwei is 240000 gwei,
            // so a balance of 200000 gwei gets this error.
            if (value + gasLimit * gasPrice > w.Balance) return "insufficient funds for gas * price + value";
            var tx = new Tx
            {
                From = w.Address, To = to ?? (string)s.Seed["contract"], Type = ttype, TokenId = tokenId, Value = value, GasPrice = gasPrice,
                GasLimit = gasLimit, Nonce = w.Nonce++, AddTime = s.Now, MinedAt = s.Now + s.GameMinutes((double)s.Seed["blockMinutes"]),
            };
            // The hash is Keccak over the address, nonce, type and clock ticks; a real transaction
            // hash is the Keccak of the signed, RLP-encoded transaction.
            tx.Hash = State.Keccak(w.Address + ":" + tx.Nonce + ":" + ttype + ":" + DateTime.UtcNow.Ticks);
            tx.Reason = gasLimit < gasNeeded ? "out of gas" : apply(w, tx);
            // A refused transaction is charged the operation's fixed gasNeeded; on a real chain a
            // reverted call pays only the gas it used up to the revert, which is metered while it
            // runs.
            tx.GasUsed = tx.Reason == "out of gas" ? gasLimit : gasNeeded;
            // The balance is charged when the transaction is sent; on a real chain the balance
            // changes only once the transaction is mined.
            w.Balance -= tx.GasUsed * gasPrice + (tx.Reason == null ? value : 0);
            s.Txs.Add(tx);
            s.Log("  tx " + tx.Hash + " type " + ttype + " #" + tx.TokenId + (tx.Reason == null ? "" : " will fail: " + tx.Reason));
            return tx.Hash;
        }

        string Owned(Wallet w, Fox f) =>
            f == null ? "no such fox" : !string.Equals(f.Owner, w.Address, StringComparison.OrdinalIgnoreCase) ? "not the owner of fox #" + f.Id : null;

        // ---- sale and siring offers ----
        Outs SetSale(SoapRequest r)
        {
            var type = r.Int("stype");
            if (type != 1 && type != 2) throw new ClientFault("stype must be 1 (sale) or 2 (siring): " + type);
            var fox = s.FoxById(r.Str("tokenid"));
            var start = WeiArg(r, "startprice");
            var end = WeiArg(r, "endprice");
            var seconds = (long)Number(r, "duration");
            return Result("setSaleTran", Send(r, type, r.Str("tokenid"), 0, 48000, null, (w, tx) =>
            {
                var no = Owned(w, fox)
                    ?? (fox.Sta != 0 ? "fox #" + fox.Id + " is busy" : null)
                    ?? (type == 2 && fox.Gestating ? "a pregnant fox cannot offer siring" : null)
                    ?? (end > start ? "the end price is above the start price" : null);
                if (no != null) return no;
                fox.Sta = type == 1 ? -1 : -2;
                s.Listings[fox.Id] = new Listing { FoxId = fox.Id, Type = type, StartWei = start, EndWei = end, Start = s.Now, Seconds = seconds };
                return null;
            }));
        }

        /// <summary>Cancels the fox's offer, whichever it is; the log's type says which (9 sale, 10 siring).</summary>
        Outs CancelSale(SoapRequest r)
        {
            var fox = s.FoxById(r.Str("tokenid"));
            var listing = fox != null && s.Listings.TryGetValue(fox.Id, out var l) ? l : null;
            var ttype = listing != null ? (listing.Type == 1 ? 9 : 10) : r.Int("ttype");
            return Result("SetCannelSale", Send(r, ttype, r.Str("tokenid"), 0, 30000, null, (w, tx) =>
            {
                var no = Owned(w, fox) ?? (listing == null ? "fox #" + fox.Id + " is not on offer" : null);
                if (no != null) return no;
                s.Listings.Remove(fox.Id);
                fox.Sta = 0;
                return null;
            }));
        }

        /// <summary>Buys a fox on someone else's sale offer (购买): a value of at least its price now goes to the seller, the fox to the buyer, idle.</summary>
        Outs Buy(SoapRequest r)
        {
            var fox = s.FoxById(r.Str("tokenid"));
            var value = WeiArg(r, "value");
            return Result("SetBuyTran", Send(r, 3, r.Str("tokenid"), value, 45000, null, (w, tx) =>
            {
                var listing = fox != null && s.Listings.TryGetValue(fox.Id, out var l) && l.Type == 1 ? l : null;
                var no = (fox == null ? "no such fox" : null)
                    ?? (listing == null ? "fox #" + fox.Id + " is not on sale" : null)
                    ?? (string.Equals(fox.Owner, w.Address, StringComparison.OrdinalIgnoreCase) ? "fox #" + fox.Id + " is the sender's own" : null)
                    ?? (value < s.PriceNow(listing) ? "the value is below the price" : null);
                if (no != null) return no;
                s.WalletOf(fox.Owner).Balance += value;
                s.Listings.Remove(fox.Id);
                fox.Owner = w.Address;
                fox.Sta = 0;
                w.Synced.Add(fox.Id);
                return null;
            }));
        }

        // ---- breeding and birth ----
        /// <summary>The sire (this fox) with the matron (the chosen fox): both the sender's (内部联姻, the log's token id empty), or a sire offered for siring by someone else (购买生育, paid with value).</summary>
        Outs Breed(SoapRequest r)
        {
            var sire = s.FoxById(r.Str("sireid"));
            var matron = s.FoxById(r.Str("matronid"));
            var value = WeiArg(r, "value");
            var w0 = s.Sender(r.Acc("model"));
            var offer = sire != null && !string.Equals(sire.Owner, w0.Address, StringComparison.OrdinalIgnoreCase)
                && s.Listings.TryGetValue(sire.Id, out var l) && l.Type == 2 ? l : null;
            return Result("SetBreedTran", Send(r, 4, offer == null ? "" : sire.Id.ToString(), value, 45000, null, (w, tx) =>
            {
                var no = Owned(w, matron)
                    ?? (sire == null ? "no such sire" : null)
                    ?? (offer == null ? Owned(w, sire) : null)
                    ?? (sire.Id == matron.Id ? "a fox cannot breed with itself" : null)
                    ?? (matron.Sta != 0 || matron.Gestating ? "matron #" + matron.Id + " is busy" : null)
                    ?? (offer == null && (sire.Sta != 0 || sire.Gestating) ? "sire #" + sire.Id + " is busy" : null)
                    ?? (!s.IsReady(matron) || !s.IsReady(sire) ? "still cooling down" : null)
                    ?? (offer != null && value < s.PriceNow(offer) ? "the value is below the siring price" : null);
                if (no != null) return no;
                if (offer != null)
                {
                    s.WalletOf(sire.Owner).Balance += value;
                    s.Listings.Remove(sire.Id);
                    sire.Sta = 0;
                }
                matron.Gestating = true;
                matron.SireId = sire.Id;
                matron.NextAction = s.Now + s.CooldownOf(matron.Cooldown);
                sire.NextAction = s.Now + s.CooldownOf(sire.Cooldown);
                matron.Cooldown = Math.Min(matron.Cooldown + 1, 13);
                sire.Cooldown = Math.Min(sire.Cooldown + 1, 13);
                return null;
            }));
        }

        Outs Birth(SoapRequest r)
        {
            var matron = s.FoxById(r.Str("tokenid"));
            return Result("SetBirthTran", Send(r, 7, r.Str("tokenid"), 0, 48000, null, (w, tx) =>
            {
                var no = Owned(w, matron)
                    ?? (!matron.Gestating ? "fox #" + matron.Id + " is not pregnant" : null)
                    ?? (!s.IsReady(matron) ? "fox #" + matron.Id + " is not ready to give birth" : null);
                if (no != null) return no;
                var sire = s.FoxById(matron.SireId) ?? matron;
                var rnd = s.Rnd;
                var genes = new string(Enumerable.Range(0, Math.Max(matron.Genes.Length, sire.Genes.Length)).Select(i =>
                {
                    var from = rnd.Next(2) == 0 ? matron.Genes : sire.Genes;
                    return rnd.Next(10) == 0 ? "0123456789abcdef"[rnd.Next(16)] : from[i % from.Length];
                }).ToArray());
                var names = s.Seed["names"].Select(x => (string)x).ToArray();
                var gen = Math.Max(matron.Generation, sire.Generation) + 1;
                var baby = new Fox
                {
                    Id = s.NewFoxId(), Owner = matron.Owner, Generation = gen, Genes = genes, Name = names[rnd.Next(names.Length)],
                    Image = rnd.Next(2) == 0 ? matron.Image : sire.Image, Charm = 0, Cooldown = Math.Min(gen / 2, 13),
                    Attrs = matron.Attrs.Select((a, i) => (a + sire.Attrs[i]) / 2 + (i < 3 ? rnd.Next(0, 6) : 0)).ToArray(),
                    NextAction = s.Now, Born = s.Now, MatronParent = matron.Id, SireParent = sire.Id,
                };
                s.Foxes[baby.Id] = baby;
                s.WalletOf(baby.Owner).Synced.Add(baby.Id);
                matron.Gestating = false;
                matron.SireId = 0;
                tx.TokenId = baby.Id.ToString();
                s.Log("  fox #" + baby.Id + " born to #" + matron.Id + " and #" + sire.Id);
                return null;
            }));
        }

        // ---- feeding and travel ----
        /// <summary>Feeding raises the charm and pays the owner's earnings value × returnRate (× crit on every critEvery-th feed).</summary>
        Outs Feed(SoapRequest r)
        {
            var fox = s.FoxById(r.Str("tokenid"));
            var value = WeiArg(r, "value");
            var cfg = s.Seed["feed"];
            return Result("SetFeedTran", Send(r, 5, r.Str("tokenid"), value, 35000, null, (w, tx) =>
            {
                var no = Owned(w, fox) ?? (value <= 0 ? "nothing to feed" : null);
                if (no != null) return no;
                fox.Charm += State.Ether(value) * (decimal)cfg["charmPerEther"];
                s.Feeds.Add(new FeedLog { Id = s.NextId(), FoxId = fox.Id, Time = s.Now, Wei = value, TxHash = tx.Hash });
                var feeds = s.Feeds.Where(f => f.FoxId == fox.Id).ToList();
                var crit = feeds.Count % (int)cfg["critEvery"] == 0 ? (decimal)cfg["crit"] : 1m;
                var income = value * new BigInteger((decimal)cfg["returnRate"] * crit * 10000) / 10000;
                var all = feeds.Aggregate(BigInteger.Zero, (a, f) => a + f.Wei);
                var paid = s.Incomes.Where(i => i.FoxId == fox.Id && i.InType == 0).Aggregate(BigInteger.Zero, (a, i) => a + i.This) + income;
                s.AddIncome(fox, 0, all, BigInteger.Max(0, all - paid), income, crit, tx.Hash);
                return null;
            }));
        }

        /// <summary>Travel: the value picks the tier of the seed (0.001 / 0.005 / 0.05 ETH); a travelling fox answers "still readying".</summary>
        Outs Travel(SoapRequest r)
        {
            var fox = s.FoxById(r.Str("tokenid"));
            var value = WeiArg(r, "value");
            if (fox != null && fox.Sta > 0) return Result("SetTrvelTran", "still readying");
            var tier = s.Seed["travel"].Where(t => State.Wei((string)t["ether"]) <= value).OrderByDescending(t => State.Wei((string)t["ether"])).FirstOrDefault();
            return Result("SetTrvelTran", Send(r, 8, r.Str("tokenid"), value, 40000, null, (w, tx) =>
            {
                var no = Owned(w, fox)
                    ?? (tier == null ? "the value is below the cheapest travel" : null)
                    ?? (fox.Sta != 0 || fox.Gestating ? "fox #" + fox.Id + " is busy" : null);
                if (no != null) return no;
                fox.Sta = (int)tier["tier"];
                s.Travels.Add(new TravelLog
                {
                    Id = s.NextId(), FoxId = fox.Id, Tier = fox.Sta, BackType = (int)tier["backtype"], TxHash = tx.Hash,
                    Start = s.Now, End = tx.MinedAt + s.GameMinutes((double)tier["minutes"]),
                });
                return null;
            }));
        }

        // ---- gems and the auction ----
        /// <summary>Gives one of the sender's gems (row jueryid) to a fox; UseJuery then tells the result.</summary>
        Outs UseGem(SoapRequest r)
        {
            var fox = s.FoxById(r.Str("tokenid"));
            var rowId = int.TryParse(r.Str("jueryid"), out var n) ? n : throw new ClientFault("jueryid is not a number: " + r.Str("jueryid"));
            return Result("SetJueryTran", Send(r, 6, r.Str("tokenid"), 0, 30000, null, (w, tx) =>
            {
                tx.GemRow = rowId;
                var gem = s.Gems.FirstOrDefault(g => g.Id == rowId && string.Equals(g.Address, w.Address, StringComparison.OrdinalIgnoreCase));
                return Owned(w, fox) ?? (gem == null || gem.Count < 1 ? "not enough gems" : null);
            }));
        }

        /// <summary>The auction deposit, sent to the auction's address; a deposit already sent is answered with its hash.</summary>
        Outs Deposit(SoapRequest r)
        {
            var pmid = r.Int("pmid");
            var auction = (s.Seed["auctions"] ?? new JArray()).FirstOrDefault(a => (int)a["id"] == pmid) ?? throw new ClientFault("no auction " + pmid);
            var sender = s.Sender(r.Acc("model")).Address;
            var paid = s.Txs.LastOrDefault(t => t.Type == 11 && t.Pmid == pmid && t.Reason == null && t.From == sender);
            if (paid != null) return Result("SendEth", paid.Hash);
            var value = WeiArg(r, "value");
            var deposit = State.Wei((string)auction["depositEther"]);
            return Result("SendEth", Send(r, 11, "", value, 21000, (string)auction["address"], (w, tx) =>
            {
                tx.Pmid = pmid;
                tx.Phone = r.Str("phone");
                return value < deposit ? "the deposit is " + State.Ether(deposit) + " ETH" : null;
            }));
        }
    }
}
