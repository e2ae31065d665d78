using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace App
{
    /// <summary>
    /// The .mt4config record: a description, the account settings and the settings of each
    /// symbol, stored as XML with one element per settable property.
    /// </summary>
    public sealed class ConfigItem
    {
        public string Description { get; set; } = string.Empty;
        public AccountSettings AccountInfo { get; set; } = new AccountSettings();
        public NamedItemCollection MarketInfos { get; } = new NamedItemCollection();

        /// <summary>
        /// Replaces the symbol entries with those in the file; an element naming no property is
        /// skipped.
        /// </summary>
        public void Load(string path)
        {
            XElement root = XElement.Load(path);
            Description = (string)root.Element("Description");
            ReadFields(root.Element("Account"), AccountInfo);
            MarketInfos.Clear();
            foreach (XElement element in root.Elements("Symbol"))
            {
                SymbolInfo info = new SymbolInfo();
                ReadFields(element, info);
                MarketInfos.Add(info);
            }
        }

        public void Save(string path)
        {
            new XElement("Mt4Config", new XElement("Description", Description), Fields("Account", AccountInfo),
                MarketInfos.Select(info => Fields("Symbol", info))).Save(path);
        }

        private static XElement Fields(string name, object item)
        {
            return new XElement(name, from p in item.GetType().GetProperties() where p.CanWrite
                                      let value = p.GetValue(item, null)
                                      select new XElement(p.Name, value is CommissionTypeCode key ? key.Value : value));
        }

        private static void ReadFields(XElement from, object item)
        {
            foreach (XElement element in from.Elements())
            {
                PropertyInfo p = item.GetType().GetProperty(element.Name.LocalName);
                if (p != null)
                    p.SetValue(item, p.PropertyType == typeof(CommissionTypeCode) ? new CommissionTypeCode((int)element)
                        : System.Convert.ChangeType(element.Value, p.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }
    }
}
