/*
 * Runs a block-breaking game on the stage canvas. START builds a paddle, one ball and a block
 * layout for the current level, then a 60 Hz timer drives updateDisplay. Each tick runs on the UI
 * thread: it moves the paddle from leftOrRightKey, advances the ball, removes and bounces off any
 * overlapped block, and bounces off the paddle. Losing the ball below the stage, or breaking count
 * blocks, stops the timer and opens Page3 with the level, score and result text. The key handlers
 * and the auto toggle share leftOrRightKey, and the teardown, pause and navigation handlers check
 * s_game first because the timer and paddle exist only after the first START.
 */
namespace Game2;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Timers;

/// <summary>
/// Page2.xaml の相互作用ロジック
/// </summary>
public partial class Page2 : Page
{
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread, so updateDisplay goes through
    /// the Dispatcher before it touches any UI element. The timer is null until the first START.
    /// </summary>
    private Timer timer;
    /// <summary>
    /// The paddle direction: Key.D1 moves left, Key.D0 moves right and null holds still. The key
    /// handlers write it in manual mode and updateDisplay writes it in auto mode; the paddle bounce
    /// reads it to bend the ball.
    /// </summary>
    private Key? leftOrRightKey = null;
    /// <summary>
    /// gameSet adds one ball per START, and the teardown paths empty the list again.
    /// </summary>
    private List<Ball> balls = new();
    private List<Block> blocks = new();
    private Paddle paddle;
    /// <summary>
    /// Counts the blocks broken in the current game. It is checked against count to detect a clear,
    /// and in Button_Click_2 to refuse resuming a finished board.
    /// </summary>
    private double c = 0;
    /// <summary>
    /// The mode is read by parity: an even value means the keyboard steers, an odd value means
    /// updateDisplay steers. It starts at 2 and each Button_Click_3 adds 1, so 3 is auto and 4 is
    /// manual again; get_Score gives full points only for exactly 2.
    /// </summary>
    private double btn_AUTO = 2;

    /// <summary>
    /// Picks the block layout and the paddle speed in gameSet; only the values 1 to 7 have a
    /// layout.
    /// </summary>
    private double level = 1;
    /// <summary>
    /// The number of blocks in the current layout, rebuilt by each gameSet.
    /// </summary>
    private double count;
    private double column;
    private double row;
    private double score = 0;
    /// <summary>
    /// The number of START presses; zero means no board, timer or paddle exists yet.
    /// </summary>
    private double s_game = 0;
    /// <summary>
    /// The result text handed to Page3, either "GAME OVER" or "CLEAR".
    /// </summary>
    private string res = "";
    private string P_From = "";

    public Page2(string p_Name,string p_From,double g_level)
    {
        InitializeComponent();
        
        Player_Info.IsReadOnly = true;
        Player_Level.IsReadOnly = true;
        Player_Score.IsReadOnly = true;

        // An empty name becomes "Guest" and an empty origin becomes "-". Page1 matches on "Guest"
        // to refuse stats.
        if (p_Name == "")
        {
            p_Name = "Guest";
        }

        if (p_From == "")
        {
            p_From = "-";
        }

        Player_Info.Text = p_Name;
        P_From = p_From;
        Player_Score.Text = score + "";

        // The level passed in is only shown here; the board is built when START calls gameSet.
        level = g_level;
        Player_Level.Text = level.ToString();
    }

