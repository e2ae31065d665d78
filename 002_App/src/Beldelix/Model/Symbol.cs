/*
 * Describes an instrument by five values (code, display name, category, digit count and first-tick
 * date) and offers a set of shared static instances for currency pairs, commodities, indices and
 * shares. Each shared instance gets its digits and its first date (year, month, day) from four
 * integers that BinaryResource.ReadInt returns at consecutive offsets, so the table's numbers are
 * kept outside this source. Every constructor except the copy constructor ends in the
 * five-argument one, which only assigns properties and checks nothing. Copy moves all five
 * properties from one instance to another and serves both the copy constructor and Clone, so both
 * ways of duplicating give the same values.
 */
namespace Beldelix.Model
{
    using System;
    using App;

    /// <summary>
    /// Instances are mutable holders of five values. Equals and == are not overridden here, so
    /// comparison is by reference: two instances with the same SymbolName, such as a clone and its
    /// source, compare unequal. Code that matches symbols should compare SymbolName rather than the
    /// objects.
    /// </summary>
    public class Symbol : ICloneable
    {
        /// <summary>
        /// Backing store for Digits. The public setter writes here with no range check, so zero and
        /// negative values are kept as given.
        /// </summary>
        private int z;
        /// <summary>
        /// Backing store for SymbolName, the code that ToString and StoreName both return.
        /// </summary>
        private string aa;
        /// <summary>
        /// Backing store for DisplayName. The one- and three-argument constructors fill it with the
        /// same string as the code.
        /// </summary>
        private string ab;
        /// <summary>
        /// Backing store for Category: "FX" from the three-argument constructor, and "Commodities",
        /// "Indices" or an empty string in the shared table.
        /// </summary>
        private string ac;
        /// <summary>
        /// Backing store for FirstAvailableTick: DateTime.MinValue from the one-argument
        /// constructor, or a midnight date with Unspecified kind for table entries built from year,
        /// month and day.
        /// </summary>
        private DateTime ad;
        /// <summary>
        /// Copy constructor: passes the new instance as the target, so every property is taken from
        /// symbol. Unlike Clone, it never calls BinaryResource.
        /// </summary>
        public Symbol(Symbol symbol)
        {
            // A null symbol throws NullReferenceException inside Copy at its first read of
            // from.SymbolName, before any property of the new instance is set.
            this.Copy(symbol, this);
        }

        /// <summary>
        /// Builds a symbol from its code alone. Digits come from the integer at offset 15952, the
        /// first tick is DateTime.MinValue, and the chained constructor adds display name and
        /// category. Example: new Symbol("EURUSD") gives SymbolName "EURUSD", DisplayName "EURUSD",
        /// Category "FX" and FirstAvailableTick DateTime.MinValue. The resource is read on every
        /// call, Clone's calls included.
        /// </summary>
        public Symbol(string pair) : this(pair, BinaryResource.ReadInt(15952), DateTime.MinValue)
        {
        }

        /// <summary>
        /// Passes pair as both code and display name and fixes the category to "FX". Every entry in
        /// the shared table from AUDCAD to ZARJPY, 60 in all, is built through this constructor.
        /// </summary>
        public Symbol(string pair, int digits, DateTime firstAvailable) : this(pair, pair, "FX", digits, firstAvailable)
        {
        }

        /// <summary>
        /// The only constructor that sets properties directly. It accepts null or empty strings and
        /// any digits value, and it does not compare firstAvailable with any other date.
        /// </summary>
        public Symbol(string pair, string displayName, string category, int digits, DateTime firstAvailable)
        {
            // The five assignments are independent, because each setter writes only its own
            // backing field, so their order does not matter.
            this.SymbolName = pair;
            this.Digits = digits;
            this.DisplayName = displayName;
            this.Category = category;
            this.FirstAvailableTick = firstAvailable;
        }

