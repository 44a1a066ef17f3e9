// Stands in for WMI on the target Windows hosts: queries (ObjectQuery, ManagementObjectSearcher, ManagementObjectCollection).
// "SELECT * FROM Class [WHERE ...]" is answered from this machine (see StandInHost.cs) for Win32_OperatingSystem,
// Win32_NetworkAdapterConfiguration, Win32_LogicalDisk and Win32_Service; the WHERE clause is applied
// (Prop = 'value', Prop <> 'value', bare True/False/numbers, AND, OR, NOT, parentheses; case-insensitive like WQL).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        internal readonly string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        // The stand-in holds no connection: nothing to release.
        public void Dispose()
        {
        }

        public ManagementObjectCollection Get()
        {
            scope.EnsureConnected();
            Match m = Regex.Match(query.QueryString, @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // A query that does not match gives ArgumentException here, whereas System.Management
            // reports an invalid query as ManagementException; this stub also accepts only "SELECT
            // *", not a list of properties.
            if (!m.Success) throw new ArgumentException("Invalid query");
            string className = m.Groups[1].Value;
            List<Dictionary<string, object>> instances;
            switch (className.ToLowerInvariant())
            {
                case "win32_operatingsystem":
                    instances = new List<Dictionary<string, object>> { new Dictionary<string, object> { { "LastBootUpTime", StandInHost.CimDateTime(StandInHost.BootTimeUtc()) } } };
                    break;
                case "win32_networkadapterconfiguration":
                    instances = StandInHost.NetworkAdapters();
                    break;
                case "win32_logicaldisk":
                    instances = new List<Dictionary<string, object>> { StandInHost.DiskC(scope.Server) };
                    break;
                case "win32_service":
                    instances = StandInHost.Services();
                    break;
                default:
                    // An unknown class gives NotSupportedException here, whereas System.Management
                    // reports an invalid class as ManagementException.
                    throw new NotSupportedException("Invalid class " + className + " (not answered by the WMI stand-in)");
            }
            if (m.Groups[2].Success)
            {
                var where = new WhereClause(m.Groups[2].Value);
                instances = instances.Where(where.Matches).ToList();
            }
            return new ManagementObjectCollection(instances.Select(i => new ManagementObject(className, scope.Server, i)).ToList());
        }

        // Recursive descent over: or := and (OR and)* ; and := not (AND not)* ; not := NOT not | ( or ) | Prop op value
        private class WhereClause
        {
            private readonly List<string> tokens;
            private int pos;
            private IDictionary<string, object> current;

            public WhereClause(string text)
            {
                tokens = Regex.Matches(text, @"'[^']*'|""[^""]*""|<>|!=|=|\(|\)|[^\s=<>!()]+").Cast<Match>().Select(t => t.Value).ToList();
            }

            public bool Matches(Dictionary<string, object> instance)
            {
                current = new Dictionary<string, object>(instance, StringComparer.OrdinalIgnoreCase);
                pos = 0;
                bool result = Or();
                if (pos != tokens.Count) throw new ArgumentException("Invalid query");
                return result;
            }

            private string Next() { return pos < tokens.Count ? tokens[pos++] : throw new ArgumentException("Invalid query"); }
            private bool Peek(string word) { return pos < tokens.Count && string.Equals(tokens[pos], word, StringComparison.OrdinalIgnoreCase); }

            private bool Or()
            {
                bool value = And();
                while (Peek("OR")) { pos++; value = And() | value; }
                return value;
            }

            private bool And()
            {
                bool value = Not();
                while (Peek("AND")) { pos++; value = Not() & value; }
                return value;
            }

            private bool Not()
            {
                if (Peek("NOT")) { pos++; return !Not(); }
                if (Peek("("))
                {
                    pos++;
                    bool inner = Or();
                    if (Next() != ")") throw new ArgumentException("Invalid query");
                    return inner;
                }
                string property = Next();
                string op = Next();
                string literal = Next();
                if (literal.Length > 1 && (literal[0] == '\'' || literal[0] == '"')) literal = literal.Substring(1, literal.Length - 2);
                object value;
                if (!current.TryGetValue(property, out value)) throw new ArgumentException("Invalid query");
                bool equal = string.Equals(Convert.ToString(value, Globalization.CultureInfo.InvariantCulture), literal, StringComparison.OrdinalIgnoreCase);
                if (op == "=") return equal;
                if (op == "<>" || op == "!=") return !equal;
                // Only =, <> and != are accepted; WQL also has <, >, <=, >= and LIKE, which throw
                // here.
                throw new ArgumentException("Invalid query");
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        // The stand-in's answers are plain objects in memory: nothing to release.
        public void Dispose()
        {
        }
    }
}
