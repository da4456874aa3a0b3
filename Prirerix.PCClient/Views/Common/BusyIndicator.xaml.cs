/*
 * Code-behind for a user control whose only logic is loading its XAML content.
 */
using System.Windows.Controls;

namespace Prirerix.PCClient.Views.Common;

public partial class BusyIndicator : UserControl
{
    public BusyIndicator()
    {
        InitializeComponent();
    }
}
