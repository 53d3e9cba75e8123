using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using System.IO;

namespace Game2
{
    public partial class Page4 : Page
    {
        // user
        public class user
        {
            /// <summary>
            /// One row of the user file, in column order id, name, pass, from, score.
            /// </summary>
            public string id { get; set; }
            public string name { get; set; }
            public string pass { get; set; }
            public string from { get; set; }
            public double score { get; set; }
        }

        /// <summary>
        /// Loaded once in the constructor and handed to Page5 as this same list object.
        /// </summary>
        List<user> U = new List<user>();
        public Page4()//Page4 constructor method.
        {
            InitializeComponent();

            //Read list of user csv
            try
            {
                // Each line must hold at least five comma-separated fields, and the fifth must
                // parse as a number in the current culture.
                string path = @"..\test.csv";//read csv file path
                using StreamReader sr = new StreamReader(path);//read csv file, closed at the end of try
                while (!sr.EndOfStream)//if it is present in the file
                {
                    string str = sr.ReadLine();
                    string[] data = str.Split(',');//separator
                    user u = new user();
                    u.id = data[0];//id
                    u.name = data[1];//name
                    u.pass = data[2];//pass
                    u.from = data[3];//from
                    u.score = double.Parse(data[4]);//score
                    this.U.Add(u);//add = user
                }
            }
            // if cntrol not find file path
            catch (Exception ex)
            {
                // Any failure, such as a missing file, a short line or a bad score, stops reading.
                // Users read before it stay in U, and the page still opens.
                Console.WriteLine(ex.Message);//sho mes
            }

        }

        //button method for login
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            double erflag = 0;//erflag set 0

            string errorMes = "";//set errorMes empty

            // Both boxes are checked so both messages show together; erflag only matters as zero
            // or nonzero.
            if (this.Player_Id.Text == "")
            {
                errorMes += "Enter your ID.\n";
                this.Player_Id.BorderBrush = Brushes.Red;
                erflag = 1;
            }
            else
            {
                this.Player_Id.BorderBrush = Brushes.Black;
            }
            if (this.Player_Pass.Text == "")
            {
                errorMes += "Enter your Pass.\n";
                this.Player_Pass.BorderBrush = Brushes.Red;
                erflag = 2;
            }
            else
            {
                this.Player_Pass.BorderBrush = Brushes.Black;
            }

            if (erflag != 0)//if erflag is not 0 
            {
                MessageBox.Show(errorMes);//functional wrong message
            }
            else
            {
                List<user> ul = this.U.FindAll(u => u.id == this.Player_Id.Text);//detect ID
                if (ul.Count == 0)//if wrong ID message
                {
                    MessageBox.Show("Different ID.\n");
                    // A wrong ID clears both boxes, while a wrong pass below clears only the pass.
                    this.Player_Id.Text = "";
                    this.Player_Pass.Text = "";
                    this.Player_Pass.BorderBrush = Brushes.Red;
                    this.Player_Id.BorderBrush = Brushes.Red;
                }
                else
                {
                    // IDs and passes are compared exactly and case-sensitively. With duplicate
                    // IDs, only the first match's pass, name and from are used.
                    if (this.U.Find(u => u.id == this.Player_Id.Text).pass == this.Player_Pass.Text)//if right Pass
                    {
                        // Players who log in always start at level 1.
                        Page1 nextPage = new Page1(this.U.Find(u => u.id == this.Player_Id.Text).name, this.U.Find(u => u.id == this.Player_Id.Text).from, 1);
                        NavigationService.Navigate(nextPage);
                    }
                    else//if wrong Player_Pass message
                    {
                        MessageBox.Show("Different Pass.\n");
                        this.Player_Pass.Text = "";
                        this.Player_Pass.BorderBrush = Brushes.Red;
                        this.Player_Id.BorderBrush = Brushes.Black;
                    }
                }
            }

        }
        //button method for guest play
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Guests use "-" as their from value.
            Page1 p = new Page1("Guest", "-", 1);
            NavigationService.Navigate(p);
        }

        //button method for new player
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Page5 p = new Page5(U);
            NavigationService.Navigate(p);
        }
    }
}
