/*
 * Shows a finished game's player name, score, level and result in read-only boxes, and appends one
 * row for that game to a results CSV file as soon as the page is built. Its buttons pass the name,
 * origin and level on to the home, game and ranking pages. The next and forward buttons move the
 * level up or down within 1 to 7, wrapping round at both ends.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.IO;
using System.Globalization;

namespace Game2
{
    public partial class Page3 : Page
    {
        private string P_From = "";
        private double level = 0;
        public Page3(string P_name, string P_from, double P_level, double P_score, string P_res)
        {
            InitializeComponent();
            this.Player_Info.Text = P_name;
            this.Player_Score.Text = P_score.ToString();
            this.Player_level.Text = P_level.ToString();
            this.Player_Result.Text = P_res;
            this.Player_Info.IsReadOnly = true;
            this.Player_level.IsReadOnly = true;
            this.Player_Score.IsReadOnly = true;
            this.Player_Result.IsReadOnly = true;

            //score code
            this.P_From = P_from;
            this.level = P_level;

            // The path is relative, so it resolves against the process's current working
            // directory, one folder up.
            string path = @"..\result.csv";//read csv file path

            string[] outstring = new string[5];
            outstring[0] = this.Player_Info.Text;
            outstring[1] = this.P_From;
            outstring[2] = this.level.ToString();
            outstring[3] = P_score.ToString(CultureInfo.InvariantCulture);//a decimal comma would split the field
            outstring[4] = this.Player_Result.Text;

            // Append mode creates the file if it is missing and adds to its end. Because this runs
            // in the constructor, each Page3 built writes one more row, and disposing the writer
            // flushes it.
            using (StreamWriter sw = new StreamWriter(path, true))
            {
                sw.WriteLine("{0},{1},{2},{3},{4}", outstring[0], outstring[1], outstring[2], outstring[3], outstring[4]);
            }


        }

        //Home button method
        private void Button_Click_HOME(object sender, RoutedEventArgs e)
        {
            Page1 p = new Page1(this.Player_Info.Text, this.P_From, this.level);
            NavigationService.Navigate(p);
        }

        //game button method
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Page2 p = new Page2(this.Player_Info.Text, this.P_From, this.level);
            NavigationService.Navigate(p);
        }

        //for ranking screen.
        private void Button_Ckick_RANKING(object sender, RoutedEventArgs e)
        {
            // The ranking page always opens at level 1, whatever level was just played.
            Page6 p = new Page6(this.Player_Info.Text, this.P_From, 1);
            NavigationService.Navigate(p);
        }

        //next button method
        private void Button_Ckick_NEXT(object sender, RoutedEventArgs e)
        {
            // Only the exact text CLEAR counts as a cleared game; any other result shows the
            // message and stays on this page.
            if (this.Player_Result.Text != "CLEAR")
            {
                MessageBox.Show("Not clear. \nPlease clear and come back.");
            }
            else
            {
                // Example: level 3 goes to 4, while level 7 wraps round to 1.
                if (this.level != 7)
                {
                    Page2 p = new Page2(this.Player_Info.Text, this.P_From, this.level + 1);
                    NavigationService.Navigate(p);
                }
                else
                {
                    Page2 p = new Page2(this.Player_Info.Text, this.P_From, 1);
                    NavigationService.Navigate(p);
                }

            }
        }
        //forward button method
        private void Button_Ckick_Forward(object sender, RoutedEventArgs e)
        {
            // Mirror of the next button: level 4 goes to 3, while level 1 wraps round to 7.
            if (this.level != 1)
            {
                Page2 p = new Page2(this.Player_Info.Text, this.P_From, this.level - 1);
                NavigationService.Navigate(p);
            }
            else
            {
                Page2 p = new Page2(this.Player_Info.Text, this.P_From, 7);
                NavigationService.Navigate(p);
            }
        }


    }
}
