namespace SvgConverter
{
    /// <summary>An item of the Services collection: a logged issue's context, key and value.</summary>
    internal class ServiceItem
    {
        public string Context;
        public string Key;
        public string Value;
    }
}
