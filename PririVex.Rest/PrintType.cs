namespace PririVex.Rest{
    public class PrintType
    {
        public string Name { get; set; }
        public string ItemId { get; set; }
        /// <summary>
        /// Decimal holds the cost exactly; an unset value reads as 0.
        /// </summary>
        public decimal Cost { get; set; }
    }
}
