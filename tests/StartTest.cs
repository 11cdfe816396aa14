/*
 * Starts the application and checks the licence prompt and the working folder. It checks that the
 * input panel lists the materials from Materialy.txt, also after the panel is closed and reopened.
 * It also checks that refusing the licence disposes the main window.
 */
using System;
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
            // Each name is the text after the last '/' on its line.
            string[] nazvy = File.ReadAllLines("Materialy.txt").Select(r => r.Substring(r.LastIndexOf('/') + 1)).ToArray();
            Spust(() => Assert.Equal(nazvy, ((ListBox)Pole(Otevreny<Duben2008.Tool>(), "ListBox1")).Items.Cast<string>()));
            // Okno → Panel zadání after the panel was closed
            Spust(() => { Otevreny<Duben2008.Tool>().Close(); Klik("MainLPan_Click"); });
            // The list must match again after reopening, so entries are neither lost nor
            // duplicated.
            Spust(() => Assert.Equal(nazvy, ((ListBox)Pole(Otevreny<Duben2008.Tool>(), "ListBox1")).Items.Cast<string>()));
            Assert.Equal(nazvy, Duben2008.Heart.MatName.Cast<string>());
        }

        [Fact]
        public void Start_OdmitnutaLicenceZavreOkno()
        {
            Duben2008.Okno druhe = null;
            Hlasky(DialogResult.No, () =>
            {
                druhe = new Duben2008.Okno();
                // Mono disposes the window at once, so Show itself finds it closed.
                Assert.Throws<ObjectDisposedException>(() => druhe.Show());
            });
            // The No answer leaves the window disposed.
            Assert.True(druhe.IsDisposed);
        }
    }
}
