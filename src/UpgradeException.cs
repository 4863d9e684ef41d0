/*
 * Exception carrying only a message, used by the upgrader's own checks.
 */
using System;

namespace PelsaTec.AutoUpgrader
{
    public class UpgradeException : Exception
    {
        public UpgradeException(string message)
            : base(message)
        { }
    }
}
