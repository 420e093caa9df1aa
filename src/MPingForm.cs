using System.Windows.Forms;
namespace BrimeDex
{
    /// <summary>
    /// The multi-ping window that hosts the options dialog, handed to MPingOption.ShowDialog.
    /// </summary>
    public class MPingForm : Form
    {
    }
}
