using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Media;

namespace Game2
{
    /// <summary>
    /// Moving ball drawn as an ellipse on a canvas. x and y are its top-left corner, with y growing
    /// downward, so the default dy of -2 starts it upward. Wall bounces happen in nextFrame; bar
    /// and block bounces come in through reflect.
    /// </summary>
    public class Ball
    {
        Canvas stage;
        Ellipse shape = new Ellipse();
        double x;
        double y;
        double dx;
        double dy;
        double ddx;
        double ddy;

        //score
        double s_kabe = 0;
        /// <summary>
        /// s_hantei counts bar and block hits since the last wall touch, and every wall bounce
        /// resets it to 0.
        /// </summary>
        double s_block = 0;
        double s_hantei = 0;

        //constructor method
        public Ball(Canvas stage, double width = 20, double height = 20, double x = 10, double y = 0, double dx = 2, double dy = -2,double ddx=0.2,double ddy=-0.2, Brush brush = null)
        {
            this.stage = stage;//object stage = object stage

            shape.Width = width;//width of ball
            shape.Height = height;//height of ball
            this.x = x;//x of ball
            this.y = y;//y of ball
            this.dx = dx;//speed dx(x+dx) of ball
            this.dy = dy;//speed dy(y+dy) of ball
            this.ddx = ddx;//acceleration ddx of ball
            this.ddy = ddy;//acceleration ddy of ball

            //if brush is given
            if (brush != null)
                shape.Stroke = brush;//stroke color of ball
            else shape.Fill = Brushes.Red;//fill color of ball
            // A given brush only sets the outline and leaves the fill empty; without one the ball
            // is filled red. Placing the shape here shows the ball at its start before the first
            // frame.
            Canvas.SetLeft(shape, x);//left of stage = x of ball
            Canvas.SetTop(shape, y);//top of stage = y of ball
        }
        public Ellipse getShape()
        {
            return shape;
        }

        // getTop method
        public double getTop()
        {
            return y;
        }
        // getLeft method
        public double getLeft()
        {
            return x;
        }
        // getBottom method
        public double getBottom()
        {
            return y + shape.Height;
        }
        // getRight method
        public double getRight()
        {
            return x + shape.Width;
        }

        // reflect method (include score)
        public void reflect(string s, double d)
        {
            //ball life x(real ball speed) = ball speed d
            dx = d;
            // when ball touch the bar.
            if (s == "x")
            {
                // Bar hits score the square of the streak: three "x" hits since the last wall add
                // 1 + 4 + 9 = 14. dx was already replaced by d, so this branch leaves dx = -d.
                s_hantei += 1;//count up this.s_hantei(reflect number)
                s_block += (s_hantei * s_hantei);//add (this.s_hantei)^2 to this.s_block
                dx *= -1;//ball speed dx(x+dx) reverse 
            }
            //when ball touch the brock from bottom
            else if (s == "by")
            {
                // Block hits score twice the streak: three such hits in a row add 2 + 4 + 6 = 12.
                // The "by" and "y" branches do the same thing, and dx stays at d.
                s_hantei += 1;//count up this.s_hantei(reflect number)
                //ball is hitting 1 or 1.5(line/2)*2 blocks
                s_block += (2 * s_hantei);//add (this.s_hantei)*2 to this.s_block
                dy *= -1;//ball speed dy(y+dy) reverse 
            }
            //when ball touch the brock from up or down
            else if (s == "y")
            {
                s_hantei += 1;//count up this.s_hantei(reflect number)
                //ball is hitting 1 or 1.5(line/2)*2 blocks
                s_block += (2 * s_hantei);//add (this.s_hantei)*2 to this.s_block
                dy *= -1;//ball speed dy(y+dy) reverse 
            }
            //any other touch
            else 
            {
                // Any other string, null included, flips both axes, and dx ends as -d.
                s_hantei += 1;//count up this.s_hantei(reflect number)
                //ball is hitting 1 block
                s_block += (2 * s_hantei);//add (this.s_hantei)*2 to this.s_block
                dx *= -1;//ball dx(x+dx) reverse
                dy *= -1;//ball dy(y+dy) reverse
            }
        }
        // accelerate ball 
        public void accelerateBall(string s)
        //if the ball touch the wall.
        {
            // Only "x" and "y" change anything; other strings leave the speed as it is.
            if (s == "x")
            {
                // The speed grows along its current direction: dx 2 with ddx 0.2 becomes 2.2, and
                // dx -2 becomes -2.2. A dx of exactly 0 takes the else branch and becomes -ddx.
                if (dx > 0)
                    dx += ddx;
                else dx -= ddx;
            }
            else if (s == "y")
            {
                //ddy has the sign of the starting dy (up), so it is added while dy has that sign
                if (dy < 0)
                    dy += ddy;
                else dy -= ddy;
            }
        }
        //nextflame method
        public void nextFrame()
        {
            // The ball moves first and is corrected afterwards, so it may cross a wall for one
            // step before being mirrored back.
            x += dx;//x add dx to x 
            y += dy;// y add dy to y 

            // if the the ball touch side of the wall
            if (getRight() >= stage.Width)
            {
                // Only one wall is handled per frame, so when the ball passes a side and the top
                // together, the top is left for the next frame. The bottom edge is never checked
                // here.
                s_hantei = 0;//reset this.s_hantei(reflect number)
                s_kabe++;//count up this.s_kabe(wall number)
                // Mirrors the overshoot back inside: stage width 400, ball width 20, x 385 gives
                // right 405, so x becomes 400 - 5 - 20 = 375.
                x = stage.Width - (getRight() - stage.Width) - shape.Width;//ball goes back to within wall
                dx *= -1;
                // accelerateBall reads the sign of dx after it was reversed, so the added speed
                // points away from the wall.
                accelerateBall("x");
            }
            else if (x <= 0)
            {
                s_hantei = 0;//reset this.s_hantei(reflect number)
                s_kabe++;//count up this.s_kabe(wall number)
                x *= -1;//ball goes back to within wall
                dx *= -1;
                accelerateBall("x");
            }
            //if the the ball touch the wall above
            else if (y <= 0)
            {
                s_hantei = 0;//reset this.s_hantei(reflect number)
                s_kabe++;//count up this.s_kabe(wall number)
                y *= -1;//ball goes back to within wall
                dy *= -1;
                accelerateBall("y");
            }
            //show ball_shape correctly
            Canvas.SetLeft(shape, x);//left of stage = x of ball
            Canvas.SetTop(shape, y);//top of stage = y of ball
        }
        //getter of this.s_kabe(wall number)
        public double getS_kabe()
        {
            return s_kabe;
        }
        //getter of this.s_block(block score)
        public double getS_block()
        {
            return s_block;
        }
        //getter of this.s_hantei(reflect number)
        public double getS_hantei()
        {
            // Returns the streak count the next bar or block hit will use, one more than the
            // current count.
            return s_hantei + 1;
        }
        //getter of this.dx(ball speed dx(x+dx))
        public double getDx()
        {
            return dx;
        }
    }
}
