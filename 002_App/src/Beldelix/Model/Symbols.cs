/*
 * Builds a fixed catalogue of Symbol values as a list type. GetAll creates a new Symbols instance,
 * appends 120 predefined Symbol members in a set order and returns it. Because Symbols is a plain
 * List<Symbol>, the caller can iterate, index or change the result. Each call builds its own
 * instance, so changes to one result never reach another result or later calls.
 */
using System.Collections.Generic;


namespace Beldelix.Model
{
    /// <summary>
    /// Subclass of List&lt;Symbol&gt; with no fields and no overrides, so Add, Remove and indexing
    /// behave exactly as in List: duplicates are accepted and items keep insertion order.
    /// </summary>
    public class Symbols : List<Symbol> 
    {
        /// <summary>
        /// Starts empty; GetAll relies on this and fills the list itself.
        /// </summary>
        public Symbols() {}

        /// <summary>
        /// Returns a new list on every call rather than a shared cached one, so a caller may sort,
        /// filter or remove items freely, at the cost of allocating and filling 120 entries each
        /// time. A Symbol member not named below is absent from the result, so adding one to Symbol
        /// also needs an Add here.
        /// </summary>
        public static Symbols GetAll()
        {
            Symbols symbols = new Symbols();
            // The six-letter pair names from here through ZARJPY are in alphabetical order. Code
            // that looks items up by position depends on the order of these Add calls, so
            // inserting one shifts every later index.
            symbols.Add(Symbol.AUDCAD);
            symbols.Add(Symbol.AUDCHF);
            symbols.Add(Symbol.AUDJPY);
            symbols.Add(Symbol.AUDNZD);
            symbols.Add(Symbol.AUDSGD);
            symbols.Add(Symbol.AUDUSD);
            symbols.Add(Symbol.CADCHF);
            symbols.Add(Symbol.CADHKD);
            symbols.Add(Symbol.CADJPY);
            symbols.Add(Symbol.CHFJPY);
            symbols.Add(Symbol.CHFPLN);
            symbols.Add(Symbol.CHFSGD);
            symbols.Add(Symbol.EURAUD);
            symbols.Add(Symbol.EURCAD);
            symbols.Add(Symbol.EURCHF);
            symbols.Add(Symbol.EURDKK);
            symbols.Add(Symbol.EURGBP);
            symbols.Add(Symbol.EURHKD);
            symbols.Add(Symbol.EURHUF);
            symbols.Add(Symbol.EURJPY);
            symbols.Add(Symbol.EURMXN);
            symbols.Add(Symbol.EURNOK);
            symbols.Add(Symbol.EURNZD);
            symbols.Add(Symbol.EURPLN);
            symbols.Add(Symbol.EURRUB);
            symbols.Add(Symbol.EURSEK);
            symbols.Add(Symbol.EURSGD);
            symbols.Add(Symbol.EURTRY);
            symbols.Add(Symbol.EURUSD);
            symbols.Add(Symbol.EURZAR);
            symbols.Add(Symbol.GBPAUD);
            symbols.Add(Symbol.GBPCAD);
            symbols.Add(Symbol.GBPCHF);
            symbols.Add(Symbol.GBPJPY);
            symbols.Add(Symbol.GBPNZD);
            symbols.Add(Symbol.GBPUSD);
            symbols.Add(Symbol.HKDJPY);
            symbols.Add(Symbol.MXNJPY);
            symbols.Add(Symbol.NZDCAD);
            symbols.Add(Symbol.NZDCHF);
            symbols.Add(Symbol.NZDJPY);
            symbols.Add(Symbol.NZDSGD);
            symbols.Add(Symbol.NZDUSD);
            symbols.Add(Symbol.SGDJPY);
            symbols.Add(Symbol.USDBRL);
            symbols.Add(Symbol.USDCAD);
            symbols.Add(Symbol.USDCHF);
            symbols.Add(Symbol.USDDKK);
            symbols.Add(Symbol.USDHKD);
            symbols.Add(Symbol.USDHUF);
            symbols.Add(Symbol.USDJPY);
            symbols.Add(Symbol.USDMXN);
            symbols.Add(Symbol.USDNOK);
            symbols.Add(Symbol.USDPLN);
            symbols.Add(Symbol.USDRUB);
            symbols.Add(Symbol.USDSEK);
            symbols.Add(Symbol.USDSGD);
            symbols.Add(Symbol.USDTRY);
            symbols.Add(Symbol.USDZAR);
            symbols.Add(Symbol.ZARJPY);
            // From here the entries are grouped by name pattern rather than sorted: first the
            // XAG/XAU and CMD names with E_SI among them, then the IDX names, then the names
            // ending in DEEUR.
            symbols.Add(Symbol.XAGUSD);
            symbols.Add(Symbol.XAUUSD);
            symbols.Add(Symbol.BRENTCMDUSD);
            symbols.Add(Symbol.LIGHTCMDUSD);
            symbols.Add(Symbol.CUCMDUSD);
            symbols.Add(Symbol.AUCMDUSD);
            symbols.Add(Symbol.E_SI);
            symbols.Add(Symbol.PDCMDUSD);
            symbols.Add(Symbol.PTCMDUSD);
            symbols.Add(Symbol.AUSIDXAUD);
            symbols.Add(Symbol.BRAIDXBRL);
            symbols.Add(Symbol.CHEIDXCHF);
            symbols.Add(Symbol.DEUIDXEUR);
            symbols.Add(Symbol.ESPIDXEUR);
            symbols.Add(Symbol.EUSIDXEUR);
            symbols.Add(Symbol.FRAIDXEUR);
            symbols.Add(Symbol.GBRIDXGBP);
            symbols.Add(Symbol.HKGIDXHKD);
            symbols.Add(Symbol.ITAIDXEUR);
            symbols.Add(Symbol.JPNIDXJPY);
            symbols.Add(Symbol.NLDIDXEUR);
            symbols.Add(Symbol.USA30IDXUSD);
            symbols.Add(Symbol.USA500IDXUSD);
            symbols.Add(Symbol.USACOMIDXUSD);
            symbols.Add(Symbol.USAMJRIDXUSD);
            symbols.Add(Symbol.USATECHIDXUSD);
            // The DEEUR block is not alphabetical (BEIDEEUR follows BMWDEEUR), so find these
            // entries by name rather than by an assumed sorted position.
            symbols.Add(Symbol.ADSDEEUR);
            symbols.Add(Symbol.ALVDEEUR);
            symbols.Add(Symbol.BASDEEUR);
            symbols.Add(Symbol.BAYNDEEUR);
            symbols.Add(Symbol.BMWDEEUR);
            symbols.Add(Symbol.BEIDEEUR);
            symbols.Add(Symbol.CONDEEUR);
            symbols.Add(Symbol.DAIDEEUR);
            symbols.Add(Symbol.DBKDEEUR);
            symbols.Add(Symbol.DB1DEEUR);
            symbols.Add(Symbol.LHADEEUR);
            symbols.Add(Symbol.DPWDEEUR);
            symbols.Add(Symbol.DTEDEEUR);
            symbols.Add(Symbol.EOANDEEUR);
            symbols.Add(Symbol.FMEDEEUR);
            symbols.Add(Symbol.FREDEEUR);
            symbols.Add(Symbol.HEIDEEUR);
            symbols.Add(Symbol.HEN3DEEUR);
            symbols.Add(Symbol.BOSSDEEUR);
            symbols.Add(Symbol.IFXDEEUR);
            symbols.Add(Symbol.SDFDEEUR);
            symbols.Add(Symbol.LXSDEEUR);
            symbols.Add(Symbol.LINDEEUR);
            symbols.Add(Symbol.MRKDEEUR);
            symbols.Add(Symbol.MUV2DEEUR);
            symbols.Add(Symbol.PAH3DEEUR);
            symbols.Add(Symbol.PSMDEEUR);
            symbols.Add(Symbol.RWEDEEUR);
            symbols.Add(Symbol.SAPDEEUR);
            symbols.Add(Symbol.SIEDEEUR);
            symbols.Add(Symbol.TKADEEUR);
            symbols.Add(Symbol.TUI1DEEUR);
            symbols.Add(Symbol.VOW3DEEUR);
            symbols.Add(Symbol.VNADEEUR);
            // The caller holds the only reference to this instance.
            return symbols;
        }
   }
}
