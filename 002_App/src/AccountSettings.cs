namespace App
{
    /// <summary>
    /// Account settings of a terminal that go into a strategy-testing model file: server, margin
    /// and commission rules.
    /// </summary>
    public sealed class AccountSettings
    {
        public string AccountCompany { get; set; }
        public string AccountServer { get; set; }
        public string MarginCurrency { get; set; }
        public int Leverage { get; set; }
        public int FreeMarginMode { get; set; }
        public int MarginStopoutLevel { get; set; }
        public int MarginStopoutMode { get; set; }
        public bool GtcPendings { get; set; }
        public double BaseCommission { get; set; }
        public CommissionTypeCode CommissionType { get; set; } = new CommissionTypeCode(0);
        public int CommissionChargeType { get; set; }
    }
}
