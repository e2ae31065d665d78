/*
 * Maps times to bars; Add throws on a repeated time, while indexer assignment replaces.
 */
using System;
using System.Collections.Generic;

namespace Beldelix.Model
{
    public class Bars : Dictionary<DateTime, Bar>
    {
    }
}
