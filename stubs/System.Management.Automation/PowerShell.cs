// Stand-in for Windows PowerShell's System.Management.Automation, which does not run under Mono: only the members
// that RBAC Manager calls. Scripts and commands run in Script.cs; the Exchange server they reach is Exchange.cs.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Security;

namespace System.Management.Automation
{
    public class PSObject
    {
        public PSObject(object obj)
        {
            BaseObject = obj;
            // Properties starts empty here and only Add fills it. In PowerShell, a new PSObject
            // exposes the public properties of the wrapped object as adapted properties.
            Properties = new PSMemberInfoCollection<PSPropertyInfo>();
        }

        internal object BaseObject { get; }

        public PSMemberInfoCollection<PSPropertyInfo> Properties { get; }

        //A collection shows as its items joined by spaces, as PowerShell joins them
        public override string ToString()
        {
            if (BaseObject is IEnumerable items && !(BaseObject is string))
            {
                return string.Join(" ", items.Cast<object>());
            }
            return Convert.ToString(BaseObject);
        }
    }

    public class PSPropertyInfo
    {
        internal PSPropertyInfo(string name, object value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; }

        public object Value { get; }
    }

    public class PSMemberInfoCollection<T> where T : PSPropertyInfo
    {
        readonly List<T> members = new List<T>();

        internal void Add(T member)
        {
            members.Add(member);
        }

        public T this[string name]
        {
            get { return members.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    //Any user name and password are accepted
    public sealed class PSCredential
    {
        /// <summary>
        /// The arguments are dropped. The real PSCredential keeps them in its UserName and Password
        /// properties, which this stub lacks.
        /// </summary>
        public PSCredential(string userName, SecureString password)
        {
        }
    }

    public class PSSession
    {
        internal PSSession()
        {
        }
    }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public sealed class PSDataStreams
    {
        public Collection<ErrorRecord> Error { get; } = new Collection<ErrorRecord>();
    }

    public sealed class PSCommand
    {
        internal readonly List<Call> Calls = new List<Call>();

        public PSCommand AddCommand(string command)
        {
            Calls.Add(new Call(command));
            return this;
        }

        public PSCommand AddParameter(string parameterName, object value)
        {
            Calls[Calls.Count - 1].Named.Add(new KeyValuePair<string, object>(parameterName, value));
            return this;
        }

        public PSCommand AddParameter(string parameterName)
        {
            return AddParameter(parameterName, true);
        }

        public PSCommand AddScript(string script)
        {
            Calls.Add(new Call(null) { Script = script });
            return this;
        }
    }

    public sealed class PowerShell : IDisposable
    {
        PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public PSCommand Commands { get; set; } = new PSCommand();

        public Runspace Runspace { get; set; }

        public PSDataStreams Streams { get; } = new PSDataStreams();

        public Collection<PSObject> Invoke()
        {
            return new Collection<PSObject>(Run().Select(o => o as PSObject ?? new PSObject(o)).ToList());
        }

        public Collection<T> Invoke<T>()
        {
            return new Collection<T>(Run().Select(o => (T)(o is PSObject p ? p.BaseObject : o)).ToList());
        }

        List<object> Run()
        {
            return new Engine(Runspace ?? RunspaceFactory.CreateRunspace(), Streams.Error, false).Run(Commands.Calls);
        }

        public void Dispose()
        {
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public class Runspace : IDisposable
    {
        internal readonly Dictionary<string, object> Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Does nothing here. In PowerShell, Open must be called before a runspace can run
        /// commands.
        /// </summary>
        public void Open()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace()
        {
            return new Runspace();
        }
    }
}
