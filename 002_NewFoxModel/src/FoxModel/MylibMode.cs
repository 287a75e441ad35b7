/*
 * Defines serializable data classes, each a set of private backing fields exposed through public
 * get/set properties that store and return values with no validation or other logic. No class
 * references another. Records relate only through shared value fields such as tokenid, ethaddress,
 * travelid, jueryid and txhash, and those fields use different types in different classes (string,
 * int, long, long?), so moving a value between classes needs a conversion. Field initializers run
 * on every construction, so DateTime fields start at the construction time and a few others start
 * at non-zero or non-null defaults. The [Serializable] attribute on each class lets serializers
 * that honor it, such as BinaryFormatter, persist the private fields directly.
 */
using System;

namespace FoxModel
{
	/// <summary>
	/// Holds one record keyed by a string tokenid. It carries string prices, six long gene values,
	/// a status and type as ints, and two timestamps.
	/// </summary>
	[Serializable]
	public class tSale
	{
		public tSale()
		{}
		#region Model
		private int _id;
		private string _tokenid;
		private int _sta;
		private string _owners;
		private int _stype;
		/// <summary>
		/// addtime and endtime each call DateTime.Now separately while the object is being
		/// constructed, so both start within moments of each other; endtime only differs
		/// meaningfully once a caller sets it.
		/// </summary>
		private DateTime _addtime= DateTime.Now;
		private string _birthday;
		/// <summary>
		/// Prices are kept as strings, so any comparison or arithmetic on them needs parsing by the
		/// caller; tSysInfo.nextprice, by contrast, is a decimal.
		/// </summary>
		private string _startprice;
		private string _endprice;
		/// <summary>
		/// The six gene values are independent longs that default to 0; nothing in this class
		/// combines, orders or validates them.
		/// </summary>
		private long _genes1;
		private long _genes2;
		private long _genes3;
		private long _genes4;
		private long _genes5;
		private long _genes6;
		private string _geneation;
		private DateTime _endtime= DateTime.Now;
		private string _img;
        private string _txhash;

        public string txhash
        {
            get { return _txhash; }
            set { _txhash = value; }
        }

		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string tokenid
		{
			set{ _tokenid=value;}
			get{return _tokenid;}
		}
		public int sta
		{
			set{ _sta=value;}
			get{return _sta;}
		}
        public string owners
        {
            get { return _owners; }
            set { _owners = value; }
        }

