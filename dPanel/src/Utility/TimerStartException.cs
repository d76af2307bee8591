/*
 * Defines an application exception that only passes a message to its base.
 */
using System;

namespace dPanel.Utility
{
    public class TimerStartException : ApplicationException
    {
        public TimerStartException(string message):base(message)
        {
            
        }
    }
}
