using System.Linq;
using PririVex.Rest;
using Xunit;

namespace Tests
{
    [Collection("stand-in")]
    public class PostageFunctionsTests
    {
        private readonly PostageFunctions _postage = new PostageFunctions();

        [Fact]
        public void PostageOptionsComeFromTheService()
        {
            var zones = _postage.GetZonesForCountry(1);
            Assert.Equal(new[] { "1", "2" }, zones.Select(z => z.ZonedId));
            Assert.Equal("UK First Class", zones[0].ZoneName);
            Assert.Equal(new[] { "Black and White", "Colour" }, _postage.GetPrintTypes(1));

            var papers = _postage.GetPaperTypes(1, "Black and White");
            Assert.Equal(new[] { "1", "2" }, papers.Select(p => p.ItemId));
            Assert.Equal(0.08m, papers[1].Cost);
            Assert.Equal(0.25m, _postage.GetEnvelopes(1)[1].Cost);

            var extras = _postage.GetZoneOffers(1);
            // Zone 1's extras start with a blank-named entry whose ItemId is 0, ahead of the real
            // offers.
            Assert.Equal(new[] { "", "Signed For", "Special Delivery" }, extras.Select(e => e.Name));
            Assert.Equal("0", extras[0].ItemId);
        }

        [Fact]
        public void AZoneWithoutExtrasOffersNoBlankChoice()
        {
            // Zone 2 has no offers, and then even the blank entry is left out, so the list is
            // empty.
            Assert.Empty(_postage.GetZoneOffers(2));
        }

        [Fact]
        public void ThePriceOfALetterComesFromTheService()
        {
            Assert.Equal(0.30m, _postage.GetServiceChargeByZone(1));
            // 0.85 postage + 0.30 service charge + 3 pages at 0.08 + 1.10 extras + 0.25 envelope
            Assert.Equal(2.74m, _postage.GetTotalForLetter(1, 2, 3, 1, 2));
        }

        [Fact]
        public void GetUrlContentsPostsTheRequest()
        {
            var url = Utils.ServiceUrl("http://www.postalletters.example/datagetpostage.asp");
            // The form body is passed apart from the URL, and the answer comes back as raw text.
            Assert.Equal("0.45", Utils.GetUrlContents(url, "method=getServiceChargeBasedOnZone&str=3"));
        }
    }
}
