/*
 * Maximizes the main window when it is created and shows Page4 inside its frame as the first page.
 */
namespace Game2;

using System;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// MainWindow.xaml の相互作用ロジック
/// </summary>
public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        WindowState = WindowState.Maximized;

        frame.Source = new Uri("/Page4.xaml", UriKind.Relative);
    }
}
