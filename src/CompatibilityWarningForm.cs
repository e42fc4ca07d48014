using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// Floating notice beside the installer window about the incompatible indicators of the
    /// selected MT4.
    /// </summary>
    internal class CompatibilityWarningForm : Form
    {
        public CompatibilityWarningForm(Form1 owner, Form1.MT4InstallationListItem item)
        {
            this.Text = item.Text;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.LightYellow;
            this.Location = new Point(owner.Right, owner.Top);

            // The label is sized to hold the whole text, wrapped at 420 pixels.
            var label = new Label { Location = new Point(8, 8), Text = item.GetCompatibilityWarningText() };
            label.Size = TextRenderer.MeasureText(label.Text, label.Font, new Size(420, 0), TextFormatFlags.WordBreak) + new Size(4, 4);
            this.Controls.Add(label);
            this.ClientSize = label.Size + new Size(16, 16);
        }
    }
}