        /// <summary>
        /// The 120 shared instances are built in textual order during static initialization, before
        /// Symbol is first used. Each reads four integers: digits, then year, month and day of the
        /// first-tick date. Offsets rise by 4 per value, so each entry starts 16 above the one
        /// before. Example: AUDCAD reads 15956 for digits and 15960, 15964, 15968 for the date, and
        /// AUDCHF then starts at 15972. If any triple is not a valid date, DateTime throws and
        /// every use of Symbol fails with TypeInitializationException.
        /// </summary>
        public static Symbol AUDCAD = new Symbol("AUDCAD", BinaryResource.ReadInt(15956), new DateTime(BinaryResource.ReadInt(15960), BinaryResource.ReadInt(15964), BinaryResource.ReadInt(15968)));
        public static Symbol AUDCHF = new Symbol("AUDCHF", BinaryResource.ReadInt(15972), new DateTime(BinaryResource.ReadInt(15976), BinaryResource.ReadInt(15980), BinaryResource.ReadInt(15984)));
        public static Symbol AUDJPY = new Symbol("AUDJPY", BinaryResource.ReadInt(15988), new DateTime(BinaryResource.ReadInt(15992), BinaryResource.ReadInt(15996), BinaryResource.ReadInt(16000)));
        public static Symbol AUDNZD = new Symbol("AUDNZD", BinaryResource.ReadInt(16004), new DateTime(BinaryResource.ReadInt(16008), BinaryResource.ReadInt(16012), BinaryResource.ReadInt(16016)));
        public static Symbol AUDSGD = new Symbol("AUDSGD", BinaryResource.ReadInt(16020), new DateTime(BinaryResource.ReadInt(16024), BinaryResource.ReadInt(16028), BinaryResource.ReadInt(16032)));
        public static Symbol AUDUSD = new Symbol("AUDUSD", BinaryResource.ReadInt(16036), new DateTime(BinaryResource.ReadInt(16040), BinaryResource.ReadInt(16044), BinaryResource.ReadInt(16048)));
        public static Symbol CADCHF = new Symbol("CADCHF", BinaryResource.ReadInt(16052), new DateTime(BinaryResource.ReadInt(16056), BinaryResource.ReadInt(16060), BinaryResource.ReadInt(16064)));
        public static Symbol CADHKD = new Symbol("CADHKD", BinaryResource.ReadInt(16068), new DateTime(BinaryResource.ReadInt(16072), BinaryResource.ReadInt(16076), BinaryResource.ReadInt(16080)));
        public static Symbol CADJPY = new Symbol("CADJPY", BinaryResource.ReadInt(16084), new DateTime(BinaryResource.ReadInt(16088), BinaryResource.ReadInt(16092), BinaryResource.ReadInt(16096)));
        public static Symbol CHFJPY = new Symbol("CHFJPY", BinaryResource.ReadInt(16100), new DateTime(BinaryResource.ReadInt(16104), BinaryResource.ReadInt(16108), BinaryResource.ReadInt(16112)));
        public static Symbol CHFPLN = new Symbol("CHFPLN", BinaryResource.ReadInt(16116), new DateTime(BinaryResource.ReadInt(16120), BinaryResource.ReadInt(16124), BinaryResource.ReadInt(16128)));
        public static Symbol CHFSGD = new Symbol("CHFSGD", BinaryResource.ReadInt(16132), new DateTime(BinaryResource.ReadInt(16136), BinaryResource.ReadInt(16140), BinaryResource.ReadInt(16144)));
        public static Symbol EURAUD = new Symbol("EURAUD", BinaryResource.ReadInt(16148), new DateTime(BinaryResource.ReadInt(16152), BinaryResource.ReadInt(16156), BinaryResource.ReadInt(16160)));
        public static Symbol EURCAD = new Symbol("EURCAD", BinaryResource.ReadInt(16164), new DateTime(BinaryResource.ReadInt(16168), BinaryResource.ReadInt(16172), BinaryResource.ReadInt(16176)));
        public static Symbol EURCHF = new Symbol("EURCHF", BinaryResource.ReadInt(16180), new DateTime(BinaryResource.ReadInt(16184), BinaryResource.ReadInt(16188), BinaryResource.ReadInt(16192)));
        public static Symbol EURDKK = new Symbol("EURDKK", BinaryResource.ReadInt(16196), new DateTime(BinaryResource.ReadInt(16200), BinaryResource.ReadInt(16204), BinaryResource.ReadInt(16208)));
        public static Symbol EURGBP = new Symbol("EURGBP", BinaryResource.ReadInt(16212), new DateTime(BinaryResource.ReadInt(16216), BinaryResource.ReadInt(16220), BinaryResource.ReadInt(16224)));
        public static Symbol EURHKD = new Symbol("EURHKD", BinaryResource.ReadInt(16228), new DateTime(BinaryResource.ReadInt(16232), BinaryResource.ReadInt(16236), BinaryResource.ReadInt(16240)));
        public static Symbol EURHUF = new Symbol("EURHUF", BinaryResource.ReadInt(16244), new DateTime(BinaryResource.ReadInt(16248), BinaryResource.ReadInt(16252), BinaryResource.ReadInt(16256)));
        public static Symbol EURJPY = new Symbol("EURJPY", BinaryResource.ReadInt(16260), new DateTime(BinaryResource.ReadInt(16264), BinaryResource.ReadInt(16268), BinaryResource.ReadInt(16272)));
        public static Symbol EURMXN = new Symbol("EURMXN", BinaryResource.ReadInt(16276), new DateTime(BinaryResource.ReadInt(16280), BinaryResource.ReadInt(16284), BinaryResource.ReadInt(16288)));
        public static Symbol EURNOK = new Symbol("EURNOK", BinaryResource.ReadInt(16292), new DateTime(BinaryResource.ReadInt(16296), BinaryResource.ReadInt(16300), BinaryResource.ReadInt(16304)));
        public static Symbol EURNZD = new Symbol("EURNZD", BinaryResource.ReadInt(16308), new DateTime(BinaryResource.ReadInt(16312), BinaryResource.ReadInt(16316), BinaryResource.ReadInt(16320)));
        public static Symbol EURPLN = new Symbol("EURPLN", BinaryResource.ReadInt(16324), new DateTime(BinaryResource.ReadInt(16328), BinaryResource.ReadInt(16332), BinaryResource.ReadInt(16336)));
        public static Symbol EURRUB = new Symbol("EURRUB", BinaryResource.ReadInt(16340), new DateTime(BinaryResource.ReadInt(16344), BinaryResource.ReadInt(16348), BinaryResource.ReadInt(16352)));
        public static Symbol EURSEK = new Symbol("EURSEK", BinaryResource.ReadInt(16356), new DateTime(BinaryResource.ReadInt(16360), BinaryResource.ReadInt(16364), BinaryResource.ReadInt(16368)));
        public static Symbol EURSGD = new Symbol("EURSGD", BinaryResource.ReadInt(16372), new DateTime(BinaryResource.ReadInt(16376), BinaryResource.ReadInt(16380), BinaryResource.ReadInt(16384)));
        public static Symbol EURTRY = new Symbol("EURTRY", BinaryResource.ReadInt(16388), new DateTime(BinaryResource.ReadInt(16392), BinaryResource.ReadInt(16396), BinaryResource.ReadInt(16400)));
        /// <summary>
        /// Each field holds one shared object. Code that changes a property through it, such as
        /// EURUSD.Digits, changes it for every other reader of the same field.
        /// </summary>
        public static Symbol EURUSD = new Symbol("EURUSD", BinaryResource.ReadInt(16404), new DateTime(BinaryResource.ReadInt(16408), BinaryResource.ReadInt(16412), BinaryResource.ReadInt(16416)));
        public static Symbol EURZAR = new Symbol("EURZAR", BinaryResource.ReadInt(16420), new DateTime(BinaryResource.ReadInt(16424), BinaryResource.ReadInt(16428), BinaryResource.ReadInt(16432)));
        public static Symbol GBPAUD = new Symbol("GBPAUD", BinaryResource.ReadInt(16436), new DateTime(BinaryResource.ReadInt(16440), BinaryResource.ReadInt(16444), BinaryResource.ReadInt(16448)));
        public static Symbol GBPCAD = new Symbol("GBPCAD", BinaryResource.ReadInt(16452), new DateTime(BinaryResource.ReadInt(16456), BinaryResource.ReadInt(16460), BinaryResource.ReadInt(16464)));
        public static Symbol GBPCHF = new Symbol("GBPCHF", BinaryResource.ReadInt(16468), new DateTime(BinaryResource.ReadInt(16472), BinaryResource.ReadInt(16476), BinaryResource.ReadInt(16480)));
        public static Symbol GBPJPY = new Symbol("GBPJPY", BinaryResource.ReadInt(16484), new DateTime(BinaryResource.ReadInt(16488), BinaryResource.ReadInt(16492), BinaryResource.ReadInt(16496)));
        public static Symbol GBPNZD = new Symbol("GBPNZD", BinaryResource.ReadInt(16500), new DateTime(BinaryResource.ReadInt(16504), BinaryResource.ReadInt(16508), BinaryResource.ReadInt(16512)));
        public static Symbol GBPUSD = new Symbol("GBPUSD", BinaryResource.ReadInt(16516), new DateTime(BinaryResource.ReadInt(16520), BinaryResource.ReadInt(16524), BinaryResource.ReadInt(16528)));
        public static Symbol HKDJPY = new Symbol("HKDJPY", BinaryResource.ReadInt(16532), new DateTime(BinaryResource.ReadInt(16536), BinaryResource.ReadInt(16540), BinaryResource.ReadInt(16544)));
        public static Symbol MXNJPY = new Symbol("MXNJPY", BinaryResource.ReadInt(16548), new DateTime(BinaryResource.ReadInt(16552), BinaryResource.ReadInt(16556), BinaryResource.ReadInt(16560)));
        public static Symbol NZDCAD = new Symbol("NZDCAD", BinaryResource.ReadInt(16564), new DateTime(BinaryResource.ReadInt(16568), BinaryResource.ReadInt(16572), BinaryResource.ReadInt(16576)));
        public static Symbol NZDCHF = new Symbol("NZDCHF", BinaryResource.ReadInt(16580), new DateTime(BinaryResource.ReadInt(16584), BinaryResource.ReadInt(16588), BinaryResource.ReadInt(16592)));
        public static Symbol NZDJPY = new Symbol("NZDJPY", BinaryResource.ReadInt(16596), new DateTime(BinaryResource.ReadInt(16600), BinaryResource.ReadInt(16604), BinaryResource.ReadInt(16608)));
        public static Symbol NZDSGD = new Symbol("NZDSGD", BinaryResource.ReadInt(16612), new DateTime(BinaryResource.ReadInt(16616), BinaryResource.ReadInt(16620), BinaryResource.ReadInt(16624)));
        public static Symbol NZDUSD = new Symbol("NZDUSD", BinaryResource.ReadInt(16628), new DateTime(BinaryResource.ReadInt(16632), BinaryResource.ReadInt(16636), BinaryResource.ReadInt(16640)));
        public static Symbol SGDJPY = new Symbol("SGDJPY", BinaryResource.ReadInt(16644), new DateTime(BinaryResource.ReadInt(16648), BinaryResource.ReadInt(16652), BinaryResource.ReadInt(16656)));
        public static Symbol USDBRL = new Symbol("USDBRL", BinaryResource.ReadInt(16660), new DateTime(BinaryResource.ReadInt(16664), BinaryResource.ReadInt(16668), BinaryResource.ReadInt(16672)));
        public static Symbol USDCAD = new Symbol("USDCAD", BinaryResource.ReadInt(16676), new DateTime(BinaryResource.ReadInt(16680), BinaryResource.ReadInt(16684), BinaryResource.ReadInt(16688)));
        public static Symbol USDCHF = new Symbol("USDCHF", BinaryResource.ReadInt(16692), new DateTime(BinaryResource.ReadInt(16696), BinaryResource.ReadInt(16700), BinaryResource.ReadInt(16704)));
        public static Symbol USDDKK = new Symbol("USDDKK", BinaryResource.ReadInt(16708), new DateTime(BinaryResource.ReadInt(16712), BinaryResource.ReadInt(16716), BinaryResource.ReadInt(16720)));
        public static Symbol USDHKD = new Symbol("USDHKD", BinaryResource.ReadInt(16724), new DateTime(BinaryResource.ReadInt(16728), BinaryResource.ReadInt(16732), BinaryResource.ReadInt(16736)));
        public static Symbol USDHUF = new Symbol("USDHUF", BinaryResource.ReadInt(16740), new DateTime(BinaryResource.ReadInt(16744), BinaryResource.ReadInt(16748), BinaryResource.ReadInt(16752)));
        public static Symbol USDJPY = new Symbol("USDJPY", BinaryResource.ReadInt(16756), new DateTime(BinaryResource.ReadInt(16760), BinaryResource.ReadInt(16764), BinaryResource.ReadInt(16768)));
        public static Symbol USDMXN = new Symbol("USDMXN", BinaryResource.ReadInt(16772), new DateTime(BinaryResource.ReadInt(16776), BinaryResource.ReadInt(16780), BinaryResource.ReadInt(16784)));
        public static Symbol USDNOK = new Symbol("USDNOK", BinaryResource.ReadInt(16788), new DateTime(BinaryResource.ReadInt(16792), BinaryResource.ReadInt(16796), BinaryResource.ReadInt(16800)));
        public static Symbol USDPLN = new Symbol("USDPLN", BinaryResource.ReadInt(16804), new DateTime(BinaryResource.ReadInt(16808), BinaryResource.ReadInt(16812), BinaryResource.ReadInt(16816)));
        public static Symbol USDRUB = new Symbol("USDRUB", BinaryResource.ReadInt(16820), new DateTime(BinaryResource.ReadInt(16824), BinaryResource.ReadInt(16828), BinaryResource.ReadInt(16832)));
        public static Symbol USDSEK = new Symbol("USDSEK", BinaryResource.ReadInt(16836), new DateTime(BinaryResource.ReadInt(16840), BinaryResource.ReadInt(16844), BinaryResource.ReadInt(16848)));
        public static Symbol USDSGD = new Symbol("USDSGD", BinaryResource.ReadInt(16852), new DateTime(BinaryResource.ReadInt(16856), BinaryResource.ReadInt(16860), BinaryResource.ReadInt(16864)));
        public static Symbol USDTRY = new Symbol("USDTRY", BinaryResource.ReadInt(16868), new DateTime(BinaryResource.ReadInt(16872), BinaryResource.ReadInt(16876), BinaryResource.ReadInt(16880)));
        public static Symbol USDZAR = new Symbol("USDZAR", BinaryResource.ReadInt(16884), new DateTime(BinaryResource.ReadInt(16888), BinaryResource.ReadInt(16892), BinaryResource.ReadInt(16896)));
        /// <summary>
        /// ZARJPY is the last entry made with the three-argument constructor. Its four values are
        /// at 16900 to 16912.
        /// </summary>
        public static Symbol ZARJPY = new Symbol("ZARJPY", BinaryResource.ReadInt(16900), new DateTime(BinaryResource.ReadInt(16904), BinaryResource.ReadInt(16908), BinaryResource.ReadInt(16912)));
        /// <summary>
        /// From here on, entries use the five-argument constructor, so display name and category
        /// are given separately from the code. The nine commodity entries, XAGUSD through PTCMDUSD,
        /// use "Commodities". The offsets continue the same pattern from 16916.
        /// </summary>
        public static Symbol XAGUSD = new Symbol("XAGUSD", "Silver", "Commodities", BinaryResource.ReadInt(16916), new DateTime(BinaryResource.ReadInt(16920), BinaryResource.ReadInt(16924), BinaryResource.ReadInt(16928)));
        public static Symbol XAUUSD = new Symbol("XAUUSD", "Gold", "Commodities", BinaryResource.ReadInt(16932), new DateTime(BinaryResource.ReadInt(16936), BinaryResource.ReadInt(16940), BinaryResource.ReadInt(16944)));
        /// <summary>
        /// Field name and code differ from here on: BRENTCMDUSD stores SymbolName "XBRUSD", so
        /// ToString and StoreName report "XBRUSD". Code that looks an instrument up by string must
        /// use the code, not the field name. The same applies to LIGHTCMDUSD, CUCMDUSD, AUCMDUSD,
        /// E_SI, PDCMDUSD and PTCMDUSD.
        /// </summary>
        public static Symbol BRENTCMDUSD = new Symbol("XBRUSD", "Brent Crude", "Commodities", BinaryResource.ReadInt(16948), new DateTime(BinaryResource.ReadInt(16952), BinaryResource.ReadInt(16956), BinaryResource.ReadInt(16960)));
        public static Symbol LIGHTCMDUSD = new Symbol("XTIUSD", "WTI Pub", "Commodities", BinaryResource.ReadInt(16964), new DateTime(BinaryResource.ReadInt(16968), BinaryResource.ReadInt(16972), BinaryResource.ReadInt(16976)));
        public static Symbol CUCMDUSD = new Symbol("1COPPERUS", "Copper", "Commodities", BinaryResource.ReadInt(16980), new DateTime(BinaryResource.ReadInt(16984), BinaryResource.ReadInt(16988), BinaryResource.ReadInt(16992)));
        public static Symbol AUCMDUSD = new Symbol("UKAALUM", "Aluminium", "Commodities", BinaryResource.ReadInt(16996), new DateTime(BinaryResource.ReadInt(17000), BinaryResource.ReadInt(17004), BinaryResource.ReadInt(17008)));
        public static Symbol E_SI = new Symbol("UKAALLEAD", "Lead", "Commodities", BinaryResource.ReadInt(17012), new DateTime(BinaryResource.ReadInt(17016), BinaryResource.ReadInt(17020), BinaryResource.ReadInt(17024)));
        public static Symbol PDCMDUSD = new Symbol("UKANICKEL", "Nickel", "Commodities", BinaryResource.ReadInt(17028), new DateTime(BinaryResource.ReadInt(17032), BinaryResource.ReadInt(17036), BinaryResource.ReadInt(17040)));
        public static Symbol PTCMDUSD = new Symbol("UKAZINC", "Zinc", "Commodities", BinaryResource.ReadInt(17044), new DateTime(BinaryResource.ReadInt(17048), BinaryResource.ReadInt(17052), BinaryResource.ReadInt(17056)));
        /// <summary>
        /// The seventeen index entries, AUSIDXAUD through USATECHIDXUSD, use category "Indices".
        /// Some codes differ from their field names, such as "AUS200", "BRA_FUT" and "CH20".
        /// </summary>
        public static Symbol AUSIDXAUD = new Symbol("AUS200", "ASX200", "Indices", BinaryResource.ReadInt(17060), new DateTime(BinaryResource.ReadInt(17064), BinaryResource.ReadInt(17068), BinaryResource.ReadInt(17072)));
        public static Symbol BRAIDXBRL = new Symbol("BRA_FUT", "Bovespa Index", "Indices", BinaryResource.ReadInt(17076), new DateTime(BinaryResource.ReadInt(17080), BinaryResource.ReadInt(17084), BinaryResource.ReadInt(17088)));
        public static Symbol CHEIDXCHF = new Symbol("CH20", "SMI", "Indices", BinaryResource.ReadInt(17092), new DateTime(BinaryResource.ReadInt(17096), BinaryResource.ReadInt(17100), BinaryResource.ReadInt(17104)));
        public static Symbol DEUIDXEUR = new Symbol("DEUIDXEUR", "DAX", "Indices", BinaryResource.ReadInt(17108), new DateTime(BinaryResource.ReadInt(17112), BinaryResource.ReadInt(17116), BinaryResource.ReadInt(17120)));
        public static Symbol ESPIDXEUR = new Symbol("ESPIDXEUR", "IBEX", "Indices", BinaryResource.ReadInt(17124), new DateTime(BinaryResource.ReadInt(17128), BinaryResource.ReadInt(17132), BinaryResource.ReadInt(17136)));
        public static Symbol EUSIDXEUR = new Symbol("EUSIDXEUR", "EuroStoxx50", "Indices", BinaryResource.ReadInt(17140), new DateTime(BinaryResource.ReadInt(17144), BinaryResource.ReadInt(17148), BinaryResource.ReadInt(17152)));
        public static Symbol FRAIDXEUR = new Symbol("FRAIDXEUR", "CAC40", "Indices", BinaryResource.ReadInt(17156), new DateTime(BinaryResource.ReadInt(17160), BinaryResource.ReadInt(17164), BinaryResource.ReadInt(17168)));
        public static Symbol GBRIDXGBP = new Symbol("GBRIDXGBP", "FTSE100", "Indices", BinaryResource.ReadInt(17172), new DateTime(BinaryResource.ReadInt(17176), BinaryResource.ReadInt(17180), BinaryResource.ReadInt(17184)));
        public static Symbol HKGIDXHKD = new Symbol("HKGIDXHKD", "Hong Kong 45", "Indices", BinaryResource.ReadInt(17188), new DateTime(BinaryResource.ReadInt(17192), BinaryResource.ReadInt(17196), BinaryResource.ReadInt(17200)));
        public static Symbol ITAIDXEUR = new Symbol("ITAIDXEUR", "MIB", "Indices", BinaryResource.ReadInt(17204), new DateTime(BinaryResource.ReadInt(17208), BinaryResource.ReadInt(17212), BinaryResource.ReadInt(17216)));
        public static Symbol JPNIDXJPY = new Symbol("JPNIDXJPY", "Nikkei 225", "Indices", BinaryResource.ReadInt(17220), new DateTime(BinaryResource.ReadInt(17224), BinaryResource.ReadInt(17228), BinaryResource.ReadInt(17232)));
        public static Symbol NLDIDXEUR = new Symbol("NLDIDXEUR", "AEX25", "Indices", BinaryResource.ReadInt(17236), new DateTime(BinaryResource.ReadInt(17240), BinaryResource.ReadInt(17244), BinaryResource.ReadInt(17248)));
        public static Symbol USA30IDXUSD = new Symbol("USA30IDXUSD", "Dow Jones 30", "Indices", BinaryResource.ReadInt(17252), new DateTime(BinaryResource.ReadInt(17256), BinaryResource.ReadInt(17260), BinaryResource.ReadInt(17264)));
        public static Symbol USA500IDXUSD = new Symbol("USA500IDXUSD", "S&P", "Indices", BinaryResource.ReadInt(17268), new DateTime(BinaryResource.ReadInt(17272), BinaryResource.ReadInt(17276), BinaryResource.ReadInt(17280)));
        public static Symbol USACOMIDXUSD = new Symbol("USACOMIDXUSD", "Nasdaq 100", "Indices", BinaryResource.ReadInt(17284), new DateTime(BinaryResource.ReadInt(17288), BinaryResource.ReadInt(17292), BinaryResource.ReadInt(17296)));
        public static Symbol USAMJRIDXUSD = new Symbol("USAMJRIDXUSD", "Dow Jones Indus", "Indices", BinaryResource.ReadInt(17300), new DateTime(BinaryResource.ReadInt(17304), BinaryResource.ReadInt(17308), BinaryResource.ReadInt(17312)));
        public static Symbol USATECHIDXUSD = new Symbol("USATECHIDXUSD", "Nas R 2000", "Indices", BinaryResource.ReadInt(17316), new DateTime(BinaryResource.ReadInt(17320), BinaryResource.ReadInt(17324), BinaryResource.ReadInt(17328)));
        /// <summary>
        /// The 34 share entries, from here through VNADEEUR, pass an empty category. Grouping by
        /// Category puts them under "" rather than null, and their display names are free text.
        /// </summary>
        public static Symbol ADSDEEUR = new Symbol("ADSDEEUR", "adidasAG-NA", "", BinaryResource.ReadInt(17332), new DateTime(BinaryResource.ReadInt(17336), BinaryResource.ReadInt(17340), BinaryResource.ReadInt(17344)));
        public static Symbol ALVDEEUR = new Symbol("ALVDEEUR", "Allianz SE-REG", "", BinaryResource.ReadInt(17348), new DateTime(BinaryResource.ReadInt(17352), BinaryResource.ReadInt(17356), BinaryResource.ReadInt(17360)));
        public static Symbol BASDEEUR = new Symbol("BASDEEUR", "BASFSE-NA", "", BinaryResource.ReadInt(17364), new DateTime(BinaryResource.ReadInt(17368), BinaryResource.ReadInt(17372), BinaryResource.ReadInt(17376)));
        public static Symbol BAYNDEEUR = new Symbol("BAYNDEEUR", "BayerAGNA", "", BinaryResource.ReadInt(17380), new DateTime(BinaryResource.ReadInt(17384), BinaryResource.ReadInt(17388), BinaryResource.ReadInt(17392)));
        public static Symbol BMWDEEUR = new Symbol("BMWDEEUR", "BayMot Werke", "", BinaryResource.ReadInt(17396), new DateTime(BinaryResource.ReadInt(17400), BinaryResource.ReadInt(17404), BinaryResource.ReadInt(17408)));
        public static Symbol BEIDEEUR = new Symbol("BEIDEEUR", "Beiersdorf AG", "", BinaryResource.ReadInt(17412), new DateTime(BinaryResource.ReadInt(17416), BinaryResource.ReadInt(17420), BinaryResource.ReadInt(17424)));
        public static Symbol CONDEEUR = new Symbol("CONDEEUR", "ContiTechnolAG", "", BinaryResource.ReadInt(17428), new DateTime(BinaryResource.ReadInt(17432), BinaryResource.ReadInt(17436), BinaryResource.ReadInt(17440)));
        public static Symbol DAIDEEUR = new Symbol("DAIDEEUR", "Daimler AG-REG", "", BinaryResource.ReadInt(17444), new DateTime(BinaryResource.ReadInt(17448), BinaryResource.ReadInt(17452), BinaryResource.ReadInt(17456)));
        public static Symbol DBKDEEUR = new Symbol("DBKDEEUR", "Deutsche Bank NA", "", BinaryResource.ReadInt(17460), new DateTime(BinaryResource.ReadInt(17464), BinaryResource.ReadInt(17468), BinaryResource.ReadInt(17472)));
        public static Symbol DB1DEEUR = new Symbol("DB1DEEUR", "DeutschBoerseAG NA", "", BinaryResource.ReadInt(17476), new DateTime(BinaryResource.ReadInt(17480), BinaryResource.ReadInt(17484), BinaryResource.ReadInt(17488)));
        public static Symbol LHADEEUR = new Symbol("LHADEEUR", "DeutscheTelekomNA", "", BinaryResource.ReadInt(17492), new DateTime(BinaryResource.ReadInt(17496), BinaryResource.ReadInt(17500), BinaryResource.ReadInt(17504)));
        public static Symbol DPWDEEUR = new Symbol("DPWDEEUR", "Deut.PostNA", "", BinaryResource.ReadInt(17508), new DateTime(BinaryResource.ReadInt(17512), BinaryResource.ReadInt(17516), BinaryResource.ReadInt(17520)));
        public static Symbol DTEDEEUR = new Symbol("DTEDEEUR", "Deut.TelekomNA", "", BinaryResource.ReadInt(17524), new DateTime(BinaryResource.ReadInt(17528), BinaryResource.ReadInt(17532), BinaryResource.ReadInt(17536)));
        public static Symbol EOANDEEUR = new Symbol("EOANDEEUR", "E.ONAGNA O.N.", "", BinaryResource.ReadInt(17540), new DateTime(BinaryResource.ReadInt(17544), BinaryResource.ReadInt(17548), BinaryResource.ReadInt(17552)));
        public static Symbol FMEDEEUR = new Symbol("FMEDEEUR", "Fraport AG", "", BinaryResource.ReadInt(17556), new DateTime(BinaryResource.ReadInt(17560), BinaryResource.ReadInt(17564), BinaryResource.ReadInt(17568)));
        public static Symbol FREDEEUR = new Symbol("FREDEEUR", "FreseniusMedCare", "", BinaryResource.ReadInt(17572), new DateTime(BinaryResource.ReadInt(17576), BinaryResource.ReadInt(17580), BinaryResource.ReadInt(17584)));
        public static Symbol HEIDEEUR = new Symbol("HEIDEEUR", "HeidelbergCement", "", BinaryResource.ReadInt(17588), new DateTime(BinaryResource.ReadInt(17592), BinaryResource.ReadInt(17596), BinaryResource.ReadInt(17600)));
        public static Symbol HEN3DEEUR = new Symbol("HEN3DEEUR", "HenkelKGaANVorzO.N.", "", BinaryResource.ReadInt(17604), new DateTime(BinaryResource.ReadInt(17608), BinaryResource.ReadInt(17612), BinaryResource.ReadInt(17616)));
        public static Symbol BOSSDEEUR = new Symbol("BOSSDEEUR", "Hugo Boss AG", "", BinaryResource.ReadInt(17620), new DateTime(BinaryResource.ReadInt(17624), BinaryResource.ReadInt(17628), BinaryResource.ReadInt(17632)));
        public static Symbol IFXDEEUR = new Symbol("IFXDEEUR", "Infineon Techn.", "", BinaryResource.ReadInt(17636), new DateTime(BinaryResource.ReadInt(17640), BinaryResource.ReadInt(17644), BinaryResource.ReadInt(17648)));
        public static Symbol SDFDEEUR = new Symbol("SDFDEEUR", "K+SAGNA", "", BinaryResource.ReadInt(17652), new DateTime(BinaryResource.ReadInt(17656), BinaryResource.ReadInt(17660), BinaryResource.ReadInt(17664)));
        public static Symbol LXSDEEUR = new Symbol("LXSDEEUR", "LANXESSAG", "", BinaryResource.ReadInt(17668), new DateTime(BinaryResource.ReadInt(17672), BinaryResource.ReadInt(17676), BinaryResource.ReadInt(17680)));
        public static Symbol LINDEEUR = new Symbol("LINDEEUR", "LindeAG", "", BinaryResource.ReadInt(17684), new DateTime(BinaryResource.ReadInt(17688), BinaryResource.ReadInt(17692), BinaryResource.ReadInt(17696)));
        public static Symbol MRKDEEUR = new Symbol("MRKDEEUR", "MerckKGaAO.N.", "", BinaryResource.ReadInt(17700), new DateTime(BinaryResource.ReadInt(17704), BinaryResource.ReadInt(17708), BinaryResource.ReadInt(17712)));
        public static Symbol MUV2DEEUR = new Symbol("MUV2DEEUR", "MuenchenerRueckV.", "", BinaryResource.ReadInt(17716), new DateTime(BinaryResource.ReadInt(17720), BinaryResource.ReadInt(17724), BinaryResource.ReadInt(17728)));
        public static Symbol PAH3DEEUR = new Symbol("PAH3DEEUR", "PORSCHE AG VORZ.", "", BinaryResource.ReadInt(17732), new DateTime(BinaryResource.ReadInt(17736), BinaryResource.ReadInt(17740), BinaryResource.ReadInt(17744)));
        public static Symbol PSMDEEUR = new Symbol("PSMDEEUR", "ProSiebenSAT.1 NA", "", BinaryResource.ReadInt(17748), new DateTime(BinaryResource.ReadInt(17752), BinaryResource.ReadInt(17756), BinaryResource.ReadInt(17760)));
        public static Symbol RWEDEEUR = new Symbol("RWEDEEUR", "RWE AG ST", "", BinaryResource.ReadInt(17764), new DateTime(BinaryResource.ReadInt(17768), BinaryResource.ReadInt(17772), BinaryResource.ReadInt(17776)));
        public static Symbol SAPDEEUR = new Symbol("SAPDEEUR", "SAP SE", "", BinaryResource.ReadInt(17780), new DateTime(BinaryResource.ReadInt(17784), BinaryResource.ReadInt(17788), BinaryResource.ReadInt(17792)));
        public static Symbol SIEDEEUR = new Symbol("SIEDEEUR", "SiemensAG-REG", "", BinaryResource.ReadInt(17796), new DateTime(BinaryResource.ReadInt(17800), BinaryResource.ReadInt(17804), BinaryResource.ReadInt(17808)));
        public static Symbol TKADEEUR = new Symbol("TKADEEUR", "ThyssenKruppAG O.N.", "", BinaryResource.ReadInt(17812), new DateTime(BinaryResource.ReadInt(17816), BinaryResource.ReadInt(17820), BinaryResource.ReadInt(17824)));
        public static Symbol TUI1DEEUR = new Symbol("TUI1DEEUR", "TUI AG", "", BinaryResource.ReadInt(17828), new DateTime(BinaryResource.ReadInt(17832), BinaryResource.ReadInt(17836), BinaryResource.ReadInt(17840)));
        public static Symbol VOW3DEEUR = new Symbol("VOW3DEEUR", "VWAGVorzugsaktienO.N.", "", BinaryResource.ReadInt(17844), new DateTime(BinaryResource.ReadInt(17848), BinaryResource.ReadInt(17852), BinaryResource.ReadInt(17856)));
        /// <summary>
        /// The last table entry reads offsets 17860 to 17872, the highest offsets any constructor
        /// here uses.
        /// </summary>
        public static Symbol VNADEEUR = new Symbol("VNADEEUR", "Vonovia SE", "", BinaryResource.ReadInt(17860), new DateTime(BinaryResource.ReadInt(17864), BinaryResource.ReadInt(17868), BinaryResource.ReadInt(17872)));
        /// <summary>
        /// Multiplier returns this same value unchanged, so setting Digits also changes what
        /// Multiplier reports.
        /// </summary>
        public int Digits
        {
            get => this.z;
            // No validation: any int is stored, including the value from offset 15952 that the
            // one-argument constructor reads.
            set => this.z = value;
        }

