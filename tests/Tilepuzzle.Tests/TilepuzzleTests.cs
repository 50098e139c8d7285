/*
 * xUnit tests drive a Tilepuzzle form without showing it: they call its event handlers directly,
 * read and write its private fields through reflection, and check pixels of the form rendered into
 * a bitmap. A temporary JPEG is written once and loaded through the form's select dialog, which a
 * timer answers while the handler runs. The tests check loading, scaling by board size, shuffles
 * that have the gap at bottom-left and an even inversion count, sliding tiles, and the one-time
 * clear message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TilepuzzleTests : IDisposable
{
    // A 300×300 picture: red, with a blue bottom-left cell.
    static readonly string picture = WritePicture();
    /// <summary>
    /// xUnit builds a new test class instance for each test, so every test gets a fresh form, and
    /// Dispose releases it.
    /// </summary>
    readonly Tilepuzzle form = new Tilepuzzle();

    /// <summary>
    /// The 300×300 image splits into 100-pixel cells, with blue at x 0–100, y 200–300. JPEG
    /// compression shifts the colours slightly, which is why Near allows some tolerance.
    /// </summary>
    static string WritePicture()
    {
        string path = Path.Combine(Path.GetTempPath(), "tilepuzzle-test.jpg");
        using (var image = new Bitmap(300, 300))
        using (var g = Graphics.FromImage(image))
        {
            g.Clear(Color.Red);
            g.FillRectangle(Brushes.Blue, 0, 200, 100, 100);
            image.Save(path, ImageFormat.Jpeg);
        }
        return path;
    }

    public void Dispose()
    {
        form.Dispose();
    }

    T Field<T>(string name)
    {
        // For a reference-type field such as the int[,] board, the returned object is the form's
        // own array, so a test that writes into it changes the form's state.
        return (T)typeof(Tilepuzzle).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Answers every dialog or message box that opens while call runs; returns how many opened.
    static int Answer(Action<Form> answer, Action call)
    {
        var seen = new HashSet<Form>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // The list is a snapshot because answer may close a form, which would change OpenForms
            // during the loop. The seen set makes sure each form is answered and counted only
            // once.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!(open is Tilepuzzle) && open.Visible && seen.Add(open))
                {
                    answer(open);
                }
            }
        };
        // A WinForms timer only ticks while a message loop runs, so the answers come from inside
        // any modal loop that call starts.
        timer.Start();
        call();
        timer.Stop();
        return seen.Count;
    }

    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    void ChoosePicture(string button)
    {
        Answer(dialog =>
        {
            // The helper types the picture path into the focused combo box, then clicks the button
            // whose text matches.
            All(dialog).OfType<ComboBox>().First(c => c.Focused).Text = picture;
            All(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }, () => form.select_Click(Field<Button>("select"), EventArgs.Empty));
    }

    Bitmap Draw()
    {
        var shot = new Bitmap(form.Width, form.Height);
        form.DrawToBitmap(shot, new Rectangle(0, 0, form.Width, form.Height));
        return shot;
    }

    void Click(int x, int y)
    {
        // The click is made up in client coordinates and sent straight to the handler.
        form.Tilepuzzle_Click(form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    static bool Near(Color pixel, Color expected)
    {
        // Each channel must be within 59 of the expected value.
        return Math.Abs(pixel.R - expected.R) < 60 && Math.Abs(pixel.G - expected.G) < 60 && Math.Abs(pixel.B - expected.B) < 60;
    }

    [Fact]
    public void ChoosingAPictureDrawsItAndCancellingLoadsNothing()
    {
        ChoosePicture("Cancel");
        Assert.Null(Field<Bitmap>("bitmap"));
        Assert.False(Near(Draw().GetPixel(150, 150), Color.Red));

        ChoosePicture("Open");
        Assert.True(Near(Draw().GetPixel(150, 150), Color.Red));
    }

    [Fact]
    public void SizeButtonsScaleThePreview()
    {
        ChoosePicture("Open");
        foreach (var size in new[] { Tuple.Create("puz3", 3), Tuple.Create("puz4", 4), Tuple.Create("puz5", 5) })
        {
            form.button_Click(Field<Button>(size.Item1), EventArgs.Empty);
            var shot = Draw();
            // The preview's right edge is expected at 100 plus 100 pixels per cell. For n = 3, 4
            // and 5 the edges are 400, 500 and 600, and the test checks 3 pixels on each side.
            int edge = 100 + 300 * size.Item2 / 3;
            Assert.True(Near(shot.GetPixel(edge - 3, 150), Color.Red));
            Assert.False(Near(shot.GetPixel(edge + 3, 150), Color.Red));
        }
    }

    [Fact]
    public void StartNeedsAPictureThenPlacesEveryPieceButTheBottomLeftOne()
    {
        var piece = Field<int[,]>("piece");
        form.start_Click(Field<Button>("start"), EventArgs.Empty);
        Assert.All(piece.Cast<int>(), value => Assert.Equal(0, value));

        ChoosePicture("Open");
        form.button_Click(Field<Button>("puz4"), EventArgs.Empty);
        Draw();
        form.start_Click(Field<Button>("start"), EventArgs.Empty);
        var placed = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                placed.Add(piece[i, j]);
            }
        }
        Assert.Equal(0, piece[3, 0]);
        // A 4×4 board holds 0 and 1..16 except 13, which is the row-major number of the
        // bottom-left cell (3·4+1). That number is left out because the gap is there.
        Assert.Equal(Enumerable.Range(0, 17).Where(v => v != 13), placed.OrderBy(v => v));
        Assert.True(Near(Draw().GetPixel(150, 100 + 400 + 50), Color.Blue));
    }

    [Fact]
    public void EveryShuffleHasTheGapAtBottomLeftAndAnEvenInversionCount()
    {
        ChoosePicture("Open");
        var piece = Field<int[,]>("piece");
        foreach (var size in new[] { Tuple.Create("puz3", 3), Tuple.Create("puz4", 4), Tuple.Create("puz5", 5) })
        {
            form.button_Click(Field<Button>(size.Item1), EventArgs.Empty);
            int n = size.Item2;
            for (int start = 0; start < 200; start++)
            {
                form.start_Click(Field<Button>("start"), EventArgs.Empty);
                Assert.Equal(0, piece[n - 1, 0]);
                var tiles = new List<int>();
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        if (piece[i, j] != 0)
                        {
                            tiles.Add(piece[i, j]);
                        }
                    }
                }
                int inversions = 0;
                for (int a = 0; a < tiles.Count; a++)
                {
                    inversions += tiles.Skip(a + 1).Count(later => later < tiles[a]);
                }
                // With the gap on the bottom row, an even count of inversions is the known
                // condition for the puzzle to be solvable, at any width.
                Assert.Equal(0, inversions % 2);
            }
        }
    }

    [Fact]
    public void ClickingATileNextToTheGapSlidesItAndOtherTilesStay()
    {
        ChoosePicture("Open");
        Draw();
        form.start_Click(Field<Button>("start"), EventArgs.Empty);
        Draw();
        var piece = Field<int[,]>("piece");
        int tile = piece[1, 0];

        // With the default board, x 150 and y 250 fall in row 1, column 0, which is directly above
        // the gap at [2,0].
        Click(150, 250);
        Draw();
        Assert.Equal(0, piece[1, 0]);
        Assert.Equal(tile, piece[2, 0]);

        var before = (int[,])piece.Clone();
        // Cell row 0, column 2 is not next to the gap, which is now at [1,0], so the board must
        // not change.
        Click(350, 150);
        Draw();
        Assert.Equal(before, piece);
    }

    // Starts a game of size n, puts the tiles in order but for the one under the gap, and clicks that one.
    void ClickTheLastTile(string size, int n)
    {
        ChoosePicture("Open");
        form.button_Click(Field<Button>(size), EventArgs.Empty);
        Draw();
        form.start_Click(Field<Button>("start"), EventArgs.Empty);
        Draw();
        var piece = Field<int[,]>("piece");
        for (int v = 1; v <= n * n; v++)
        {
            piece[(v - 1) / n, (v - 1) % n] = v;
        }
        // For n = 4 this sets [2,0] to 0 and [3,0] to 9, the value that belongs at [2,0]. The
        // click at y 450 lands in row 3, so 9 slides up and leaves the board solved.
        piece[n - 2, 0] = 0;
        piece[n - 1, 0] = n * (n - 2) + 1;
        Click(150, 100 + 100 * (n - 1) + 50);
    }

    [Fact]
    public void MovingTheLastTileIntoPlaceDrawsThePictureAndShowsTheClear()
    {
        ClickTheLastTile("puz4", 4);
        Bitmap shot = null;
        // The test expects exactly one message box to open while the solved board is drawn.
        Assert.Equal(1, Answer(box => box.Close(), () => shot = Draw()));
        Assert.True(Near(shot.GetPixel(150, 350), Color.Blue));
    }

    [Fact]
    public void The3x3ClearIsShownOnce()
    {
        ClickTheLastTile("puz3", 3);
        Assert.Equal(1, Answer(box => box.Close(), () => Draw()));
        // A second draw must not show the clear message again.
        Assert.Equal(0, Answer(box => box.Close(), () => Draw()));
    }
}
