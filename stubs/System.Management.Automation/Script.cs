// Stand-in for the Windows PowerShell engine and its remoting: runs the scripts and commands that RBAC Manager sends,
// and no more of the language: statements split by ';', pipelines by '|', double-quoted strings with backtick escapes,
// barewords, comma lists, -Name value, switches, -Name:value, $variables, (pipelines) and { script blocks }.
// New-PSSession reaches the Exchange stand-in (Exchange.cs) when the server's name is an address of this machine.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace System.Management.Automation
{
    class ScriptException : Exception
    {
        public ScriptException(string message) : base(message)
        {
        }
    }

    class Call
    {
        public Call(string name)
        {
            Name = name;
        }

        public readonly string Name;
        public string Script;
        public readonly List<KeyValuePair<string, object>> Named = new List<KeyValuePair<string, object>>();
        public readonly List<object> Positional = new List<object>();
    }

    class Pipeline
    {
        public List<Call> Calls;
    }

    class Block
    {
        public string Text;
    }

    class Variable
    {
        public string Name;
        public string[] Members;
    }

    //One comparison of a script block such as {$_.RoleAssignmentDelegationType -eq "Regular"}, or a value such as {$_.Role}
    class Expression
    {
        public object Left;
        public string Operator;
        public object Right;
    }

    class Parser
    {
        const string Quotes = "\"\u201C\u201D\u201E";
        /// <summary>
        /// Whether a -Name takes a value is decided from this one list for every command. A
        /// non-switch parameter named at the end of a statement therefore fails with a
        /// missing-argument error. PowerShell instead decides this from each cmdlet's own parameter
        /// types.
        /// </summary>
        static readonly HashSet<string> Switches = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AddParameter", "AllowRedirection", "BypassSecurityGroupManagerCheck", "Confirm", "Delegating", "Exclusive",
            "Force", "IsDefault", "RemoveParameter", "UnScopedTopLevel"
        };

        readonly string s;
        int i;

        public Parser(string text)
        {
            s = text;
        }

        public List<List<Call>> Statements()
        {
            var statements = new List<List<Call>>();
            while (!End())
            {
                if (s[i] == ';')
                {
                    i++;
                    continue;
                }
                statements.Add(Calls());
                if (!End() && s[i] != ';')
                {
                    throw Unexpected();
                }
            }
            return statements;
        }

        public Expression Expression()
        {
            var expression = new Expression { Left = Primary() };
            if (!End())
            {
                if (s[i] != '-')
                {
                    throw Unexpected();
                }
                i++;
                expression.Operator = Word();
                expression.Right = Primary();
            }
            if (!End())
            {
                throw Unexpected();
            }
            return expression;
        }

        List<Call> Calls()
        {
            var calls = new List<Call> { Command() };
            while (!End() && s[i] == '|')
            {
                i++;
                calls.Add(Command());
            }
            return calls;
        }

        Call Command()
        {
            End();
            var call = new Call(Word());
            if (call.Name.Length == 0)
            {
                throw Unexpected();
            }
            while (!End() && "|;)".IndexOf(s[i]) < 0)
            {
                if (s[i] == '-' && i + 1 < s.Length && char.IsLetter(s[i + 1]))
                {
                    i++;
                    string name = Word();
                    object value = true;
                    if (i < s.Length && s[i] == ':')
                    {
                        i++;
                        value = Value();
                    }
                    else if (!Switches.Contains(name))
                    {
                        if (End() || "|;)".IndexOf(s[i]) >= 0)
                        {
                            throw new ScriptException("Missing an argument for parameter '" + name + "'.");
                        }
                        value = Value();
                    }
                    call.Named.Add(new KeyValuePair<string, object>(name, value));
                }
                else
                {
                    call.Positional.Add(Value());
                }
            }
            return call;
        }

        object Value()
        {
            var items = new List<object> { Primary() };
            while (!End() && s[i] == ',')
            {
                i++;
                items.Add(Primary());
            }
            return items.Count == 1 ? items[0] : items.ToArray();
        }

        object Primary()
        {
            if (End())
            {
                throw new ScriptException("An expression was expected at the end of the script.");
            }
            char c = s[i];
            if (Quotes.IndexOf(c) >= 0)
            {
                return Quoted();
            }
            if (c == '(')
            {
                i++;
                var pipeline = new Pipeline { Calls = Calls() };
                if (End() || s[i] != ')')
                {
                    throw new ScriptException("Missing closing ')' in expression.");
                }
                i++;
                return pipeline;
            }
            if (c == '{')
            {
                return new Block { Text = Braced() };
            }
            if (c == '$')
            {
                i++;
                string[] path = Word().Split('.');
                switch (path[0].ToLowerInvariant())
                {
                    case "null": return null;
                    case "true": return true;
                    case "false": return false;
                }
                return new Variable { Name = path[0], Members = path.Skip(1).ToArray() };
            }
            string word = Word();
            if (word.Length == 0)
            {
                throw Unexpected();
            }
            return word;
        }

        /// <summary>
        /// Only double quotes open a string here, and PowerShell's single-quoted strings are not
        /// recognized. So 'a b' is read as the barewords 'a and b', quote marks included. Also,
        /// "$name" inside double quotes stays literal text, where PowerShell would expand the
        /// variable.
        /// </summary>
        string Quoted()
        {
            var text = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                char c = s[i++];
                if (c == '`' && i < s.Length)
                {
                    // A backtick keeps the next character as it is, so `n gives the letter n here.
                    // PowerShell turns `n into a newline and `t into a tab.
                    text.Append(s[i++]);
                }
                else if (Quotes.IndexOf(c) >= 0)
                {
                    return text.ToString();
                }
                else
                {
                    text.Append(c);
                }
            }
            throw new ScriptException("The string is missing the terminator: \".");
        }

        string Braced()
        {
            int start = ++i;
            int depth = 1;
            while (i < s.Length)
            {
                char c = s[i];
                if (Quotes.IndexOf(c) >= 0)
                {
                    Quoted();
                    continue;
                }
                i++;
                if (c == '{')
                {
                    depth++;
                }
                else if (c == '}' && --depth == 0)
                {
                    return s.Substring(start, i - 1 - start);
                }
            }
            throw new ScriptException("Missing closing '}' in statement block.");
        }

        string Word()
        {
            int start = i;
            while (i < s.Length && !char.IsWhiteSpace(s[i]) && "|;(){},:".IndexOf(s[i]) < 0 && Quotes.IndexOf(s[i]) < 0)
            {
                i++;
            }
            return s.Substring(start, i - start);
        }

        //Skips white space and tells whether the text has ended
        bool End()
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
            {
                i++;
            }
            return i >= s.Length;
        }

        ScriptException Unexpected()
        {
            return new ScriptException("Unexpected token '" + s.Substring(i, Math.Min(20, s.Length - i)) + "' in expression or statement.");
        }
    }

    //The parameters of one command, and the pipeline item it works on
    class Args
    {
        public readonly Dictionary<string, object> Named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public string Pipe;
        public object Input;
        public List<object> AllInput;

        public bool Has(string name)
        {
            return Named.ContainsKey(name) || (Input != null && string.Equals(name, Pipe, StringComparison.OrdinalIgnoreCase));
        }

        public object Value(string name)
        {
            object value;
            if (Named.TryGetValue(name, out value))
            {
                return value;
            }
            return string.Equals(name, Pipe, StringComparison.OrdinalIgnoreCase) ? IdentityOf(Input) : null;
        }

        public string this[string name]
        {
            get { return Value(name) is object value ? value.ToString() : null; }
        }

        public bool Switch(string name)
        {
            return Value(name) is bool on && on;
        }

        public List<string> List(string name)
        {
            return Engine.Items(Value(name)).Select(v => v.ToString()).ToList();
        }

        static object IdentityOf(object item)
        {
            return item is PSObject obj ? obj.Properties["Identity"]?.Value ?? obj.BaseObject : item;
        }
    }

    class Cmdlet
    {
        public string[] Positions;
        public HashSet<string> Parameters;
        public Func<Args, IEnumerable<object>> Body;
        public string Pipe;
        public bool Collect;

        //parameters: "Positional,Positional|Named,Named"
        public Cmdlet(string parameters, Func<Args, IEnumerable<object>> body, string pipe = "Identity", bool collect = false)
        {
            string[] parts = parameters.Split('|');
            Positions = parts[0].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Parameters = new HashSet<string>(string.Join(",", parts).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
            Body = body;
            Pipe = pipe;
            Collect = collect;
        }
    }

    class Engine
    {
        static readonly Dictionary<string, Cmdlet> Cmdlets = new Dictionary<string, Cmdlet>(StringComparer.OrdinalIgnoreCase)
        {
            { "Where-Object", new Cmdlet("FilterScript|", Where) },
            { "ForEach-Object", new Cmdlet("Process|", ForEach) },
            { "Sort-Object", new Cmdlet("|", a => Items(a.AllInput).OrderBy(o => o.ToString(), StringComparer.CurrentCultureIgnoreCase).ToList(), collect: true) },
            { "Get-Unique", new Cmdlet("|", Unique, collect: true) },
            { "Compare-Object", new Cmdlet("ReferenceObject,DifferenceObject|", Compare) }
        };
        static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "?", "Where-Object" }, { "%", "ForEach-Object" }, { "sort", "Sort-Object" }, { "ii", "Invoke-Item" }
        };

        readonly Runspace runspace;
        readonly Collection<ErrorRecord> errors;
        readonly bool remote;

        public Engine(Runspace runspace, Collection<ErrorRecord> errors, bool remote)
        {
            this.runspace = runspace;
            this.errors = errors;
            this.remote = remote;
        }

        public List<object> Run(List<Call> calls)
        {
            var output = new List<object>();
            if (calls.Count == 1 && calls[0].Script != null)
            {
                try
                {
                    foreach (List<Call> statement in new Parser(calls[0].Script).Statements())
                    {
                        output.AddRange(RunStatement(statement));
                    }
                }
                catch (ScriptException e)
                {
                    errors.Add(new ErrorRecord(e));
                }
                return output;
            }
            return RunStatement(calls);
        }

        List<object> RunStatement(List<Call> calls)
        {
            try
            {
                return RunPipeline(calls);
            }
            catch (ScriptException e)
            {
                errors.Add(new ErrorRecord(e));
                return new List<object>();
            }
        }

        List<object> RunPipeline(List<Call> calls)
        {
            List<object> input = null;
            foreach (Call call in calls)
            {
                input = Invoke(call, input);
            }
            return input;
        }

        List<object> Invoke(Call call, List<object> input)
        {
            string name;
            Cmdlet cmdlet = null;
            if (!Aliases.TryGetValue(call.Name, out name))
            {
                name = call.Name;
            }
            if (!Cmdlets.TryGetValue(name, out cmdlet) && !(remote ? Exchange.Cmdlets : Host).TryGetValue(name, out cmdlet))
            {
                throw new ScriptException("The term '" + call.Name + "' is not recognized as the name of a cmdlet, function, script file, or operable program.");
            }

            var args = new Args { Pipe = cmdlet.Pipe, AllInput = input };
            for (int p = 0; p < call.Positional.Count; p++)
            {
                if (p >= cmdlet.Positions.Length)
                {
                    throw new ScriptException("A positional parameter cannot be found that accepts argument '" + call.Positional[p] + "'.");
                }
                args.Named[cmdlet.Positions[p]] = Evaluate(call.Positional[p]);
            }
            foreach (KeyValuePair<string, object> parameter in call.Named)
            {
                if (!cmdlet.Parameters.Contains(parameter.Key))
                {
                    throw new ScriptException("A parameter cannot be found that matches parameter name '" + parameter.Key + "'.");
                }
                args.Named[parameter.Key] = Evaluate(parameter.Value);
            }
            //A cmdlet's first parameters are mandatory, and an empty argument for one is refused before the cmdlet runs
            foreach (string mandatory in cmdlet.Positions.Where(p => "".Equals(args.Value(p))))
            {
                throw new ScriptException("Cannot validate argument on parameter '" + mandatory + "'. The argument is null or empty. Provide an argument that is not null or empty, and then try the command again.");
            }

            var output = new List<object>();
            foreach (object item in cmdlet.Collect || input == null ? new object[] { null } : input.ToArray())
            {
                args.Input = item;
                try
                {
                    output.AddRange(cmdlet.Body(args));
                }
                catch (ScriptException e)
                {
                    errors.Add(new ErrorRecord(e));
                }
            }
            return output;
        }

        object Evaluate(object value)
        {
            if (value is Pipeline pipeline)
            {
                List<object> items = RunPipeline(pipeline.Calls);
                return items.Count == 0 ? null : items.Count == 1 ? items[0] : items.ToArray();
            }
            if (value is Variable variable)
            {
                object found;
                runspace.Variables.TryGetValue(variable.Name, out found);
                return variable.Members.Aggregate(found, Member);
            }
            if (value is object[] list)
            {
                return list.Select(Evaluate).ToArray();
            }
            return value;
        }

        //Unrolls a collection into its items, as a pipeline does
        public static IEnumerable<object> Items(object value)
        {
            if (value is PSObject obj && obj.BaseObject is IEnumerable && !(obj.BaseObject is string))
            {
                value = obj.BaseObject;
            }
            if (value == null)
            {
                return new object[0];
            }
            if (value is IEnumerable items && !(value is string))
            {
                return items.Cast<object>();
            }
            return new[] { value };
        }

        static object Member(object value, string name)
        {
            // Only PSObject properties are reached. A member of any other value, such as the
            // Length of a string, gives null here, while PowerShell reads the .NET property.
            return (value as PSObject)?.Properties[name]?.Value;
        }

        static object Expression(Args a, string parameter)
        {
            var block = a.Value(parameter) as Block;
            if (block == null)
            {
                throw new ScriptException("Cannot bind parameter '" + parameter + "': a script block is expected.");
            }
            Expression expression = new Parser(block.Text).Expression();
            // Inside a script block only $_ is looked up, and any other variable reads as null.
            // PowerShell would use the session's variable of that name.
            Func<object, object> operand = o => o is Variable v ? v.Members.Aggregate(v.Name == "_" ? a.Input : null, Member) : o;
            object left = operand(expression.Left);
            if (expression.Operator == null)
            {
                return left;
            }
            string l = Convert.ToString(left);
            string r = Convert.ToString(operand(expression.Right));
            // Only -eq and -ne are understood, both comparing the values' text and ignoring case.
            // PowerShell's other operators, such as -like or -match, are refused here with an
            // unexpected-token error.
            switch (expression.Operator.ToLowerInvariant())
            {
                case "eq": return string.Equals(l, r, StringComparison.OrdinalIgnoreCase);
                case "ne": return !string.Equals(l, r, StringComparison.OrdinalIgnoreCase);
            }
            throw new ScriptException("Unexpected token '-" + expression.Operator + "' in expression or statement.");
        }

        static IEnumerable<object> Where(Args a)
        {
            return Expression(a, "FilterScript") is bool keep && keep ? new[] { a.Input } : new object[0];
        }

        static IEnumerable<object> ForEach(Args a)
        {
            return Items(Expression(a, "Process")).ToList();
        }

        static IEnumerable<object> Unique(Args a)
        {
            var output = new List<object>();
            foreach (object item in Items(a.AllInput))
            {
                if (output.Count == 0 || output[output.Count - 1].ToString() != item.ToString())
                {
                    output.Add(item);
                }
            }
            return output;
        }

        static IEnumerable<object> Compare(Args a)
        {
            foreach (string side in new[] { "ReferenceObject", "DifferenceObject" })
            {
                if (a.Value(side) == null)
                {
                    throw new ScriptException("Cannot bind argument to parameter '" + side + "' because it is null.");
                }
            }
            var reference = Items(a.Value("ReferenceObject")).ToList();
            var difference = Items(a.Value("DifferenceObject")).ToList();
            Func<List<object>, object, bool> contains = (list, item) => list.Any(o => string.Equals(o.ToString(), item.ToString(), StringComparison.OrdinalIgnoreCase));
            return difference.Where(o => !contains(reference, o)).Select(o => Exchange.Obj(o, "InputObject", o, "SideIndicator", "=>"))
                .Concat(reference.Where(o => !contains(difference, o)).Select(o => Exchange.Obj(o, "InputObject", o, "SideIndicator", "<="))).ToList();
        }

        static IEnumerable<object> Html(Args a)
        {
            List<string> columns = a.List("Property");
            // The page holds only a title, a header row and one row per item, without the DOCTYPE
            // and other markup that PowerShell's ConvertTo-Html writes. With no -Property there
            // are no columns at all, where PowerShell would list every property.
            var lines = new List<string>
            {
                "<html>",
                "<head>",
                "<title>" + WebUtility.HtmlEncode(a["Title"]) + "</title>",
                "</head><body>",
                "<table>",
                "<tr>" + string.Concat(columns.Select(c => "<th>" + WebUtility.HtmlEncode(c) + "</th>")) + "</tr>"
            };
            foreach (object item in Items(a.AllInput))
            {
                lines.Add("<tr>" + string.Concat(columns.Select(c => "<td>" + WebUtility.HtmlEncode(Convert.ToString(Member(item, c))) + "</td>")) + "</tr>");
            }
            lines.Add("</table>");
            lines.Add("</body></html>");
            return lines;
        }

        static IEnumerable<object> OutFile(Args a)
        {
            try
            {
                File.WriteAllLines(a["FilePath"], Items(a.AllInput).Select(o => o.ToString()), Encoding.Unicode);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                throw new ScriptException(e.Message);
            }
            return new object[0];
        }

        //Opens the file the way the system's shell does (xdg-open)
        static IEnumerable<object> InvokeItem(Args a)
        {
            try
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + a["Path"] + "\"") { UseShellExecute = false });
            }
            catch (Exception e)
            {
                throw new ScriptException("Cannot open '" + a["Path"] + "': " + e.Message);
            }
            return new object[0];
        }

        //The commands of the local session: those that reach the Exchange server, and those that make, write and open files here
        Dictionary<string, Cmdlet> Host
        {
            get
            {
                return new Dictionary<string, Cmdlet>(StringComparer.OrdinalIgnoreCase)
                {
                    { "New-PSSession", new Cmdlet("|ConfigurationName,ConnectionUri,Credential,Authentication,AllowRedirection", NewSession) },
                    { "Set-Variable", new Cmdlet("Name,Value|", a => { runspace.Variables[a["Name"]] = a.Value("Value"); return new object[0]; }) },
                    { "Invoke-Command", new Cmdlet("|Session,ScriptBlock", InvokeCommand) },
                    { "ConvertTo-Html", new Cmdlet("|Title,Property", Html, collect: true) },
                    { "Out-File", new Cmdlet("FilePath|", OutFile, collect: true) },
                    { "Invoke-Item", new Cmdlet("Path|", InvokeItem) }
                };
            }
        }

        static IEnumerable<object> NewSession(Args a)
        {
            // ConfigurationName, Credential, Authentication and AllowRedirection are accepted but
            // ignored here. The session opens whenever the URI's host resolves to an address of
            // this machine, and the returned session is built without any of the arguments.
            // PowerShell's New-PSSession instead uses them to open a WinRM connection.
            var uri = a.Value("ConnectionUri") as Uri ?? new Uri(a["ConnectionUri"]);
            if (!IsThisMachine(uri.Host))
            {
                throw new ScriptException("Connecting to remote server " + uri.Host + " failed with the following error message : no Exchange server answers at " + uri + ".");
            }
            return new object[] { new PSSession() };
        }

        static bool IsThisMachine(string host)
        {
            try
            {
                var mine = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(u => u.Address).ToList();
                return Dns.GetHostAddresses(host).Any(address => IPAddress.IsLoopback(address) || mine.Contains(address));
            }
            catch (SocketException)
            {
                return false;
            }
        }

        IEnumerable<object> InvokeCommand(Args a)
        {
            var block = a.Value("ScriptBlock") as Block;
            if (!(a.Value("Session") is PSSession) || block == null)
            {
                throw new ScriptException("Cannot validate argument on parameter 'Session'. The argument is null or empty.");
            }
            // Each Invoke-Command runs its block in a new runspace, so a variable set in one call
            // is gone in the next. A PowerShell session keeps its state across calls made on the
            // same session.
            var remoteEngine = new Engine(RunspaceFactory.CreateRunspace(), errors, true);
            var output = new List<object>();
            foreach (List<Call> statement in new Parser(block.Text).Statements())
            {
                output.AddRange(remoteEngine.RunStatement(statement));
            }
            return output;
        }
    }
}