        /// <summary>
        /// The instrument code. ToString and StoreName return it directly, so a change here shows
        /// in both.
        /// </summary>
        public string SymbolName
        {
            get => this.aa;
            // Renaming a shared table instance changes what its field reports everywhere, while
            // the static field keeps its own name.
            set => this.aa = value;
        }

        /// <summary>
        /// Name of the symbol's folder in the tick store: its code.
        /// </summary>
        public string StoreName => this.SymbolName;

        /// <summary>
        /// Power of ten that stored raw prices are scaled by: the price precision.
        /// </summary>
        public int Multiplier => this.Digits;

        /// <summary>
        /// For entries built by the one- or three-argument constructor it starts equal to
        /// SymbolName, since both pass the code twice. The two stay independent after that.
        /// </summary>
        public string DisplayName
        {
            get => this.ab;
            set => this.ab = value;
        }

        /// <summary>
        /// May be "FX", "Commodities", "Indices" or an empty string for table entries, or any
        /// string a caller sets, null included.
        /// </summary>
        public string Category
        {
            get => this.ac;
            set => this.ac = value;
        }

        /// <summary>
        /// A table entry holds a date at midnight built from year, month and day. An instance from
        /// the one-argument constructor holds DateTime.MinValue unless set later.
        /// </summary>
        public DateTime FirstAvailableTick
        {
            get => this.ad;
            set => this.ad = value;
        }

