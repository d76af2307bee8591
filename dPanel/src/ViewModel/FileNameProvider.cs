/*
 * Abstracts choosing a file to open or save, filtered by pattern.
 */
namespace dPanel.ViewModel
{
    public interface FileNameProvider
    {
        string GetFileToOpen(string filter = "All Files|*.*");
        string GetFileToSave(string defaultExtention, string filter = "All Files|*.*");
    }
}
