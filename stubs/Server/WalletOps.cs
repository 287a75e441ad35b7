// Stand-in for the game server: wallets — mnemonic words, create/import with real secp256k1 keys (Nethereum), balances.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Nethereum.Signer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    /// <summary>
    /// Makes real secp256k1 keys, but unlike BIP-39 a key here is a Keccak hash of the prefixed
    /// words rather than a PBKDF2 seed with HD derivation, so the same words give a different
    /// address than a standard wallet app would.
    /// </summary>
    public class WalletOps
    {
        readonly State s;
        public WalletOps(State state) { s = state; }

        public void Register(Dictionary<string, Func<SoapRequest, Outs>> userOps, Dictionary<string, Func<SoapRequest, Outs>> foxOps)
        {
            foxOps["GetWords"] = GetWords;
            foxOps["CreateWallet"] = CreateWallet;
            foxOps["ImportWallet"] = ImportWallet;
            userOps["GetUserBalance"] = r =>
            {
                var address = r.Str("address") ?? r.Acc("model")?.Address;
                if (string.IsNullOrWhiteSpace(address)) throw new ClientFault("address is empty");
                return new Outs().Add("GetUserBalanceResult", Math.Round(State.Ether(s.WalletOf(address.Trim()).Balance), 8));
            };
        }

        // The first words of the BIP-39 English list: 12 of them are 96 bits.
        static readonly string[] Words = (
            "abandon ability able about above absent absorb abstract absurd abuse access accident account accuse achieve acid " +
            "acoustic acquire across act action actor actress actual adapt add addict address adjust admit adult advance advice " +
            "aerobic affair afford afraid again age agent agree ahead aim air airport aisle alarm album alcohol alert alien all " +
            "alley allow almost alone alpha already also alter always amateur amazing among amount amused analyst anchor ancient " +
            "anger angle angry animal ankle announce annual another answer antenna antique anxiety any apart apology appear apple " +
            "approve april arch arctic area arena argue arm armed armor army around arrange arrest arrive arrow art artefact artist " +
            "artwork ask aspect assault asset assist assume asthma athlete atom attack attend attitude attract auction audit august " +
            "aunt author auto autumn average avocado avoid awake aware away awesome awful awkward axis baby bachelor bacon badge bag " +
            "balance balcony ball bamboo banana banner bar barely bargain barrel base basic basket battle beach bean beauty because " +
            "become beef before begin behave behind believe below belt bench benefit best betray better between beyond bicycle bid " +
            "bike bind biology bird birth bitter black blade blame blanket blast bleak bless blind blood blossom blouse blue blur " +
            "blush board boat body boil bomb bone bonus book boost border boring borrow boss bottom bounce box boy bracket brain " +
            "brand brass brave bread breeze brick bridge brief bright bring brisk broccoli broken bronze broom brother brown brush")
            .Split(' ');

        /// <summary>A fresh 12-word mnemonic; remembered with the phone that asked, so the wallet made from it is that user's.</summary>
        Outs GetWords(SoapRequest r)
        {
            var bytes = new byte[12];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            // Unlike BIP-39, each word is a random byte taken modulo this short list, and no
            // checksum is appended.
            var words = string.Join(" ", bytes.Select(b => Words[b % Words.Length]));
            var phone = r.Str("phone");
            if (!string.IsNullOrEmpty(phone)) s.WordsPhone[words] = phone;
            return new Outs().Add("GetWordsResult", words);
        }

        static string Result(int code, object body, object msg) =>
            new JObject { ["RetCode"] = code, ["Body"] = body == null ? null : JToken.FromObject(body), ["msg"] = msg == null ? null : JToken.FromObject(msg) }.ToString(Formatting.None);

        /// <summary>The same words give the same key: Keccak-256 of the normalised words (re-hashed while the key would start with 00).</summary>
        public static EthECKey KeyOfWords(string normalisedWords)
        {
            var hash = Nethereum.Util.Sha3Keccack.Current.CalculateHash(System.Text.Encoding.UTF8.GetBytes("sylador-mnemonic:" + normalisedWords));
            while (hash[0] == 0 || !ValidKey(hash)) hash = Nethereum.Util.Sha3Keccack.Current.CalculateHash(hash);
            return new EthECKey(hash, true);
        }

        static readonly BigInteger CurveOrder = BigInteger.Parse("0FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFEBAAEDCE6AF48A03BBFD25E8CD0364141", System.Globalization.NumberStyles.HexNumber);
        static bool ValidKey(byte[] key)
        {
            var n = new BigInteger(Enumerable.Reverse(key).Concat(new byte[] { 0 }).ToArray());
            return n > 0 && n < CurveOrder;
        }

        Outs CreateWallet(SoapRequest r)
        {
            var words = Regex.Split((r.Str("words") ?? "").Trim().ToLowerInvariant(), @"\s+").Where(w => w != "").ToArray();
            // Only the count and the letters are checked; BIP-39 validation would also reject
            // words outside its 2048-word list and a wrong checksum, which this stub accepts.
            if (words.Length < 12 || words.Length > 24 || words.Any(w => !Regex.IsMatch(w, "^[a-z]+$")))
                return new Outs().Add("CreateWalletResult", Result(0, null, "助记词无效"));
            var normalised = string.Join(" ", words);
            var key = KeyOfWords(normalised);
            var w0 = s.WalletOf(key.GetPublicAddress(), key.GetPrivateKey());
            if (s.WordsPhone.TryGetValue(normalised, out var phone) && s.UserByPhone(phone) is User u) u.Address = w0.Address;
            s.Log("  wallet " + w0.Address);
            var account = new JObject { ["address"] = w0.Address, ["privateKey"] = key.GetPrivateKey(), ["walletname"] = "新的钱包" };
            return new Outs().Add("CreateWalletResult", Result(1, account, "创建成功"));
        }

        Outs ImportWallet(SoapRequest r)
        {
            var hex = (r.Str("privateKey") ?? "").Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) hex = hex.Substring(2);
            if (!Regex.IsMatch(hex, "^[0-9a-fA-F]{64}$") || !ValidKey(Enumerable.Range(0, 32).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray()))
                return new Outs().Add("ImportWalletResult", Result(0, null, "私钥无效"));
            var key = new EthECKey("0x" + hex.ToLowerInvariant());
            var w = s.WalletOf(key.GetPublicAddress(), key.GetPrivateKey());
            s.Log("  imported " + w.Address);
            return new Outs().Add("ImportWalletResult", Result(1, w.Address, key.GetPrivateKey()));
        }
    }
}
