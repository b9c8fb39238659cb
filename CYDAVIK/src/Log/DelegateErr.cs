/*
 * Sets a Windows Forms label's text from any thread, re-invoking updateLabelText on the label's
 * own thread when needed.
 */
using System.Windows.Forms;

namespace CYDAVIK.Log
{
    class DelegateErr
    {
        Label label1 = null;

        private delegate void updateLabelTextDelegate(string newText);

        private void updateLabelText(string newText)
        {
            if (label1.InvokeRequired)
            {
                updateLabelTextDelegate stuDel= new updateLabelTextDelegate(updateLabelText);
                // Invoke waits while the delegate runs on the label's thread, where InvokeRequired
                // is false, so the recursive call takes the assignment branch.
                label1.Invoke(stuDel, new object[] { newText });
            }
            else
            {
                label1.Text = newText;
            }
        }
    }
}
