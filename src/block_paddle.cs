/*
 * Defines Block and Paddle, two rectangle-backed game pieces that each keep their own position and
 * set up a Rectangle at that spot on the stage canvas; the caller adds the shape to the canvas.
 * The get methods work out edges from the stored x and y plus the shape's size, and the collision
 * tests in Page2 read those edges. Only Paddle moves: nextFrame shifts it by dx for Key.D1 or
 * Key.D0, keeps it inside the stage and updates its canvas position.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Game2;

public class Block
{
    private Canvas stage;
    private Rectangle shape = new Rectangle();
    /// <summary>
    /// x and y hold the top-left corner that every edge getter builds on.
    /// </summary>
    private double x,
                y,
                dx,
                dy;

    public Block(
        Canvas stage,
        double width = 20,
        double height = 20,
        double x = 0,
        double y = 0,
        double dx = 2,
        double dy = -2,
        Brush? brush = null)
    {
        this.stage = stage;

        this.shape.Width = width;
        this.shape.Height = height;

        this.x = x;
        this.y = y;
        this.dx = dx;
        this.dy = dy;

        // A given brush only outlines the rectangle; without one the rectangle is filled
        // blue-violet.
        if (!(brush is null))
        {
            this.shape.Stroke = brush;
        }
        else
        {
            this.shape.Fill = Brushes.BlueViolet;
        }

        // Placement happens once here, and Block has no method that moves it afterwards.
        Canvas.SetLeft(this.shape, this.x);
        Canvas.SetTop(this.shape, this.y);
    }

    public Rectangle getShape()
    {
        return this.shape;
    }

    public double getTop()
    {
        return this.y;
    }

    public double getLeft()
    {
        return this.x;
    }

    /// <summary>
    /// Edges come from the stored position, not from the canvas, so they are valid even before the
    /// shape is added to the stage.
    /// </summary>
    public double getBottom()
    {
        return this.y + this.shape.Height;
    }

    public double getRight()
    {
        return this.x + this.shape.Width;
    }
}

public class Paddle
{
    private Canvas stage;
    private Rectangle shape = new Rectangle();
    private double x,
                    y,
                    dx;

    public Paddle(
        Canvas stage,
        double width = 200,
        double height = 10,
        double x = 10,
        double y = 0,
        double dx = 5,
        Brush? brush = null)
    {
        this.stage = stage;

        this.shape.Width = width;
        this.shape.Height = height;

        this.x = x;
        this.y = y;
        this.dx = dx;

        if (!(brush is null))
        {
            this.shape.Stroke = brush;
        }
        else
        {
            this.shape.Stroke = Brushes.Black;
            this.shape.Fill = Brushes.Black;
        }

        Canvas.SetLeft(this.shape, this.x);
        Canvas.SetTop(this.shape, this.y);
    }

    public Rectangle getShape()
    {
        return this.shape;
    }

    public double getTop()
    {
        return this.y;
    }

    public double getLeft()
    {
        return this.x;
    }

    public double getBottom()
    {
        return this.y + this.shape.Height;
    }

    public double getRight()
    {
        return this.x + this.shape.Width;
    }

    /// <summary>
    /// A null key leaves the paddle still. Key.D1 moves it left by dx, Key.D0 moves it right, and
    /// any other key only rewrites the same canvas position.
    /// </summary>
    public void nextFrame(Key? key)
    {
        if (key is null)
        {
            return;
        }
        if (key == Key.D1)
        {
            this.x -= this.dx;
            // Stops the left edge at the stage's left side.
            if (this.x < 0)
            {
                this.x = 0;
            }
        }
        else if (key == Key.D0)
        {
            this.x += this.dx;
            // Clamps the right edge to the stage: with a stage 800 wide, a 100-wide paddle at x
            // 697 and dx 5 would reach 802, so x becomes 700.
            if (this.x + this.shape.Width > this.stage.Width)
            {
                this.x = this.stage.Width - this.shape.Width;
            }
        }

        Canvas.SetLeft(this.shape, this.x);
    }
}
