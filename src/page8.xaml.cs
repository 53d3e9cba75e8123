/*
 * Shows a help entry for one of seven screens at a time. A key such as LOG IN or GAME picks both a
 * screenshot path and a block of explanation text, and setEx puts the key, image and text into the
 * page's controls. The constructor shows the LOG IN entry first, and each of the seven numbered
 * buttons swaps in another entry by setting the manual field and calling setEx again. The player
 * name, origin and level given to the constructor are kept only so the home and game buttons can
 * pass them on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace Game2
{
    public partial class Page8 : Page
    {
        /// <summary>
        /// Stored from the constructor and handed to Page1 or Page2 by the home and game buttons,
        /// so leaving the manual returns the player with the same name, origin and level.
        /// </summary>
        private string p_name8;
        private string p_from8;
        private double p_level8;

        /// <summary>
        /// Key of the entry on show. It must match a case label in both checkEx and checkPath
        /// exactly, including the space and upper case.
        /// </summary>
        private string manual = "LOG IN";
        List<Page4.user> U4 = new List<Page4.user>();

        //page constructor method
        public Page8(string p_name, string p_from, double p_level)
        {
           // Must run before setEx, because setEx writes to the named controls Manual, UIimage and
           // explanation that this call sets up.
           InitializeComponent();
           this.p_level8 = p_level;
           this.p_from8 = p_from;
           this.p_name8 = p_name;
           // Read-only so the player can't type over the explanation text.
           this.explanation.IsReadOnly = true;

            // Passes the field's starting value, LOG IN, so the page opens on the login screen's
            // help.
            setEx(manual);//show specified page
        }

        //set specified page
        public void setEx(string manual)
        {
            // The key itself doubles as the heading shown in the Manual control.
            this.Manual.Text = manual;
            string path = checkPath(manual);
            // The image and text come from two separate switches, so they stay in step only while
            // both hold the same keys.
            this.UIimage.Source = new BitmapImage(new Uri(path, UriKind.Relative));
            // Uniform scales the screenshot to fit the control while keeping its width-to-height
            // ratio, so it is neither cropped nor distorted.
            this.UIimage.Stretch = Stretch.Uniform;
            this.explanation.Text = checkEx(manual);
        }

        //set explanation
        public string checkEx(string manual)
        {
            // Stays empty and is returned as is for any key that no case matches, leaving the
            // explanation box blank.
            string textex = "";

            // The seven keys here are the same seven as in checkPath, so a new screen needs a case
            // in both. The constructor and the seven level buttons below are the only callers that
            // supply keys.
            switch (manual)
            {
                // Each text follows one layout: a screen description header, then a button header
                // listing each button name in brackets with its effect indented below it.
                case "LOG IN":
                    textex = "< Screen Description >\n" +
                             "   If you are registered as a user, \n" +
                             "   please enter your ID and Pass and log in.\n" +
                             "< Button >\n" +
                             "   [ LOG IN ]\n" +
                             "       After entering your ID and Pass,\n" +
                             "       authenticate the user.\n" +
                             "   [ NEW PLAYER ]\n" +
                             "       Go to the user registration screen.\n" +
                             "   [ GUEST PLAY ]\n" +
                             "       Log in as a guest.\n" +
                             "       Some functions are not available.\n";
                    break;
                case "REGISTRATION":
                    textex = "< Screen Description >\n" +
                             "   Register as a user.\n"+
                             "< Button >\n"+
                             "   [ LOG IN ]\n"+
                             "       Go to the log in screen.\n"+
                             "   [ REGISTRATION ]\n"+
                             "       Check the information you entered and register the user.\n"+
                             "   [ ALL CLEAR ]\n"+
                             "       Delete all the information you enter.\n";
                    break;
                case "HOME":
                    textex = "< Screen Description >\n" +
                             "   You can use various features from home.\n" +
                             "< Button >\n" +
                             "   [ GAME ]\n" +
                             "       Go to the game screen.\n" +
                             "   [ RANKING ]\n" +
                             "       Go to the ranking screen.\n" +
                             "   [ STATES ]\n" +
                             "       Go to the stats screen.\n" +
                             "   [ MANUAL ]\n" +
                             "       Go to the manual screen.\n" +
                             "   [ LOG OUT ]\n" +
                             "       Go to the log in screen.\n";
                    break;
                // The longest entry. Besides the buttons, it describes play itself, including the
                // 1 and 0 keys that move the bar.
                case "GAME":
                    textex = "< Screen Description >\n" +
                             "   It is a play screen.\n" +
                             "   You can choose a level and play.\n"+
                             "   Move the bar to operate the red ball\n"+
                             "   and erase the purple block displayed\n"+
                             "   on the play screen after the game starts.\n"+
                             "   It will be clear if all blocks can be erased.\n"+
                             "   The bar at the bottom of the gameplay screen\n"+
                             "   can be moved to the left with the 1 key\n"+
                             "   and to the right with the 0 key.\n" +
                             "< Button >\n" +
                             "   [ SATRT ]\n" +
                             "       Start the game.\n" +
                             "   [ STOP ]\n" +
                             "       Pause the game.\n" +
                             "   [ RESATRT ]\n" +
                             "       Resume the game.\n" +
                             "   [ RESET ]\n" +
                             "       Reset the game.\n" +
                             "   [ RANKING ]\n" +
                             "       Go to the ranking screen.\n" +
                             "       If you move to another screen,\n" +
                             "       the game data will not be recorded.\n" +
                             "   [ AUTO ]\n" +
                             "       The game is played automatically.\n" +
                             "       If you use auto, the score will be halved.\n" +
                             "       It does not always clear.\n" +
                             "   [ HOME ]\n" +
                             "       Go to the home screen.\n" +
                             "       If you move to another screen,\n" +
                             "       the game data will not be recorded.\n" +
                             "   [ LEVEL1 ] ~ [ LEVEL7 ]\n" +
                             "       You can select the level of the game.";
                    break;
                case "RESULT":
                    textex = "< Screen Description >\n" +
                             "   Display game results.\n" +
                             "< Button >\n" +
                             "   [ FORWARD ]\n" +
                             "       Lower the game level by one level.\n"+
                             "   [ REGAME ]\n" +
                             "       You can try the same level game again.\n" +
                             "   [ NEXT ]\n" +
                             "       Raise the level of the game by one level.\n" +
                             "   [ RANKING ]\n" +
                             "       Go to the ranking screen.\n" +
                             "       If you move to another screen,\n" +
                             "       you can't go back to the result screen.\n" +
                             "   [ HOME ]\n" +
                             "       Go to the home screen.\n" +
                             "       If you move to another screen,\n" +
                             "       you can't go back to the result screen.\n";
                    break;
                case "RANKING":
                    textex = "< Screen Description >\n" +
                             "   The ranking is displayed.\n" +
                             "   Those who have cleared are displayed in black,\n" +
                             "   and those who have not cleared are displayed in blue.\n" +
                             "< Button >\n" +
                             "   [ HOME ]\n" +
                             "       Go to the home screen.\n" +
                             "   [ GAME ]\n" +
                             "       Go to the game screen.\n" +
                             "   [ LEVEL1 ] ~ [ LEVEL7 ]\n" +
                             "       Shows the ranking of the selected game level.";
                    break;
                case "STATES":
                    textex = "< Screen Description >\n" +
                             "   Show your game record.\n" +
                             "< Button >\n" +
                             "   [ HOME ]\n" +
                             "       Go to the home screen.\n" +
                             "   [ GAME ]\n" +
                             "       Go to the game screen.\n" +
                             "   [ LOG OUT ]\n" +
                             "       Go to the log in screen.\n"+
                             "   [ LEVEL1 ] ~ [ LEVEL7 ]\n" +
                             "       Shows the your record of the selected game level.";
                    break;
            }
            return textex;
        }

        //set UI_image path
        public string checkPath(string manual)
        {
            // Stays empty for any key not listed, the same fallback as in checkEx.
            string imagepath = "";

            switch (manual)
            {
                case "LOG IN":
                    // Each image file is named after a page class: LOG IN shows Page4.png,
                    // matching the login page, and RESULT shows Page3.png, matching the result
                    // page.
                    imagepath = @"NewFolder1/Page4.png";
                    break;
                case "REGISTRATION":
                    imagepath = @"NewFolder1/Page5.png";
                    break;
                case "HOME":
                    imagepath = @"NewFolder1/Page1.png";
                    break;
                case "GAME":
                    imagepath = @"NewFolder1/Page2.png";
                    break;
                case "RESULT":
                    imagepath = @"NewFolder1/Page3.png";
                    break;
                case "RANKING":
                    imagepath = @"NewFolder1/Page6.png";
                    break;
                case "STATES":
                    imagepath = @"NewFolder1/Page7.png";
                    break;
            }
            return imagepath;
        }

        // button method for home
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Returns home with the name, origin and level this page received, so visiting the
            // manual leaves the player's details unchanged.
            Page1 p = new Page1(this.p_name8, this.p_from8, this.p_level8);
            NavigationService.Navigate(p);
        }

        // button method for game
        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            // Opens the game at the level stored when this page was built.
            Page2 p = new Page2(this.p_name8, this.p_from8, this.p_level8);
            NavigationService.Navigate(p);
        }

        //next page button method
        private void Button_Click_lv1(object sender, RoutedEventArgs e)
        {
            // The lv1 to lv7 buttons pick help entries, not game levels: lv1 is LOG IN and lv7 is
            // STATES, in the same order as the switch cases.
            manual = "LOG IN";
            // The field is updated first so that it keeps naming the entry on show, although setEx
            // reads only its argument.
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv2(object sender, RoutedEventArgs e)
        {
            manual = "REGISTRATION";
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv3(object sender, RoutedEventArgs e)
        {
            // HOME is paired with the screenshot Page1.png, the same page class that the home
            // button opens.
            manual = "HOME";
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv4(object sender, RoutedEventArgs e)
        {
            manual = "GAME";
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv5(object sender, RoutedEventArgs e)
        {
            manual = "RESULT";
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv6(object sender, RoutedEventArgs e)
        {
            manual = "RANKING";
            setEx(manual);
        }

        //next page button method
        private void Button_Click_lv7(object sender, RoutedEventArgs e)
        {
            manual = "STATES";
            setEx(manual);
        }
    }
}
