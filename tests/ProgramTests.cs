using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaLin;
using Xunit;

// The windows of the program's tests share one X display: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartedWithAPathToNoFileItSaysSoAndOpensNoWindow()
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Mono's message box keeps its text in the field msgbox_text; any other window is named by its type.
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(text == null ? form.GetType().Name : (string)text.GetValue(form));
                    form.Close();
                }
            };
            timer.Start();

            // Main ends with Application.Exit, after which Mono shows no second message box in this process.
            typeof(PrintSelections).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/no/such/letter.pdf" } });
            timer.Stop();

            Assert.Equal(new[] { "Cannot find file to send" }, shown);
        }
    }
}
