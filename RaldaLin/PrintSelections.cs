/*
 * Lets the user price and send one PDF as a letter. The constructor counts the PDF's pages and
 * loads the postage zones for the country code. Each selection then fills the next: the country
 * code fills the zones, a zone fills the envelopes, extras and print types, and a print type fills
 * the papers. Fill selects the first item, so one change runs the whole chain down to the total.
 * Send builds a LetterEntity from the form, and Connect's progress and completion events update
 * the bar and the reply.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PririVex.Rest;

namespace RaldaLin
{
    /// <summary>
    /// The window where the user makes the print selections for a PDF and sends it as a letter.
    /// </summary>
    public partial class PrintSelections : Form
    {
        private readonly string _pdfFileLocation;
        private readonly int _pages;
        private readonly PostageFunctions _postageFunctions = new PostageFunctions();
        private readonly Connect _connect = new Connect();

        public PrintSelections(string pdfFileLocation)
        {
            InitializeComponent();

            _pdfFileLocation = pdfFileLocation;
            // Import mode is enough to read PageCount, and the using block closes the file before
            // the form goes on.
            using (PdfDocument document = PdfReader.Open(pdfFileLocation, PdfDocumentOpenMode.Import))
            {
                _pages = document.PageCount;
            }
            labelFile.Text = Path.GetFileName(pdfFileLocation) + " (" + _pages + " pages)";

            // Both events are subscribed before anything can start a send.
            _connect.LetterSendingProgress += ConnectLetterSendingProgress;
            _connect.LetterSendingComplete += ConnectLetterSendingComplete;

            // This runs only after _pages is set, because filling the zones ends in
            // selection_Changed, which prices the letter by _pages.
            LoadZones();
        }

        private int ZoneId
        {
            get
            {
                var zone = comboBoxPostage.SelectedItem as Zone;
                // Returns 0 when nothing is selected; callers treat 0 as no zone.
                return zone == null ? 0 : Convert.ToInt32(zone.ZonedId);
            }
        }

        private static int ItemId(ComboBox comboBox)
        {
            var item = comboBox.SelectedItem as PrintType;
            // Returns 0 when nothing is selected or the item is not a PrintType, so an empty
            // extras list sends 0.
            return item == null ? 0 : Convert.ToInt32(item.ItemId);
        }

        /// <summary>
        /// Shows the items in the combo box and selects the first, if any.
        /// </summary>
        private static void Fill(ComboBox comboBox, object[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            // Setting SelectedIndex raises SelectedIndexChanged when the index changes, and that
            // drives the chain of dependent lists.
            comboBox.SelectedIndex = items.Length > 0 ? 0 : -1;
        }

        private void LoadZones()
        {
            Fill(comboBoxPostage, _postageFunctions.GetZonesForCountry((int)numericCountryCode.Value));
        }

        private void numericCountryCode_ValueChanged(object sender, EventArgs e)
        {
            LoadZones();
        }

        private void comboBoxPostage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int zoneId = ZoneId;

            // The papers of the last zone go first, so that no total is asked for with them.
            Fill(comboBoxPaper, new object[0]);
            Fill(comboBoxEnvelope, _postageFunctions.GetEnvelopes(zoneId));
            Fill(comboBoxExtras, _postageFunctions.GetZoneOffers(zoneId));
            labelServiceCharge.Text = zoneId == 0 ? string.Empty : _postageFunctions.GetServiceChargeByZone(zoneId).ToString("0.00");
            // Print types are filled last, so their handler loads the papers once envelope and
            // extras already hold the new zone's items, and the total is worked out once with a
            // complete selection.
            Fill(comboBoxPrintType, _postageFunctions.GetPrintTypes(zoneId));
        }

        private void comboBoxPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Print type items are plain strings; a null selection gives an empty paper list.
            var printType = comboBoxPrintType.SelectedItem as string;
            Fill(comboBoxPaper, printType == null ? new object[0] : _postageFunctions.GetPaperTypes(ZoneId, printType));
        }

        private void selection_Changed(object sender, EventArgs e)
        {
            // Paper and envelope are required for a total; extras are optional and count as 0.
            if (comboBoxPaper.SelectedItem == null || comboBoxEnvelope.SelectedItem == null)
            {
                labelTotal.Text = string.Empty;
                return;
            }

            labelTotal.Text = _postageFunctions.GetTotalForLetter(ZoneId, ItemId(comboBoxPaper), _pages,
                ItemId(comboBoxExtras), ItemId(comboBoxEnvelope)).ToString("0.00");
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            labelReply.Text = string.Empty;
            progressBar.Value = 0;

            var letter = new LetterEntity
            {
                LOGINID = textBoxLoginId.Text,
                Password = textBoxPassword.Text,
                ReceiverName = textBoxReceiverName.Text,
                ReceiverAddressLine1 = textBoxAddressLine1.Text,
                ReceiverAddressLine2 = textBoxAddressLine2.Text,
                ReceiverAddressTownCityOrLine3 = textBoxTownCity.Text,
                ReceiverAddressCountyStateOrLine4 = textBoxCountyState.Text,
                ReceiverAddressPostCode = textBoxPostCode.Text,
                ReceiverCountryCode = (int)numericCountryCode.Value,
                Postage = ZoneId,
                Paper = ItemId(comboBoxPaper),
                Extras = ItemId(comboBoxExtras),
                Envelope = ItemId(comboBoxEnvelope),
                Pages = _pages,
                pathToPDFFile = _pdfFileLocation
            };

            // The result comes back through the two events subscribed in the constructor.
            _connect.SendLetterWithProgress(letter);
        }

        private void ConnectLetterSendingProgress(object sender, UploadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default range.
            progressBar.Value = e.ProgressPercentage;
        }

        private void ConnectLetterSendingComplete(LetterSendResponse e)
        {
            // The bar is filled even when the reply holds errors.
            progressBar.Value = progressBar.Maximum;

            if (e.Errors.Length > 0)
            {
                // Each error goes on its own line as "code: message", for example "101: The login
                // id or password is wrong".
                labelReply.Text = string.Join(Environment.NewLine,
                    Array.ConvertAll(e.Errors, error => error.ErrorCode + ": " + error.ErrorMessage));
                return;
            }

            labelReply.Text = "Letter " + e.LetterId + " to " + e.LetterTo + Environment.NewLine +
                              "Cost " + e.LetterCost.ToString("0.00") + ", funds left " + e.FundLeftInUsersAccount.ToString("0.00") +
                              Environment.NewLine + e.Status;
        }
    }
}
