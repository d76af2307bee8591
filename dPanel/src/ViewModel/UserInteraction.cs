/*
 * Abstracts showing messages and asking confirmations, titled dPanel by default.
 */
namespace dPanel.ViewModel
{
    public interface UserInteraction
    {
        void ReportMessage(string message, string title = "dPanel");
        bool AreYouSure(string message, string title = "dPanel");
    }

}           // end of namespace
