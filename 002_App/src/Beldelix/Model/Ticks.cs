/*
 * Ordered Tick list; adds nothing to List<Tick> and keeps insertion order.
 */
using System.Collections.Generic;


namespace Beldelix.Model
{
    public class Ticks : List<Tick>
    {
        #region Construction

        public Ticks() { }

        #endregion
    }
}
