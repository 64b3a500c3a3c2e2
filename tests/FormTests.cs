/*
 * UI tests that check controls without showing them: one paints the ring into a bitmap and samples
 * pixels, the other calls MainForm's non-public switch by reflection and reads its private fields
 * through Field. Parallelization is turned off for the whole assembly, so its test classes run one
 * after another.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PC_TaldelioInstaller;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    [Fact]
    public void RingPaintsTheBarClockwiseFromTheTopOverValueOfMaximumOnly()
    {
        // A white background and track with an all-red gradient make any red pixel a bar pixel; 50
        // of 200 is a 90-degree arc.
        using (var ring = new CircularProgressBar
        {
            Size = new Size(100, 100), BackColor = Color.White, LineColor = Color.White,
            BarColor1 = Color.Red, BarColor2 = Color.Red, BarWidth = 10, Maximum = 200, Value = 50
        })
        using (var bitmap = new Bitmap(100, 100))
        {
            // DrawToBitmap runs the control's painting into the bitmap, so no window has to be
            // shown.
            ring.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 100));

            // The bar's circle has radius 44 around (50, 50): 45 degrees clockwise from the top
            // lies inside a quarter, the bottom does not.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(81, 19).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(50, 94).ToArgb());
        }
    }

    [Fact]
    public void PremierSwitchSetsItsNameColoursAndLogo()
    {
        using (var form = new MainForm())
        {
            Assert.Equal("PC-Taldelio-EO Installer", Field<Label>(form, "labelInstallerName").Text);
            Image taldelioLogo = Field<PictureBox>(form, "pictureLogo").Image;

            // The method is non-public, so it is looked up by reflection; true is the case whose
            // name, colours and logo are asserted next.
            typeof(MainForm).GetMethod("SetRalvalinInstaller", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { true });

            Assert.Equal("PC-Premier Installer", Field<Label>(form, "labelInstallerName").Text);
            Assert.Equal(Color.FromArgb(255, 197, 41), Field<Panel>(form, "HeadPanel").BackColor);
            Assert.Equal(Color.FromArgb(0, 0, 0), Field<Panel>(form, "panelButtons").BackColor);
            Image logo = Field<PictureBox>(form, "pictureLogo").Image;
            Assert.NotNull(logo);
            // NotSame compares references, so the switch must assign a different Image object
            // rather than keep the startup one.
            Assert.NotSame(taldelioLogo, logo);
        }
    }

    private static T Field<T>(MainForm form, string name)
    {
        // A misspelt field name makes GetField return null and the test fail with a
        // NullReferenceException; a wrong T gives an InvalidCastException.
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
