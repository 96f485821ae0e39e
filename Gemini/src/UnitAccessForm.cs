using System.Windows.Forms;

namespace Gemini
{
    /// <summary>
    /// MainForm holds one; nothing says what it shows.
    /// </summary>
    public class UnitAccessForm : Form
    {
    }
}
