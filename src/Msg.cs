/*
 * Wraps MessageBox.Show in four fixed styles: errors from an exception or a plain string, warnings
 * and information, each with only an OK button and a Chinese caption.
 */
using System;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class Msg
    {
        /// <summary>
        /// Only ex.Message is shown; the stack trace and inner exceptions are not displayed.
        /// </summary>
        public static void ShowException(Exception ex)
        {
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInformation(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
