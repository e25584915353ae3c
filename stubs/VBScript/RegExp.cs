// Stand-in for VBScript_RegExp_55, the VBScript regular expression library (COM), which no
// registry serves: a pattern run over a text on System.Text.RegularExpressions.
namespace VBScript_RegExp_55
{
    using System.Collections;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    [ComImport, Guid("3F4DACA0-160D-11D2-A8E9-00104B365C9F"), CoClass(typeof(RegExpClass))]
    public interface RegExp
    {
        string Pattern { get; set; }
        bool IgnoreCase { get; set; }
        bool Global { get; set; }
        object Execute(string sourceString);
    }

    public interface MatchCollection : IEnumerable
    {
    }

    public interface Match
    {
        string Value { get; }
    }

    /// <summary>Execute gives every match, or only the first when Global is off.</summary>
    public class RegExpClass : RegExp
    {
        public string Pattern { get; set; } = "";
        public bool IgnoreCase { get; set; }
        public bool Global { get; set; }

        public object Execute(string sourceString)
        {
            var regex = new Regex(Pattern, IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            var matches = regex.Matches(sourceString ?? "").Cast<System.Text.RegularExpressions.Match>().Take(Global ? int.MaxValue : 1);
            return new MatchCollectionClass { Items = matches.Select(m => (Match)new MatchClass { Value = m.Value }).ToList() };
        }
    }

    class MatchCollectionClass : MatchCollection
    {
        internal System.Collections.Generic.List<Match> Items;

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    class MatchClass : Match
    {
        public string Value { get; set; }
    }
}
