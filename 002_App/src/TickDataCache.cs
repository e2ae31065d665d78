/*
 * Downloads hourly market data files over HTTP into a local cache under StoreLocation, unpacks
 * them and turns their fixed-length records into Ticks or Candles, reporting through events.
 * Download walks the hours and calls LoadTicks for each. LoadTicks builds the cache path, fetches
 * a missing file with DownloadText, then reads it through GetTicksForFile, which LZMA-unpacks it
 * with DecompressFile and parses it with ParseDataByte. LoadTicksFromFile is a second read path
 * that uses FileArchive and DecompressData. RequestInProgress is shared between Download and Halt,
 * and StoreLocation is shared by path and URL building; most constants and text come from
 * BinaryResource and StringTable.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using Beldelix.Model;

namespace App {
    /// <summary>
    /// Holds no cache in memory; the cached data lives only as files under StoreLocation, so each
    /// call reads from disk or the network again.
    /// </summary>
    public sealed class TickDataCache {
        /// <summary>
        /// OnInfo uses this delegate for per-hour progress, while OnDataComplete uses
        /// InfoEventHandler for the single report at the end of a run.
        /// </summary>
        public delegate void ProgressEventHandler(ProgressReport infoEvent);
        public delegate void InfoEventHandler(ProgressReport infoEvent);
        public delegate void DataEventHandler(SymbolRequest dataEvent);
        public delegate void ErrorEventHandler(string error);

        /// <summary>
        /// Each event is raised through a protected helper near the end of the class that skips the
        /// call when nothing is subscribed.
        /// </summary>
        public event DataEventHandler OnData;
        public event InfoEventHandler OnDataComplete;
        public event ErrorEventHandler OnError;
        public event ProgressEventHandler OnInfo;

        /// <summary>
        /// Read by DownloadText for each request; the port, user name, password and domain are used
        /// only when UseProxy's check there passes.
        /// </summary>
        public bool UseProxy { get; set; }
        public string ProxyServer { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string ProxyDomain { get; set; }
        public int ProxyPort { get; set; }
        /// <summary>
        /// Root of the cache; LoadTicks puts files beneath it, and DownloadText turns the part of a
        /// path after it into the URL, so changing it between those calls breaks the mapping.
        /// </summary>
        public string StoreLocation { get; set; }
        /// <summary>
        /// Set by Download at the start and end of a run and checked before each hour, so a Halt
        /// from another thread takes effect at the next hour boundary.
        /// </summary>
        public bool RequestInProgress { get; protected set; }

        private DateTime offlineReadStart;
        private DateTime offlineReadEnd;
        private ActivationKey activationKey;
        internal bool loggingEnabled;
        /// <summary>
        /// A static initializer, so the value is read once when the type is first used and is
        /// shared by all instances.
        /// </summary>
        internal static int MaxRetries = BinaryResource.ReadInt(12604);

        /// <summary>
        /// Defaults come from BinaryResource and AppPaths, so a new instance starts with the stored
        /// proxy port and the app's data folder as StoreLocation.
        /// </summary>
        public TickDataCache() {
            offlineReadStart = DateTime.MinValue;
            offlineReadEnd = DateTime.MinValue;
            ProxyPort = BinaryResource.ReadInt(12592);
            StoreLocation = AppPaths.DataFolder;
            loggingEnabled = BinaryResource.ReadInt(12596) != 0;
            // Any exception from building or validating the key is swallowed, so construction
            // always succeeds, and activationKey may be null or only partly set up.
            try {
                activationKey = new ActivationKey();
                activationKey.StorageScope = (LoadScope)BinaryResource.ReadInt(12600);
                activationKey.FilePath = AppPaths.LicenseFile;
                activationKey.Validate();
                activationKey.MachineId = MachineNameReader.GetMachineId();
            } catch {
            }
        }

        /// <summary>
        /// The halt: clears RequestInProgress, so Download stops before its next hour.
        /// </summary>
        public void Halt() {
            RequestInProgress = BinaryResource.ReadInt(12008) != 0;
        }

        /// <summary>
        /// Loads every hour of the whole days from from's day to to's day, raising OnData with each
        /// hour's ticks and OnInfo with the share done; an hour that fails is reported through
        /// OnError and the run goes on. Stops early once Halt clears RequestInProgress; either
        /// way ends with OnDataComplete. Runs on the caller's thread. Only tick files are loaded,
        /// so neither kind argument changes what is fetched.
        /// </summary>
        public void Download(Symbol symbol, DateTime from, DateTime to, DownloadDataType dataType, DownloadPriceType priceType) {
            RequestInProgress = true;
            // end is midnight after to's day, so the whole of to's day is included whatever time
            // to holds.
            DateTime end = to.Date.AddDays(1);
            // hourCount is used only as the divisor for progress. If to falls on the day after
            // from, hourCount is 48. If to's day is before from's, the loops never run, so a zero
            // or negative count is never divided by.
            int hourCount = (int)(end - from.Date).TotalHours;
            int hoursDone = 0;
            // Both loops test RequestInProgress, so a halt also ends the outer loop over days.
            for (DateTime day = from.Date; day < end && RequestInProgress; day = day.AddDays(1)) {
                for (int hour = 0; hour < 24 && RequestInProgress; hour++) {
                    DateTime hourStart = day.AddHours(hour);
                    Ticks ticks = null;
                    try {
                        ticks = LoadTicks(symbol, day, hour);
                    } catch (Exception ex) {
                        OnFailed(string.Concat(LocalizedStrings.DataErrorOnDownload, ex.Message));
                    }
                    // A null result comes either from a caught exception or from LoadTicks giving
                    // up when the file is still absent; in both cases no OnData is raised for that
                    // hour.
                    if (ticks != null) {
                        OnDataReceived(new TickRequest(symbol, ticks));
                    }
                    // Progress counts failed and empty hours too, so the percent still reaches 100
                    // on a full run. With 48 hours, the first report is 1*100/48 = 2 in integer
                    // division and the last is 100.
                    hoursDone++;
                    OnProgress(new ProgressReport(this, symbol, string.Format(DownloadProgressText.PROGRESS_FORMAT, symbol, hourStart),
                        hoursDone * 100 / hourCount, from, to));
                }
            }
            // Cleared before OnDataComplete fires, so a handler that starts a new Download sees no
            // run in progress.
            RequestInProgress = false;
            OnInformation(symbol);
        }

        /// <summary>
        /// Gets one hour of ticks from the cache, fetching the file first if it is absent. It
        /// returns null if the file still does not exist, and it retries by deleting and fetching
        /// again when reading fails.
        /// </summary>
        protected Ticks LoadTicks(
            Symbol symbol,
            DateTime fetchDate,
            int hour) {
            int errorCount = BinaryResource.ReadInt(12188);
            int retries = BinaryResource.ReadInt(12192);
            Ticks quoteHistory;
            // Each pass rebuilds the path and checks the disk again, so a retry after a deleted
            // file takes the download branch again.
            while (true) {
                quoteHistory = null;
                string vCacheFoldPath = StoreLocation;
                string vPathFormat = StringTable.ReadString(16459);

                // The size of the format arguments and each slot index come from BinaryResource,
                // so vPathFormat and these slots must agree on where the store name, year, month
                // and day go.
                object[] vPathArgs = new object[BinaryResource.ReadInt(12196)];
                vPathArgs[BinaryResource.ReadInt(12200)] = symbol.StoreName;
                vPathArgs[BinaryResource.ReadInt(12204)] = fetchDate.Year;
                // The month is shifted by a stored value before formatting, and month, day and
                // hour share one numeric format string.
                vPathArgs[BinaryResource.ReadInt(12208)] =
                    (fetchDate.Month - BinaryResource.ReadInt(12212)).ToString(StringTable.ReadString(16492));
                vPathArgs[BinaryResource.ReadInt(12216)] =
                    fetchDate.Day.ToString(StringTable.ReadString(16492));
                string vFolder = string.Format(vPathFormat, vPathArgs);
                // The file name is a fixed prefix followed by the formatted hour, so each hour of
                // a day has its own file in that day's folder.
                string vFileName = string.Concat(
                    StringTable.ReadString(16497),
                    hour.ToString(StringTable.ReadString(16492)));

                // The StringTable entry placed between StoreLocation and vFolder is the same entry
                // DownloadText strips and replaces when it rebuilds the URL.
                FileInfo vCacheFileInfo = new FileInfo(string.Concat(
                    vCacheFoldPath, StringTable.ReadString(8549), vFolder, vFileName));
                if (!vCacheFileInfo.Exists) {
                    DownloadText(vCacheFileInfo);
                }
                // FileInfo caches what it read at creation, so without Refresh, Exists would still
                // report the state from before DownloadText wrote the file.
                vCacheFileInfo.Refresh();
                // The file's existence, as 0 or 1, is compared with a stored value; on a match the
                // loop ends with quoteHistory still null.
                if ((vCacheFileInfo.Exists ? 1 : 0) == BinaryResource.ReadInt(12220)) {
                    break;
                }
                // A file that fails to unpack or parse is treated as damaged, not as a fatal
                // error, until the retry count runs out.
                try {
                    quoteHistory = (Ticks)GetTicksForFile(vCacheFileInfo, symbol, fetchDate, hour);
                } catch (Exception ex) {
                    // While the check on errorCount against retries passes, the damaged file is
                    // deleted and reported, and the loop fetches it again; otherwise the exception
                    // goes up to Download, which reports it.
                    if ((errorCount < retries ? 1 : 0) != BinaryResource.ReadInt(12224)) {
                        errorCount += BinaryResource.ReadInt(12228);
                        vCacheFileInfo.Delete();
                        OnFailed(string.Concat(LocalizedStrings.DataErrorOnDownload, vCacheFileInfo.FullName));
                        continue;
                    }
                    throw ex;
                }

                break;
            }
            return quoteHistory;
        }

        /// <summary>
        /// Builds the URL from the part of info's path after StoreLocation, so info must lie under
        /// StoreLocation. Every exception is passed to OnError rather than thrown. The return value
        /// is the status description, or an empty string on error or when nothing was fetched.
        /// </summary>
        protected string DownloadText(FileInfo info) {
            int storeLength = StoreLocation.Length;
            // Assumes info.FullName starts with StoreLocation. A path outside it gives a wrong URL
            // or an out-of-range Substring, which ends up reported through OnError.
            string relativePath = info.FullName.Substring(storeLength, info.FullName.Length - storeLength);
            // Makes sure the relative path starts with the same entry LoadTicks put after
            // StoreLocation, so every path produces the same URL shape.
            if (!relativePath.StartsWith(StringTable.ReadString(8549))) {
                relativePath = string.Concat(StringTable.ReadString(8549), relativePath);
            }
            // The local path entry is replaced by another StringTable entry throughout, and the
            // result is appended to a fixed prefix to form the URL.
            relativePath = relativePath.Replace(StringTable.ReadString(8549), StringTable.ReadString(16526));
            string url = string.Concat(StringTable.ReadString(16529), relativePath);
            string result = string.Empty;
            // A reusable buffer whose length comes from BinaryResource; each Read fills at most
            // the stored count into it.
            byte[] fileBytes = new byte[BinaryResource.ReadInt(12232)];
            try {
                HttpWebRequest request =
                    (HttpWebRequest)WebRequest.Create(url);
                // The proxy and its credentials are set only when UseProxy passes the stored
                // comparison; otherwise the request keeps the default proxy.
                if ((UseProxy ? 1 : 0) != BinaryResource.ReadInt(12236)) {
                    request.Proxy = new WebProxy(ProxyServer, ProxyPort);
                    request.Proxy.Credentials =
                        new NetworkCredential(ProxyUsername, ProxyPassword, ProxyDomain);
                }
                HttpWebResponse response =
                    (HttpWebResponse)request.GetResponse();
                // Only a response whose numeric status passes the stored comparison is written to
                // disk; any other status closes the response and returns its description without
                // creating a file.
                if (((int)response.StatusCode == BinaryResource.ReadInt(12240) ? 1 : 0) != BinaryResource.ReadInt(12244)) {
                    Stream responseStream = null;
                    FileStream localStream = null;
                    FileInfo localInfo = null;
                    try {
                        if (!Directory.Exists(info.DirectoryName)) {
                            Directory.CreateDirectory(info.DirectoryName);
                        }

                        // The body goes to a temporary name first and is moved onto info only
                        // after the whole copy succeeds, so LoadTicks never finds a half-written
                        // file under the real name.
                        localInfo = new FileInfo(string.Concat(info.FullName, StringTable.ReadString(16606)));
                        localStream = new FileStream(localInfo.FullName, (FileMode)BinaryResource.ReadInt(12248));
                        responseStream = request.GetResponse().GetResponseStream();
                        int bytesSize;
                        // Each chunk is written with the count that Read returned, so a short
                        // final read writes only the bytes that arrived.
                        do {
                            bytesSize = responseStream.Read(
                                fileBytes, BinaryResource.ReadInt(12252), BinaryResource.ReadInt(12256));
                            localStream.Write(fileBytes, BinaryResource.ReadInt(12260), bytesSize);
                        } while ((bytesSize == BinaryResource.ReadInt(12264) ? 1 : 0) == BinaryResource.ReadInt(12268));
                        responseStream.Close();
                        responseStream.Dispose();
                        localStream.Close();
                        // File.Move is the step that makes the file visible to LoadTicks'
                        // existence check.
                        File.Move(localInfo.FullName, info.FullName);
                    } catch (Exception ex) {
                        if (localStream != null) {
                            localStream.Close();
                        }
                        // Decides from localInfo, or a stored flag when it is null, whether the
                        // temporary file is kept or deleted before the exception is passed to the
                        // outer catch.
                        bool keepTempFile = localInfo == null
                            ? BinaryResource.ReadInt(12276) != 0
                            : (localInfo.Exists ? 1 : 0) == BinaryResource.ReadInt(12272);
                        if (!keepTempFile) {
                            localInfo.Delete();
                        }
                        // Closing the response also closes its stream and frees the connection.
                        response.Close();
                        throw ex;
                    }
                }
                // Reached on success and on a skipped status alike; StatusDescription is read
                // after Close and becomes the return value.
                response.Close();
                result = response.StatusDescription;
            } catch (Exception error) {
                OnFailed(string.Concat(LocalizedStrings.ErrorOccurredDuringDownload, error.Message, url));
            }
            return result;
        }

        /// <summary>
        /// Rewrites inData in place as it goes, so after the call the caller's array holds the
        /// byte-swapped records, not the file's bytes.
        /// </summary>
        private object DecompressData(ref byte[] inData, ref bool isTickFile) {
            object ticks;
            // The record type and recordLength both depend on isTickFile, so the extension check
            // in LoadTicksFromFile decides the whole layout.
            if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12280)) {
                ticks = new Candles();
            } else {
                ticks = new Ticks();
            }
            MemoryStream vOriginalStream = new MemoryStream(inData);
            vOriginalStream.Position = BinaryResource.ReadInt(12284);
            int recordLength;
            if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12288)) {
                recordLength = BinaryResource.ReadInt(12292);
            } else {
                recordLength = BinaryResource.ReadInt(12296);
            }

            // Walks fixed-length records. Position stays at a record's start while it is swapped
            // and read, and advances by recordLength only at the end.
            while (vOriginalStream.Position < vOriginalStream.Length) {
                int byteIdx = BinaryResource.ReadInt(12300);
                // Swaps the byte at k + byteIdx with its mirror at k + (stored value − byteIdx)
                // for each field offset k, repeating over byteIdx; this reorders bytes within each
                // field before BitConverter reads them.
                do {
                    int lastOffset = recordLength - BinaryResource.ReadInt(12304);
                    for (int k = BinaryResource.ReadInt(12308);
                        (k > lastOffset ? 1 : 0) == BinaryResource.ReadInt(12324);
                        k += BinaryResource.ReadInt(12320)) {
                        byte swapByte = inData[((int)vOriginalStream.Position) + k + byteIdx];
                        inData[((int)vOriginalStream.Position) + k + byteIdx] =
                            inData[((int)vOriginalStream.Position) + k +
                            (BinaryResource.ReadInt(12312) - byteIdx)];
                        inData[((int)vOriginalStream.Position) + k +
                            (BinaryResource.ReadInt(12316) - byteIdx)] = swapByte;
                    }
                    byteIdx += BinaryResource.ReadInt(12328);
                } while ((byteIdx > BinaryResource.ReadInt(12332) ? 1 : 0) == BinaryResource.ReadInt(12336));

                ArrayList valArrList = new ArrayList();
                // The first eight bytes of a record hold the time as an Int64; the doubles that
                // follow are collected in file order into valArrList.
                long valInt64 = BitConverter.ToInt64(inData, (int)vOriginalStream.Position);
                int valIdx = recordLength - BinaryResource.ReadInt(12340);
                for (int i3 = BinaryResource.ReadInt(12348);
                    (i3 > valIdx ? 1 : 0) == BinaryResource.ReadInt(12364);
                    i3 += BinaryResource.ReadInt(12360)) {
                    valArrList.Add(BitConverter.ToDouble(inData, (int)vOriginalStream.Position + i3));
                }
                // The Int64 is divided by three stored divisors and shifted by a stored offset to
                // give an OLE Automation date, which FromOADate turns into a DateTime.
                DateTime vDtVal = DateTime.FromOADate(
                    valInt64 / BinaryResource.ReadDouble(12368) / BinaryResource.ReadDouble(12376)
                    / BinaryResource.ReadDouble(12384) + BinaryResource.ReadDouble(12392));
                if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12404)) {
                    Candle candleItem = new Candle();
                    // A candle record holds open, close, low, high and volume after its time.
                    candleItem.Timestamp = vDtVal;
                    candleItem.Open = (double)valArrList[0];
                    candleItem.Close = (double)valArrList[1];
                    candleItem.Low = (double)valArrList[2];
                    candleItem.High = (double)valArrList[3];
                    candleItem.Volume = (double)valArrList[4];
                    ((Candles)ticks).Add(candleItem);
                } else {
                    Tick tickItem = new Tick();
                    tickItem.Timestamp = vDtVal;
                    tickItem.Bid = (double)valArrList[BinaryResource.ReadInt(12408)];
                    tickItem.Ask = (double)valArrList[BinaryResource.ReadInt(12412)];
                    tickItem.BidVolume = (double)valArrList[BinaryResource.ReadInt(12416)];
                    tickItem.AskVolume = (double)valArrList[BinaryResource.ReadInt(12420)];
                    ((Ticks)ticks).Add(tickItem);
                }
                // Moving by exactly recordLength means a trailing partial record is still read and
                // can overrun the array; the loop assumes the data length is a multiple of the
                // record size.
                vOriginalStream.Position = vOriginalStream.Position + recordLength;
            }
            return ticks;
        }

        /// <summary>
        /// Reads a whole archive file without a symbol or hour, so a tick's time comes entirely
        /// from the stored Int64, unlike ParseDataByte.
        /// </summary>
        public object LoadTicksFromFile(FileInfo info) {
            string inputString = info.FullName;
            byte[] data = FileArchive.ReadArchive(ref inputString);
            // The extension is compared exactly, including case, with one stored string; any other
            // extension is parsed as the other record type.
            bool isTickFile = info.Extension.Equals(StringTable.ReadString(16615));
            object valObjT = DecompressData(ref data, ref isTickFile);
            return valObjT;
        }

        /// <summary>
        /// Parses the unpacked data of one hour's file. Each record's time is an offset from that
        /// hour, and its prices are integers scaled by the symbol's Multiplier.
        /// </summary>
        private object ParseDataByte(ref byte[] data, ref bool isTickFile, Symbol symbol,
            DateTime day, int hour) {
            object result;
            int recordLength;
            MemoryStream dataStream;
            int offset;
            if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12424)) {
                result = new Candles();
            } else {
                result = new Ticks();
            }
            dataStream = new MemoryStream(data);
            dataStream.Position = BinaryResource.ReadInt(12428);
            if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12432)) {
                recordLength = BinaryResource.ReadInt(12436);
            } else {
                recordLength = BinaryResource.ReadInt(12440);
            }
            // offset indexes data directly, while dataStream.Position only governs the loop; both
            // start at stored values and advance by recordLength per record.
            offset = BinaryResource.ReadInt(12444);
            while (dataStream.Position < dataStream.Length) {
                // Reverses the byte order of five fields in place so the BitConverter reads below
                // get values in the machine's order.
                Array.Reverse(data, offset, BinaryResource.ReadInt(12448));
                Array.Reverse(data, offset + BinaryResource.ReadInt(12452), BinaryResource.ReadInt(12456));
                Array.Reverse(data, offset + BinaryResource.ReadInt(12460), BinaryResource.ReadInt(12464));
                Array.Reverse(data, offset + BinaryResource.ReadInt(12468), BinaryResource.ReadInt(12472));
                Array.Reverse(data, offset + BinaryResource.ReadInt(12476), BinaryResource.ReadInt(12480));
                // Record order is time offset, ask, bid, ask volume, bid volume; the two prices
                // are 32-bit integers and the two volumes are 32-bit floats.
                int timeOffset = BitConverter.ToInt32(data, offset);
                int askRaw = BitConverter.ToInt32(data, offset + BinaryResource.ReadInt(12484));
                int bidRaw = BitConverter.ToInt32(data, offset + BinaryResource.ReadInt(12488));
                float askVolume = BitConverter.ToSingle(data, offset + BinaryResource.ReadInt(12492));
                float bidVolume = BitConverter.ToSingle(data, offset + BinaryResource.ReadInt(12496));
                DateTime hourStart = new DateTime(
                    day.Year, day.Month, day.Day, hour,
                    BinaryResource.ReadInt(12500), BinaryResource.ReadInt(12504));
                // The offset is in milliseconds, so a value of 1500 places the tick 1.5 seconds
                // after hourStart, whose minute and second come from stored values.
                DateTime tickTime = hourStart.AddMilliseconds(timeOffset);
                // Each price is the raw integer divided by a stored base raised to
                // symbol.Multiplier, so the symbol decides how many digits are fractional.
                double askPrice =
                    askRaw / Math.Pow(BinaryResource.ReadDouble(12508), symbol.Multiplier);
                double bidPrice =
                    bidRaw / Math.Pow(BinaryResource.ReadDouble(12516), symbol.Multiplier);
                offset += recordLength;
                if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12524)) {
                    Candle candle = new Candle();
                    ((Candles)result).Add(candle);
                } else {
                    Tick tick = new Tick();
                    tick.Timestamp = tickTime;
                    tick.Bid = bidPrice;
                    tick.Ask = askPrice;
                    tick.BidVolume = bidVolume;
                    tick.AskVolume = askVolume;
                    ((Ticks)result).Add(tick);
                }
                dataStream.Position = dataStream.Position + recordLength;
            }
            return result;
        }

        /// <summary>
        /// Reads an LZMA stream made of a properties header, then the output size spread over
        /// single bytes, then the compressed body. The whole result is returned in one array.
        /// </summary>
        protected byte[] DecompressFile(FileInfo info) {
            MemoryStream outStream = new MemoryStream();
            FileStream inStream = info.OpenRead();
            LZMAHandler handler;
            byte[] properties;
            long outSize;
            int byteIdx;
            int nextByte;
            long fileSize;
            try {
                handler = new LZMAHandler();
                properties = new byte[BinaryResource.ReadInt(12528)];
                // A header shorter than the stored length throws before the decoder is set up.
                if (inStream.Read(properties, BinaryResource.ReadInt(12532), BinaryResource.ReadInt(12536))
                    != BinaryResource.ReadInt(12540)) {
                    throw new Exception(StringTable.ReadString(16630));
                }
                handler.SetDecoderProperties(properties);
                outSize = BinaryResource.ReadInt(12544);
                // Each size byte is OR-ed into outSize at a shift computed from byteIdx; a
                // ReadByte result that fails the stored check means the file ended early and
                // throws.
                for (byteIdx = BinaryResource.ReadInt(12548);
                    byteIdx < BinaryResource.ReadInt(12572);
                    byteIdx += BinaryResource.ReadInt(12568)) {
                    nextByte = inStream.ReadByte();
                    if ((nextByte < BinaryResource.ReadInt(12552) ? 1 : 0) != BinaryResource.ReadInt(12556)) {
                        throw new Exception(StringTable.ReadString(16679));
                    }
                    outSize |= (long)(byte)nextByte << (BinaryResource.ReadInt(12560) * byteIdx
                        & BinaryResource.ReadInt(12564));
                }
                // Everything after the header is handed to the decoder as the compressed length.
                fileSize = inStream.Length - inStream.Position;
                handler.Code(inStream, outStream, fileSize, outSize, null);
            } finally {
                if (inStream != null)
                    inStream.Close();
            }
            return outStream.ToArray();
        }

        /// <summary>
        /// LoadTicks calls this, and any exception it throws starts LoadTicks'
        /// delete-and-fetch-again retry.
        /// </summary>
        public object GetTicksForFile(FileInfo info, Symbol symbol, DateTime day, int hour) {
            bool isTickFile = info.Extension.Equals(StringTable.ReadString(16615));
            object ret;
            byte[] data;
            // A file whose length equals a stored value is not unpacked and gives an empty
            // collection of the type its extension picks.
            if (info.Length != BinaryResource.ReadInt(12576)) {
                data = DecompressFile(info);
                ret = ParseDataByte(ref data, ref isTickFile, symbol, day, hour);
            } else {
                if ((isTickFile ? 1 : 0) != BinaryResource.ReadInt(12580)) {
                    ret = new Candles();
                } else {
                    ret = new Ticks();
                }
            }
            return ret;
        }

        /// <summary>
        /// OnInfo is read twice, so a handler removed on another thread between the check and the
        /// call could leave it null.
        /// </summary>
        protected void OnProgress(ProgressReport e) {
            if (OnInfo != null) this.OnInfo(e);
        }

        protected void OnDataReceived(TickRequest e) {
            if (OnData != null) this.OnData(e);
        }

        protected void OnInformation(Symbol e) {
            if (OnDataComplete != null) {
                // The completion report is stamped with DateTime.Now and a stored number instead
                // of the requested range.
                this.OnDataComplete(new ProgressReport(this, e, DateTime.Now, BinaryResource.ReadInt(12584)));
            }
        }

        protected void OnFailed(string e) {
            if (this.OnError != null) this.OnError(e);
        }
    }
}
