/*
 * Holds one order line's product, price, tax and location data in OrderDetails, and turns an
 * HttpContext, a PageRequest, a SessionHandle or an OrderDetails into an IpInfoClient through
 * TrackingFactory. The OrderDetails constructor stores its arguments and then calls Validate, so a
 * new instance has passed the null checks at least once. Each factory overload sets Source, and
 * each one except the HttpContext overload uses the fixed StringTable entry 40481. The HttpContext
 * overload uses that entry only when its own lookup gives null. Each overload then fills different
 * members: request fields, a session, or an order as GeoInfo.
 */
using System;

namespace App
{
    public sealed class OrderDetails
    {
        /// <summary>
        /// Quantity, ShippingCost and Country are not parameters, so they stay at 0, 0 and null
        /// until set through their properties. Validate runs after every assignment, so it checks
        /// the values just passed in, and a null in any checked string throws before the object
        /// reaches the caller.
        /// </summary>
        public OrderDetails(string productName, string productSku, string productVariant, string orderId, decimal unitPrice, decimal totalCost, decimal taxCost, string affiliation, string city, string state)
        {
            this.productName = productName;
            this.productSku = productSku;
            this.productVariant = productVariant;
            this.orderId = orderId;
            this.unitPrice = unitPrice;
            this.totalCost = totalCost;
            this.taxCost = taxCost;
            this.affiliation = affiliation;
            this.city = city;
            this.state = state;
            this.Validate();
        }

        private string productName;

        private string productSku;

        private string productVariant;

        private decimal unitPrice;

        private int quantity;

        private string orderId;

        private string affiliation;

        private decimal totalCost;

        private decimal taxCost;

        private decimal shippingCost;

        private string city;

        private string state;

        private string country;

        public string ProductName
        {
            set { this.productName = value; }
            get { return this.productName; }
        }

        public string ProductSku
        {
            set { this.productSku = value; }
            get { return this.productSku; }
        }

        public string ProductVariant
        {
            get { return this.productVariant; }
            set { this.productVariant = value; }
        }

        public decimal UnitPrice
        {
            get { return this.unitPrice; }
            set { this.unitPrice = value; }
        }

        public int Quantity
        {
            set { this.quantity = value; }
            get { return this.quantity; }
        }

        public string OrderID
        {
            get { return this.orderId; }
            set { this.orderId = value; }
        }

        public string Affiliation
        {
            set { this.affiliation = value; }
            get { return this.affiliation; }
        }

        public decimal TotalCost
        {
            set { this.totalCost = value; }
            get { return this.totalCost; }
        }

        public decimal TaxCost
        {
            set { this.taxCost = value; }
            get { return this.taxCost; }
        }

        public decimal ShippingCost
        {
            get { return this.shippingCost; }
            set { this.shippingCost = value; }
        }

        public string City
        {
            get { return this.city; }
            set { this.city = value; }
        }

        public string State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public string Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        /// <summary>
        /// Only ProductName, ProductSku, ProductVariant, OrderID and Affiliation are tested, in
        /// that order, so the first null found decides the exception. Empty strings pass, and
        /// prices and location fields are not checked. The setters never call this, so a null
        /// assigned after construction stays until Validate is called again.
        /// </summary>
        public void Validate()
        {
            if (this.ProductName == null)
            {
                throw new ArgumentNullException(StringTable.ReadString(40151));
            }

            if (this.ProductSku == null)
            {
                throw new ArgumentNullException(StringTable.ReadString(40210));
            }

            if (this.ProductVariant == null)
            {
                throw new ArgumentNullException(StringTable.ReadString(40277));
            }

            if (this.OrderID == null)
            {
                throw new ArgumentNullException(StringTable.ReadString(40330));
            }

            if (this.Affiliation == null)
            {
                throw new ArgumentNullException(StringTable.ReadString(40385));
            }
        }
    }

    public sealed class TrackingFactory
    {
        /// <summary>
        /// Every value here repeats the same chain from the context through HttpRequestGetter and
        /// ServerVariablesGetter into NamedValueGetter, with a different StringTable key for each
        /// field.
        /// </summary>
        public static IpInfoClient Create(System.Web.HttpContext context)
        {
            IpInfoClient client = new IpInfoClient
            {
                Locale = NamedValueGetter.Invoke(ServerVariablesGetter.Invoke(HttpRequestGetter.Invoke(context)), StringTable.ReadString(40444)),
                Hostname = NamedValueGetter.Invoke(ServerVariablesGetter.Invoke(HttpRequestGetter.Invoke(context)), StringTable.ReadString(40463))
            };

            // If this lookup yields null, Source falls back to the same default entry that the
            // other overloads always use.
            string source = NamedValueGetter.Invoke(ServerVariablesGetter.Invoke(HttpRequestGetter.Invoke(context)), StringTable.ReadString(40476));
            if (source == null)
            {
                source = StringTable.ReadString(40481);
            }

            client.Source = source;
            client.Referrer = NamedValueGetter.Invoke(ServerVariablesGetter.Invoke(HttpRequestGetter.Invoke(context)), StringTable.ReadString(40508));
            return client;
        }

        /// <summary>
        /// Locale, hostname and referrer come from three getters on the request, with no
        /// server-variable lookup. Source is always the fixed default here.
        /// </summary>
        public static IpInfoClient Create(PageRequest request)
        {
            return new IpInfoClient
            {
                Locale = LocaleGetter.Invoke(request),
                Hostname = HostnameAccessor.Invoke(request),
                Source = StringTable.ReadString(40481),
                Referrer = ReferrerGetter.Invoke(request)
            };
        }

        /// <summary>
        /// Only Source and Session are set, so Locale, Hostname and Referrer keep whatever initial
        /// values IpInfoClient gives them.
        /// </summary>
        public static IpInfoClient Create(SessionHandle session)
        {
            return new IpInfoClient
            {
                Source = StringTable.ReadString(40481),
                Session = session
            };
        }

        /// <summary>
        /// The order is attached as GeoInfo without calling Validate again, so any changes made
        /// through its setters since construction are passed on unchecked.
        /// </summary>
        public static IpInfoClient Create(OrderDetails order)
        {
            return new IpInfoClient
            {
                Source = StringTable.ReadString(40481),
                GeoInfo = order
            };
        }
    }
}
