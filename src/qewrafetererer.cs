using System.Windows.Forms;
namespace BrimeDex
{
    /// <summary>
    /// The window that hosts the options dialog, handed to MPingOption.ShowDialog.
    /// </summary>
    public class qewrafetererer : Form
    {
    }
}
