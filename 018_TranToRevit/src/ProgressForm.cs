using System.Drawing;
using System.Windows.Forms;

namespace TranToRevit
{
    /// <summary>
    /// The import's progress: the upper bar (B) counts the floors, with the floor's name; the lower
    /// bar (S) counts the steps on the current floor, with the model's name (SetSProgressStr) and
    /// the current step (ReSetSProgressStr). It stays open when the import is done.
    /// </summary>
    public class ProgressForm : Form
    {
        private readonly Label _BText = new Label();
        private readonly ProgressBar _BBar = new ProgressBar();
        private readonly Label _SText = new Label();
        private readonly Label _SStepText = new Label();
        private readonly ProgressBar _SBar = new ProgressBar();

        public ProgressForm(int floorCount)
        {
            Text = "导入模型";
            ClientSize = new Size(400, 150);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _BText.SetBounds(10, 8, 380, 18);
            _BBar.SetBounds(10, 28, 380, 20);
            _SText.SetBounds(10, 60, 380, 18);
            _SStepText.SetBounds(10, 80, 380, 18);
            _SBar.SetBounds(10, 100, 380, 20);
            _BBar.Maximum = floorCount;
            _BBar.Step = 1;
            Controls.AddRange(new Control[] { _BText, _BBar, _SText, _SStepText, _SBar });
        }

        /// <summary>Starts the lower bar over for a floor of count steps.</summary>
        public void SetSProgressStepCount(int count)
        {
            _SBar.Maximum = count;
            _SBar.Value = 0;
            Refresh();
        }

        public void SetBProgressStr(string text)
        {
            _BText.Text = text;
            Refresh();
        }

        public void SetSProgressStr(string text)
        {
            _SText.Text = text;
            Refresh();
        }

        public void ReSetSProgressStr(string text)
        {
            _SStepText.Text = text;
            Refresh();
        }

        /// <summary>Advances the lower bar, no further than its end.</summary>
        public void SProgressStep(int steps)
        {
            _SBar.Increment(steps);
            Refresh();
        }

        public void BProgressStep(int steps)
        {
            _BBar.Increment(steps);
            Refresh();
        }

        public void SProgressComplete()
        {
            _SBar.Value = _SBar.Maximum;
            Refresh();
        }

        public void BProgressComplete()
        {
            _BBar.Value = _BBar.Maximum;
            Refresh();
        }
    }
}
