// Stand-in for the Java side of Mono.Android (Java.Lang, Java.Util, Java.IO, Org.Json, Org.Xmlpull.V1) as the app calls it.

namespace Java.Lang
{
    public class Object { }

    public interface ICharSequence
    {
        string ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() { return value; }
    }

    public class Exception : System.Exception
    {
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }
}

namespace Java.Util
{
    public class ArrayList : Java.Lang.Object { }
}

namespace Java.IO
{
    class Placeholder { }
}

namespace Java.Security
{
    /// <summary>The digest Glide builds its disk-cache keys in; the stand-in Glide keeps no disk cache, so the bytes go nowhere.</summary>
    public class MessageDigest : Java.Lang.Object
    {
        /// <summary>
        /// Ignores its bytes; Java's MessageDigest folds them into the digest.
        /// </summary>
        public void Update(byte[] input) { }
    }
}

namespace Org.Json
{
    class Placeholder { }
}

namespace Org.Xmlpull.V1
{
    class Placeholder { }
}
