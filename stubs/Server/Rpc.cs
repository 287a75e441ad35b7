// Stand-in for the game server: the Ethereum JSON-RPC methods Nethereum asks of it, answered from the recorded transactions.
using System;
using System.Numerics;
using Newtonsoft.Json.Linq;

namespace SylaDorServer
{
    /// <summary>
    /// Answers eth_* queries from recorded transactions rather than a chain; unlike a node, the gas
    /// price is a fixed 5 gwei, every transaction sits at index 0 with no logs, and transaction
    /// input is always "0x" whatever was sent.
    /// </summary>
    public class Rpc
    {
        readonly State s;
        public Rpc(State state) { s = state; }

        static string Hex(BigInteger n) => n.IsZero ? "0x0" : "0x" + n.ToString("x").TrimStart('0');
        string BlockHash(long block) => State.Keccak("block:" + block);

        public JToken Call(string method, JArray ps)
        {
            switch (method)
            {
                case "eth_chainId": return Hex((int)s.Seed["chainId"]);
                case "net_version": return ((int)s.Seed["chainId"]).ToString();
                case "eth_blockNumber": return Hex(s.Block);
                case "eth_gasPrice": return Hex(BigInteger.Parse("5000000000"));
                case "eth_getBalance": return Hex(s.FindWallet((string)ps[0])?.Balance ?? BigInteger.Zero);
                case "eth_getTransactionCount": return Hex(s.FindWallet((string)ps[0])?.Nonce ?? 0);
                case "eth_getTransactionReceipt": return Receipt(s.TxByHash((string)ps[0]));
                case "eth_getTransactionByHash": return Transaction(s.TxByHash((string)ps[0]));
                default: throw new MissingMethodException("the method " + method + " does not exist/is not available");
            }
        }

        /// <summary>A mined transaction's receipt; null while it is being packed (as a node answers).</summary>
        JToken Receipt(Tx t)
        {
            if (t == null || t.Sta == 0) return null;
            return new JObject
            {
                ["transactionHash"] = t.Hash,
                ["transactionIndex"] = "0x0",
                ["blockHash"] = BlockHash(t.Block),
                ["blockNumber"] = Hex(t.Block),
                ["from"] = t.From.ToLowerInvariant(),
                ["to"] = t.To.ToLowerInvariant(),
                ["cumulativeGasUsed"] = Hex(t.GasUsed),
                ["gasUsed"] = Hex(t.GasUsed),
                ["effectiveGasPrice"] = Hex(t.GasPrice),
                ["contractAddress"] = null,
                ["logs"] = new JArray(),
                ["logsBloom"] = "0x" + new string('0', 512),
                ["type"] = "0x0",
                ["status"] = t.Sta == 1 ? "0x1" : "0x0",
            };
        }

        JToken Transaction(Tx t)
        {
            if (t == null) return null;
            var mined = t.Sta != 0;
            return new JObject
            {
                ["hash"] = t.Hash,
                ["nonce"] = Hex(t.Nonce),
                ["blockHash"] = mined ? BlockHash(t.Block) : null,
                ["blockNumber"] = mined ? Hex(t.Block) : null,
                ["transactionIndex"] = mined ? "0x0" : null,
                ["from"] = t.From.ToLowerInvariant(),
                ["to"] = t.To.ToLowerInvariant(),
                ["value"] = Hex(t.Value),
                ["gas"] = Hex(t.GasLimit),
                ["gasPrice"] = Hex(t.GasPrice),
                ["input"] = "0x",
                ["type"] = "0x0",
            };
        }
    }
}
