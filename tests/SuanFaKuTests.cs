/*
 * Checks two SuanFaKu helpers: a translucent ring bitmap and evenly spacing controls around a
 * centre point.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class SuanFaKuTests
{
    SuanFaKu.SuanFaKu suanFaKu = new SuanFaKu.SuanFaKu();

    [Fact]
    public void DrawsASeeThroughRing()
    {
        // Diameter 100 plus width 10 gives a 110-pixel square; (55,5) lies on the band while
        // centre and corner stay transparent.
        Bitmap ring = suanFaKu.drawHuan(100, 10, 128, Color.Red);
        Assert.Equal(new Size(110, 110), ring.Size);
        Color onRing = ring.GetPixel(55, 5);
        Assert.Equal(255, onRing.R);
        Assert.InRange(onRing.A, 100, 150);
        Assert.Equal(0, ring.GetPixel(55, 55).A);
        Assert.Equal(0, ring.GetPixel(0, 0).A);
    }

    [Fact]
    public void PlacesControlsEvenlyOnACircle()
    {
        ArrayList buttons = new ArrayList();
        for (int i = 0; i < 4; i++)
        {
            buttons.Add(new Button());
        }
        suanFaKu.setPicButtonPos(buttons, 20, 100, new Point(200, 150));
        // Radius 100 around (200,150) gives left, top, right and bottom points, each moved up-left
        // by half of 20, so (100,150) becomes (90,140).
        int[,] expected = { { 90, 140 }, { 190, 40 }, { 290, 140 }, { 190, 240 } };
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(expected[i, 0], ((Control)buttons[i]).Left);
            Assert.Equal(expected[i, 1], ((Control)buttons[i]).Top);
        }
    }
}
