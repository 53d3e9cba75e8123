/*
 * Shows the top three results for one game level, read from result.csv in the folder above the
 * working directory, and lets the player switch level or go to Page1 or Page2. The constructor
 * keeps the player's name, origin and level, locks the display boxes and calls getRank. Each level
 * button overwrites the stored level and calls getRank again, so the level shown last is the one
 * passed on when navigating away. getRank rereads the file on every call, keeps the rows for the
 * level and fills three rows of text boxes: cleared runs first in black, other runs in blue, and
 * empty slots as red dashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using System.IO;
using System.Globalization;
namespace Game2
{
    /// <summary>
    /// Page6.xaml 的互動邏輯
    /// </summary>
    public partial class Page6 : Page
    {
        /// <summary>
        /// One parsed row of result.csv; Page7 reuses this type for the same file, so a change to
        /// the columns affects both pages.
        /// </summary>
        public class user_rank
        {
            public string name { get; set; }
            public string from { get; set; }
            public double level { get; set; }
            public double score { get; set; }
            /// <summary>
            /// Ranking compares this against the exact, case-sensitive text CLEAR; any other value
            /// counts as a run that was not cleared.
            /// </summary>
            public string result { get; set; }
        };
        /// <summary>
        /// Kept only so they can be handed on to Page1 or Page2; g_level6 is also overwritten by
        /// the level buttons.
        /// </summary>
        string p_name6 = "";
        string p_from6 = "";
        double g_level6 = 0;
        public Page6(String p_name,String p_from,double g_level)
        {
            InitializeComponent();
            p_from6 = p_from;
            p_name6 = p_name;
            g_level6 = g_level;
            // The ranking boxes are display-only; getRank is the only code here that sets their
            // text and colour.
            Player_level.IsReadOnly = true;
            Player_Name1.IsReadOnly = true;
            Player_Name2.IsReadOnly = true; 
            Player_Name3.IsReadOnly = true;
            Player_from1.IsReadOnly = true; 
            Player_from2.IsReadOnly = true;
            Player_from3.IsReadOnly = true;
            Player_Score1.IsReadOnly = true;
            Player_Score2.IsReadOnly = true;
            Player_Score3.IsReadOnly = true;
            // getRank writes to controls created by InitializeComponent, so it has to run after
            // that call.
            getRank(g_level6);
        }
        /// <summary>
        /// Rebuilds all three ranking slots for the given level on each call; every path that
        /// finishes writes every slot, so values from a previously shown level never linger.
        /// </summary>
        public void getRank(double level)
        {
            Player_level.Text = level.ToString();
            List<user_rank> order = new List<user_rank>();

            // 讀取排名情形
            try
            {
                // A relative path resolves against the process working directory, so the file is
                // looked up in that directory's parent.
                string path = @"..\result.csv";
                using StreamReader mysr = new StreamReader(path);
                
                //read data from result.csv
                while (!mysr.EndOfStream)
                {
                    // The file has no header line; every line is treated as data.
                    string line = mysr.ReadLine();
                    // Splitting on commas has no quoting, so a comma inside a name shifts the
                    // columns, and a line with fewer than five fields throws; rows added before
                    // the failure stay in the list and the rest of the file is skipped.
                    string[] result = line.Split(',');
                    user_rank user = new user_rank();
                    user.name = result[0];
                    user.from = result[1];
                    // Level parses with the current culture while score uses the invariant
                    // culture, so a score must use a dot as its decimal separator, e.g. 12.5.
                    user.level = Double.Parse(result[2]);
                    user.score = Double.Parse(result[3], CultureInfo.InvariantCulture);
                    user.result = result[4];
                    order.Add(user);
                }
            }
            catch (Exception e)
            {
                //pull up error
                Console.WriteLine(e.Message);
            }
            // Exact double comparison: a stored 3 or 3.0 matches level 3, with no tolerance for
            // other values.
            List<user_rank> order2 = order.FindAll(u => u.level == level);
            // No rows for this level, so all three slots become red dashes.
            if (order2.Count == 0)
            {
                Player_Name1.Text = "-";
                Player_Name1.Foreground = Brushes.Red;
                Player_from1.Text = "-";
                Player_from1.Foreground = Brushes.Red;
                Player_Score1.Text = "-";
                Player_Score1.Foreground = Brushes.Red;

                Player_Name2.Text = "-";
                Player_Name2.Foreground = Brushes.Red;
                Player_from2.Text = "-";
                Player_from2.Foreground = Brushes.Red;
                Player_Score2.Text = "-";
                Player_Score2.Foreground = Brushes.Red;

                Player_Name3.Text = "-";
                Player_Name3.Foreground = Brushes.Red;
                Player_from3.Text = "-";
                Player_from3.Foreground = Brushes.Red;
                Player_Score3.Text = "-";
                Player_Score3.Foreground = Brushes.Red;
                return;


            }
            // Ordering compares the whole scores. Reverse turns the ascending sort into highest
            // first.
            order2.Sort((a, b) => a.score.CompareTo(b.score));
            // List.Sort is not stable, so rows with equal scores may come out in either order.
            order2.Reverse();
            // 將排位資訊寫入 Page6 - UI
            //1
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // Reached only when no cleared run is left; if no row is left at all, the
                // remaining slots are dashed and the method stops.
                if (order2.Count() == 0)
                {
                    Player_Name1.Text = "-";
                    Player_Name1.Foreground = Brushes.Red;
                    Player_from1.Text = "-";
                    Player_from1.Foreground = Brushes.Red;
                    Player_Score1.Text = "-";
                    Player_Score1.Foreground = Brushes.Red;

                    Player_Name2.Text = "-";
                    Player_Name2.Foreground = Brushes.Red;
                    Player_from2.Text = "-";
                    Player_from2.Foreground = Brushes.Red;
                    Player_Score2.Text = "-";
                    Player_Score2.Foreground = Brushes.Red;

                    Player_Name3.Text = "-";
                    Player_Name3.Foreground = Brushes.Red;
                    Player_from3.Text = "-";
                    Player_from3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                user_rank d1 = order2.First();

                // No cleared run exists, so the highest remaining score of any other result fills
                // the slot, in blue.
                Player_Name1.Text = d1.name;
                Player_Name1.Foreground = Brushes.Blue;
                Player_from1.Text = d1.from;
                Player_from1.Foreground = Brushes.Blue;
                Player_Score1.Text = d1.score.ToString();
                Player_Score1.Foreground = Brushes.Blue;
                // Removing the shown row makes the next slot's search continue with the rows that
                // are left.
                order2.Remove(d1);
            }
            else
            {
                // Because the list is sorted highest first, this is the best cleared run; cleared
                // runs fill slots before any other run, whatever its score. Example: A 90 FAIL, B
                // 50 CLEAR, C 70 CLEAR gives slot 1 C, slot 2 B, slot 3 A.
                user_rank d1 = order2.FirstOrDefault(d => d.result == "CLEAR");
                Player_Name1.Text = d1.name;
                Player_Name1.Foreground = Brushes.Black;
                Player_from1.Text = d1.from;
                Player_from1.Foreground = Brushes.Black;
                Player_Score1.Text = d1.score.ToString();
                Player_Score1.Foreground = Brushes.Black;
                order2.Remove(d1);
            }
            //2
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // Same choice for slot 2 over the rows left after slot 1; an empty list dashes
                // slots 2 and 3 and leaves slot 1 as written.
                if (order2.Count() == 0)
                {
                    Player_Name2.Text = "-";
                    Player_Name2.Foreground = Brushes.Red;
                    Player_from2.Text = "-";
                    Player_from2.Foreground = Brushes.Red;
                    Player_Score2.Text = "-";
                    Player_Score2.Foreground = Brushes.Red;

                    Player_Name3.Text = "-";
                    Player_Name3.Foreground = Brushes.Red;
                    Player_from3.Text = "-";
                    Player_from3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                user_rank d2 = order2.First();

                Player_Name2.Text = d2.name;
                Player_from2.Text = d2.from;
                Player_Score2.Text = d2.score.ToString();
                Player_Name2.Foreground = Brushes.Blue;
                Player_from2.Foreground = Brushes.Blue;
                Player_Score2.Foreground = Brushes.Blue;

                order2.Remove(d2);
            }
            else
            {
                user_rank d2 = order2.FirstOrDefault(d => d.result == "CLEAR");
                Player_Name2.Text = d2.name;
                Player_from2.Text = d2.from;
                Player_Score2.Text = d2.score.ToString();
                Player_Name2.Foreground = Brushes.Black;
                Player_from2.Foreground = Brushes.Black;
                Player_Score2.Foreground = Brushes.Black;
                order2.Remove(d2);
            }
            //3
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // Only slot 3 is dashed here; slots 1 and 2 already hold results.
                if (order2.Count() == 0)
                {
                    Player_Name3.Text = "-";
                    Player_Name3.Foreground = Brushes.Red;
                    Player_from3.Text = "-";
                    Player_from3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                user_rank d3 = order2.First();

                Player_Name3.Text = d3.name;
                Player_from3.Text = d3.from;
                Player_Score3.Text = d3.score.ToString();
                Player_Name3.Foreground = Brushes.Blue;
                Player_from3.Foreground = Brushes.Blue;
                Player_Score3.Foreground = Brushes.Blue;
            }
            else
            {
                // Last slot, so the chosen row is not removed from the list.
                user_rank d3 = order2.FirstOrDefault(d => d.result == "CLEAR");
                Player_Name3.Text = d3.name;
                Player_from3.Text = d3.from;
                Player_Score3.Text = d3.score.ToString();
                Player_Name3.Foreground = Brushes.Black;
                Player_from3.Foreground = Brushes.Black;
                Player_Score3.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Opens Page1 with the stored name, origin and the level currently shown.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Page1 p = new Page1(p_name6,p_from6,g_level6);
            NavigationService.Navigate(p);
        }

        /// <summary>
        /// Opens Page2 with the same three values.
        /// </summary>
        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            Page2 p = new Page2(p_name6,p_from6,g_level6);
            NavigationService.Navigate(p);
        }
        /// <summary>
        /// Each level button stores its level before redrawing, so later navigation carries the
        /// chosen level.
        /// </summary>
        private void Button_Click_lv1(object sender, RoutedEventArgs e)
        {
            g_level6 = 1;
            getRank(g_level6);
        }

        private void Button_Click_lv2(object sender, RoutedEventArgs e)
        {
            g_level6 = 2;
            getRank(g_level6); 
        }

        private void Button_Click_lv3(object sender, RoutedEventArgs e)
        {
            g_level6 = 3;
            getRank(g_level6);
        }

        private void Button_Click_lv4(object sender, RoutedEventArgs e)
        {
            g_level6 = 4;
            getRank(g_level6);
        }

        private void Button_Click_lv5(object sender, RoutedEventArgs e)
        {
            g_level6 = 5;
            getRank(g_level6);
        }

        private void Button_Click_lv6(object sender, RoutedEventArgs e)
        {
            g_level6 = 6;
            getRank(g_level6);
        }

        private void Button_Click_lv7(object sender, RoutedEventArgs e)
        {
            g_level6 = 7;
            getRank(g_level6);
        }
    }

}
