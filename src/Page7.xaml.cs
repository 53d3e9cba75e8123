/*
 * Shows the signed-in player's own three best results for one level, together with the player's
 * id, and lets the level be changed or the player go to Page1 or Page2. getRank first reads
 * test.csv to find the id for the stored name, then reads result.csv, keeps only this player's
 * rows for the level and fills three slots with result text and score. Cleared runs fill slots
 * before other runs and are shown in black; other runs are blue and empty slots red dashes. The
 * level buttons update the stored level and call getRank again, and that level is passed on when
 * navigating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

namespace Game2
{
    /// <summary>
    /// Page7.xaml 的互動邏輯
    /// </summary>
    public partial class Page7 : Page
    {
        string p_name7;
        string p_from7;
        string p_id7;
        /// <summary>
        /// getRank appends every test.csv row here on each call; the id lookup takes the first row
        /// with the player's name.
        /// </summary>
        List<Page4.user> U4 = new List<Page4.user>();
        double g_level7 = 1;
        /// <summary>
        /// The name is shown at once; the id and the rankings are filled by getRank, which needs
        /// the controls from InitializeComponent.
        /// </summary>
        public Page7(string p_name,string p_from,double level)
        {
            InitializeComponent();
            p_name7 = p_name;
            Player_Name.Text = p_name7;
            Player_ID.IsReadOnly = true;
            Player_Name.IsReadOnly = true;
            Player_level.IsReadOnly = true;
            Player_Score1.IsReadOnly = true;
            Player_Score2.IsReadOnly = true;
            Player_Score3.IsReadOnly = true;
            Player_res1.IsReadOnly = true;
            Player_res2.IsReadOnly = true;
            Player_res3.IsReadOnly = true;

            g_level7 = level;
            p_from7 = p_from;
            getRank(g_level7);
            



        }
        public void getRank(double level)
        {
            Player_level.Text = level.ToString();
            List<Page6.user_rank> order = new List<Page6.user_rank>();
            // Resolved against the working directory, like result.csv.
            string path = @"..\test.csv";

            using StreamReader mysr = new StreamReader(path);
            string line;
            while (!mysr.EndOfStream)
            {
                line = mysr.ReadLine();
                // Five comma-separated columns: id, name, pass, from, score, with no quoting.
                string[] data = line.Split(',');
                Page4.user u = new Page4.user();
                u.id = data[0];
                u.name = data[1];
                u.pass = data[2];
                u.from = data[3];
                // Unlike result.csv, this score parses with the current culture.
                u.score = Double.Parse(data[4]);

                U4.Add(u);
            }
            // Find matches the name exactly and case-sensitively and returns the first matching
            // row.
            p_id7 = U4.Find(u => u.name == p_name7).id;
            Player_ID.Text = p_id7;

            // 讀取排名情形
            string path2 = @"..\result.csv";
            // Each result line is name, from, level, score, result. Level and score must parse as
            // numbers. As on Page6, a file that cannot be read leaves the list empty.
            try
            {
                using StreamReader mysr2 = new StreamReader(path2);

                while (!mysr2.EndOfStream)
                {
                    line = mysr2.ReadLine();
                    string[] result = line.Split(',');
                    Page6.user_rank user = new Page6.user_rank();
                    user.name = result[0];
                    user.from = result[1];
                    user.level = Double.Parse(result[2]);
                    // As on Page6, the score needs a dot as decimal separator.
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
            // Levels are stored as doubles but hold whole numbers 1 to 7, so exact equality picks
            // the rows for one level; only the signed-in player's rows are kept.
            List<Page6.user_rank> order2 = order.FindAll(u => u.level == level && u.name == p_name7);
            // Scores are compared whole. Sorting ascending and then reversing leaves the highest
            // score first.
            order2.Sort((a, b) => a.score.CompareTo(b.score));
            order2.Reverse();
            // 將排位資訊寫入 Page7 - UI
            //1
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // No runs by this player at this level, so all three slots become red dashes.
                if (order2.Count() == 0)
                {
                    Player_res1.Text = "-";
                    Player_res1.Foreground = Brushes.Red;
                    Player_Score1.Text = "-";
                    Player_Score1.Foreground = Brushes.Red;

                    Player_res2.Text = "-";
                    Player_res2.Foreground = Brushes.Red;
                    Player_Score2.Text = "-";
                    Player_Score2.Foreground = Brushes.Red;

                    Player_res3.Text = "-";
                    Player_res3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                Page6.user_rank d1 = order2.First();
                // Only result text and score are shown, since every row belongs to the same
                // player.
                Player_res1.Text = d1.result;
                Player_res1.Foreground = Brushes.Blue;
                Player_Score1.Text = d1.score.ToString();
                Player_Score1.Foreground = Brushes.Blue;
                // Removing the shown row lets the next slot search only the remaining rows.
                order2.Remove(d1);
            }
            else
            {
                // Best cleared run, because the list is sorted highest first; e.g. rows 80 FAIL
                // and 60 CLEAR give slot 1 the 60 CLEAR in black and slot 2 the 80 FAIL in blue.
                Page6.user_rank d1 = order2.FirstOrDefault(d => d.result == "CLEAR");
                Player_res1.Text =d1.result;
                Player_res1.Foreground = Brushes.Black;
                Player_Score1.Text = d1.score.ToString();
                Player_Score1.Foreground = Brushes.Black;
                order2.Remove(d1);
            }
            //2
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // Slots 2 and 3 are dashed; slot 1 keeps the result just written.
                if (order2.Count() == 0)
                {
                    
                    Player_res2.Text = "-";
                    Player_res2.Foreground = Brushes.Red;
                    Player_Score2.Text = "-";
                    Player_Score2.Foreground = Brushes.Red;

                    Player_res3.Text = "-";
                    Player_res3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                Page6.user_rank d2 = order2.First();
                
                // No cleared run is left, so the highest remaining score fills slot 2, in blue.
                Player_res2.Text = d2.result;
                Player_Score2.Text = d2.score.ToString();
                Player_res2.Foreground = Brushes.Blue;
                Player_Score2.Foreground = Brushes.Blue;
                order2.Remove(d2);
            }
            else
            {
                Page6.user_rank d2 = order2.FirstOrDefault(d => d.result == "CLEAR");
                
                Player_res2.Text = d2.result;
                Player_Score2.Text = d2.score.ToString();
                Player_res2.Foreground = Brushes.Black;
                Player_Score2.Foreground = Brushes.Black;
                order2.Remove(d2);
            }
            //3
            if (order2.FirstOrDefault(d => d.result == "CLEAR") == null)
            {
                // Only slot 3 is dashed when the list has run out here.
                if (order2.Count() == 0)
                {
                    Player_res3.Text = "-";
                    Player_res3.Foreground = Brushes.Red;
                    Player_Score3.Text = "-";
                    Player_Score3.Foreground = Brushes.Red;
                    return;
                }
                //按照分數大小顯示
                Page6.user_rank d3 = order2.First();

                Player_res3.Text = d3.result;
                
                Player_Score3.Text = d3.score.ToString();
                Player_res3.Foreground = Brushes.Blue;
                Player_Score3.Foreground = Brushes.Blue;
            }
            else
            {
                // Last slot, so the chosen row stays in the list.
                Page6.user_rank d3 = order2.FirstOrDefault(d => d.result == "CLEAR");

                Player_res3.Text = d3.result;
                Player_Score3.Text = d3.score.ToString();
                Player_res3.Foreground = Brushes.Black;
                Player_Score3.Foreground = Brushes.Black;
            }
        }
        /// <summary>
        /// Opens Page1 with the stored name, origin and the level currently shown.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
            Page1 p = new Page1(p_name7,p_from7,g_level7);
            NavigationService.Navigate(p);
        }

        /// <summary>
        /// Opens Page2 with the same three values.
        /// </summary>
        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            Page2 p = new Page2(p_name7,p_from7,g_level7);
            NavigationService.Navigate(p);
        }

        /// <summary>
        /// Each level button stores its level first, so navigation afterwards carries the chosen
        /// level.
        /// </summary>
        private void Button_Click_lv1(object sender, RoutedEventArgs e)
        {
            g_level7 = 1;
            getRank(g_level7);
        }

        private void Button_Click_lv2(object sender, RoutedEventArgs e)
        {
            g_level7 = 2;
            getRank(g_level7);
        }

        private void Button_Click_lv3(object sender, RoutedEventArgs e)
        {
            g_level7 = 3;
            getRank(g_level7);
        }

        private void Button_Click_lv4(object sender, RoutedEventArgs e)
        {
            g_level7 = 4;
            getRank(g_level7);
        }

        private void Button_Click_lv5(object sender, RoutedEventArgs e)
        {
            g_level7 = 5;
            getRank(g_level7);
        }

        private void Button_Click_lv6(object sender, RoutedEventArgs e)
        {
            g_level7 = 6;
            getRank(g_level7);
        }

        private void Button_Click_lv7(object sender, RoutedEventArgs e)
        {
            g_level7 = 7;
            getRank(g_level7);
        }
    }
}
