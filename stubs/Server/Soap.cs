// Stand-in for the game server: SOAP 1.1 document/literal envelopes, read with XmlDocument and written with XmlWriter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace SylaDorServer
{
    public static class Ns
    {
        public const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Tempuri = "http://tempuri.org/";
        public const string FoxModel = "http://schemas.datacontract.org/2004/07/FoxModel";
        public const string Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        public const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    }

    /// <summary>A request's fault: the client sent something the operation cannot take (faultcode Client).</summary>
    public class ClientFault : Exception { public ClientFault(string message) : base(message) { } }

    /// <summary>The wallet argument (AccountModel) as the clients send it.</summary>
    public class Account { public string Address, PrivateKey, WalletName; }

    /// <summary>A data contract on the wire: its members are written in ordinal order, as the clients' fields are.</summary>
    public class Dto : SortedDictionary<string, object>
    {
        public readonly string Type;
        public Dto(string type) : base(StringComparer.Ordinal) { Type = type; }
    }

    /// <summary>The results of an operation, in order: "OpResult" first, then the out values.</summary>
    public class Outs : List<KeyValuePair<string, object>>
    {
        public Outs Add(string name, object value) { Add(new KeyValuePair<string, object>(name, value)); return this; }
    }

    public class SoapRequest
    {
        public readonly string Operation;
        readonly XmlElement op;

        public SoapRequest(Stream body)
        {
            var doc = new XmlDocument();
            try { doc.Load(body); }
            catch (XmlException e) { throw new ClientFault("unreadable SOAP envelope: " + e.Message); }
            var env = doc.DocumentElement;
            if (env == null || env.LocalName != "Envelope" || env.NamespaceURI != Ns.Soap) throw new ClientFault("not a SOAP 1.1 envelope");
            var b = Elements(env).FirstOrDefault(e => e.LocalName == "Body" && e.NamespaceURI == Ns.Soap);
            op = b == null ? null : Elements(b).FirstOrDefault();
            if (op == null) throw new ClientFault("empty SOAP body");
            Operation = op.LocalName;
        }

        static IEnumerable<XmlElement> Elements(XmlNode n) => n.ChildNodes.OfType<XmlElement>();
        static bool Nil(XmlElement e) => e.GetAttribute("nil", Ns.Xsi) == "true";
        XmlElement Child(XmlElement parent, string name) => parent == null ? null : Elements(parent).FirstOrDefault(e => e.LocalName == name);
        static string Text(XmlElement e) => e == null || Nil(e) ? null : e.InnerText;

        public string Str(string name) => Text(Child(op, name));

        public int Int(string name)
        {
            var s = Str(name);
            try { return s == null ? 0 : XmlConvert.ToInt32(s); }
            catch (FormatException) { throw new ClientFault(name + " is not an int: " + s); }
            catch (OverflowException) { throw new ClientFault(name + " is out of range: " + s); }
        }

        public long Long(string name)
        {
            var s = Str(name);
            try { return s == null ? 0 : XmlConvert.ToInt64(s); }
            catch (FormatException) { throw new ClientFault(name + " is not a long: " + s); }
            catch (OverflowException) { throw new ClientFault(name + " is out of range: " + s); }
        }

        public Account Acc(string name)
        {
            var e = Child(op, name);
            if (e == null || Nil(e)) return null;
            return new Account { Address = Text(Child(e, "address")), PrivateKey = Text(Child(e, "privateKey")), WalletName = Text(Child(e, "walletname")) };
        }

        /// <summary>One line for the console: the arguments, secrets masked.</summary>
        public string Summary()
        {
            var parts = Elements(op).Select(e =>
            {
                var masked = e.LocalName.IndexOf("pwd", StringComparison.OrdinalIgnoreCase) >= 0 || e.LocalName == "privateKey" || e.LocalName == "words";
                if (masked) return e.LocalName + "=***";
                var addr = Child(e, "address");
                var v = addr != null ? "{" + Text(addr) + "}" : Nil(e) ? "null" : e.InnerText;
                if (v.Length > 48) v = v.Substring(0, 45) + "...";
                return e.LocalName + "=" + v;
            });
            return Operation + "(" + string.Join(", ", parts) + ")";
        }
    }

    public static class SoapWriter
    {
        static XmlWriter Open(MemoryStream ms) =>
            XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });

        public static byte[] Response(string operation, Outs outs)
        {
            var ms = new MemoryStream();
            using (var w = Open(ms))
            {
                w.WriteStartElement("s", "Envelope", Ns.Soap);
                w.WriteAttributeString("xmlns", "i", null, Ns.Xsi);
                w.WriteStartElement("Body", Ns.Soap);
                w.WriteStartElement(operation + "Response", Ns.Tempuri);
                foreach (var o in outs) Element(w, o.Key, Ns.Tempuri, o.Value);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        public static byte[] Fault(bool client, string message)
        {
            var ms = new MemoryStream();
            using (var w = Open(ms))
            {
                w.WriteStartElement("s", "Envelope", Ns.Soap);
                w.WriteStartElement("Body", Ns.Soap);
                w.WriteStartElement("Fault", Ns.Soap);
                w.WriteStartElement("faultcode", "");
                w.WriteString(client ? "s:Client" : "s:Server");
                w.WriteEndElement();
                w.WriteElementString("faultstring", "", message);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        static void Element(XmlWriter w, string name, string ns, object v)
        {
            w.WriteStartElement(name, ns);
            switch (v)
            {
                case null: w.WriteAttributeString("nil", Ns.Xsi, "true"); break;
                case string s: w.WriteString(s); break;
                case bool b: w.WriteString(b ? "true" : "false"); break;
                case int i: w.WriteString(i.ToString(CultureInfo.InvariantCulture)); break;
                case long l: w.WriteString(l.ToString(CultureInfo.InvariantCulture)); break;
                case decimal d: w.WriteString(XmlConvert.ToString(d)); break;
                case DateTime t: w.WriteString(XmlConvert.ToString(t, XmlDateTimeSerializationMode.RoundtripKind)); break;
                case string[] a: foreach (var s in a) Element(w, "string", Ns.Arrays, s); break;
                case string[][] aa: foreach (var a in aa) Element(w, "ArrayOfstring", Ns.Arrays, a); break;
                case Dto d: foreach (var m in d) Element(w, m.Key, Ns.FoxModel, m.Value); break;
                case IEnumerable<Dto> list: foreach (var d in list) Element(w, d.Type, Ns.FoxModel, d); break;
                default: throw new InvalidOperationException("cannot write " + v.GetType());
            }
            w.WriteEndElement();
        }
    }
}
