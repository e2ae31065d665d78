/*
 * Builds a tracking request URL from caller-set fields, an IP address string and optional session
 * or order data. The constructor seeds product fields and a random visitor id, then resolves the
 * static IpAddressStr. It takes a local DNS address and replaces one byte, then may fetch a web
 * page and parse a replacement address out of it. RequestUrl gathers key/value pairs, including
 * the cookie string and the hostname hash, joins them and adds a base prefix. Every read of
 * RequestUrl or RequestUri draws new random values, so two reads differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
namespace App {
	/// <summary>
	/// Hostname, Locale, Referrer and Source are never assigned in this class, so callers set them
	/// before reading RequestUrl.
	/// </summary>
	public sealed class IpInfoClient {
		public string ClientId;
		public string Platform;
		public string OsName;
		public string UserAgent;
		public string Locale;
		public string Hostname;
		public string Referrer;
		public string Product;
		public string Edition;
		public string Build;
		/// <summary>
		/// Set once per instance and repeated three times in the visitor cookie segment and once in
		/// the campaign segment, so all of them agree.
		/// </summary>
		private string visitorId;
		private string visitCount;
		/// <summary>
		/// When non-null, Session and GeoInfo each add their own parameters and decide
		/// TrackingSource; each is validated while the URL is built.
		/// </summary>
		public SessionHandle Session;
		public OrderDetails GeoInfo;
		public string Source;
		/// <summary>
		/// The constructor picks a random visitor id and then resolves the address, which may block
		/// on DNS and a web request. A failed lookup is dropped, since the address is optional.
		/// </summary>
		protected internal IpInfoClient() {
			// Product and Build come from the same table entry, so they start out equal.
			Product = StringTable.ReadString(41375);
			Edition = StringTable.ReadString(41392);
			Build = StringTable.ReadString(41375);
			Random r = new Random();
			visitorId = r.Next().ToString();
			visitCount = StringTable.ReadString(41405);
			ResolveIpAddress();
		}
		private void ResolveIpAddress() {
			try {
				// The IsNullOrEmpty flag, as 1 or 0, is compared with a stored integer. Because
				// IpAddressStr is static, a value set by one instance is what later instances test
				// here.
				if ((string.IsNullOrEmpty(IpAddressStr) ? 1 : 0) != BinaryResource.ReadInt(19136)) {
					IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
					// The first address in DNS order whose family name passes
					// IsMatchingAddressFamily is used.
					IPAddress localAddress = hostEntry.AddressList.Where(IsMatchingAddressFamily).FirstOrDefault();
					// FirstOrDefault yields null when no address matches the family filter, and
					// GetAddressBytes then throws into the catch below.
					byte[] addressBytes = localAddress.GetAddressBytes();
					// One byte at a stored index is overwritten with a stored value, so the saved
					// string is the local address with that byte replaced.
					addressBytes[BinaryResource.ReadInt(19140)] = (byte)BinaryResource.ReadInt(19144);
					// This is assigned before any web request, so if the request or parsing fails,
					// IpAddressStr keeps this altered local value.
					IpAddressStr = new IPAddress(addressBytes).ToString();
					// If one byte equals a stored value, a stored integer is used directly.
					// Otherwise a second byte test gives 1 or 0, which is compared with another
					// stored integer. The byte cast keeps only the low 8 bits, and a nonzero
					// result skips the web lookup.
					bool isLocalAddress = (byte)(addressBytes[BinaryResource.ReadInt(19148)] == BinaryResource.ReadInt(19152) ? BinaryResource.ReadInt(19168) : (addressBytes[BinaryResource.ReadInt(19156)] == BinaryResource.ReadInt(19160) ? 1 : 0) == BinaryResource.ReadInt(19164) ? 1 : 0) != 0;
					if (!isLocalAddress) {
						String response;
						// GetResponse blocks synchronously with the default timeout, since none is
						// set here.
						WebRequest request = WebRequest.Create(StringTable.ReadString(40515));
						using (WebResponse webResponse = request.GetResponse()) {
							using (StreamReader reader = new StreamReader(webResponse.GetResponseStream())) {
								response = reader.ReadToEnd();
							}
						}
						// If the start marker is missing, IndexOf gives -1 and start becomes the
						// offset minus one. If the end marker is missing, end is -1 and Substring
						// throws into the catch.
						int start = response.IndexOf(StringTable.ReadString(40568)) + BinaryResource.ReadInt(19172);
						int end = response.IndexOf(StringTable.ReadString(40587));
						response = response.Substring(start, end - start);
						// The text between the markers is split on one stored character, and each
						// part must parse as a byte.
						String[] parts = response.Split(new char[] {(char)BinaryResource.ReadInt(19184)});
						List<Byte> bytes = new List<Byte>();
						// Byte.Parse throws on an empty or out-of-range part, which ends the lookup
						// in the catch below.
						foreach(String part in parts) bytes.Add(Byte.Parse(part));
						// A stored byte is inserted at a stored position, so the array has one
						// more byte than there were parts. The IPAddress constructor throws unless
						// the array holds 4 or 16 bytes.
						bytes.Insert(BinaryResource.ReadInt(19196), (byte)BinaryResource.ReadInt(19200));
						IpAddressStr = new IPAddress(bytes.ToArray()).ToString();
					}
				}
			} catch (Exception) {}
		}
		/// <summary>
		/// Walks Hostname backward from a stored offset before its end. Each step shifts and masks
		/// the hash, adds the character code plus a shifted copy, and folds set high bits back
		/// down. A null Hostname returns a stored constant.
		/// </summary>
		private int HostnameHash {
			get {
				if (Hostname != null) {
					int hash = BinaryResource.ReadInt(19212);
					int index = Hostname.Length - BinaryResource.ReadInt(19216);
					while ((index < BinaryResource.ReadInt(19248) ? 1 : 0) == BinaryResource.ReadInt(19252)) {
						// Convert.ToChar on a string throws unless the string has exactly one
						// character, so the stored substring length must be one.
						int code = Convert.ToChar(Hostname.Substring(index, BinaryResource.ReadInt(19220)));
						// Unchecked int arithmetic lets the shifts wrap on overflow rather than
						// throw.
						hash = (hash << BinaryResource.ReadInt(19224) & BinaryResource.ReadInt(19228)) + code + (code << BinaryResource.ReadInt(19232));
						int high = hash & BinaryResource.ReadInt(19236);
						hash = high != 0 ? hash ^ high >> BinaryResource.ReadInt(19240) : hash;
						index -= BinaryResource.ReadInt(19244);
					}
					return hash;
				} else return BinaryResource.ReadInt(19256);
			}
		}
		/// <summary>
		/// Session takes priority over GeoInfo; with neither, a third string is returned, which
		/// RequestUrl treats as no source.
		/// </summary>
		private string TrackingSource {
			get {
				if (Session != null) return StringTable.ReadString(40602);
				if (GeoInfo != null) return StringTable.ReadString(40613);
				return StringTable.ReadString(40636);
			}
		}
		/// <summary>
		/// Both segments read HostnameHash, which is recomputed each time and gives the same value
		/// while Hostname is unchanged. The joined string is URL-encoded once here and added to the
		/// query without further encoding.
		/// </summary>
		private string CookieParameters {
			get {
				Random r = new Random();
				String visitorFormat = StringTable.ReadString(40645);
				String visitor = String.Format(visitorFormat, HostnameHash, Uri.EscapeDataString(r.Next(BinaryResource.ReadInt(19272)).ToString()), visitorId, visitorId, visitorId, visitCount);
				String campaignFormat = StringTable.ReadString(40692);
				String campaign = String.Format(campaignFormat, HostnameHash, visitorId, StringTable.ReadString(40789), StringTable.ReadString(40789), Product, Build, Edition);
				String cookies = HttpUtility.UrlEncode(StringTable.ReadString(40792) + visitor + campaign);
				return cookies;
			}
		}
		public Uri RequestUri {
			get {
				return new Uri(RequestUrl);
			}
		}
		/// <summary>
		/// Only ResolveIpAddress assigns this in the class, and the value is shared by all
		/// instances.
		/// </summary>
		public static String IpAddressStr {get; protected set;}
		/// <summary>
		/// Hostname, IpAddressStr, Source and Country enter the query unencoded, while Locale,
		/// Referrer and the order text fields go through UrlEncode.
		/// </summary>
		public string RequestUrl {
			get {
				Random r = new Random();
				var parameters = new List<KeyValuePair<string,string>>();
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40839), StringTable.ReadString(40850)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40861), r.Next(BinaryResource.ReadInt(19324)).ToString()));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40870), Hostname));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40881), IpAddressStr));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40892), StringTable.ReadString(40903)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40914), StringTable.ReadString(19418)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40925), StringTable.ReadString(19418)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40936), StringTable.ReadString(19418)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40947), StringTable.ReadString(25062)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40958), StringTable.ReadString(19418)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40969), HttpUtility.UrlEncode(Locale)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40980), r.Next(BinaryResource.ReadInt(19328)).ToString()));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(40993), StringTable.ReadString(19418)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41002), HttpUtility.UrlEncode(Referrer)));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41011), Source));
				parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41022), CookieParameters));
				if (TrackingSource != String.Empty && TrackingSource != StringTable.ReadString(40636)) {
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41033), TrackingSource));
				}
				if (Session != null) {
					// Validate runs before the session fields are read into the query.
					Session.Validate();
					String sessionFormat = StringTable.ReadString(41042);
					String sessionData = String.Format(sessionFormat, Session.Category, Session.Action, Session.Label, (object)Session.Value);
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41081), HttpUtility.UrlEncode(sessionData)));
				}
				if (GeoInfo != null) {
					GeoInfo.Validate();
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41090), HttpUtility.UrlEncode(GeoInfo.OrderID)));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41103), HttpUtility.UrlEncode(GeoInfo.Affiliation)));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41116), HttpUtility.UrlEncode(GeoInfo.ProductName)));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41129), GeoInfo.UnitPrice.ToString(StringTable.ReadString(41142))));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41151), GeoInfo.Quantity.ToString()));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41164), HttpUtility.UrlEncode(GeoInfo.City)));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41177), HttpUtility.UrlEncode(GeoInfo.State)));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41190), GeoInfo.Country));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41203), GeoInfo.TaxCost.ToString(StringTable.ReadString(41142))));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41216), GeoInfo.ShippingCost.ToString(StringTable.ReadString(41142))));
					parameters.Add(new KeyValuePair<string,string>(StringTable.ReadString(41229), GeoInfo.TotalCost.ToString(StringTable.ReadString(41142))));
				}
				StringBuilder builder = new StringBuilder();
				// Key and value are joined with nothing between them, so any delimiter between the
				// two must come from the key string.
				foreach (var kv in parameters) {
					builder.Append(String.Concat(StringTable.ReadString(41242), kv.Key, kv.Value));
				}
				var query = builder.ToString();
				// Substring starts at one stored count and keeps the length minus another,
				// trimming both ends. At least sixteen pairs are always added, so the query is
				// never empty here.
				query = query.Substring(BinaryResource.ReadInt(19360), query.Length - BinaryResource.ReadInt(19364));
				return String.Concat(StringTable.ReadString(41259), query);
			}
		}
		/// <summary>
		/// Compares the enum name of the address family as text, not the enum value.
		/// </summary>
		private static bool IsMatchingAddressFamily(IPAddress ip) => ip.AddressFamily.ToString() == StringTable.ReadString(41350);
	}
}
