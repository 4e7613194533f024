/*
 * Result of one letter send: ids, cost, remaining funds, status text and errors; after a failed
 * upload only Errors is filled.
 */
using System;

namespace PririVex.Rest{
    public class LetterSendResponse
    {
        public string LetterId { get; set; }
        public string LetterTo { get; set; }
        public Decimal LetterCost { get; set; }
        public Decimal FundLeftInUsersAccount { get; set; }
        public string Status { get; set; }
        public LetterErrors[] Errors { get; set; }
    }
}
