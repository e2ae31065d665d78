namespace App
{
    /// <summary>
    /// Commission type of an account (money, pips or percent), kept as its code.
    /// </summary>
    public sealed class CommissionTypeCode
    {
        public CommissionTypeCode(int value)
        {
            Value = value;
        }

        public int Value { get; set; }
    }
}