		public int stype
		{
			set{ _stype=value;}
			get{return _stype;}
		}
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public string birthday
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		public string startprice
		{
			set{ _startprice=value;}
			get{return _startprice;}
		}
		public string endprice
		{
			set{ _endprice=value;}
			get{return _endprice;}
		}
		public long genes1
		{
			set{ _genes1=value;}
			get{return _genes1;}
		}
		public long genes2
		{
			set{ _genes2=value;}
			get{return _genes2;}
		}
		public long genes3
		{
			set{ _genes3=value;}
			get{return _genes3;}
		}
		public long genes4
		{
			set{ _genes4=value;}
			get{return _genes4;}
		}
		public long genes5
		{
			set{ _genes5=value;}
			get{return _genes5;}
		}
		public long genes6
		{
			set{ _genes6=value;}
			get{return _genes6;}
		}
		public string geneation
		{
			set{ _geneation=value;}
			get{return _geneation;}
		}
		public DateTime endtime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		public string img
		{
			set{ _img=value;}
			get{return _img;}
		}
		#endregion Model

	}
	/// <summary>
	/// Four plain values with no initializers. The ints start at 0 and the strings at null until
	/// they are set.
	/// </summary>
	[Serializable]
	public class tSeries
	{
		public tSeries()
		{}
		#region Model
		private int _id;
		private int _seriesid;
		private string _calls;
		private string _css;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int seriesid
		{
			set{ _seriesid=value;}
			get{return _seriesid;}
		}
		public string calls
		{
			set{ _calls=value;}
			get{return _calls;}
		}
		public string css
		{
			set{ _css=value;}
			get{return _css;}
		}
		#endregion Model

	}
	/// <summary>
	/// Unlike most ids here, id is a long. gensintex is the only field with a non-default starting
	/// value.
	/// </summary>
	[Serializable]
	public class tstep
	{
		public tstep()
		{}
		#region Model
		private long _id;
		private int _gens;
		private string _callcn;
		private string _callen;
		/// <summary>
		/// gensintex starts at 1 rather than 0, so a new instance already reports 1 before any
		/// assignment.
		/// </summary>
		private int _gensintex=1;

		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int gens
		{
			set{ _gens=value;}
			get{return _gens;}
		}
		public string callcn
		{
			set{ _callcn=value;}
			get{return _callcn;}
		}
		public string callen
		{
			set{ _callen=value;}
			get{return _callen;}
		}
		public int gensintex
		{
			set{ _gensintex=value;}
			get{return _gensintex;}
		}
		#endregion Model

	}
	/// <summary>
	/// Carries a single set of values: nextprice, a sale time that defaults to construction time,
	/// two int counters or flags, and a tag with a preset value.
	/// </summary>
	[Serializable]
	public class tSysInfo
	{
		public tSysInfo()
		{}
		#region Model
		private decimal _nextprice;
		private DateTime _saletime= DateTime.Now;
		/// <summary>
		/// isSale is an int rather than a bool and defaults to 0, so any on/off meaning depends on
		/// the numeric convention callers use.
		/// </summary>
		private int _issale;
		private int _scount;
		/// <summary>
		/// tag defaults to "Sale", so a freshly built instance already carries that text until it
		/// is overwritten.
		/// </summary>
		private string _tag="Sale";
		public decimal nextprice
		{
			set{ _nextprice=value;}
			get{return _nextprice;}
		}
		public DateTime SaleTime
		{
			set{ _saletime=value;}
			get{return _saletime;}
		}
        public int isSale
        {
            get { return _issale; }
            set { _issale = value; }
        }
		public int scount
		{
			set{ _scount=value;}
			get{return _scount;}
		}
		public string tag
		{
			set{ _tag=value;}
			get{return _tag;}
		}
		#endregion Model

	}
	/// <summary>
	/// Pairs a string tokenid with an image URL string; id defaults to 0 and both strings to null.
	/// </summary>
	[Serializable]
	public class tTPic
	{
		public tTPic()
		{}
		#region Model
		private int _id;
		private string _tokenid;
		private string _imgurl;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string tokenid
		{
			set{ _tokenid=value;}
			get{return _tokenid;}
		}
		public string imgurl
		{
			set{ _imgurl=value;}
			get{return _imgurl;}
		}
		#endregion Model

	}
	/// <summary>
	/// tokenid is a string here, as in tSale. The tType property wraps the lower-case _ttype field,
	/// and both tType and sta default to 0.
	/// </summary>
	[Serializable]
	public class tTranLog
	{
		public tTranLog()
        { }
        #region Model
        private int _id;
        private string _txhash;
        private string _addr;
        private int _ttype;
        private int _sta;
        private string _tokenid;
        /// <summary>
        /// addtime is read from DateTime.Now when the instance is constructed, not when it is
        /// stored, so a delay between the two leaves the earlier time in place.
        /// </summary>
        private DateTime _addtime = DateTime.Now;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string txhash
        {
            set { _txhash = value; }
            get { return _txhash; }
        }
        public string tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public string addr
        {
            set { _addr = value; }
            get { return _addr; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public int tType
        {
            set { _ttype = value; }
            get { return _ttype; }
        }
        public int sta
        {
            set { _sta = value; }
            get { return _sta; }
        }
        #endregion Model
	}
	/// <summary>
	/// Links two nullable ids with a creation time.
	/// </summary>
	[Serializable]
	public class tTravelId
	{
        public tTravelId()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// logid and travelid are int?, so they start as null instead of 0, which lets a record
        /// tell an unset link apart from an id of zero.
        /// </summary>
        private int? _logid;
        private int? _travelid;
        private DateTime _addtime = DateTime.Now;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? logid
        {
            set { _logid = value; }
            get { return _logid; }
        }
        public int? travelid
        {
            set { _travelid = value; }
            get { return _travelid; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model
	}
	/// <summary>
	/// travelid is nullable, while the remaining ids and counts are non-nullable and start at 0.
	/// </summary>
	[Serializable]
	public class tTravelResult
    {
        public tTravelResult()
        { }
        #region Model
        private int _id;
        private int? _travelid;
        private int _sta;
        private int _intype;
        private int _jueryid;
        private long _juerycount;
        /// <summary>
        /// tokenid is a long here but a string in tSale, tTranLog and tTrvalLog, so matching
        /// records across those classes needs a parse or ToString conversion.
        /// </summary>
        private long _tokenid;
        private DateTime _addtime = DateTime.Now;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? travelid
        {
            set { _travelid = value; }
            get { return _travelid; }
        }
        public int sta
        {
            set { _sta = value; }
            get { return _sta; }
        }
        public int intype
        {
            set { _intype = value; }
            get { return _intype; }
        }
        public int jueryid
        {
            set { _jueryid = value; }
            get { return _jueryid; }
        }
        public long juerycount
        {
            set { _juerycount = value; }
            get { return _juerycount; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        #endregion Model
	}
	/// <summary>
	/// Every field except addtime starts at its type default. eth is a string here, while tUser.eth
	/// is a long.
	/// </summary>
	[Serializable]
	public class tTrvalLog
	{
		public tTrvalLog()
        { }
        #region Model
        private int _id;
        private DateTime _addtime = DateTime.Now;
        private string _eth;
        private string _ethaddress;
        private int _sta;
        private string _tokenid;
        private string _txhash;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public string eth
        {
            set { _eth = value; }
            get { return _eth; }
        }
        public string ethaddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public int sta
        {
            set { _sta = value; }
            get { return _sta; }
        }
        public string tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public string txhash
        {
            set { _txhash = value; }
            get { return _txhash; }
        }
        #endregion Model
	}
	/// <summary>
	/// Holds one account's values. regtime and lastlogtime both start at construction time, and
	/// every int or long counter starts at 0.
	/// </summary>
	[Serializable]
	public class tUser
    {
        public tUser()
        { }
        #region Model
        private int _id;
        private string _ethaddress;
        private string _ethprivatekey;
        private string _phone;
        private string _passwd;
        private DateTime _regtime = DateTime.Now;
        private string _regip;
        private DateTime _lastlogtime = DateTime.Now;
        private string _lastip;
        private long _invite;
        /// <summary>
        /// eth and suger are longs, so they hold whole numbers only; a value coming from
        /// tTrvalLog.eth, which is a string, must be parsed before it can be assigned here.
        /// </summary>
        private long _eth;
        private long _suger;
        private int _inregcount;
        private int _inbuycount;
        /// <summary>
        /// send0 and send1 are plain ints with no relation enforced between them or to the other
        /// counters.
        /// </summary>
        private int _send0;
        private int _send1;

        public int send0
        {
            get { return _send0; }
            set { _send0 = value; }
        }
        public int send1
        {
            get { return _send1; }
            set { _send1 = value; }
        }


        public int inregcount
        {
            get { return _inregcount; }
            set { _inregcount = value; }
        }
        public int inbuycount
        {
            get { return _inbuycount; }
            set { _inbuycount = value; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string ethAddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public string ethPrivatekey
        {
            set { _ethprivatekey = value; }
            get { return _ethprivatekey; }
        }
        public string phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public string passwd
        {
            set { _passwd = value; }
            get { return _passwd; }
        }
        public DateTime regtime
        {
            set { _regtime = value; }
            get { return _regtime; }
        }
        public string regip
        {
            set { _regip = value; }
            get { return _regip; }
        }
        public DateTime lastlogtime
        {
            set { _lastlogtime = value; }
            get { return _lastlogtime; }
        }
        public string lastip
        {
            set { _lastip = value; }
            get { return _lastip; }
        }
        public long invite
        {
            set { _invite = value; }
            get { return _invite; }
        }
        public long eth
        {
            set { _eth = value; }
            get { return _eth; }
        }
        public long suger
        {
            set { _suger = value; }
            get { return _suger; }
        }
        #endregion Model
	}
	/// <summary>
	/// Associates an ethaddress with a nullable id and count. Both numeric properties start as
	/// null, not 0.
	/// </summary>
	[Serializable]
	public class tUserJuery
    {
        public tUserJuery()
        { }
        #region Model
        private int _id;
        private string _ethaddress;
        private int? _jueryid;
        private int? _jherycount;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string ethaddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public int? Jueryid
        {
            set { _jueryid = value; }
            get { return _jueryid; }
        }
        /// <summary>
        /// JHerycount is int? here but int in v_UJuery, so copying from this class to that one does
        /// not compile without an explicit conversion such as GetValueOrDefault(), which turns null
        /// into 0.
        /// </summary>
        public int? JHerycount
        {
            set { _jherycount = value; }
            get { return _jherycount; }
        }
        #endregion Model
	}
	/// <summary>
	/// Every field except id and ethaddress is nullable or time-based. tokenid is a long? here,
	/// unlike the string or long forms used elsewhere, and addtime defaults to construction time.
	/// </summary>
	[Serializable]
	public class tUserJueryLog
    {
        public tUserJueryLog()
        { }
        #region Model
        private int _id;
        private string _ethaddress;
        private long? _tokenid;
        private int? _usecount;
        private int? _jueryid;
        private DateTime _addtime = DateTime.Now;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string ethaddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public long? tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public int? usecount
        {
            set { _usecount = value; }
            get { return _usecount; }
        }
        public int? Jueryid
        {
            set { _jueryid = value; }
            get { return _jueryid; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model
	}
	/// <summary>
	/// genes defaults to 1 rather than 0, and addtime defaults to construction time; mobile stays
	/// null until it is set.
	/// </summary>
	[Serializable]
	public class tWinFoxLog
    {
        public tWinFoxLog()
        { }
        #region Model
        private int _id;
        private string _mobile;
        private int _genes=1;
        private DateTime _addtime = DateTime.Now;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public int genes
        {
            set { _genes = value; }
            get { return _genes; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model
	}
	/// <summary>
	/// A plain id and name pair with no defaults beyond 0 and null.
	/// </summary>
	[Serializable]
	public class txinge
    {
        public txinge()
        { }
        #region Model
        private int _id;
        private string _name;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion Model
	}
	/// <summary>
	/// Holds an id, a status int, a phone string and a time that defaults to construction time.
	/// </summary>
	[Serializable]
	public class tYs
    {
        public tYs()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// phone starts as the string "0" rather than null, so a null check cannot detect an unset
        /// phone; a caller must compare against "0".
        /// </summary>
        private string _phone = "0";
        private int _sta;
        private DateTime _gettime = DateTime.Now;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int sta
        {
            set { _sta = value; }
            get { return _sta; }
        }
        public string phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public DateTime gettime
        {
            set { _gettime = value; }
            get { return _gettime; }
        }
        #endregion Model
	}
	/// <summary>
	/// tokenid is an int here, and genes is a single string instead of the six long values in
	/// tSale, so moving data between the two classes needs parsing and splitting by the caller.
	/// </summary>
	[Serializable]
	public class v_create
    {
        public v_create()
        { }
        #region Model
        private int _tokenid;
        private string _genes;
        private string _ethaddress;
        private int _expr2;
        public int tokenid
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public string genes
        {
            set { _genes = value; }
            get { return _genes; }
        }
        public string ethAddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public int Expr2
        {
            set { _expr2 = value; }
            get { return _expr2; }
        }
        #endregion Model
	}
	/// <summary>
	/// Combines a per-address count with descriptive fields: paired Cn/En text and intro strings,
	/// an image URL, a type, a step, a cost and a score range.
	/// </summary>
	[Serializable]
	public class v_UJuery
    {
        public v_UJuery()
        { }
        #region Model
        private int _jherycount;
        private string _ethaddress;
        private int _id;
        private string _textcn;
        private string _texten;
        private int _typeid;
        private long _coateth;
        private int _step;
        /// <summary>
        /// minscore and maxscore both default to 0, and nothing here checks that minscore is less
        /// than or equal to maxscore.
        /// </summary>
        private int _minscore;
        private int _maxscore;
        /// <summary>
        /// baseUsePoint is a decimal? and starts as null, so a caller reading it as a number must
        /// handle the null case, for example with GetValueOrDefault().
        /// </summary>
        private decimal? _baseusepoint;
        private string _imgurl;
        private string _introcn;
        private string _introen;
        public int JHerycount
        {
            set { _jherycount = value; }
            get { return _jherycount; }
        }
        public string ethaddress
        {
            set { _ethaddress = value; }
            get { return _ethaddress; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string textCn
        {
            set { _textcn = value; }
            get { return _textcn; }
        }
        public string textEn
        {
            set { _texten = value; }
            get { return _texten; }
        }
        public int typeid
        {
            set { _typeid = value; }
            get { return _typeid; }
        }
        public long coateth
        {
            set { _coateth = value; }
            get { return _coateth; }
        }
        public int step
        {
            set { _step = value; }
            get { return _step; }
        }
        public int minscore
        {
            set { _minscore = value; }
            get { return _minscore; }
        }
        public int maxscore
        {
            set { _maxscore = value; }
            get { return _maxscore; }
        }
        public decimal? baseUsePoint
        {
            set { _baseusepoint = value; }
            get { return _baseusepoint; }
        }
        public string imgurl
        {
            set { _imgurl = value; }
            get { return _imgurl; }
        }
        public string introCN
        {
            set { _introcn = value; }
            get { return _introcn; }
        }
        public string introEN
        {
            set { _introen = value; }
            get { return _introen; }
        }
        #endregion Model
	}
}
