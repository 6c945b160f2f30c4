/*
 * Turns multi-line stack trace text into StackTraceElement records, with one parser for .NET-style
 * "at" lines and one for comma-separated "file, line, text" lines. Lines that do not match are
 * skipped.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PRIVITOR
{
    public class StackTraceElement
    {
        public static Regex stackRegex = new Regex(@"^\s{3}at (?:([^(]*)\.)?(.*\))(?: in (.*?)(?::line (\d*)))?$");
        public static Regex comRegex = new Regex(@"^([^,]*), (\d*), (.*)$");
        public string FileName { get; set; }
        public int LineNumber { get; set; }
        public string ClassName { get; set; }
        public string MethodName { get; set; }

        public static List<StackTraceElement> Parse(string stack)
        {
            var ret = new List<StackTraceElement>();
            var lines = stack.Split('\n');
            foreach (var line in lines)
            {
                // Stripping carriage returns lets CRLF text match, because the patterns end in $.
                string templine = line.Replace("\r", "");
                var match = stackRegex.Match(templine);
                if (match.Success)
                {
                    var el = new StackTraceElement();
                    el.ClassName = match.Groups[1].Value;
                    el.MethodName = match.Groups[2].Value; ;
                    el.FileName = match.Groups[3].Value;
                    // A frame with no file or line part leaves group 4 empty, so LineNumber
                    // becomes -1.
                    if (!int.TryParse(match.Groups[4].Value, out var i))
                        i = -1;
                    el.LineNumber = i;
                    ret.Add(el);
                }
            }
            
            return ret;
        }

        public static List<StackTraceElement> PraseCyviRel(string stack)
        {
            var ret = new List<StackTraceElement>();
            var lines = stack.Split('\n');
            foreach (var line in lines)
            {
                string templine = line.Replace("\r", "");
                // Only the first two comma-separated fields are used, so "x.cpp, 77, text" gives
                // FileName "x.cpp" and LineNumber 77, with empty class and method names.
                var match = comRegex.Match(templine);
                if (match.Success)
                {
                    var el = new StackTraceElement();
                    el.ClassName = "";
                    el.MethodName = "";
                    el.FileName = match.Groups[1].Value;
                    if (!int.TryParse(match.Groups[2].Value, out var i))
                        i = -1;
                    el.LineNumber = i;
                    ret.Add(el);
                }
            }
            return ret;
        }
    }
}
