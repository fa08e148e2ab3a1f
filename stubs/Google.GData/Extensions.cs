// Stands in for the Google Data API client's extension elements (Google.GData.Extensions):
// an element holding one value, as a profile id, a dimension or a metric is.
namespace Google.GData.Extensions
{
    public class ValueElement
    {
        public ValueElement(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
