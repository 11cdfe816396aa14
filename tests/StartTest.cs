using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class StartTest
    {
        [Fact]
        public void Start_LicenceSplashOknoAPanelSMaterialy()
        {
            Spust(() => { });
            Assert.Contains(HlaskyStartu, h => h.Contains("Souhlasíte s podmínkami v licenční smlouvě?"));
            Assert.Equal(Directory.GetCurrentDirectory(), Duben2008.Heart.Dict);
            Spust(() =>
            {
                ListBox seznam = (ListBox)Pole(Otevreny<Duben2008.Tool>(), "ListBox1");
                string[] nazvy = File.ReadAllLines("Materialy.txt").Select(r => r.Substring(r.LastIndexOf('/') + 1)).ToArray();
                Assert.Equal(nazvy, seznam.Items.Cast<string>().ToArray());
            });
        }
    }
}
