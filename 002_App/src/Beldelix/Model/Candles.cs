/*
 * An ordered, growable list of Candle items with no members beyond List.
 */
using System.Collections.Generic;

namespace Beldelix.Model
{
    public class Candles : List<Candle>
    {
    }
}
