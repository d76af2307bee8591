/*
 * Groups a check's name, numeric range, pattern and error message.
 */
namespace dPanel
{
    public class OneCheck
    {
        public string Name = string.Empty;
        public Range Range;
        public string Pattern;
        public string ErrorMsg;
    }
}
