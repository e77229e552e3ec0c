// Stand-in for the Exchange 2010 server that RBAC Manager manages: an organization held in memory, first loaded from
// organization.xml, and the Exchange cmdlets that Form1.cs sends, each computing its answer from that state and
// failing with an Exchange-like message where Exchange refuses.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management.Automation
{
    class Role
    {
        public string Name;
        public string RoleType;
        public string Parent;
        public bool IsEndUserRole;
        //ImplicitRecipientReadScope, ImplicitRecipientWriteScope, ImplicitConfigReadScope, ImplicitConfigWriteScope
        public string[] Scopes;
        public List<Entry> Entries = new List<Entry>();

        public bool IsRootRole
        {
            get { return Parent == null; }
        }

        public bool BuiltIn
        {
            get { return IsRootRole && RoleType != "UnScoped"; }
        }
    }

    class Entry
    {
        public string Name;
        public string Type;
        public string PSSnapinName;
        public List<string> Parameters;
    }

    class Recipient
    {
        public string Name;
        public bool IsGroup;
        public bool RoleGroup;
        public Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<Recipient> Members = new List<Recipient>();

        public string this[string property]
        {
            get { string value; return Properties.TryGetValue(property, out value) ? value : null; }
        }
    }

    class Policy
    {
        public string Name;
        public bool IsDefault;
    }

    class Scope
    {
        public string Name;
        public string Type;
        public string Filter;
        public string Root;
        public bool Exclusive;
    }

    class Assignment
    {
        public string Name;
        public string Role;
        public string Assignee;
        public string AssigneeType;
        public bool Delegating;
        public string RecipientWriteScope;
        public string CustomRecipientWriteScope;
        public string ConfigWriteScope;
        public string CustomConfigWriteScope;
    }

    static class Exchange
    {
        const string Module = "Microsoft.Exchange.Management.PowerShell.E2010";
        static readonly StringComparer Ignore = StringComparer.OrdinalIgnoreCase;
        static readonly string[] RelativeScopes = { "None", "Organization", "MyGAL", "Self", "MyDistributionGroups" };

        static readonly object Gate = new object();
        static readonly List<string> DomainControllers = new List<string>();
        static readonly List<string> OrganizationalUnits = new List<string>();
        static readonly List<Dictionary<string, string>> Servers = new List<Dictionary<string, string>>();
        static readonly List<Role> Roles = new List<Role>();
        static readonly List<Recipient> Recipients = new List<Recipient>();
        static readonly List<Policy> Policies = new List<Policy>();
        static readonly List<Scope> Scopes = new List<Scope>();
        static readonly List<Assignment> Assignments = new List<Assignment>();
        static readonly string RoleGroupContainer;
        static string domainController;

        public static readonly Dictionary<string, Cmdlet> Cmdlets = new Dictionary<string, Cmdlet>(StringComparer.OrdinalIgnoreCase);

        static Exchange()
        {
            Add("Get-ManagementRole", "Identity|Cmdlet,CmdletParameters", GetManagementRole);
            Add("New-ManagementRole", "Name,Parent|UnScopedTopLevel", NewManagementRole);
            // Confirm, Force and BypassSecurityGroupManagerCheck are accepted by these cmdlets but
            // never read. Removals therefore never prompt and no group-manager check is made,
            // unlike Exchange, which asks for confirmation unless -Confirm:$false is given and
            // refuses role group changes by someone who doesn't manage the group unless the bypass
            // switch is used.
            Add("Remove-ManagementRole", "Identity|UnScopedTopLevel,Confirm", RemoveManagementRole);
            Add("Get-ManagementRoleEntry", "Identity|", GetManagementRoleEntry);
            Add("Add-ManagementRoleEntry", "Identity|Parameters,Type,PSSnapinName,UnScopedTopLevel,Confirm", AddManagementRoleEntry);
            Add("Remove-ManagementRoleEntry", "Identity|Confirm", RemoveManagementRoleEntry);
            Add("Set-ManagementRoleEntry", "Identity|Parameters,AddParameter,RemoveParameter,UnScopedTopLevel,Confirm", SetManagementRoleEntry);
            string scopeParameters = ",CustomRecipientWriteScope,CustomConfigWriteScope,ExclusiveRecipientWriteScope,ExclusiveConfigWriteScope,RecipientOrganizationalUnitScope,RecipientRelativeWriteScope";
            Add("Get-ManagementRoleAssignment", "Identity|Role,RoleAssignee,RoleAssigneeType", GetManagementRoleAssignment);
            Add("New-ManagementRoleAssignment", "Name|Role,User,SecurityGroup,Policy,Delegating" + scopeParameters, NewManagementRoleAssignment);
            Add("Set-ManagementRoleAssignment", "Identity|" + scopeParameters.Substring(1), SetManagementRoleAssignment);
            Add("Remove-ManagementRoleAssignment", "Identity|Confirm", RemoveManagementRoleAssignment);
            Add("Get-OrganizationalUnit", "|", a => OrganizationalUnits.Select(OrganizationalUnitObject).ToList());
            // Each server carries only Name and Site here, whereas Exchange's Get-ExchangeServer
            // returns many more properties, such as the server's roles and version.
            Add("Get-ExchangeServer", "|", a => Servers.Select(s => Obj(s["Name"], "Name", s["Name"], "Site", s["ServerSite"])).ToList());
            Add("Get-DomainController", "|", a => DomainControllers.Select(dc => Obj(dc, "DnsHostName", dc)).ToList());
            string filterParameters = ",RecipientRestrictionFilter,RecipientRoot,ServerRestrictionFilter,ServerList,DatabaseRestrictionFilter";
            Add("Get-ManagementScope", "Identity|", a => (a.Has("Identity") ? new[] { FindScope(a["Identity"]) } : Scopes.ToArray()).Select(ScopeObject).ToList());
            Add("New-ManagementScope", "Name|Exclusive,Force,Confirm" + filterParameters, NewManagementScope);
            Add("Set-ManagementScope", "Identity|Name" + filterParameters, SetManagementScope);
            Add("Remove-ManagementScope", "Identity|Confirm", RemoveManagementScope);
            Add("Get-RoleAssignmentPolicy", "|", a => Policies.Select(PolicyObject).ToList());
            Add("New-RoleAssignmentPolicy", "Name|IsDefault", NewRoleAssignmentPolicy);
            Add("Set-RoleAssignmentPolicy", "Identity|IsDefault", a => { MakeDefault(FindPolicy(a["Identity"])); return new object[0]; });
            Add("Remove-RoleAssignmentPolicy", "Identity|Confirm", RemoveRoleAssignmentPolicy);
            Add("Get-RoleGroup", "|", a => Recipients.Where(r => r.RoleGroup).Select(GroupObject).ToList());
            Add("New-RoleGroup", "Name|Roles,CustomRecipientWriteScope,CustomConfigWriteScope,RecipientOrganizationalUnitScope", NewRoleGroup);
            Add("Remove-RoleGroup", "Identity|BypassSecurityGroupManagerCheck,Confirm", RemoveRoleGroup);
            Add("Get-Group", "Identity|", GetGroup);
            Add("Add-RoleGroupMember", "Identity|Member,BypassSecurityGroupManagerCheck", a => ChangeMember(a, true), "Member");
            Add("Remove-RoleGroupMember", "Identity|Member,BypassSecurityGroupManagerCheck,Confirm", a => ChangeMember(a, false), "Member");
            Add("Get-User", "|Filter", a => FindUsers(a, false));
            Add("Get-Mailbox", "Identity|", a => FindUsers(a, true));
            Add("Get-Command", "|Module", GetCommand);
            //PowerShell's own Get-Command, and Get-DomainController, take no -DomainController
            Cmdlets["Get-Command"].Parameters.Remove("DomainController");
            Cmdlets["Get-DomainController"].Parameters.Remove("DomainController");

            // The organization is read once from an embedded XML resource and kept only in memory,
            // so every change lasts only as long as the process, unlike Exchange, which keeps
            // roles, scopes, policies and assignments in Active Directory.
            XElement organization = XDocument.Load(typeof(Exchange).Assembly.GetManifestResourceStream("organization.xml")).Root;
            RoleGroupContainer = (string)organization.Attribute("RoleGroups");
            DomainControllers.AddRange(organization.Elements("DomainController").Select(e => (string)e.Attribute("Name")));
            domainController = DomainControllers[0];
            OrganizationalUnits.AddRange(organization.Elements("OrganizationalUnit").Select(e => (string)e.Attribute("DistinguishedName")));
            foreach (XElement e in organization.Elements("Server"))
            {
                var server = e.Attributes().ToDictionary(x => x.Name.LocalName, x => x.Value, Ignore);
                server["DistinguishedName"] = "CN=" + server["Name"] + "," + (string)organization.Attribute("Servers");
                Servers.Add(server);
            }
            foreach (XElement e in organization.Elements("Role"))
            {
                Role parent = e.Attribute("Parent") == null ? null : FindRole((string)e.Attribute("Parent"));
                Roles.Add(new Role
                {
                    Name = (string)e.Attribute("Name"),
                    Parent = parent?.Name,
                    RoleType = parent?.RoleType ?? (string)e.Attribute("RoleType"),
                    IsEndUserRole = parent?.IsEndUserRole ?? (bool?)e.Attribute("IsEndUserRole") ?? false,
                    Scopes = parent?.Scopes ?? ((string)e.Attribute("Scopes")).Split(','),
                    Entries = e.Elements("Entry").Select(x => new Entry
                    {
                        Name = (string)x.Attribute("Name"),
                        Type = "Cmdlet",
                        PSSnapinName = Module,
                        Parameters = ((string)x.Attribute("Parameters")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                    }).ToList()
                });
            }
            foreach (XElement e in organization.Elements().Where(x => x.Name == "User" || x.Name == "Group"))
            {
                var recipient = new Recipient { Name = (string)e.Attribute("Name"), IsGroup = e.Name == "Group", RoleGroup = (bool?)e.Attribute("RoleGroup") ?? false };
                foreach (XAttribute attribute in e.Attributes().Where(x => x.Name != "Members"))
                {
                    recipient.Properties[attribute.Name.LocalName] = attribute.Value;
                }
                Directory(recipient, (string)e.Attribute("OrganizationalUnit"));
                Recipients.Add(recipient);
            }
            foreach (XElement e in organization.Elements("Group").Where(x => x.Attribute("Members") != null))
            {
                FindRecipient((string)e.Attribute("Name")).Members.AddRange(((string)e.Attribute("Members")).Split(';').Select(FindRecipient));
            }
            //Policies, scopes and assignments are made the way the cmdlets make them
            foreach (XElement e in organization.Elements().Where(x => x.Name == "Policy" || x.Name == "Scope" || x.Name == "Assignment"))
            {
                var args = new Args();
                foreach (XAttribute attribute in e.Attributes())
                {
                    args.Named[attribute.Name.LocalName] = attribute.Value == "True" ? (object)true : attribute.Value;
                }
                (e.Name == "Policy" ? NewRoleAssignmentPolicy : e.Name == "Scope" ? NewManagementScope : (Func<Args, IEnumerable<object>>)NewManagementRoleAssignment)(args);
            }
        }

        static void Add(string name, string parameters, Func<Args, IEnumerable<object>> body, string pipe = "Identity")
        {
            Cmdlets.Add(name, new Cmdlet(parameters + ",DomainController", a =>
            {
                lock (Gate)
                {
                    domainController = a["DomainController"] ?? DomainControllers[0];
                    if (!DomainControllers.Contains(domainController, Ignore))
                    {
                        throw new ScriptException("Active Directory server " + domainController + " is not available.");
                    }
                    return body(a);
                }
            }, pipe));
        }

        //Builds an object with properties from name and value pairs; it shows as text
        public static PSObject Obj(object text, params object[] properties)
        {
            var obj = new PSObject(text);
            for (int i = 0; i < properties.Length; i += 2)
            {
                obj.Properties.Add(new PSPropertyInfo((string)properties[i], properties[i + 1]));
            }
            return obj;
        }

        static PSObject List(IEnumerable<object> items)
        {
            return new PSObject(items.ToList());
        }

        public static bool Like(string value, string pattern)
        {
            return Regex.IsMatch(value ?? "", "^" + Regex.Escape(pattern ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        static bool Same(string a, string b)
        {
            return Ignore.Equals(a?.Trim(), b?.Trim());
        }

        static ScriptException NotFound(string identity)
        {
            return new ScriptException("The operation couldn't be performed because object '" + identity + "' couldn't be found on '" + domainController + "'.");
        }

        static ScriptException Exists(string name)
        {
            return new ScriptException("Active Directory operation failed on " + domainController + ". The object '" + name + "' already exists.");
        }

        static T Find<T>(IEnumerable<T> items, string identity, Func<T, string> name)
        {
            T found = items.FirstOrDefault(x => Same(name(x), identity));
            if (found == null)
            {
                throw NotFound(identity);
            }
            return found;
        }

        static Role FindRole(string identity)
        {
            return Find(Roles, identity, r => r.Name);
        }

        static Policy FindPolicy(string identity)
        {
            return Find(Policies, identity, p => p.Name);
        }

        static Assignment FindAssignment(string identity)
        {
            return Find(Assignments, identity, x => x.Name);
        }

        static Recipient FindRecipient(string identity)
        {
            // A recipient is matched only by these five properties, compared case-insensitively
            // after trimming, while Exchange also accepts other identities such as a GUID.
            Recipient found = Recipients.FirstOrDefault(r => new[] { "Name", "Identity", "DistinguishedName", "SamAccountName", "UserPrincipalName" }.Any(p => Same(r[p], identity)));
            if (found == null)
            {
                throw NotFound(identity);
            }
            return found;
        }

        static Recipient FindRoleGroup(string identity)
        {
            Recipient group = FindRecipient(identity);
            if (!group.RoleGroup)
            {
                throw new ScriptException("The group \"" + group.Name + "\" isn't a management role group.");
            }
            return group;
        }

        //An organizational unit by its distinguished or canonical name
        static string FindOrganizationalUnit(string identity)
        {
            string found = OrganizationalUnits.FirstOrDefault(ou => Same(ou, identity) || Same(Canonical(ou), identity));
            if (found == null)
            {
                throw NotFound(identity);
            }
            return found;
        }

        //Finds a scope, and checks that it is of the kind and exclusivity that a parameter takes
        static Scope FindScope(string identity, string kinds = null, bool? exclusive = null)
        {
            Scope scope = Find(Scopes, identity, s => s.Name);
            if (kinds != null && !kinds.Contains(scope.Type))
            {
                throw new ScriptException("The management scope \"" + scope.Name + "\" is a " + scope.Type + " and can't be used here.");
            }
            if (exclusive != null && scope.Exclusive != exclusive)
            {
                throw new ScriptException("The management scope \"" + scope.Name + "\" is " + (scope.Exclusive ? "" : "not ") + "exclusive; use the " + (scope.Exclusive ? "Exclusive" : "Custom") + " write scope parameter for it.");
            }
            return scope;
        }

        static Dictionary<string, string> FindServer(string identity)
        {
            return Find(Servers, identity, s => s["Name"]);
        }

        //contoso.com/Sales/Bob Jones from CN=Bob Jones,OU=Sales,DC=contoso,DC=com
        static string Canonical(string distinguishedName)
        {
            string[] parts = distinguishedName.Split(',').Select(p => p.Substring(p.IndexOf('=') + 1)).ToArray();
            int domainParts = distinguishedName.Split(',').Count(p => p.StartsWith("DC=", StringComparison.OrdinalIgnoreCase));
            string domain = string.Join(".", parts.Skip(parts.Length - domainParts));
            return string.Join("/", new[] { domain }.Concat(parts.Take(parts.Length - domainParts).Reverse()));
        }

        //The directory's own properties of a user or group
        static void Directory(Recipient recipient, string organizationalUnit)
        {
            string dn = "CN=" + recipient.Name + "," + organizationalUnit;
            recipient.Properties["DistinguishedName"] = dn;
            recipient.Properties["Identity"] = Canonical(dn);
            recipient.Properties["OrganizationalUnit"] = Canonical(organizationalUnit);
            if (!recipient.IsGroup)
            {
                string domain = Canonical(organizationalUnit).Split('/')[0];
                recipient.Properties["DisplayName"] = recipient.Name;
                recipient.Properties["UserPrincipalName"] = recipient["SamAccountName"] + "@" + domain;
                recipient.Properties["RecipientType"] = recipient["Mailbox"] == "True" ? "UserMailbox" : "User";
            }
        }

        static PSObject RoleObject(Role r)
        {
            return Obj(r.Name, "Name", r.Name, "Identity", r.Name, "RoleType", r.RoleType, "IsRootRole", r.IsRootRole, "IsEndUserRole", r.IsEndUserRole, "Parent", r.Parent,
                "ImplicitRecipientReadScope", r.Scopes[0], "ImplicitRecipientWriteScope", r.Scopes[1], "ImplicitConfigReadScope", r.Scopes[2], "ImplicitConfigWriteScope", r.Scopes[3]);
        }

        static PSObject EntryObject(Role r, Entry e)
        {
            return Obj(e.Name, "Name", e.Name, "Identity", r.Name + "\\" + e.Name, "Role", r.Name, "Type", e.Type, "PSSnapinName", e.PSSnapinName, "Parameters", List(e.Parameters));
        }

        //viewer: the user whose assignments, direct or through groups and policies, are asked for
        static PSObject AssignmentObject(Assignment x, string viewer)
        {
            Role role = FindRole(x.Role);
            string everyone = x.AssigneeType == "User" ? x.Assignee : x.AssigneeType == "RoleAssignmentPolicy" ? "All Policy Assignees" : "All Group Members";
            string method = viewer == null || Same(viewer, x.Assignee) ? "Direct" : x.AssigneeType == "RoleAssignmentPolicy" ? "RoleAssignmentPolicy" : "SecurityGroup";
            // Enabled is always true here, whereas Exchange lets an assignment be turned off with
            // Set-ManagementRoleAssignment -Enabled, a parameter this stub doesn't take.
            return Obj(x.Name, "Name", x.Name, "Identity", x.Name, "Role", Obj(role.Name, "Name", role.Name), "RoleAssigneeName", x.Assignee, "RoleAssigneeType", x.AssigneeType,
                "EffectiveUserName", viewer ?? everyone, "AssignmentMethod", method, "RoleAssignmentDelegationType", x.Delegating ? "Delegating" : "Regular",
                "CustomRecipientWriteScope", x.CustomRecipientWriteScope, "CustomConfigWriteScope", x.CustomConfigWriteScope,
                "RecipientReadScope", role.Scopes[0], "ConfigReadScope", role.Scopes[2], "RecipientWriteScope", x.RecipientWriteScope, "ConfigWriteScope", x.ConfigWriteScope, "Enabled", true);
        }

        static PSObject OrganizationalUnitObject(string dn)
        {
            return Obj(Canonical(dn), "Name", Canonical(dn).Split('/').Last(), "Identity", Canonical(dn), "CanonicalName", Canonical(dn), "DistinguishedName", dn);
        }

        static PSObject ScopeObject(Scope s)
        {
            return Obj(s.Name, "Name", s.Name, "Identity", s.Name, "ScopeRestrictionType", s.Type, "Exclusive", s.Exclusive, "RecipientRoot", s.Root == null ? null : Canonical(s.Root),
                "RecipientFilter", s.Type == "RecipientScope" ? s.Filter : null, "ServerFilter", s.Type == "ServerScope" ? s.Filter : null, "DatabaseFilter", s.Type == "DatabaseScope" ? s.Filter : null);
        }

        static PSObject PolicyObject(Policy p)
        {
            return Obj(p.Name, "Name", p.Name, "Identity", p.Name, "IsDefault", p.IsDefault);
        }

        static PSObject GroupObject(Recipient g)
        {
            return Obj(g.Name, "Name", g.Name, "Identity", g["Identity"], "DistinguishedName", g["DistinguishedName"], "GroupType", g["GroupType"],
                "RecipientTypeDetails", g.RoleGroup ? "RoleGroup" : g["GroupType"] + "SecurityGroup", "Members", List(g.Members.Select(m => m["Identity"])));
        }

        static PSObject UserObject(Recipient u)
        {
            var obj = Obj(u.Name);
            foreach (KeyValuePair<string, string> property in u.Properties)
            {
                obj.Properties.Add(new PSPropertyInfo(property.Key, property.Value));
            }
            return obj;
        }

        //The properties of users that a filter may name
        static IEnumerable<string> UserProperties
        {
            get { return Recipients.Where(r => !r.IsGroup).SelectMany(r => r.Properties.Keys); }
        }

        //Management roles and their entries

        static IEnumerable<object> GetManagementRole(Args a)
        {
            IEnumerable<Role> roles = a.Has("Identity") ? new[] { FindRole(a["Identity"]) } : Roles.ToArray();
            string cmdlet = a["Cmdlet"];
            List<string> parameters = a.List("CmdletParameters");
            if (cmdlet != null || parameters.Count > 0)
            {
                roles = roles.Where(r => r.Entries.Any(e => (cmdlet == null || Like(e.Name, cmdlet)) && parameters.All(p => e.Parameters.Contains(p, Ignore))));
            }
            return roles.Select(RoleObject).ToList();
        }

        static IEnumerable<object> NewManagementRole(Args a)
        {
            string name = a["Name"];
            if (Roles.Any(r => Same(r.Name, name)))
            {
                throw Exists(name);
            }
            Role role;
            if (a.Switch("UnScopedTopLevel"))
            {
                role = new Role { Name = name, RoleType = "UnScoped", Scopes = new[] { "Organization", "Organization", "OrganizationConfig", "OrganizationConfig" } };
            }
            else
            {
                Role parent = FindRole(a["Parent"]);
                role = new Role
                {
                    Name = name,
                    Parent = parent.Name,
                    RoleType = parent.RoleType,
                    IsEndUserRole = parent.IsEndUserRole,
                    Scopes = parent.Scopes,
                    Entries = parent.Entries.Select(e => new Entry { Name = e.Name, Type = e.Type, PSSnapinName = e.PSSnapinName, Parameters = e.Parameters.ToList() }).ToList()
                };
            }
            Roles.Add(role);
            return new[] { RoleObject(role) };
        }

        static IEnumerable<object> RemoveManagementRole(Args a)
        {
            Role role = FindRole(a["Identity"]);
            if (role.BuiltIn)
            {
                throw new ScriptException("The built-in management role \"" + role.Name + "\" can't be removed.");
            }
            if (Roles.Any(r => Same(r.Parent, role.Name)))
            {
                throw new ScriptException("The management role \"" + role.Name + "\" can't be removed because other roles are derived from it.");
            }
            if (Assignments.Any(x => Same(x.Role, role.Name)))
            {
                throw new ScriptException("The management role \"" + role.Name + "\" can't be removed because it has role assignments.");
            }
            Roles.Remove(role);
            return new object[0];
        }

        //Role\Entry
        static Role EntryRole(Args a, out string entry)
        {
            string identity = a["Identity"] ?? "";
            int slash = identity.IndexOf('\\');
            entry = slash < 0 ? "" : identity.Substring(slash + 1).Trim();
            if (entry == "")
            {
                throw NotFound(identity);
            }
            return FindRole(identity.Substring(0, slash));
        }

        //A role that can be changed: not a built-in root role
        static Role ChangeableRole(Args a, out string entry)
        {
            Role role = EntryRole(a, out entry);
            if (role.BuiltIn)
            {
                throw new ScriptException("The role entries of the built-in management role \"" + role.Name + "\" can't be changed.");
            }
            return role;
        }

        static Entry FindEntry(Role role, string entry)
        {
            return Find(role.Entries, entry, e => e.Name);
        }

        static IEnumerable<object> GetManagementRoleEntry(Args a)
        {
            string pattern;
            Role role = EntryRole(a, out pattern);
            var entries = role.Entries.Where(e => Like(e.Name, pattern)).ToList();
            if (entries.Count == 0 && !pattern.Contains("*"))
            {
                throw NotFound(a["Identity"]);
            }
            return entries.Select(e => EntryObject(role, e)).ToList();
        }

        static IEnumerable<object> AddManagementRoleEntry(Args a)
        {
            string name;
            Role role = ChangeableRole(a, out name);
            if (role.Entries.Any(e => Same(e.Name, name)))
            {
                throw Exists(a["Identity"]);
            }
            Entry entry;
            if (role.IsRootRole)
            {
                entry = new Entry { Name = name, Type = a["Type"] ?? "Cmdlet", PSSnapinName = a["PSSnapinName"], Parameters = a.List("Parameters") };
            }
            else
            {
                Entry parent = FindEntry(FindRole(role.Parent), name);
                entry = new Entry { Name = parent.Name, Type = parent.Type, PSSnapinName = parent.PSSnapinName, Parameters = a.Has("Parameters") ? ParentParameters(role, parent, a) : parent.Parameters.ToList() };
            }
            role.Entries.Add(entry);
            return new[] { EntryObject(role, entry) };
        }

        //The parameters given, each of which the parent role's entry must hold
        static List<string> ParentParameters(Role role, Entry parent, Args a)
        {
            List<string> parameters = a.List("Parameters");
            foreach (string parameter in parameters.Where(p => !parent.Parameters.Contains(p, Ignore)))
            {
                throw new ScriptException("The parameter \"" + parameter + "\" can't be added because the role entry \"" + parent.Name + "\" of the parent role \"" + role.Parent + "\" doesn't have it.");
            }
            return parameters;
        }

        static IEnumerable<object> RemoveManagementRoleEntry(Args a)
        {
            string name;
            Role role = ChangeableRole(a, out name);
            role.Entries.Remove(FindEntry(role, name));
            return new object[0];
        }

        static IEnumerable<object> SetManagementRoleEntry(Args a)
        {
            string name;
            Role role = ChangeableRole(a, out name);
            Entry entry = FindEntry(role, name);
            if (a.Switch("RemoveParameter"))
            {
                foreach (string parameter in a.List("Parameters"))
                {
                    if (entry.Parameters.RemoveAll(p => Same(p, parameter)) == 0)
                    {
                        throw new ScriptException("The role entry \"" + role.Name + "\\" + entry.Name + "\" doesn't have the parameter \"" + parameter + "\".");
                    }
                }
                return new object[0];
            }
            List<string> parameters = role.IsRootRole ? a.List("Parameters") : ParentParameters(role, FindEntry(FindRole(role.Parent), name), a);
            if (!a.Switch("AddParameter"))
            {
                entry.Parameters.Clear();
            }
            entry.Parameters.AddRange(parameters.Where(p => !entry.Parameters.Contains(p, Ignore)));
            return new object[0];
        }

        //Role assignments

        //The names of a role assignee and of the groups and policy through which it holds roles
        static List<string> Principals(string identity, out string viewer)
        {
            viewer = null;
            Policy policy = Policies.FirstOrDefault(p => Same(p.Name, identity));
            if (policy != null)
            {
                return new List<string> { policy.Name };
            }
            Recipient recipient = FindRecipient(identity);
            var principals = new List<Recipient> { recipient };
            for (int i = 0; i < principals.Count; i++)
            {
                principals.AddRange(Recipients.Where(g => g.Members.Contains(principals[i]) && !principals.Contains(g)));
            }
            var names = principals.Select(r => r.Name).ToList();
            if (!recipient.IsGroup)
            {
                viewer = recipient.Name;
                if (recipient["RoleAssignmentPolicy"] != null)
                {
                    names.Add(recipient["RoleAssignmentPolicy"]);
                }
            }
            return names;
        }

        static IEnumerable<object> GetManagementRoleAssignment(Args a)
        {
            IEnumerable<Assignment> assignments = a.Has("Identity") ? new[] { FindAssignment(a["Identity"]) } : Assignments.ToArray();
            string viewer = null;
            if (a.Has("Role"))
            {
                Role role = FindRole(a["Role"]);
                assignments = assignments.Where(x => x.Role == role.Name);
            }
            if (a.Has("RoleAssigneeType"))
            {
                assignments = assignments.Where(x => Same(x.AssigneeType, a["RoleAssigneeType"]));
            }
            if (a.Has("RoleAssignee"))
            {
                List<string> principals = Principals(a["RoleAssignee"], out viewer);
                assignments = assignments.Where(x => principals.Contains(x.Assignee, Ignore));
            }
            return assignments.Select(x => AssignmentObject(x, viewer)).ToList();
        }

        static IEnumerable<object> NewManagementRoleAssignment(Args a)
        {
            Role role = FindRole(a["Role"]);
            Assignment assignment;
            if (a.Has("Policy"))
            {
                assignment = Assign(role, FindPolicy(a["Policy"]).Name, "RoleAssignmentPolicy", a);
            }
            else
            {
                string identity = a.Has("User") ? a["User"] : a["SecurityGroup"];
                Recipient recipient = FindRecipient(identity);
                if (recipient.IsGroup == a.Has("User"))
                {
                    throw NotFound(identity);
                }
                if (recipient.IsGroup && recipient["GroupType"] != "Universal")
                {
                    throw new ScriptException("The group \"" + recipient.Name + "\" isn't a universal security group. Only universal security groups can be assigned management roles.");
                }
                assignment = Assign(role, recipient.Name, !recipient.IsGroup ? "User" : recipient.RoleGroup ? "RoleGroup" : "SecurityGroup", a);
            }
            assignment.Name = a["Name"] ?? assignment.Name;
            if (Assignments.Any(x => Same(x.Name, assignment.Name)))
            {
                throw Exists(assignment.Name);
            }
            Assignments.Add(assignment);
            return new[] { AssignmentObject(assignment, null) };
        }

        //An assignment named Role-Assignee, with the role's own write scopes and then those that the parameters name;
        //end-user roles go to role assignment policies, and only they do
        static Assignment Assign(Role role, string assignee, string assigneeType, Args a)
        {
            if (role.IsEndUserRole != (assigneeType == "RoleAssignmentPolicy"))
            {
                throw new ScriptException(role.IsEndUserRole
                    ? "The management role \"" + role.Name + "\" is an end-user role. End-user roles can only be assigned to role assignment policies."
                    : "The management role \"" + role.Name + "\" isn't an end-user role. Only end-user roles can be assigned to a role assignment policy.");
            }
            var assignment = new Assignment
            {
                Name = role.Name + "-" + assignee,
                Role = role.Name,
                Assignee = assignee,
                AssigneeType = assigneeType,
                Delegating = a.Switch("Delegating"),
                RecipientWriteScope = role.Scopes[1],
                ConfigWriteScope = role.Scopes[3]
            };
            WriteScopes(assignment, role, a);
            return assignment;
        }

        static IEnumerable<object> SetManagementRoleAssignment(Args a)
        {
            Assignment assignment = FindAssignment(a["Identity"]);
            WriteScopes(assignment, FindRole(assignment.Role), a);
            return new object[0];
        }

        //Sets the write scopes that the parameters name; $null goes back to the role's own scope
        static void WriteScopes(Assignment x, Role role, Args a)
        {
            foreach (string[] group in new[]
            {
                new[] { "RecipientOrganizationalUnitScope", "CustomRecipientWriteScope", "ExclusiveRecipientWriteScope", "RecipientRelativeWriteScope" },
                new[] { "CustomConfigWriteScope", "ExclusiveConfigWriteScope" }
            })
            {
                var given = group.Where(a.Has).ToList();
                if (given.Count > 1)
                {
                    throw new ScriptException("The parameters " + string.Join(" and ", given) + " can't be used together.");
                }
                foreach (string parameter in given)
                {
                    bool recipient = group.Length == 4;
                    string value = a[parameter];
                    string kind = role.Scopes[recipient ? 1 : 3];
                    string custom = null;
                    if (value == null)
                    {
                        //back to the role's own scope
                    }
                    else if (parameter == "RecipientRelativeWriteScope")
                    {
                        kind = RelativeScopes.FirstOrDefault(r => Same(r, value));
                        if (kind == null)
                        {
                            throw new ScriptException("Cannot bind parameter 'RecipientRelativeWriteScope'. \"" + value + "\" isn't one of " + string.Join(", ", RelativeScopes) + ".");
                        }
                    }
                    else if (parameter == "RecipientOrganizationalUnitScope")
                    {
                        kind = "OU";
                        custom = Canonical(FindOrganizationalUnit(value));
                    }
                    else
                    {
                        Scope scope = FindScope(value, recipient ? "RecipientScope" : "ServerScope DatabaseScope", parameter.StartsWith("Exclusive"));
                        kind = (scope.Exclusive ? "Exclusive" : "Custom") + (recipient ? "RecipientScope" : "ConfigScope");
                        custom = scope.Name;
                    }
                    if (recipient)
                    {
                        x.RecipientWriteScope = kind;
                        x.CustomRecipientWriteScope = custom;
                    }
                    else
                    {
                        x.ConfigWriteScope = kind;
                        x.CustomConfigWriteScope = custom;
                    }
                }
            }
        }

        static IEnumerable<object> RemoveManagementRoleAssignment(Args a)
        {
            Assignments.Remove(FindAssignment(a["Identity"]));
            return new object[0];
        }

        //Management scopes

        static IEnumerable<object> NewManagementScope(Args a)
        {
            if (Scopes.Any(s => Same(s.Name, a["Name"])))
            {
                throw Exists(a["Name"]);
            }
            var scope = new Scope { Name = a["Name"], Exclusive = a.Switch("Exclusive") };
            Restrict(scope, a);
            if (scope.Type == null)
            {
                throw new ScriptException("A management scope needs one of the parameters RecipientRestrictionFilter, ServerRestrictionFilter, ServerList or DatabaseRestrictionFilter.");
            }
            Scopes.Add(scope);
            return new[] { ScopeObject(scope) };
        }

        static void Restrict(Scope scope, Args a)
        {
            if (a.Has("RecipientRestrictionFilter"))
            {
                scope.Type = "RecipientScope";
                scope.Filter = Opath.Check(a["RecipientRestrictionFilter"], UserProperties);
            }
            if (a.Has("ServerRestrictionFilter"))
            {
                scope.Type = "ServerScope";
                scope.Filter = Opath.Check(a["ServerRestrictionFilter"], Servers.SelectMany(s => s.Keys));
            }
            if (a.Has("ServerList"))
            {
                scope.Type = "ServerScope";
                scope.Filter = string.Join(" -or ", a.List("ServerList").Select(s => "DistinguishedName -eq '" + FindServer(s)["DistinguishedName"] + "'"));
            }
            if (a.Has("DatabaseRestrictionFilter"))
            {
                scope.Type = "DatabaseScope";
                // Passing null as the known properties means a database filter is checked only for
                // syntax and any property name passes, whereas Exchange also rejects names that
                // aren't filterable database properties.
                scope.Filter = Opath.Check(a["DatabaseRestrictionFilter"], null);
            }
            if (a.Has("RecipientRoot"))
            {
                scope.Root = FindOrganizationalUnit(a["RecipientRoot"]);
            }
        }

        static IEnumerable<object> SetManagementScope(Args a)
        {
            Scope scope = FindScope(a["Identity"]);
            string name = a["Name"] ?? scope.Name;
            if (!Same(name, scope.Name) && Scopes.Any(s => Same(s.Name, name)))
            {
                throw Exists(name);
            }
            Restrict(scope, a);
            foreach (Assignment x in UsersOf(scope))
            {
                if (Same(x.CustomRecipientWriteScope, scope.Name))
                {
                    x.CustomRecipientWriteScope = name;
                }
                if (Same(x.CustomConfigWriteScope, scope.Name))
                {
                    x.CustomConfigWriteScope = name;
                }
            }
            scope.Name = name;
            return new object[0];
        }

        static List<Assignment> UsersOf(Scope scope)
        {
            return Assignments.Where(x => (x.RecipientWriteScope != "OU" && Same(x.CustomRecipientWriteScope, scope.Name)) || Same(x.CustomConfigWriteScope, scope.Name)).ToList();
        }

        static IEnumerable<object> RemoveManagementScope(Args a)
        {
            Scope scope = FindScope(a["Identity"]);
            List<Assignment> users = UsersOf(scope);
            if (users.Count > 0)
            {
                throw new ScriptException("The management scope \"" + scope.Name + "\" can't be removed because the role assignments " + string.Join(", ", users.Select(x => x.Name)) + " use it.");
            }
            Scopes.Remove(scope);
            return new object[0];
        }

        //Role assignment policies

        static IEnumerable<object> NewRoleAssignmentPolicy(Args a)
        {
            if (Policies.Any(p => Same(p.Name, a["Name"])))
            {
                throw Exists(a["Name"]);
            }
            var policy = new Policy { Name = a["Name"] };
            Policies.Add(policy);
            if (a.Switch("IsDefault"))
            {
                MakeDefault(policy);
            }
            return new[] { PolicyObject(policy) };
        }

        static void MakeDefault(Policy policy)
        {
            foreach (Policy p in Policies)
            {
                p.IsDefault = p == policy;
            }
        }

        static IEnumerable<object> RemoveRoleAssignmentPolicy(Args a)
        {
            Policy policy = FindPolicy(a["Identity"]);
            if (policy.IsDefault)
            {
                throw new ScriptException("The default role assignment policy \"" + policy.Name + "\" can't be removed. Make another policy the default first.");
            }
            var mailboxes = Recipients.Where(r => Same(r["RoleAssignmentPolicy"], policy.Name)).Select(r => r.Name).ToList();
            if (mailboxes.Count > 0)
            {
                throw new ScriptException("The role assignment policy \"" + policy.Name + "\" can't be removed because the mailboxes " + string.Join(", ", mailboxes) + " use it.");
            }
            Assignments.RemoveAll(x => x.Assignee == policy.Name);
            Policies.Remove(policy);
            return new object[0];
        }

        //Role groups, groups and users

        static IEnumerable<object> NewRoleGroup(Args a)
        {
            string name = a["Name"];
            if (Recipients.Any(r => Same(r.Name, name)))
            {
                throw Exists(name);
            }
            var assignments = a.List("Roles").Select(FindRole).Select(role => Assign(role, name, "RoleGroup", a)).ToList();
            var group = new Recipient { Name = name, IsGroup = true, RoleGroup = true };
            group.Properties["Name"] = name;
            group.Properties["GroupType"] = "Universal";
            Directory(group, RoleGroupContainer);
            Recipients.Add(group);
            Assignments.AddRange(assignments);
            return new[] { GroupObject(group) };
        }

        static IEnumerable<object> RemoveRoleGroup(Args a)
        {
            Recipient group = FindRoleGroup(a["Identity"]);
            Assignments.RemoveAll(x => x.Assignee == group.Name);
            foreach (Recipient r in Recipients)
            {
                r.Members.Remove(group);
            }
            Recipients.Remove(group);
            return new object[0];
        }

        static IEnumerable<object> GetGroup(Args a)
        {
            Recipient group = FindRecipient(a["Identity"]);
            if (!group.IsGroup)
            {
                throw NotFound(a["Identity"]);
            }
            return new[] { GroupObject(group) };
        }

        static IEnumerable<object> ChangeMember(Args a, bool add)
        {
            Recipient group = FindRoleGroup(a["Identity"]);
            Recipient member = FindRecipient(a["Member"]);
            if (group.Members.Contains(member) == add)
            {
                throw new ScriptException("The recipient \"" + member.Name + "\" is " + (add ? "already" : "not") + " a member of the group \"" + group.Name + "\".");
            }
            if (add)
            {
                group.Members.Add(member);
            }
            else
            {
                group.Members.Remove(member);
            }
            return new object[0];
        }

        static IEnumerable<object> FindUsers(Args a, bool mailboxes)
        {
            // Every user comes back in one list, while Exchange's Get-User and Get-Mailbox stop at
            // 1000 results by default unless -ResultSize is given.
            IEnumerable<Recipient> users = Recipients.Where(r => !r.IsGroup);
            if (a.Has("Identity"))
            {
                Recipient user = FindRecipient(a["Identity"]);
                if (user.IsGroup || (mailboxes && user["RecipientType"] != "UserMailbox"))
                {
                    throw NotFound(a["Identity"]);
                }
                users = new[] { user };
            }
            if (mailboxes)
            {
                users = users.Where(u => u["RecipientType"] == "UserMailbox");
            }
            if (a.Has("Filter"))
            {
                Opath filter = Opath.Parse(a["Filter"], UserProperties);
                users = users.Where(u => filter.Matches(u.Properties));
            }
            return users.Select(UserObject).ToList();
        }

        //The Exchange cmdlets that the organization's built-in roles hold, with their parameters
        static IEnumerable<object> GetCommand(Args a)
        {
            // Unlike PowerShell's Get-Command, which lists every command in the session with its
            // real parameter sets, this lists only the Exchange cmdlets named in entries of
            // built-in roles. Each one gets a single "Default" parameter set that merges, without
            // duplicates, the parameters of all entries naming it.
            var commands = new SortedDictionary<string, List<string>>(Ignore);
            foreach (Entry e in Roles.Where(r => r.BuiltIn).SelectMany(r => r.Entries).Where(e => e.PSSnapinName == Module))
            {
                List<string> parameters;
                if (!commands.TryGetValue(e.Name, out parameters))
                {
                    commands[e.Name] = parameters = new List<string>();
                }
                parameters.AddRange(e.Parameters.Where(p => !parameters.Contains(p, Ignore)));
            }
            if (a["Module"] != null && !Same(a["Module"], Module))
            {
                return new object[0];
            }
            return commands.Select(c => Obj(c.Key, "Name", c.Key, "ModuleName", Module,
                "ParameterSets", List(new[] { Obj("Default", "Name", "Default", "Parameters", List(c.Value.Select(p => Obj(p, "Name", p)))) }))).ToList();
        }
    }

    //An OPATH filter: comparisons (-eq, -ne, -lt, -le, -gt, -ge, -like, -notlike) of properties with values, joined by -and, -or, -not and parentheses
    class Opath
    {
        readonly List<string> tokens = new List<string>();
        readonly HashSet<string> properties;
        int i;
        Func<Dictionary<string, string>, bool> test;

        Opath(string filter, IEnumerable<string> known)
        {
            properties = known == null ? null : new HashSet<string>(known, StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(filter ?? "", "\\s*('(?:[^']|'')*'|\"(?:[^\"]|\"\")*\"|[()]|[^\\s()]+)"))
            {
                tokens.Add(m.Groups[1].Value);
            }
        }

        public static Opath Parse(string filter, IEnumerable<string> known)
        {
            var opath = new Opath(filter, known);
            opath.test = opath.Or();
            if (opath.i < opath.tokens.Count)
            {
                throw opath.Invalid(filter);
            }
            return opath;
        }

        //The filter as it is kept, once it is seen to be valid
        public static string Check(string filter, IEnumerable<string> known)
        {
            Parse(filter, known);
            return filter.Trim();
        }

        public bool Matches(Dictionary<string, string> item)
        {
            return test(item);
        }

        string Next()
        {
            if (i >= tokens.Count)
            {
                throw Invalid(string.Join(" ", tokens));
            }
            return tokens[i++];
        }

        bool Peek(string token)
        {
            return i < tokens.Count && string.Equals(tokens[i], token, StringComparison.OrdinalIgnoreCase);
        }

        Func<Dictionary<string, string>, bool> Or()
        {
            var left = And();
            while (Peek("-or"))
            {
                i++;
                var l = left;
                var r = And();
                left = x => l(x) || r(x);
            }
            return left;
        }

        Func<Dictionary<string, string>, bool> And()
        {
            var left = Not();
            while (Peek("-and"))
            {
                i++;
                var l = left;
                var r = Not();
                left = x => l(x) && r(x);
            }
            return left;
        }

        Func<Dictionary<string, string>, bool> Not()
        {
            if (Peek("-not"))
            {
                i++;
                var inner = Not();
                return x => !inner(x);
            }
            if (Peek("("))
            {
                i++;
                var inner = Or();
                if (Next() != ")")
                {
                    throw Invalid(string.Join(" ", tokens));
                }
                return inner;
            }
            string property = Next();
            if (properties != null && !properties.Contains(property))
            {
                throw new ScriptException("Cannot bind parameter 'Filter'. \"" + property + "\" isn't a recognized filterable property.");
            }
            string op = Next().ToLowerInvariant();
            string value = Next();
            if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"'))
            {
                value = value.Substring(1, value.Length - 2).Replace(value.Substring(0, 1) + value[0], value.Substring(0, 1));
            }
            else if (value.Equals("$null", StringComparison.OrdinalIgnoreCase))
            {
                value = null;
            }
            Func<Dictionary<string, string>, string> actual = x => { string v; return x.TryGetValue(property, out v) && v != "" ? v : null; };
            switch (op)
            {
                case "-eq": return x => string.Equals(actual(x), value, StringComparison.OrdinalIgnoreCase);
                case "-ne": return x => !string.Equals(actual(x), value, StringComparison.OrdinalIgnoreCase);
                case "-lt": return x => Order(actual(x), value) < 0;
                case "-le": return x => Order(actual(x), value) <= 0;
                case "-gt": return x => Order(actual(x), value) > 0;
                case "-ge": return x => Order(actual(x), value) >= 0;
                case "-like": return x => Exchange.Like(actual(x), value);
                case "-notlike": return x => !Exchange.Like(actual(x), value);
            }
            throw Invalid(string.Join(" ", tokens));
        }

        //How a property's value stands to the given one: as numbers where both are numbers, else as text; none without a value
        static int? Order(string actual, string value)
        {
            double a, b;
            if (actual == null || value == null)
            {
                return null;
            }
            if (double.TryParse(actual, Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out a) && double.TryParse(value, Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out b))
            {
                return a.CompareTo(b);
            }
            return string.Compare(actual, value, StringComparison.OrdinalIgnoreCase);
        }

        ScriptException Invalid(string filter)
        {
            return new ScriptException("Cannot bind parameter 'Filter'. The filter \"" + filter + "\" isn't a valid OPATH filter.");
        }
    }
}
