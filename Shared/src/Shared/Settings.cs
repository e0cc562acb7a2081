/*
 * Holds app settings and the operator's login state. IsAdmin and IsOperator are true only when the
 * operator is authenticated and holds the matching role name.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    public class Settings
    {
        public String serverIP { get; set; }
        public Double threshold { get; set; }
        public bool demoBool { get; set; }

        public bool IsAuthenticated { get; set; }

        public User Operator { get; set; }

        public bool IsRescanComplete { get; set; }

        public long OperatorStoreId { get; set; }

        public bool IsAdmin
        {
            get { return IsAuthenticated && HasRole("ROLE_ADMIN"); }
        }

        public bool IsOperator
        {
            get { return IsAuthenticated && HasRole("ROLE_OPERATOR"); }
        }

        public string operatorName
        {
            // Returns an empty string when no operator is set.
            get { if (Operator != null) return Operator.name; return ""; }
        }

        /// <summary>
        /// Exact, case-sensitive match against each role name, so "role_admin" does not count as
        /// "ROLE_ADMIN". A null Operator returns false.
        /// </summary>
        public bool HasRole(string roleName)
        {
            if (Operator == null) return false;
            List<Role> roles = Operator.roles;
            foreach (Role role in roles)
            {
                if (role.Name.Equals(roleName)) return true;
            }
            return false;
        }
        
    }
}