        /// <summary>
        /// String formatting of a Symbol shows its code, not its display name. The result is null
        /// if SymbolName was set to null.
        /// </summary>
        public override string ToString() { return this.SymbolName; }
        /// <summary>
        /// Copies all five properties from from into to. It is protected, so only Symbol and
        /// derived classes can call it. The strings are shared as references, which is harmless
        /// because strings are immutable, while Digits and the DateTime are copied by value, so
        /// later changes to either object do not reach the other.
        /// </summary>
        protected void Copy(Symbol from, Symbol to)
        {
            to.SymbolName = from.SymbolName;
            to.Category = from.Category;
            // Digits is copied like the rest, so it overwrites any value the target got from
            // BinaryResource in its constructor.
            to.Digits = from.Digits;
            to.DisplayName = from.DisplayName;
            to.FirstAvailableTick = from.FirstAvailableTick;
        }

        /// <summary>
        /// Returns object, as ICloneable requires, so callers cast the result to Symbol. The result
        /// has the same five property values as the source but is a different reference.
        /// </summary>
        public object Clone()
        {
            // The one-argument constructor reads offset 15952 for digits and sets DisplayName to
            // the code, Category to "FX" and the first tick to DateTime.MinValue. These are only
            // temporary values. A null SymbolName is accepted, because no constructor checks its
            // input.
            Symbol to = new Symbol(this.SymbolName);
            // Overwrites all five temporary values. Example: cloning XAUUSD first gives Category
            // "FX" and then Category "Commodities", with the source's digits and date, so nothing
            // from the intermediate step survives.
            this.Copy(this, to);
            // The clone compares unequal to its source under == and Equals, because both compare
            // references.
            return to;
        }
    }
}
