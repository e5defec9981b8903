namespace VbotFinder.Tests
{
    /// <summary>
    /// Shares one App fixture; xUnit runs this collection's tests serially.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        readonly App app;
        public StartTests(App app) { this.app = app; }

        [Fact]
        public void Start_OpensWindowListensAndFindsOnce()
        {
            Assert.Equal("BrilaRia VBOT Finder Ver 2.2.5", app.Ui(() => app.Form.Text));
            var items = app.Ui(() => app.Get<ComboBox>("cbNetworkSel").Items.Cast<object>().Select(i => i.ToString()).ToList());
            Assert.Contains("10.77.0.1", items);
            // Loopback is never offered as a network choice.
            Assert.DoesNotContain("127.0.0.1", items);
            // The last lines of Form1_Load size the window and the grid.
            Assert.Equal(new Size(1040, 570), app.Ui(() => app.Form.Size));
            Assert.Equal(new Size(1000, 200), app.Ui(() => app.Get<DataGridView>("dataGridView1").Size));
            Assert.Equal(52381, app.Ui(() => ((System.Net.IPEndPoint)app.Get<System.Net.Sockets.Socket>("serverSocket").LocalEndPoint).Port));
            // Unit 0 must receive the get-seltazo request within 15 seconds before the grid is
            // expected to list every unit.
            app.WaitLine(0, "get-seltazo", 15000);
            app.WaitUi(() => app.Get<DataGridView>("dataGridView1").RowCount == App.Units.Length, 15000);
            Assert.Equal(App.Units.Length, app.Ui(() => app.Get<DataGridView>("dataGridView1").RowCount));
        }
    }
}
