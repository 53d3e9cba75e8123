/*
 * Menu page that shows the player's name and origin as read-only text and passes them, with the
 * stored level, to whichever page it opens: Page2, Page6, Page7 or Page8, while Page4 opens with
 * no arguments.
 */
namespace Game2;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

/// <summary>
/// Page1.xaml の相互作用ロジック
/// </summary>
public partial class Page1 : Page
{
    /// <summary>
    /// The level carried between pages; the constructor always replaces the starting 1.
    /// </summary>
    private double p_level1 = 1;

    public Page1(string p_name,string p_from,double p_level)
    {
        InitializeComponent();
        Player_Name.Text = p_name;
        Player_Name.IsReadOnly = true;
        Player_from.Text = p_from;
        Player_from.IsReadOnly = true;
        p_level1 = p_level;
    }
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        Page2 page2 = new Page2(Player_Name.Text,Player_from.Text,p_level1);
        this.NavigationService.Navigate(page2);
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
        Page4 page4 = new Page4();
        this.NavigationService.Navigate(page4);
    }

    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
        Page6 page = new Page6(Player_Name.Text, Player_from.Text,p_level1);
        this.NavigationService.Navigate(page);
    }

    private void Button_Click_States(object sender, RoutedEventArgs e)
    {
        // Page2 turns an empty name into "Guest" and hands it back here from HOME, so such players
        // get this message instead of Page7.
        if (Player_Name.Text == "Guest")
        {
            MessageBox.Show("Not available for [Guest Play].\n" +
                "Membership registration is required to record/view your stats.\n" +
                "Back [HOME].");
        }
        else
        {
            Page7 page7 = new Page7(Player_Name.Text, Player_from.Text,p_level1);
            this.NavigationService.Navigate(page7);
        }
    }

    private void Button_Click_3(object sender, RoutedEventArgs e)
    {
        Page8 page8 = new Page8(Player_Name.Text, Player_from.Text, p_level1);
        this.NavigationService.Navigate(page8);
    }

}
