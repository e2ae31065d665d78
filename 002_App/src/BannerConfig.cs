/*
 * Builds a banner configuration that starts from default values and can then be refreshed from an
 * XML document fetched over the network. The parameterless constructor fills each field from
 * BinaryResource, StringTable or empty values. The URL constructor runs those defaults first and
 * then calls Load. Load requests the URL, optionally through a proxy built from the connection
 * fields, and finds a root element by a StringTable name. It then matches each child element's
 * name to overwrite a single field or to append BannerEntry items to PrimaryBanners or
 * SecondaryBanners. Any exception during loading is swallowed, and Loaded is set in every case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using Beldelix.AdBanner;
using System.Linq;
using System.Windows;

namespace App
{
    public sealed class BannerConfig
    {
        public bool FallbackEnabled;
        public string Zone;
        public string Placement;
        public string Channel;
        public string ResourcePath;
        public int RetryCount;
        public ObservableList PrimaryBanners;
        public ObservableList SecondaryBanners;
        public BannerConfig.BannerKind Mode;
        public DateTime ExpiresOn;
        public bool Enabled;
        public bool Sticky;
        public bool Hidden;
        public double Weight;
        public string Title;
        public string Link;
        public bool Loaded;
        public Version MinVersion;
        public string Label;
        public Version MaxVersion;
        public string ImageUrl;
        public string ClickUrl;
        public string Description;
        public List<string> Tags;

        /// <summary>
        /// Chaining to this() makes sure every default is assigned before Load overwrites fields
        /// with values taken from the fetched XML.
        /// </summary>
        public
BannerConfig(string url):this() {
            Load(url);
        }

        /// <summary>
        /// Zone, Placement, Channel, ResourcePath, RetryCount and MaxVersion are not assigned here,
        /// so they keep their null or zero defaults until a caller or Load sets them.
        /// </summary>
        public BannerConfig()
        {
            Loaded =
BinaryResource.ReadInt(15740) != 0;
            FallbackEnabled =
BinaryResource.ReadInt(15744) != 0;
            // new Version() is 0.0, while MaxVersion stays null unless the XML supplies it.
            MinVersion = new Version();
            ImageUrl =
StringTable.ReadString(19352);
            ClickUrl =
StringTable.ReadString(19352);
            Description =
string.Empty;
            Label =
string.Empty;
            // Fresh lists are created here because Load only appends to them and never clears
            // them.
            PrimaryBanners
= new
ObservableList
();
            SecondaryBanners
= new
ObservableList
();
            Mode =
(BannerConfig.BannerKind)
BinaryResource.ReadInt(15748);
            Tags = new
List<string>();
            Sticky =
BinaryResource.ReadInt(15752) != 0;
            Hidden =
BinaryResource.ReadInt(15756) != 0;
            Weight =
BinaryResource.ReadDouble(15760);
            Title =
string.Empty;
            Link =
string.Empty;
            Enabled =
BinaryResource.ReadInt(15768) != 0;
            // The DateTime constructor throws if the three integers are not a valid year, month
            // and day, and this call is not inside a try block.
            ExpiresOn = new
DateTime(BinaryResource.ReadInt(15772),
BinaryResource.ReadInt(15776),
BinaryResource.ReadInt(15780));
        }

        /// <summary>
        /// Load reads ResourcePath, RetryCount, Zone, Channel and Placement at call time, so any
        /// proxy settings must already be assigned. A failure at any step leaves the fields
        /// assigned before it in place and skips the rest.
        /// </summary>
        public void
Load(string url) {
            DateTime expires;
            XmlTextReader reader = null;
            try {
                string address = url;
                WebRequest request = WebRequest.Create(address);
                // For HTTP requests the proxy is skipped when FallbackEnabled, taken as 0 or 1,
                // equals the stored integer. For other request types it is skipped when a second
                // stored integer is nonzero.
                bool skipProxy = request is HttpWebRequest
                    ? (FallbackEnabled ? 1 : 0) == BinaryResource.ReadInt(15536)
                    : BinaryResource.ReadInt(15540) != 0;
                if(!skipProxy) {
                    // The WebProxy(string, int) overload receives ResourcePath as the host and
                    // RetryCount as the port.
                    request.Proxy = new WebProxy(ResourcePath, RetryCount);
                    // NetworkCredential takes its user name, password and domain from Zone,
                    // Channel and Placement, in that order.
                    request.Proxy.Credentials = new NetworkCredential(Zone, Channel, Placement);
                }
                // WebRequest.Timeout is measured in milliseconds.
                request.Timeout = BinaryResource.ReadInt(15544);
                WebResponse response = null;
                response = request.GetResponse();
                reader = new XmlTextReader(response.GetResponseStream());
                // With no XmlResolver set, the reader does not fetch external resources that the
                // document references.
                reader.XmlResolver = null;
                XmlDocument document = new XmlDocument();
                document.Load(reader);
                XmlNode root =
document.SelectSingleNode(StringTable.ReadString(24397));
                // If the root element is missing, no fields change, but Loaded is still set in the
                // finally block.
                if((object)root != null) {
                    // Child names that match no branch are ignored. A repeated element overwrites
                    // the earlier value of a scalar field, while repeated list elements keep
                    // appending.
                    foreach(XmlNode node in root.ChildNodes) {
                        string name = node.Name;
                        if(name == StringTable.ReadString(24424)) {
                            // The Version constructor throws on malformed text, and the outer
                            // catch then abandons all remaining elements.
                            MinVersion = new Version(node.InnerText);
                        } else if(name == StringTable.ReadString(24467)) {
                            Label =
node.InnerText.Replace(StringTable.ReadString(24902), StringTable.ReadString(1175));
                        } else if(name == StringTable.ReadString(24518)) {
                            MaxVersion =
new Version(node.InnerText);
                        } else if(name == StringTable.ReadString(24561)) {
                            ImageUrl =
node.InnerText;
                        } else if(name == StringTable.ReadString(24600)) {
                            ClickUrl =
node.InnerText;
                        } else if(name == StringTable.ReadString(24619)) {
                            Description =
node.InnerText;
                        } else if(name == StringTable.ReadString(24642)) {
                            string tagText =
node.InnerText;
                            // Tags is replaced as a whole rather than merged, and entries that are
                            // empty or only whitespace are then removed.
                            Tags =
System.Linq.Enumerable.ToList<string>((IEnumerable<string>)
Regex.Split(tagText, StringTable.ReadString(9714)));
                            Tags.RemoveAll(IsBlank);
                        } else if(name == StringTable.ReadString(24665)) {
                            bool flag =
BinaryResource.ReadInt(15616) != 0;
                            // TryParse always writes flag, setting it to false on failure. Sticky
                            // is assigned only when the success result, as 0 or 1, differs from
                            // the stored integer. For example, if that integer is 0, "true" sets
                            // Sticky and "abc" leaves it unchanged.
                            if((bool.TryParse(node.InnerText, out flag) ? 1 : 0)
!=
BinaryResource.ReadInt(15620))
                                Sticky =
flag;
                        } else if(name == StringTable.ReadString(24702)) {
                            bool flag =
BinaryResource.ReadInt(15624) != 0;
                            if((bool.TryParse(node.InnerText, out flag) ? 1 : 0) !=
BinaryResource.ReadInt(15628))
                                Hidden =
flag;
                        } else if(name == StringTable.ReadString(24737)) {
                            double weight =
BinaryResource.ReadDouble(15632);
                            // This uses the same pattern as the boolean fields, so Weight changes
                            // only for the parse outcome that differs from the stored integer.
                            if ((double.TryParse(node.InnerText,
out weight) ? 1 : 0) !=
BinaryResource.ReadInt(15640))
                                Weight =
weight;
                        } else if(name == StringTable.ReadString(24764)) {
                            Title =
node.InnerText;
                        } else if(name == StringTable.ReadString(24783)) {
                            Link =
node.InnerText;
                        } else if(name == StringTable.ReadString(24802)) {
                            bool parsed = DateTime.TryParse(node.InnerText, out
expires);
                            if((parsed ? 1 : 0) !=
BinaryResource.ReadInt(15644))
                                ExpiresOn =
expires;
                        } else if(name == StringTable.ReadString(24841)) {
                            try {
                                // Convert.ToInt32 throws on text that is not numeric or is out of
                                // range. The catch then applies a stored fallback mode instead of
                                // aborting the whole load.
                                int mode =
Convert.ToInt32(node.InnerText);
                                // The enum cast does not validate the number, so values outside
                                // the declared BannerKind members are kept unchanged.
                                Mode =
(BannerConfig.BannerKind)mode;
                            } catch {
                                Mode =
(BannerConfig.BannerKind)
BinaryResource.ReadInt(15648);
                            }
                        } else if(name == StringTable.ReadString(24868) || name == StringTable.ReadString(24883)) {
                            // The second list name sends entries to SecondaryBanners only when the
                            // comparison result, as 0 or 1, differs from the stored integer. In
                            // every other case they go to PrimaryBanners.
                            ObservableList
target = PrimaryBanners;
                            if((node.Name == StringTable.ReadString(24883) ? 1 : 0) !=
BinaryResource.ReadInt(15652))
                                target =
SecondaryBanners;
                            foreach(XmlNode bannerNode in
node.ChildNodes) {
                                // These locals are reset for each banner node, so fields that are
                                // missing from one banner take defaults rather than the previous
                                // banner's values.
                                string title = string.Empty, message = string.Empty, link = string.Empty;
                                BannerType bannerType =
(BannerType)BinaryResource.ReadInt(15656);
                                int priority =
BinaryResource.ReadInt(15660);
                                bool active =
BinaryResource.ReadInt(15664) != 0;
                                bool closable =
BinaryResource.ReadInt(15668) != 0;
                                int duration =
BinaryResource.ReadInt(15672);
                                // Child nodes that fail this name test are skipped, and no entry
                                // is added for them.
                                if((bannerNode.Name == StringTable.ReadString(24911) ? 1 : 0)
!=
BinaryResource.ReadInt(15676)) {
                                    foreach(XmlNode field in
bannerNode.ChildNodes) {
                                        string fieldName =
field.Name;
                                        if(fieldName == StringTable.ReadString(24924)) {
                                            // Title and message are HTML-decoded, while the link
                                            // is stored verbatim.
                                            title =
HttpUtility.HtmlDecode(field.InnerText);
                                        } else if(fieldName == StringTable.ReadString(24941)) {
                                            message =
HttpUtility.HtmlDecode(field.InnerText);
                                        } else if(fieldName == StringTable.ReadString(24962)) {
                                            link =
field.InnerText;
                                        } else if(fieldName == StringTable.ReadString(24971)) {
                                            // int.TryParse sets priority to 0 on failure, which
                                            // replaces the default read above. Duration behaves
                                            // the same way.
                                            int.TryParse(field.InnerText, out
priority);
                                        } else if(fieldName == StringTable.ReadString(24982)) {
                                            try {
                                                // Case sensitivity follows a stored integer. Parse
                                                // failures keep the previous bannerType, and numeric
                                                // text is accepted even when it is not a named
                                                // member.
                                                bannerType =
(BannerType)Enum.Parse(typeof(BannerType), field.InnerText,
BinaryResource.ReadInt(15716) != 0);
                                            } catch { }
                                        } else if(fieldName == StringTable.ReadString(24991)) {
                                            // Active picks one of two stored integers, depending
                                            // on whether the text matches either of two
                                            // StringTable values. Closable below does the same
                                            // with its own pair of integers.
                                            active =
(field.InnerText == StringTable.ReadString(25062) ||
                                               field.InnerText == StringTable.ReadString(25065)
                                                ? BinaryResource.ReadInt(15724)
                                                : BinaryResource.ReadInt(15720)) != 0;
                                        } else if(fieldName == StringTable.ReadString(25012)) {
                                            closable =
(field.InnerText == StringTable.ReadString(25062) ||
                                               field.InnerText == StringTable.ReadString(25065)
                                                ? BinaryResource.ReadInt(15732)
                                                : BinaryResource.ReadInt(15728)) != 0;
                                        } else if(fieldName == StringTable.ReadString(25039)) {
                                            int.TryParse(field.InnerText, out
duration);
                                        }
                                    }
                                    // One entry is appended for each accepted banner node, even if
                                    // none of its fields matched.
                                    target.AppendItem(new
BannerEntry {
                                            Title = title,
                                            Priority = priority,
                                            Link = link,
                                            Message = message,
                                            Type = bannerType,
                                            Active = active,
                                            Closable = closable,
                                            Duration = duration
                                        });
                                }
                            }
                        }
                    }
                }
}catch(Exception) { } finally {
                // Loaded gets the same stored value whether loading succeeded or failed, so it
                // does not show the outcome. The reader is closed only if it was created.
                Loaded =
BinaryResource.ReadInt(15736) != 0;
                if(reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Trim is safe to call here because Regex.Split never returns null elements.
        /// </summary>
        private static bool IsBlank(string e) =>
string.IsNullOrEmpty(e.Trim());

        /// <summary>
        /// Mode is cast directly from integers without any range check, so it can hold values other
        /// than these four.
        /// </summary>
        public enum BannerKind : int {
            Unknown = 0,
            Small = 1,
            Large = 2,
            Wide = 3
        }
    }
}