    /// <summary>
    /// Builds a new board and starts a new timer. It does not remove an earlier board, so the
    /// caller clears shapes and lists first, as START does.
    /// </summary>
    public void gameSet()
    {
        score = 0;
        Player_Score.Text = score.ToString();
        Player_Level.Text = level.ToString();
        c = 0;
        count = 0;

        // The 100-wide paddle is centred with its top 50 above the stage bottom. Its speed is 4 +
        // level, so it moves 5 per tick at level 1 and 11 at level 7.
        paddle = new Paddle(
            this.stage,
            100,
            10,
            this.stage.Width / 2 - 50,
            this.stage.Height - 50,
            4+level
        );
        this.stage.Children.Add(paddle.getShape());

        // The ball starts centred, with its bottom (stage height − 50 − 18, plus 18) exactly on
        // the paddle's top.
        double ballSize = 18;
        Ball ball = new Ball(
            this.stage,
            ballSize,
            ballSize,
            this.stage.Width / 2 - ballSize / 2,
            this.stage.Height - 50 - ballSize,
            2,
            -2,
            0.2,
            -0.2
        );
        balls.Add(ball);
        this.stage.Children.Add(ball.getShape());

        // Each layout spaces its columns so all gaps are equal: initialPositionX = (stageWidth −
        // column × blockWidth) / (column + 1), and block k starts at (gap + width) × k + gap. On a
        // stage 600 wide at level 1 the gap is (600 − 400) / 5 = 40, so blocks start at 40, 180,
        // 320 and 460. Rows start at y 50 and step by blockHeight + 10.
        double blockWidth;
        double blockHeight;
        double stageWidth;
        double initialPositionX;

        // Level 1 fills the whole 4 × 3 grid, so count is set straight to 12. If level is outside
        // 1 to 7, no branch runs, no blocks are placed and count stays 0.
        if (level == 1)
        {
            blockWidth = 100;
            blockHeight = 40;
            column = 4;
            row = 3;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);
            count = column * row;

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    Block block = new Block(
                        this.stage,
                        blockWidth,
                        blockHeight,
                        (initialPositionX + blockWidth) * k + initialPositionX,
                        50 + r * (blockHeight + 10)
                    );

                    blocks.Add(block);
                    this.stage.Children.Add(block.getShape());
                }
            }
        }
        else if (level == 2)
        {
            // Level 2 places only rows 0, 2 and 4, giving 15 blocks, and counts each block as it
            // is placed.
            blockWidth = 80;
            blockHeight = 24;
            column = 5;
            row = 5;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 2 == 0)
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                        );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                }
            }
        }
        else if (level == 3)
        {
            // Level 3 fills the even rows (3 × 6) and keeps only columns 1, 3 and 5 in rows 1 and
            // 3, giving 24 blocks.
            blockWidth = 66;
            blockHeight = 24;
            column = 6;
            row = 5;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 2 == 0)
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                        );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                    else if (k % 2 != 0)
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                        );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                }
            }
        }
        else if (level == 4)
        {
            // Level 4 fills rows 0, 2 and 4 (3 × 7) and keeps columns 0, 3 and 6 in the odd rows,
            // giving 30 blocks.
            blockWidth = 57;
            blockHeight = 20;
            column = 7;
            row = 6;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 2 == 0)
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                        );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                    else if (k % 3 == 0)
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                        );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                }
            }
        }
        else if (level == 5)
        {
            // Level 5 repeats a three-row pattern: rows 0, 3 and 6 keep the even columns (4 each),
            // rows 1 and 4 drop columns 0, 3 and 6 (5 each), and rows 2 and 5 are full (8 each),
            // giving 38 blocks.
            blockWidth = 50;
            blockHeight = 17;
            column = 8;
            row = 7;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 3 == 0)
                    {
                        if (k % 2 == 0)
                        {
                            Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else if (r % 3 == 1)
                    {
                        if (k % 3 != 0)
                        {
                            Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                            );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                }
            }
        }
        else if (level == 6)
        {
            // Level 6 repeats a four-row pattern over 15 columns: rows 1 and 5 keep columns 0, 4,
            // 8 and 12; rows 2 and 6 keep the odd columns; rows 3 and 7 drop multiples of 3; rows
            // 0, 4 and 8 are full. That gives 87 blocks.
            blockWidth = 26;
            blockHeight = 13;
            column = 15;
            row = 9;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 4 == 1)
                    {
                        if (k % 4 == 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else if (r % 4 == 2)
                    {
                        if (k % 2 != 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else if (r % 4 == 3)
                    {
                        if (k % 3 != 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else
                    {
                        Block block = new Block(
                            this.stage,
                            blockWidth,
                            blockHeight,
                            (initialPositionX + blockWidth) * k + initialPositionX,
                            50 + r * (blockHeight + 10),
                            2,
                            -2
                            );

                        blocks.Add(block);
                        this.stage.Children.Add(block.getShape());
                        count++;
                    }
                }
            }
        }
        else if (level == 7)
        {
            // Level 7 uses a 20 × 10 grid: rows 1, 5 and 9 drop multiples of 5 (16 each); rows 2
            // and 6 keep multiples of 3 (7 each); rows 3 and 7 drop 0, 7 and 14 (17 each); rows 0,
            // 4 and 8 keep the odd columns (10 each). That gives 126 blocks.
            blockWidth = 20;
            blockHeight = 12;
            column = 20;
            row = 10;
            stageWidth = this.stage.Width;
            initialPositionX = (stageWidth - column * blockWidth) / (column + 1);

            for (int r = 0; r < row; r++)
            {
                for (int k = 0; k < column; k++)
                {
                    if (r % 4 == 1)
                    {
                        if (k % 5 != 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else if (r % 4 == 2)
                    {
                        if (k % 3 == 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else if (r % 4 == 3)
                    {
                        if (k % 7 != 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                    else
                    {
                        if (k % 2 != 0)
                        {
                            Block block = new Block(
                                this.stage,
                                blockWidth,
                                blockHeight,
                                (initialPositionX + blockWidth) * k + initialPositionX,
                                50 + r * (blockHeight + 10),
                                2,
                                -2
                            );

                            blocks.Add(block);
                            this.stage.Children.Add(block.getShape());
                            count++;
                        }
                    }
                }
            }
        }
        // The interval is in milliseconds: 1000.0 / 60 gives 60 ticks a second.
        timer = new Timer(1000.0/60);
        // Each Elapsed event runs one tick until Stop is called by an end path or a pause handler.
        timer.Elapsed += updateDisplay;
        timer.Start();
    }

    /// <summary>
    /// One game tick, run inside Dispatcher.Invoke because the stage, shapes and text boxes belong
    /// to the UI thread. The order matters: the paddle first moves with the key left from the last
    /// tick, then each ball is scored, checked for loss, steered in auto mode, advanced, tested
    /// against the blocks and finally against the paddle.
    /// </summary>
    public void updateDisplay(object sender, ElapsedEventArgs e)
    {
        try
        {
            this.Dispatcher.Invoke(()=>{
                paddle.nextFrame(leftOrRightKey);

                balls.ForEach((ball)=>{
                    // The score is worked out again from the ball's own counters each tick, not
                    // added up here.
                    score = get_Score(ball,btn_AUTO);

                    // A ball whose bottom passes the stage height is lost, so the timer stops and
                    // Page3 gets the name, origin, level, final score and "GAME OVER".
                    if (ball.getBottom()>stage.Height)
                    {
                        timer.Stop();

                        res = "GAME OVER";

                        Page3 page3 = new Page3(Player_Info.Text,P_From,level,get_Score(ball,btn_AUTO),res);
                        this.NavigationService.Navigate(page3);
                    }

                    // Auto mode compares horizontal centres: a ball left of the paddle centre
                    // picks Key.D1, a ball to the right picks Key.D0, and exact alignment keeps
                    // the earlier key. The paddle acts on the choice in the next tick.
                    if (!(btn_AUTO % 2 == 0))
                    {
                        if ((ball.getLeft() + ball.getRight()) / 2 <
                        (paddle.getLeft() + paddle.getRight()) / 2)
                        {
                            leftOrRightKey = Key.D1;
                        }
                        else if ((ball.getLeft() + ball.getRight()) / 2 >
                        (paddle.getLeft() + paddle.getRight()) / 2)
                        {
                            leftOrRightKey = Key.D0;
                        }
                    }

                    Player_Score.Text = score.ToString();

                    ball.nextFrame();

                    // The loop runs over a copy, so a hit block can be removed from the list and
                    // every block is still checked in this tick.
                    new List<Block>(blocks).ForEach((block)=>{
                        // collisionBlock returns null when there is no overlap; otherwise it
                        // returns the axis to reflect on.
                        string collision = collisionBlock(block,ball);
                        if(!(collision == null))
                        {
                            // A hit is counted once, the block's shape and list entry are removed,
                            // and reflect gets the reported axis with the ball's current dx
                            // unchanged.
                            c++;

                            stage.Children.Remove(block.getShape());
                            blocks.Remove(block);
                            ball.reflect(collision,ball.getDx());
                        }

                        // c reaches count only on the last block of the copy, so the clear path
                        // runs once.
                        if (c==count)
                        {
                            timer.Stop();

                            res = "CLEAR";

                            Page3 page3 = new Page3(Player_Info.Text,P_From,level,get_Score(ball,btn_AUTO),res);
                            this.NavigationService.Navigate(page3);
                        }
                    });

                    // On a paddle hit the held direction bends the ball by (level + 4) × 0.05,
                    // which is 0.25 at level 1. Moving right makes dx larger in size and moving
                    // left makes it smaller: with dx 2, right gives 2.25 and left gives 1.75, and
                    // with dx −2, left gives −1.75. With no key held, dx passes through as it is.
                    if (collisionPaddle(paddle,ball))
                    {
                        double dx = ball.getDx();
                        if (leftOrRightKey == Key.D1)
                        {
                            if (dx>=0) { dx -= (level+4)*0.05; }
                            else if (dx < 0) { dx += (level + 4) * 0.05; }
                        }
                        else if (leftOrRightKey == Key.D0)
                        {
                            if (dx >= 0) { dx += (level + 4) * 0.05; }
                            else if (dx < 0) { dx -= (level + 4) * 0.05; }                            
                        }

                        ball.reflect("by",dx);
                    }
                });
            });
        }
        catch(TaskCanceledException)
        {
            Console.WriteLine("Error!!");
        }
    }

    /// <summary>
    /// Keys steer only in manual mode; with an odd btn_AUTO the empty branch ignores them so auto
    /// steering keeps control. Only Key.D1 and Key.D0 are stored, and a later press replaces an
    /// earlier one.
    /// </summary>
    protected void Windouws_KeyDown(object sender,KeyEventArgs e)
    {
        if (btn_AUTO % 2 == 1) { }
        else
        {
            if (e.Key == Key.D1 || e.Key == Key.D0)
            {
                leftOrRightKey = e.Key;
            }
        }
    }

    /// <summary>
    /// Releasing either steering key clears the direction even if the other key is still held, so
    /// the paddle stops until the next steering KeyDown.
    /// </summary>
    protected void Windouws_KeyUp(object sender, KeyEventArgs e)
    {
        if (btn_AUTO % 2 == 1) { }
        else
        {
            if (e.Key == Key.D1 || e.Key == Key.D0)
            {
                leftOrRightKey = null;
            }
        }
    }

    /// <summary>
    /// Tests for overlap, then guesses which face was hit. The strict comparisons count touching
    /// edges as a hit. "y" means the ball lies strictly inside the block's horizontal span, so it
    /// hit the top or bottom; "x" means strictly inside the vertical span, a side hit; anything
    /// else, such as a corner, is "xy". For a block from 40 to 140 across, a ball from 60 to 78
    /// gives "y".
    /// </summary>
    public static string collisionBlock(Block block,Ball ball)
    {
        if (ball.getTop() > block.getBottom() |
            ball.getBottom() < block.getTop() |
            ball.getLeft() > block.getRight() |
            ball.getRight() < block.getLeft())
        {
            return null;
        }
        else if (ball.getRight() < block.getRight() &&
                ball.getLeft() > block.getLeft())
        {
            return "y";
        }
        else if (ball.getTop() > block.getTop() &&
                ball.getBottom() < block.getBottom())
        {
            return "x";
        }
        return "xy";
    }

    /// <summary>
    /// Uses the same overlap rule as collisionBlock without choosing a face, so touching edges
    /// count as a hit.
    /// </summary>
    public static bool collisionPaddle(Paddle paddle,Ball ball)
    {
        if (ball.getTop() > paddle.getBottom() |
            ball.getBottom() < paddle.getTop() |
            ball.getLeft() > paddle.getRight() |
            ball.getRight() < paddle.getLeft())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Works the score out from the ball's getS_block and getS_kabe values: when getS_kabe is
    /// larger, the excess counts ten times, so 5 and 8 give 5 + 3 × 10 = 35. Any auto value other
    /// than exactly 2 halves the result, giving 17.5 here.
    /// </summary>
    public static double get_Score(Ball ball,double auto)
    {
        if (ball.getS_kabe()-ball.getS_block()>0)
        {
            if (!(auto == 2))
            {
                return (ball.getS_block() + (ball.getS_kabe() - ball.getS_block())*10) / 2;
            }
            return ball.getS_block() + (ball.getS_kabe() - ball.getS_block()) * 10;
        }

        else
        {
            if (!(auto == 2))
            {
                return ball.getS_block()/2;
            }
            return ball.getS_block();
        }
    }


    /// <summary>
    /// Clears the board without starting a new game. The guard is needed because the timer and
    /// paddle are null before the first START.
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
    }

    /// <summary>
    /// Takes each ball's shape off the stage, then drops every ball with a shape from the list, so
    /// the next gameSet starts from an empty list.
    /// </summary>
    public void ballsClear()
    {
        balls.ForEach(
            (ball) =>
            {
                if (!(ball.getShape() is null))
                {
                    this.stage.Children.Remove(ball.getShape());
                }
            }
        );
        balls.RemoveAll(ball => !(ball.getShape() is null));
    }

    /// <summary>
    /// Block always holds a shape, so this leaves the block list empty.
    /// </summary>
    public void blocksClear()
    {
        blocks.ForEach(
            (block) =>
            {
                if (!(block.getShape() is null))
                {
                    this.stage.Children.Remove(block.getShape());
                }
            }
        );
        blocks.RemoveAll(block => !(block.getShape() is null));
    }

    /// <summary>
    /// Pause: stops the ticks but leaves the board in place for Button_Click_2 to resume.
    /// </summary>
    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();
        }
    }

    /// <summary>
    /// Resume restarts the same timer, so play goes on from the paused board.
    /// </summary>
    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
        // Restart is refused before the first START and once every block of the level is broken.
        if (s_game == 0 || c >= count)
        {
        }
        else
        {
            timer.Start();
        }
    }
    /// <summary>
    /// Switches mode by parity; the value keeps growing with each press.
    /// </summary>
    private void Button_Click_3(object sender, RoutedEventArgs e)
    {
        btn_AUTO += 1;
    }

    /// <summary>
    /// Hands the name, origin and current level back to Page1, so a level picked here stays with
    /// the menu.
    /// </summary>
    private void Button_Click_HOME(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();
        }

        Page1 page1 = new Page1(Player_Info.Text, P_From, level);
        this.NavigationService.Navigate(page1);
    }

    /// <summary>
    /// Each press tears down any earlier board, then raises s_game before gameSet builds a new
    /// board at the current level.
    /// </summary>
    private void Button_Ckick_START(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        s_game += 1;

        gameSet();
    }

    /// <summary>
    /// Page6 always gets level 1 here, whatever the current level is.
    /// </summary>
    private void Button_Ckick_RANKING(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();
        }

        Page6 page = new Page6(Player_Info.Text, P_From,1);
        this.NavigationService.Navigate(page);
    }

    /// <summary>
    /// The level buttons clear the board and only record the level; nothing is built until START
    /// calls gameSet.
    /// </summary>
    private void Button_Click_lv1(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 1;
        Player_Level.Text = level.ToString();
    }
    private void Button_Click_lv2(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 2;
        Player_Level.Text = level.ToString();
    }
    private void Button_Click_lv3(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 3;
        Player_Level.Text = level.ToString();
    }
    private void Button_Click_lv4(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 4;
        Player_Level.Text = level.ToString();
    }
    private void Button_Click_lv5(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 5;
        Player_Level.Text = level.ToString();
    }

    private void Button_Click_lv6(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 6;
        Player_Level.Text = level.ToString();
    }

    /// <summary>
    /// Same pattern for level 7, the densest layout at 126 blocks.
    /// </summary>
    private void Button_Click_lv7(object sender, RoutedEventArgs e)
    {
        if (s_game != 0)
        {
            timer.Stop();

            stage.Children.Remove(paddle.getShape());
            ballsClear();
            blocksClear();
        }
        level = 7;
        Player_Level.Text = level.ToString();
    }
}
