using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;

namespace Game2
{
    public partial class Page5 : Page
    {
        List<Page4.user> U = new List<Page4.user>();
        public Page5(List<Page4.user> U)//Page5 constructor method, U = users read by Page4
        {
            InitializeComponent();
            this.U = U;
        }

        //button method for registration
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string errorMes = "";//set errorMes empty

            //each empty box, or box with a comma, gets a line in the message and a red border
            TextBox[] boxes = { this.Player_Id, this.Player_Name, this.Player_Pass, this.Player_from };
            string[] items = { "ID", "Name", "Pass", "From" };
            // Every box is checked, so one message lists all problems at once.
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i].Text == "")
                {
                    errorMes += "Enter your " + items[i] + ".\n";
                    boxes[i].BorderBrush = Brushes.Red;
                }
                else if (boxes[i].Text.Contains(','))//a comma would split the csv line
                {
                    errorMes += items[i] + " cannot contain a comma.\n";
                    boxes[i].BorderBrush = Brushes.Red;
                }
                else
                {
                    // Resets the border so a box fixed since the last attempt loses its red mark.
                    boxes[i].BorderBrush = Brushes.Black;
                }
            }

            if (errorMes != "")
            {
                MessageBox.Show(errorMes);//functional wrong message
            }
            else if (this.U.Exists(u => u.id == this.Player_Id.Text))//ID already registered
            {
                MessageBox.Show("This ID is already used.\n");
                // The ID check compares exact text against the list given to the constructor, so
                // IDs written to the file after that list was read are not seen here.
                this.Player_Id.BorderBrush = Brushes.Red;
            }
            else
            {
                //add user to csv, score starts at 0
                using (StreamWriter sw = new StreamWriter(@"..\test.csv", true))
                {
                    // Appends one line of five comma separated fields, with score 0 last; the
                    // comma check above keeps the field count at five. The path is relative to the
                    // working directory.
                    sw.WriteLine("{0},{1},{2},{3},0", this.Player_Id.Text, this.Player_Name.Text, this.Player_Pass.Text, this.Player_from.Text);
                }
                MessageBox.Show("Registration completed.\n");
                Page4 p = new Page4();
                NavigationService.Navigate(p);
            }
        }

        //button method for login
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Page4 p = new Page4();
            NavigationService.Navigate(p);
        }

        //button method for all clear
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Clearing leaves any red borders as they are.
            this.Player_Id.Text = "";
            this.Player_Name.Text = "";
            this.Player_Pass.Text = "";
            this.Player_from.Text = "";
        }
    }
}
