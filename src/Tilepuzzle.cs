/*
 * Runs a sliding-tile picture puzzle in a Windows Forms window: a JPEG is cut into a 3×3, 4×4 or
 * 5×5 grid, the bottom-left part is left out as the blank, and a clicked tile next to the blank
 * slides into it. The handlers pass data only through the form's fields and Invalidate.
 * select_Click loads the picture, button_Click picks the size, start_Click fills piece with a
 * shuffled layout that can be solved, and Tilepuzzle_Click turns a mouse press into a row and
 * column. All drawing and every tile move happen in Tilepuzzle_Paint, which uses the flags to
 * choose between a full preview and the tile board, then checks for a win.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


/// <summary>
/// The form holds all game state itself. piece, bitmap, the click position and the four flags are
/// read and written by every handler, and no handler passes data to another in any other way.
/// Because Windows Forms runs these handlers on the UI thread, the shared loop counters are never
/// used by two handlers at once.
/// </summary>
class Tilepuzzle : Form
{

    /// <summary>
    /// Grid of tile numbers indexed [row, column]. In the solved state on an N×N board, cell (r, c)
    /// holds r*N + c + 1, except the bottom-left cell, which holds 0 for the blank. For example, on
    /// 3×3 row 1 reads 4, 5, 6 and row 2 reads 0, 8, 9. Only the top-left N×N part is used. Outside
    /// a shuffle, exactly one cell of that part holds 0. A tile number v shows the picture part at
    /// column (v-1)%N and row (v-1)/N.
    /// </summary>
    private int[,] piece = new int[6,6];
    /// <summary>
    /// The picture being played. It is set only by select_Click, and every tile size and position
    /// is computed from its Width and Height, so the board grows and shrinks with the picture's
    /// pixel size.
    /// </summary>
    Bitmap bitmap;
    Button select;
    Button puz3;
    Button puz4;
    Button puz5;
    Button start;
    /// <summary>
    /// 1, 2 and 3 select the 3×3, 4×4 and 5×5 boards. Every branch of the shuffle, click and paint
    /// code tests this value. button_Click changes it without touching piece.
    /// </summary>
    int puzzle_level = 1;
    /// <summary>
    /// These are fields, not locals. x and y carry the column and row of the last press from
    /// Tilepuzzle_Click to the next paint. i, j, m and n are loop counters reused by start_Click
    /// and Tilepuzzle_Paint, and their values after a loop ends are also tested, for example j &lt;
    /// 3 telling whether an inner loop broke early.
    /// </summary>
    int x, y, i, j, m, n;
    /// <summary>
    /// Set once the full preview has been drawn. While it is false and the other flags are clear,
    /// each paint repeats the preview instead of drawing tiles. select_Click and the size buttons
    /// clear it; a win sets it again.
    /// </summary>
    bool breakflag = false;
    /// <summary>
    /// True from a press inside the board until a reset or a win, telling the paint handler to try
    /// a move at (y, x). It is not cleared after a move. A later repaint with the same x and y
    /// moves nothing, because the clicked cell is then the blank and none of its neighbours holds
    /// 0.
    /// </summary>
    bool changeflag = false;
    /// <summary>
    /// Zero when the clicked cell has no blank neighbour and nonzero when it has one. The move loop
    /// only checks whether it is zero.
    /// </summary>
    int nullpoint;
    /// <summary>
    /// True only while a picture is loaded and the current game has not been won. Both paint
    /// branches and start_Click require it.
    /// </summary>
    bool firstpaint = false;
    /// <summary>
    /// Inversion count that start_Click builds to test a shuffle's parity. It is static, so it
    /// keeps its value between calls; each shuffle path sets it back to 0 before leaving.
    /// </summary>
    static int disorder;
    /// <summary>
    /// Gates Tilepuzzle_Click. It is true only after a paint has taken the tile branch, so presses
    /// made while the preview is showing, or before any board was drawn, are ignored.
    /// </summary>
    bool clickflag = false;


    /// <summary>
    /// Windows Forms and OpenFileDialog need a single-threaded apartment on the main thread.
    /// Application.Run then shows the form and runs its message loop until the window closes.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        Application.Run(new Tilepuzzle());
    }

    /// <summary>
    /// Sizes the window and stacks the five buttons in one column at x = 900, to the right of the
    /// board area, which starts at (100, 100). The handlers are attached last, once every button
    /// exists, because they compare sender against these button fields.
    /// </summary>
    public Tilepuzzle()
    {
        Text = "タイルパズル";
        Width = 1200;
        Height = 700;
        puz3 = new Button();
        puz4 = new Button();
        puz5 = new Button();
        start = new Button();

        select = new Button();
        select.Text = "画像を選ぶ";
        // Top here is the form's own Top as read in the constructor. Every later button is placed
        // relative to this one, not to the form.
        select.Top = Top + 100;
        select.Left = 900;
        select.Width = 100;
        select.Height = 50;
        select.Parent = this;

        puz3.Text = "３×３";
        puz4.Text = "４×４";
        puz5.Text = "５×５";
        start.Text = "ゲームスタート";
        puz3.Width = select.Width;
        puz3.Height = select.Height;
        puz4.Width = select.Width;
        puz4.Height = select.Height;
        puz5.Width = select.Width;
        puz5.Height = select.Height;
        start.Width = select.Width;
        start.Height = select.Height;
        // Each button sits 50 px below the bottom edge of the one above. With heights of 50, each
        // Top is 100 more than the last: if select.Top is 100, the buttons sit at 100, 200, 300,
        // 400 and 500.
        puz3.Top = select.Bottom+50;
        puz4.Top = puz3.Bottom+50;
        puz5.Top = puz4.Bottom+50;
        start.Top = puz5.Bottom + 50;
        puz5.Left = select.Left;
        puz4.Left = select.Left;
        puz3.Left = select.Left;
        start.Left = select.Left;
        // Setting Parent adds each button to this form's Controls, which is what makes it appear.
        puz3.Parent = this;
        puz4.Parent = this;
        puz5.Parent = this;
        start.Parent = this;

        // Paints go to an off-screen buffer first, so the many separate DrawImage calls of one
        // board paint appear together on screen instead of one by one.
        this.DoubleBuffered = true;
        select.Click += new EventHandler(select_Click);
        // The three size buttons share button_Click, which tells them apart by comparing sender
        // with each field.
        puz3.Click += new EventHandler(button_Click);
        puz4.Click += new EventHandler(button_Click);
        puz5.Click += new EventHandler(button_Click);
        start.Click += new EventHandler(start_Click);
        // Paint does all drawing and also applies tile moves. MouseDown only records the clicked
        // cell and calls Invalidate, so each move takes effect during the paint that follows.
        Paint += new PaintEventHandler(Tilepuzzle_Paint);
        MouseDown += new MouseEventHandler(Tilepuzzle_Click);
    }


    /// <summary>
    /// Starts over with a new picture. It clears every flag so the next paint shows the preview,
    /// then asks for a JPEG. If the dialog is cancelled, firstpaint stays false: paints draw
    /// nothing and start_Click does nothing until a picture is chosen, even if bitmap still holds
    /// an earlier one.
    /// </summary>
    public void select_Click(object sender,EventArgs e)
    {
        if (sender == select)
        {
            // The flags are cleared before the dialog opens. A cancelled dialog therefore leaves a
            // blank form that ignores presses, rather than the previous board.
            firstpaint = false;
            changeflag = false;
            this.clickflag = false;
            breakflag = false;
            OpenFileDialog dlg = new OpenFileDialog();
            // Only .jpg files are listed. The text before the bar is the label the dialog shows
            // for the filter.
            dlg.Filter = "JPEGファイル|*.jpg";
        
            if(dlg.ShowDialog()==DialogResult.OK)
            {
                // Image.FromFile reads the chosen file, and the result is wrapped in a new Bitmap
                // whose Width and Height drive every size and position computed later.
                bitmap = new Bitmap(Image.FromFile(dlg.FileName));

                // Set only after a successful load, so the paint and start code never read bitmap
                // while no picture has been chosen.
                firstpaint = true;
            }
            
        }
        // Runs whether or not a file was chosen, so the window is redrawn with the new flag state
        // either way.
        Invalidate();
        
   
    }

    /// <summary>
    /// Switches the board size. Each button also clears breakflag, changeflag and clickflag, so the
    /// next paint shows the preview at the new size and presses are ignored until tiles are drawn
    /// again. piece is left as it is. start_Click has to run to fill it for the new size; otherwise
    /// the tile paint reads whatever layout piece held before.
    /// </summary>
    public void button_Click(object sender,EventArgs e)
    {
        if(sender==puz3)
        {
            // Level 1 is 3×3. Preview and tiles are drawn at the picture's own scale, one third of
            // its width and height per cell.
            puzzle_level = 1;
            this.breakflag = false;
            this.changeflag = false;
            this.clickflag = false;
            Invalidate();
        }
        if (sender == puz4)
        {
            // Level 2 is 4×4. Cells stay one third of the picture each, so the board is 4/3 of the
            // picture's size.
            puzzle_level = 2;
            this.breakflag = false;
            this.changeflag = false;
            this.clickflag = false;
            Invalidate();
        }
        if (sender == puz5)
        {
            // Level 3 is 5×5, so the board is 5/3 of the picture's size.
            puzzle_level = 3;
            this.breakflag = false;
            this.changeflag = false;
            this.clickflag = false;
            Invalidate();
        }
    }
    
    /// <summary>
    /// Builds a new shuffled board for the current level and redraws. It clears clickflag and
    /// changeflag but leaves breakflag alone. Once the preview has been painted breakflag is true,
    /// so the Invalidate at the end sends Tilepuzzle_Paint into the tile branch. Without a picture,
    /// or after a win (which clears firstpaint), nothing is shuffled.
    /// </summary>
    public void start_Click(object sender,EventArgs e)
    {
        // Clearing clickflag makes presses wait until the new board has been painted. Clearing
        // changeflag stops the paint from replaying the last press on the fresh layout.
        clickflag = false;
        changeflag = false;
        if (firstpaint)
        {
            // Clears the 5×5 area used by the largest level. This puts 0 into the bottom-left
            // cell, which the shuffle below never writes, so the blank starts there even if the
            // previous game moved it. On the first pass it also makes not-yet-filled cells read as
            // 0 in the duplicate check, and no tile number is 0.
            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < 5; j++)
                {
                    piece[i, j] = 0;
                }
            }
            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < 5; j++)
                {
                    piece[i, j] = 0;
                }
            }

            // One generator per call; every tile number of this shuffle comes from it.
            Random num = new Random();
            
            // 3×3 shuffle: puts the eight numbers 1 to 9, without 7, into every cell except (2,
            // 0), which keeps the blank. It repeats the whole board until the inversion count is
            // even.
            if (puzzle_level == 1)
            {
                // Each pass refills every tile cell and recounts inversions. The loop is left only
                // through the break on an even count.
                while (true)
                {
                    for (i = 0; i < 3; i++)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            // (2, 0) is where the blank sits in the solved layout, so the shuffle
                            // starts with the blank where it must end.
                            if (!(i == 2 && j == 0))
                            {
                                // Random.Next(1, 10) returns a value from 1 to 9, because the
                                // upper bound is exclusive.
                                piece[i, j] = num.Next(1, 10);
                                // 7 is the number of the bottom-left picture part, the one left
                                // out as the blank. The cell is zeroed and j is stepped back, so
                                // the same cell is drawn again.
                                if (piece[i, j] == 7)
                                {
                                    piece[i, j] = 0;
                                    j--;
                                }
                                else
                                {
                                    // Rejects a number already on the board by scanning rows 0 to
                                    // i and stopping at the first other cell with the same value.
                                    // On a repeated pass of the while loop, the cells after (i, j)
                                    // in row i still hold the previous attempt's numbers and take
                                    // part in the scan. At most seven other cells hold a nonzero
                                    // number, so at least one of the eight allowed numbers always
                                    // passes.
                                    for (m = 0; m < i + 1; m++)
                                    {
                                        for (n = 0; n < 3; n++)
                                        {
                                            if ((m != i || n != j) && piece[m, n] == piece[i, j])
                                            {
                                                break;
                                            }
                                            
                                        }
                                        // Leaves the row loop when a match stopped the column scan
                                        // early (n < 3) or when the last row has been scanned;
                                        // otherwise m stepping past i ends it.
                                        if (n < 3||m==2)
                                        {
                                            break;
                                        }
                                    }
                                    // n < 3 means a match was found, so j is stepped back and the
                                    // cell is drawn again. Example: row 0 holds 4, 9, 2, (1, 0)
                                    // holds 5 and (1, 1) draws 9. The scan stops at m = 0, n = 1
                                    // and the draw repeats. Drawing 3 instead scans both rows
                                    // without a match, leaving n = 3, so 3 stays.
                                    if (m < i + 1 && n < 3)
                                    {
                                        j--;
                                    }
                                }
                            }
                        }


                    }

                    // Counts inversions among the eight tiles read in row order, skipping the
                    // blank. Each pair where an earlier cell holds a larger number than a later
                    // one adds 1. For each (i, j), the rest of row i is scanned from column j,
                    // then every later row in full. The blank's cell adds nothing when it is the
                    // earlier cell, since 0 is never larger than another value.
                    for (i = 0; i < 3; i++)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            if (!(m == 2 && n == 0))
                            {
                                for (m = i; m < 3; m++)
                                {
                                    if (m == i)
                                    {
                                        for (n = j; n < 3; n++)
                                        {
                                            if (!(m == 2 && n == 0))
                                            {
                                                // Comparing a cell with itself at n = j never
                                                // counts, because a number is not greater than
                                                // itself.
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (n = 0; n < 3; n++)
                                        {
                                            if (!(m == 2 && n == 0))
                                            {
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                    // A move left or right keeps the row-order sequence unchanged. On a board
                    // three wide, a move up or down carries one tile past two others, changing the
                    // count by an even amount. The solved layout has 0 inversions, so only an even
                    // count can be solved. Example: rows 1 2 3 / 4 5 6 / blank 9 8 give one
                    // inversion (9 before 8), so the board is shuffled again.
                    if (disorder % 2 == 0)
                    {
                        break;
                    }
                    else
                    {
                        disorder = 0;
                    }
                }
                // Cleared after the accepted shuffle, so the next call starts counting from 0.
                disorder = 0;
            }

            else if (puzzle_level == 2)
            {
       
                // 4×4 shuffle: fifteen numbers from 1 to 16, without 13, go into every cell except
                // (3, 0). The board is refilled until the inversion count is even.
                while (true)
                {
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (!(i == 3 && j == 0))
                            {
                                // Next(1, 17) yields 1 to 16.
                                piece[i, j] = num.Next(1, 17);
                                // 13 is 3 × 4 + 0 + 1, the bottom-left picture part on a board
                                // four wide. It is never placed, and the cell is drawn again.
                                if (piece[i, j] == 13)
                                {
                                    piece[i, j] = 0;
                                    j--;
                                }
                                else
                                {
                                    // Same duplicate scan as on 3×3, over rows 0 to i with four
                                    // columns. At most fourteen other cells hold a nonzero number
                                    // against fifteen allowed values, so a retry always has a
                                    // number left.
                                    for (m = 0; m < i + 1; m++)
                                    {
                                        for (n = 0; n < 4; n++)
                                        {
                                            if ((m != i || n != j) && piece[m, n] == piece[i, j])
                                            {
                                                break;
                                            }
                                        }
                                        // m == 3 is the last row; n < 4 means the column scan
                                        // stopped on a match.
                                        if (n < 4 || m == 3)
                                        {
                                            break;
                                        }
                                    }
                                    // Steps back to redraw the cell only when the scan stopped on
                                    // a match.
                                    if (m < i + 1 && n < 4)
                                    {
                                        j--;
                                    }
                                }
                            }
                        }


                    }

                    // Counts inversions among the fifteen tiles, as on 3×3, with the blank at (3,
                    // 0) skipped as the later cell.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (!(m == 3 && n == 0))
                            {
                                for (m = i; m < 4; m++)
                                {
                                    if (m == i)
                                    {
                                        for (n = j; n < 4; n++)
                                        {
                                            if (!(m == 3 && n == 0))
                                            {
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (n = 0; n < 4; n++)
                                        {
                                            if (!(m == 3 && n == 0))
                                            {
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // On a board four wide, a vertical move carries a tile past three others, an
                    // odd change, and also moves the blank one row. The blank starts in the bottom
                    // row, as in the solved layout, and returning it there takes an even number of
                    // vertical moves. So an even count is again exactly the solvable case.
                    if (disorder % 2 == 0)
                    {
                        break;
                    }
                    else
                    {
                        disorder = 0;
                    }


                }
                
                // Reset for the next shuffle, as on 3×3.
                disorder = 0;
            }

            else if (puzzle_level == 3)
            {

                // 5×5 shuffle: twenty-four numbers from 1 to 25, without 21, with the blank kept
                // at (4, 0), refilled until the count is even. With five columns a vertical move
                // passes four tiles, an even change, so parity works as on 3×3.
                while (true)
                {
                    for (i = 0; i < 5; i++)
                    {
                        for (j = 0; j < 5; j++)
                        {
                            if (!(i == 4 && j == 0))
                            {
                                // Next(1, 26) yields 1 to 25.
                                piece[i, j] = num.Next(1, 26);
                                // 21 is 4 × 5 + 0 + 1, the bottom-left part, so the cell is drawn
                                // again.
                                if (piece[i, j] == 21)
                                {
                                    piece[i, j] = 0;
                                    j--;
                                }
                                else
                                {
                                    // Duplicate scan over rows 0 to i with five columns. At most
                                    // twenty-three other cells hold a nonzero number against
                                    // twenty-four allowed values.
                                    for (m = 0; m < i + 1; m++)
                                    {
                                        for (n = 0; n < 5; n++)
                                        {
                                            if ((m != i || n != j) && piece[m, n] == piece[i, j])
                                            {
                                                break;
                                            }
                                        }
                                        // m == 4 is the last row; n < 5 means a match stopped the
                                        // scan.
                                        if (n < 5 || m == 4)
                                        {
                                            break;
                                        }
                                    }
                                    // Steps back to redraw the cell only on a match.
                                    if (m < i + 1 && n < 5)
                                    {
                                        j--;
                                    }
                                }
                            }
                        }


                    }

                    // Inversion count among the twenty-four tiles, with the blank at (4, 0)
                    // skipped as the later cell.
                    for (i = 0; i < 5; i++)
                    {
                        for (j = 0; j < 5; j++)
                        {
                            if (!(m == 4 && n == 0))
                            {
                                for (m = i; m < 5; m++)
                                {
                                    if (m == i)
                                    {
                                        for (n = j; n < 5; n++)
                                        {
                                            if (!(m == 4 && n == 0))
                                            {
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (n = 0; n < 5; n++)
                                        {
                                            if (!(m == 4 && n == 0))
                                            {
                                                if (piece[i, j] > piece[m, n])
                                                {
                                                    disorder = disorder + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // An even count is accepted; an odd one is reset and the board is refilled.
                    if (disorder % 2 == 0)
                    {
                        break;
                    }
                    else
                    {
                        disorder = 0;
                    }
                }
                // Reset for the next shuffle.
                disorder = 0;
            }
            





            // Reached only with a picture loaded. The paint it triggers draws the new tile layout.
            Invalidate();
        }
    }


    /// <summary>
    /// Turns a mouse press on the board into a cell. The board starts at (100, 100), and each cell
    /// is one third of the picture's width and height at all three sizes, so the same divisor is
    /// used for every level. The move itself waits for the paint triggered here.
    /// </summary>
    public void Tilepuzzle_Click(object sender,MouseEventArgs e)
    {


        // Presses are ignored until a tile board has been painted; until then x and y keep their
        // old values.
        if (clickflag)
        {
            if (puzzle_level == 1)
            {

                // x is the column and y the row. Example: with a 600×450 picture, cells are
                // 200×150, and a press at (350, 420) gives x = 250 / 200 = 1 and y = 320 / 150 =
                // 2. Integer division truncates toward zero, so a press less than one cell to the
                // left of or above the board also gives 0.
                x = (e.X - 100) / (bitmap.Width / 3);
                y = (e.Y - 100) / (bitmap.Height / 3);
                // A press outside the 3×3 board leaves changeflag as it was and causes no redraw.
                if (x >= 0 && x < 3 && y >= 0 && y < 3)
                {

                    // The paint handler reads x and y to make the move.
                    changeflag = true;
                    Invalidate();
                }
            }

            else if (puzzle_level == 2)
            {
                // Same divisor as on 3×3: the 4×4 board is four cells, each one third of the
                // picture, which is 800 px wide for a 600 px picture.
                x = (e.X - 100) / (bitmap.Width / 3);
                y = (e.Y - 100) / (bitmap.Height / 3);
                // Accepts columns and rows 0 to 3.
                if (x >= 0 && x < 4 && y >= 0 && y < 4)
                {

                    changeflag = true;
                    Invalidate();
                }
            }
            else if (puzzle_level == 3)
            {
                x = (e.X - 100) / (bitmap.Width / 3);
                y = (e.Y - 100) / (bitmap.Height / 3);
                // Accepts columns and rows 0 to 4; the 5×5 board is 5/3 of the picture's size.
                if (x >= 0 && x < 5 && y >= 0 && y < 5)
                {

                    changeflag = true;
                    Invalidate();
                }
            }
        }
        

    }


    /// <summary>
    /// Draws whichever of two screens the flags call for. With a picture loaded and all three flags
    /// clear, it shows the whole picture at the board's size and sets breakflag. Otherwise, while
    /// firstpaint holds, it applies any pending move for the current level, draws every tile, then
    /// either reports a win or shows the left-out part below the board.
    /// </summary>
    private void Tilepuzzle_Paint(object sender, PaintEventArgs e)
    {

        Graphics g = e.Graphics;

        // Preview branch: taken after select_Click or a size button, while no move is pending and
        // no tiles have been drawn since.
        if (firstpaint==true && changeflag==false && clickflag==false && breakflag==false)
        {
            
            if (puzzle_level == 1)
            {
                // For 3×3 the whole picture is drawn from (100, 100) in one call.
                g.DrawImage(bitmap, 100, 100);
                // Marks the preview as shown, so the next paint, normally the one from
                // start_Click, takes the tile branch below.
                breakflag = true;
            }
            else if (puzzle_level == 2)
            {
                // The destination is 4/3 of the picture, the size of a 4×4 board of one-third
                // cells: a 600×450 picture fills (100, 100, 800, 600).
                g.DrawImage(bitmap, new Rectangle(100, 100,bitmap.Width*4/3, bitmap.Height*4/3), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel);
                breakflag = true;
            }
            else if (puzzle_level == 3)
            {
                // 5/3 of the picture for a 5×5 board: a 600×450 picture fills (100, 100, 1000,
                // 750).
                g.DrawImage(bitmap, new Rectangle(100, 100,bitmap.Width*5/3, bitmap.Height*5/3), 0, 0, bitmap.Width, bitmap.Height,GraphicsUnit.Pixel);
                breakflag = true;
            }
        }
        else if (firstpaint == true)
        {
            // Tile branch, reached with a picture loaded once the preview has been shown or a move
            // is pending. Each level first applies a pending move, then redraws all tiles, then
            // tests for the solved layout.
            if (puzzle_level == 1)
            {
                // A move is tried only after a press inside the board. Other repaints just redraw
                // the current layout.
                if (changeflag == true)
                {
                    // Checks those of the clicked cell's up, down, left and right neighbours that
                    // lie on the board, and sets nullpoint nonzero if one of them is the blank.
                    // Corners have two neighbours, edges three and the centre four. Since only one
                    // cell holds 0, at most one test can match.
                    switch (y)
                    {
                        case 0:
                            switch (x)
                            {
                                case 0:
                                    // Corner (0, 0): only the cell to its right and the cell below
                                    // can hold the blank.
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 4;
                                    }
                                    else
                                    {
                                        // No blank beside the clicked cell, which includes a press
                                        // on the blank itself, so no move happens.
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                        // Row 1 of 3×3: the left and right edge cells have three neighbours each,
                        // and the centre has four.
                        case 1:
                            switch (x)
                            {

                                case 0:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    // The centre cell is the only 3×3 cell that checks four
                                    // neighbours.
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 4;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                        // Bottom row: each cell checks the cell above it and its side neighbours.
                        case 2:
                            switch (x)
                            {
                                case 0:
                                    if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 4;
                                    }

                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 5;
                                    }

                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 6;
                                    }

                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                    }
                    // Applies the move. It finds the blank by scanning, copies the clicked tile
                    // into it and zeroes the clicked cell, so the board keeps exactly one 0.
                    // Example: blank at (2, 0), press at (2, 1). nullpoint is nonzero, the scan
                    // stops at i = 2, j = 0, piece[2, 0] takes the tile from (2, 1), and (2, 1)
                    // becomes the blank.
                    for (i = 0; i < 3; i++)
                    {
                        for (j = 0; j < 3; j++)
                        {
                            if (piece[i, j] == 0 && nullpoint != 0)
                            {
                                piece[i, j] = piece[y, x];
                                piece[y, x] = 0;
                                break;
                            }

                        }
                        // j < 3 means the inner loop broke after a move, so the row loop stops
                        // too. With nullpoint 0 the scan runs to the end and changes nothing.
                        if (j < 3)
                        {
                            break;
                        }
                    }
                }

                // Redraws every cell from piece. No case handles 0, so nothing is drawn in the
                // blank's cell.
                for (i = 0; i < 3; i++)
                {
                    for (j = 0; j < 3; j++)
                    {
                        // Each case copies the picture part at column (v-1)%3, row (v-1)/3 into
                        // cell (i, j); both source and destination are one third of the picture's
                        // width and height. There is no case for 7, the left-out part, which never
                        // appears on the board.
                        switch (piece[i, j])
                        {

                            case 1:
                                // Example with a 600×450 picture: tile 1 in cell (1, 2) copies
                                // source (0, 0, 200, 150) into (100 + 600×2/3, 100 + 450/3, 200,
                                // 150) = (500, 250, 200, 150). On 3×3 the source and destination
                                // have the same size, so the tile is not scaled.
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, 0, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 2:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 3, 0, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 3:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 3, 0, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 4:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 5:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 3, bitmap.Height / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 6:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 3, bitmap.Height / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            // After 6 the next case is 8, the bottom-middle part, with source
                            // (Width/3, 2×Height/3).
                            case 8:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 3, bitmap.Height * 2 / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;

                            case 9:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 3, bitmap.Height * 2 / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                                break;



                        }
                    }
                }
                // Solved means 1 to 6 in order across the top two rows and 0, 8, 9 in the bottom
                // row, with the blank back in the bottom-left corner.
                if (piece[0, 0] == 1 && piece[0, 1] == 2 && piece[0, 2] == 3 && piece[1, 0] == 4 && piece[1, 1] == 5 && piece[1, 2] == 6 && piece[2, 0] == 0 && piece[2, 1] == 8 && piece[2, 2] == 9)
                {
                    // Draws the whole picture, including the part that stood for the blank, over
                    // the board.
                    g.DrawImage(bitmap, 100, 100, bitmap.Width, bitmap.Height);
                    // MessageBox.Show blocks inside this paint until the player closes the box.
                    MessageBox.Show("ゲームクリア！");
                    // Ends the game. With firstpaint false, later paints draw nothing and
                    // start_Click does nothing until select_Click loads a picture again.
                    this.breakflag = true;
                    changeflag = false;
                    this.firstpaint = false;
                    this.clickflag = false;
                }
                else
                {
                    // Board not yet solved: shows the left-out bottom-left part just below the
                    // board's first column. For a 600×450 picture it copies (0, 300, 200, 150)
                    // into (100, 550, 200, 150).
                    g.DrawImage(bitmap, new Rectangle(100, 100 + bitmap.Height, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 2 / 3, bitmap.Width / 3, bitmap.Height / 3, GraphicsUnit.Pixel);
                }

                


            }
            // 4×4 tile branch, with the same steps as 3×3 over four rows and columns.
            if (puzzle_level == 2)
            {
                if (changeflag == true)
                {

                    // Neighbour test for a 4×4 board: corners check two cells, edge cells three
                    // and the four inner cells four.
                    switch (y)
                    {
                        case 0:
                            switch (x)
                            {
                                case 0:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[0, 3] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                        // Row 1: the outer cells check three neighbours and (1, 1) and (1, 2)
                        // check four.
                        case 1:
                            switch (x)
                            {

                                case 0:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 10;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[0, 3] == 0)
                                    {
                                        nullpoint = 4;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 12;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                        // Row 2 follows the same pattern as row 1.
                        case 2:
                            switch (x)
                            {
                                case 0:
                                    if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 5;
                                    }

                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 10;
                                    }

                                    else if (piece[3, 0] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 6;
                                    }

                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 10;
                                    }
                                    else if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 12;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }

                                    break;

                                case 3:
                                    if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 16;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;
                        // Bottom row: each cell checks the cell above it and its side neighbours.
                        case 3:
                            switch (x)
                            {
                                case 0:
                                    if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 10;
                                    }

                                    else if (piece[3, 0] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 16;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 12;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;


                    }
                    // Same move as on 3×3: scan for the 0, copy the clicked tile into it, zero the
                    // clicked cell. j < 4 shows that the move happened and stops the row loop.
                    for (i = 0; i < 4; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            if (piece[i, j] == 0 && nullpoint != 0)
                            {
                                piece[i, j] = piece[y, x];
                                piece[y, x] = 0;
                                break;
                            }

                        }
                        if (j < 4)
                        {
                            break;
                        }
                    }
                }
                // Draws the 4×4 tiles. Each source part is a quarter of the picture each way,
                // while the destination cell is still a third, so every tile is scaled up by 4/3.
                for (i = 0; i < 4; i++)
                {
                    for (j = 0; j < 4; j++)
                    {
                        switch (piece[i, j])
                        {

                            case 1:
                                // Example with a 600×450 picture: tile 1 in cell (2, 3) copies (0,
                                // 0, 150, 112) into (100 + 600×3/3, 100 + 450×2/3, 200, 150) =
                                // (700, 400, 200, 150). The source height 450/4 truncates to 112.
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, 0, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 2:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 4, 0, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 3:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 4, 0, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 4:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 4, 0, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 5:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 6:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 4, bitmap.Height / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 7:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 4, bitmap.Height / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 8:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 4, bitmap.Height / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 9:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 2 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 10:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 4, bitmap.Height * 2 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 11:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 4, bitmap.Height * 2 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 12:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 4, bitmap.Height * 2 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            // After 12 the next case is 14, the part at column 1 of the bottom
                            // row; there is no case for 13, the left-out bottom-left part.
                            case 14:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 4, bitmap.Height * 3 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 15:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 4, bitmap.Height * 3 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;

                            case 16:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 4, bitmap.Height * 3 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                                break;



                        }
                    }
                }
                // Solved means 1 to 12 in order across the top three rows and 0, 14, 15, 16 in the
                // bottom row.
                if (piece[0, 0] == 1 && piece[0, 1] == 2 && piece[0, 2] == 3 && piece[0, 3] == 4 && piece[1, 0] == 5 && piece[1, 1] == 6 && piece[1, 2] == 7 && piece[1, 3] == 8 && piece[2, 0] == 9 && piece[2, 1] == 10 && piece[2, 2] == 11 && piece[2, 3] == 12 && piece[3, 0] == 0 && piece[3, 1] == 14 && piece[3, 2] == 15 && piece[3, 3] == 16)
                {
                    // Draws the picture at its own pixel size from (100, 100), covering the
                    // top-left part of the 4/3-size board.
                    g.DrawImage(bitmap, 100, 100, bitmap.Width, bitmap.Height);
                    MessageBox.Show("ゲームクリア！");
                    // Same end-of-game flags as on 3×3: later paints draw nothing until a new
                    // picture is chosen.
                    this.breakflag = true;
                    changeflag = false;
                    this.firstpaint = false;
                    this.clickflag = false;
                }
                else
                {
                    // Shows the left-out part below the board, which is 4/3 of the picture tall.
                    // For 600×450 it copies (0, 337, 150, 112) into (100, 700, 200, 150); 450×3/4
                    // truncates to 337.
                    g.DrawImage(bitmap, new Rectangle(100, 100 + bitmap.Height*4/3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 3 / 4, bitmap.Width / 4, bitmap.Height / 4, GraphicsUnit.Pixel);
                }
                    
                


            }

            // 5×5 tile branch, with the same steps over five rows and columns.
            if (puzzle_level == 3)
            {
                if (changeflag == true)
                {

                    // Neighbour test for 5×5: corners check two cells, edge cells three and the
                    // nine inner cells four.
                    switch (y)
                    {
                        case 0:
                            switch (x)
                            {
                                case 0:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[0, 3] == 0)
                                    {
                                        nullpoint = 4;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[0, 4] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 4:
                                    if (piece[0, 3] == 0)
                                    {
                                        nullpoint = 4;
                                    }

                                    else if (piece[1, 4] == 0)
                                    {
                                        nullpoint = 10;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;
                        // Row 1: (1, 0) and (1, 4) check three neighbours, the three middle cells
                        // four.
                        case 1:
                            switch (x)
                            {

                                case 0:
                                    if (piece[0, 0] == 0)
                                    {
                                        nullpoint = 1;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[0, 1] == 0)
                                    {
                                        nullpoint = 2;
                                    }
                                    else if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 6;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 12;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[0, 2] == 0)
                                    {
                                        nullpoint = 3;
                                    }
                                    else if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 7;
                                    }
                                    else if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[0, 3] == 0)
                                    {
                                        nullpoint = 4;
                                    }
                                    else if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else if (piece[1, 4] == 0)
                                    {
                                        nullpoint = 10;
                                    }
                                    else if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                                case 4:
                                    if (piece[0, 4] == 0)
                                    {
                                        nullpoint = 5;
                                    }
                                    else if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else if (piece[2, 4] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;
                            }
                            break;

                        // Row 2 follows the same pattern as row 1.
                        case 2:
                            switch (x)
                            {
                                case 0:
                                    if (piece[1, 0] == 0)
                                    {
                                        nullpoint = 6;
                                    }

                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 12;
                                    }

                                    else if (piece[3, 0] == 0)
                                    {
                                        nullpoint = 16;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[1, 1] == 0)
                                    {
                                        nullpoint = 7;
                                    }

                                    else if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 17;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[1, 2] == 0)
                                    {
                                        nullpoint = 8;
                                    }
                                    else if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 12;
                                    }
                                    else if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 18;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }

                                    break;

                                case 3:
                                    if (piece[1, 3] == 0)
                                    {
                                        nullpoint = 9;
                                    }
                                    else if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else if (piece[2, 4] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 19;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 4:
                                    if (piece[1, 4] == 0)
                                    {
                                        nullpoint = 10;
                                    }
                                    else if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else if (piece[3, 4] == 0)
                                    {
                                        nullpoint = 20;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                            }
                            break;

                        // Row 3 follows the same pattern and also checks the bottom row, where the
                        // blank starts.
                        case 3:
                            switch (x)
                            {
                                case 0:
                                    if (piece[2, 0] == 0)
                                    {
                                        nullpoint = 11;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 17;
                                    }
                                    else if (piece[4, 0] == 0)
                                    {
                                        nullpoint = 21;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[2, 1] == 0)
                                    {
                                        nullpoint = 12;
                                    }

                                    else if (piece[3, 0] == 0)
                                    {
                                        nullpoint = 16;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 18;
                                    }
                                    else if (piece[4, 1] == 0)
                                    {
                                        nullpoint = 22;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[2, 2] == 0)
                                    {
                                        nullpoint = 13;
                                    }
                                    else if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 17;
                                    }
                                    else if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 19;
                                    }
                                    else if (piece[4, 2] == 0)
                                    {
                                        nullpoint = 23;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[2, 3] == 0)
                                    {
                                        nullpoint = 14;
                                    }
                                    else if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 18;
                                    }
                                    else if (piece[3, 4] == 0)
                                    {
                                        nullpoint = 20;
                                    }
                                    else if (piece[4, 3] == 0)
                                    {
                                        nullpoint = 24;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 4:
                                    if (piece[2, 4] == 0)
                                    {
                                        nullpoint = 15;
                                    }
                                    else if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 19;
                                    }
                                    else if (piece[4, 4] == 0)
                                    {
                                        nullpoint = 25;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                            }
                            break;
                        // Bottom row: each cell checks the cell above it and its side neighbours.
                        case 4:
                            switch (x)
                            {
                                case 0:
                                    if (piece[3, 0] == 0)
                                    {
                                        nullpoint = 16;
                                    }
                                    else if (piece[4, 1] == 0)
                                    {
                                        nullpoint = 22;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 1:
                                    if (piece[3, 1] == 0)
                                    {
                                        nullpoint = 17;
                                    }

                                    else if (piece[4, 0] == 0)
                                    {
                                        nullpoint = 21;
                                    }
                                    else if (piece[4, 2] == 0)
                                    {
                                        nullpoint = 23;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 2:
                                    if (piece[3, 2] == 0)
                                    {
                                        nullpoint = 18;
                                    }
                                    else if (piece[4, 1] == 0)
                                    {
                                        nullpoint = 22;
                                    }
                                    else if (piece[4, 3] == 0)
                                    {
                                        nullpoint = 24;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 3:
                                    if (piece[3, 3] == 0)
                                    {
                                        nullpoint = 19;
                                    }
                                    else if (piece[4, 2] == 0)
                                    {
                                        nullpoint = 23;
                                    }
                                    else if (piece[4, 4] == 0)
                                    {
                                        nullpoint = 25;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                                case 4:
                                    if (piece[3, 4] == 0)
                                    {
                                        nullpoint = 20;
                                    }
                                    else if (piece[4, 3] == 0)
                                    {
                                        nullpoint = 24;
                                    }
                                    else
                                    {
                                        nullpoint = 0;
                                    }
                                    break;

                            }
                            break;
                    }
                    // Same move as on the smaller boards: the clicked tile goes into the blank's
                    // cell, and the clicked cell becomes the only 0.
                    for (i = 0; i < 5; i++)
                    {
                        for (j = 0; j < 5; j++)
                        {
                            if (piece[i, j] == 0 && nullpoint != 0)
                            {
                                piece[i, j] = piece[y, x];
                                piece[y, x] = 0;
                                break;
                            }

                        }
                        if (j < 4)
                        {
                            break;
                        }
                    }
                }
                // Draws the 5×5 tiles. Each source part is a fifth of the picture each way and is
                // scaled up by 5/3 into a one-third cell.
                for (i = 0; i < 5; i++)
                {
                    for (j = 0; j < 5; j++)
                    {
                        switch (piece[i, j])
                        {

                            case 1:
                                // Example with a 600×450 picture: tile 1 in cell (1, 4) copies (0,
                                // 0, 120, 90) into (100 + 600×4/3, 100 + 450/3, 200, 150) = (900,
                                // 250, 200, 150).
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, 0, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 2:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 5, 0, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 3:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 5, 0, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 4:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 5, 0, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 5:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 4 / 5, 0, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 6:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 7:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 5, bitmap.Height / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 8:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 5, bitmap.Height / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 9:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 5, bitmap.Height / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 10:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 4 / 5, bitmap.Height / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 11:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 2 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 12:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 5, bitmap.Height * 2 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 13:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 5, bitmap.Height * 2 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 14:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 5, bitmap.Height * 2 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 15:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 4 / 5, bitmap.Height * 2 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 16:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 3 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 17:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 5, bitmap.Height * 3 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 18:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 5, bitmap.Height * 3 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 19:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 5, bitmap.Height * 3 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 20:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 4 / 5, bitmap.Height * 3 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            // After 20 the next case is 22, the part at column 1 of the bottom
                            // row, with source (Width/5, 4×Height/5); there is no case for 21, the
                            // left-out part.
                            case 22:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width / 5, bitmap.Height * 4 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 23:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 2 / 5, bitmap.Height * 4 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 24:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 3 / 5, bitmap.Height * 4 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;

                            case 25:
                                g.DrawImage(bitmap, new Rectangle(100 + (bitmap.Width) * j / 3, 100 + (bitmap.Height) * i / 3, bitmap.Width / 3, bitmap.Height / 3), bitmap.Width * 4 / 5, bitmap.Height * 4 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                                break;



                        }
                    }
                }
                // Solved means 1 to 20 in order across the top four rows and 0, 22, 23, 24, 25 in
                // the bottom row.
                if (piece[0, 0] == 1 && piece[0, 1] == 2 && piece[0, 2] == 3 && piece[0, 3] == 4 && piece[0, 4] == 5 && piece[1, 0] == 6 && piece[1, 1] == 7 && piece[1, 2] == 8 && piece[1, 3] == 9 && piece[1, 4] == 10 && piece[2, 0] == 11 && piece[2, 1] == 12 && piece[2, 2] == 13 && piece[2, 3] == 14 && piece[2, 4] == 15 && piece[3, 0] == 16 && piece[3, 1] == 17 && piece[3, 2] == 18 && piece[3, 3] == 19 && piece[3, 4] == 20 && piece[4, 0] == 0 && piece[4, 1] == 22 && piece[4, 2] == 23 && piece[4, 3] == 24 && piece[4, 4] == 25)
                {
                    // Draws the picture at its own pixel size from (100, 100), over the top-left
                    // part of the 5/3-size board.
                    g.DrawImage(bitmap, 100, 100, bitmap.Width, bitmap.Height);
                    MessageBox.Show("ゲームクリア！");
                    // Same end-of-game flags as the smaller boards.
                    this.breakflag = true;
                    this.changeflag = false;
                    this.firstpaint = false;
                    this.clickflag = false;
                }
                else
                {
                    // Shows the left-out part below the board, which is 5/3 of the picture tall.
                    // For 600×450 it copies (0, 360, 120, 90) into (100, 850, 200, 150).
                    g.DrawImage(bitmap, new Rectangle(100, 100 + bitmap.Height*5/3, bitmap.Width / 3, bitmap.Height / 3), 0, bitmap.Height * 4 / 5, bitmap.Width / 5, bitmap.Height / 5, GraphicsUnit.Pixel);
                }
             
                
            }



            // Set at the end of every paint that took the tile branch, so presses count only once
            // a board has been drawn. It also runs after a win; since firstpaint is then false,
            // the paints that follow draw nothing.
            clickflag = true;
        }
        
        
        
   
    }
}
