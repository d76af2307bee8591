/*
 * Maps numeric codes to display strings in both directions. GetDescription falls back to a fixed
 * message for unknown codes, while GetCode scans every entry and requires the description to match
 * exactly one code.
 */
using System.Collections.Generic;
using System.Linq;

namespace dPanel.Utility
{
    public class DescriptionLookup
    {
        private readonly IDictionary<uint, string> _lookup;
        private readonly string _notFoundMessage;

        public DescriptionLookup(IDictionary<uint, string> lookup, string notFoundMessage)
        {
            _lookup = lookup;
            _notFoundMessage = notFoundMessage;
        }

        public string GetDescription(uint code)
        {
            string description;
            _lookup.TryGetValue(code, out description);

            // A code that is present but mapped to a null value also yields the not-found message.
            return description ?? _notFoundMessage;
        }

        public uint GetCode(string description)
        {
            List<uint> codes = _lookup.Where(kvp => kvp.Value == description).Select(kvp => kvp.Key).ToList();

            if(codes.Count == 0)
                throw new System.Exception("Description does not exist");

            if (codes.Count > 1)
                throw new System.Exception("Description occurs multiple times");

            return codes[0];
        }
    }
}
