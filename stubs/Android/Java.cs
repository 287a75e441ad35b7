// Stand-in for the Java side of Mono.Android (Java.Lang, Java.Util, Java.IO, Org.Json, Org.Xmlpull.V1) as the app calls it.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public IntPtr Handle { get { return IntPtr.Zero; } }
        public virtual void Dispose() { }
        public override string ToString() { return base.ToString(); }
    }

    public interface ICharSequence
    {
        int Length();
        string ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public int Length() { return value.Length; }
        public override string ToString() { return value; }
        public static implicit operator String(string s) { return new String(s); }
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Thread : Object
    {
        public static void Sleep(long ms) { System.Threading.Thread.Sleep((int)ms); }
    }
}

namespace Java.Util
{
    public class ArrayList : Java.Lang.Object, System.Collections.IEnumerable
    {
        readonly List<object> items = new List<object>();
        public bool Add(object o) { items.Add(o); return true; }
        public object Get(int i) { return items[i]; }
        public int Size() { return items.Count; }
        public void Clear() { items.Clear(); }
        public System.Collections.IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Random : Java.Lang.Object
    {
        readonly System.Random random = new System.Random();
        public int NextInt(int n) { return random.Next(n); }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Security
{
    public class MessageDigest : Java.Lang.Object
    {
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
