using System.Windows.Forms;

namespace TalvorixES.Introduction
{
    /// <summary>
    /// A message under the logo, with an OK button; aAutoClose means the same as in frmIntroduction.
    /// </summary>
    public class frmMsgInfo : frmIntroduction
    {
        public frmMsgInfo(bool aAutoClose, string aMessage) : base(aAutoClose)
        {
            Label aLabel = new Label();
            aLabel.Text = aMessage;
            aLabel.Dock = DockStyle.Fill;
            aLabel.Padding = new Padding(12);

            Button aOK = new Button();
            aOK.Text = "OK";
            aOK.DialogResult = DialogResult.OK;
            aOK.Dock = DockStyle.Bottom;

            Controls.Add(aLabel);
            Controls.Add(aOK);
            aLabel.BringToFront();
            AcceptButton = aOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Height += 200;
        }
    }
}
